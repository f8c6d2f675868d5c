/*
 * Holds the language number that the first-launch picker sets when YES is confirmed.
 */
using UnityEngine;

[System.Serializable]
public class n_First_LangSetting_Data : MonoBehaviour {
	public int 	lang_Set_No_Init_copy;

	public n_First_LangSetting_Data() {}
}

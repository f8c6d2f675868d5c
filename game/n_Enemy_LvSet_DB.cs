using UnityEngine;

/// <summary>
/// Enemy stats per strength setting. Status reads the row whose index is the ENEMY_LV_SYSTEM
/// value, so the rows follow that enum's order.
/// </summary>
[System.Serializable]
public class n_Enemy_LvSet_DB : MonoBehaviour
{
	//Array
	public ENEMY_LVSET[] enemy_LvSet_DataBase;
}

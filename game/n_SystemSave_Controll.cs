/*
 * Writes the current system settings to PlayerPrefs: the language number from n_Language_Controll
 * and the BGM, SE and voice slider values from n_Config_PlayerManage, both taken from the object
 * tagged Player_Manage.
 */
using UnityEngine;

[System.Serializable]
public class n_SystemSave_Controll : MonoBehaviour {
	public n_SystemSave_Controll() {}
	public virtual void SystemSave_Config_Exe() {
        GameObject 	player_Manage_cash	= GameObject.FindGameObjectWithTag("Player_Manage");
        n_Language_Controll 	language	= player_Manage_cash.GetComponent(typeof(n_Language_Controll)) as n_Language_Controll;
        n_Config_PlayerManage 	config		= player_Manage_cash.GetComponent(typeof(n_Config_PlayerManage)) as n_Config_PlayerManage;
        
        // The language is saved as an int and the three volumes as floats, each under its own
        // System_ key.
        PlayerPrefs.SetInt  ("System_Language",language.lang_Set_No);
        PlayerPrefs.SetFloat("System_BGM"     ,config.bgm_SliderValue_copy);
        PlayerPrefs.SetFloat("System_SE"      ,config.se_SliderValue_copy);
        PlayerPrefs.SetFloat("System_Voice"   ,config.voice_SliderValue_copy);	
	}
}

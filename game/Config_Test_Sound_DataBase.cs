/*
 * Holds the config menu's test clips: se_Sound[0] is the SE test sound, and voice_Sound entries
 * are picked at random.
 */
using UnityEngine;

[System.Serializable]public class CONFIG_TEST_SOUND {
	
	public AudioClip[] se_Sound = new AudioClip[3];
	public AudioClip[] voice_Sound = new AudioClip[4];
	
}

public class n_Config_Test_Sound_DataBase : MonoBehaviour {
	
	public CONFIG_TEST_SOUND config_Test_Sound_DataBase;
	
	public virtual void Main () {
	}
}

/*
 * Loads saved config at scene start and applies it to the language controller and the audio
 * sources. Awake reads PlayerPrefs, then, if a First_LangSetting_Data object exists, takes the
 * language from it and saves at once. Start, a coroutine, then destroys that object and plays a
 * short white fade-in.
 */
using UnityEngine;
using System.Collections;

public class n_SystemLoad_Controll : MonoBehaviour {
	
	public n_Language_Controll language_Controll_cash;
	public FadeInOut_White fadeInOut_White_cash;
	
	public virtual void Awake()
	{
		
		// Cached first because SystemLoad_Config_Exe writes through it.
		language_Controll_cash = (n_Language_Controll) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll));
		
		//最初にコンフィグ系をロード
		SystemLoad_Config_Exe();
		
		// The carried-over language replaces the one just loaded from PlayerPrefs and is saved
		// straight away.
		if ( GameObject.FindGameObjectWithTag("First_LangSetting_Data") )
        {
			language_Controll_cash.lang_Set_No = ((n_First_LangSetting_Data) GameObject.FindGameObjectWithTag("First_LangSetting_Data").GetComponent(typeof(n_First_LangSetting_Data))).lang_Set_No_Init_copy;
			
			((n_SystemSave_Controll) GameObject.FindGameObjectWithTag("Config_Controll").GetComponent(typeof(n_SystemSave_Controll))).SystemSave_Config_Exe();
			
        }

	}
	
	public virtual IEnumerator Start()
	{
		
		// Start follows every Awake in the scene, so the language value has already been copied
		// before the object is destroyed.
		if ( GameObject.FindGameObjectWithTag("First_LangSetting_Data") )
        {
			
			((n_DestroyGameObgect) GameObject.FindGameObjectWithTag("First_LangSetting_Data").GetComponent (typeof (n_DestroyGameObgect))).DestroyGameObject();
			
			fadeInOut_White_cash = (FadeInOut_White) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(FadeInOut_White));
			
			fadeInOut_White_cash.whiteFade_flg = true;
			fadeInOut_White_cash.fadeIn_White();
			
			yield return new WaitForSeconds(0.8f);
			
			// Forces full transparency after 0.8 seconds, however far the fade-in got, before
			// lowering the flag.
			fadeInOut_White_cash.alpha = 0;

			fadeInOut_White_cash.whiteFade_flg = false;
		
		}
		
	}
	
	public virtual void  SystemLoad_Config_Exe (){
		
		
		// Each PlayerPrefs read falls back when no key exists: language 0, BGM 0.3, SE 0.6, voice
		// 1, the same values n_Config_Menu declares as defaults.
		GameObject player_Manage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Config_PlayerManage config_PlayerManage_cash = (n_Config_PlayerManage) player_Manage.GetComponent (typeof (n_Config_PlayerManage));
		AudioSource bgm_AudioSource_cash = (AudioSource) player_Manage.GetComponent(typeof(AudioSource));
		
		//Lang Set
		language_Controll_cash.lang_Set_No = PlayerPrefs.GetInt("System_Language", 0);
		
		//BGM
		config_PlayerManage_cash.bgm_SliderValue_copy = PlayerPrefs.GetFloat("System_BGM", 0.3f);
		bgm_AudioSource_cash.volume = config_PlayerManage_cash.bgm_SliderValue_copy;
		
		//SE
		config_PlayerManage_cash.se_SliderValue_copy = PlayerPrefs.GetFloat("System_SE", 0.6f);
		((AudioSource) GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent (typeof (AudioSource))).volume = config_PlayerManage_cash.se_SliderValue_copy;
		((AudioSource) GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent (typeof (AudioSource))).volume = config_PlayerManage_cash.se_SliderValue_copy;
		((AudioSource) GameObject.FindGameObjectWithTag("SE_EnemyMG_Gene_AudioSystem").GetComponent (typeof (AudioSource))).volume = config_PlayerManage_cash.se_SliderValue_copy;
		
		//Voice
		config_PlayerManage_cash.voice_SliderValue_copy = PlayerPrefs.GetFloat("System_Voice", 1);
		((AudioSource) GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent (typeof (AudioSource))).volume = config_PlayerManage_cash.voice_SliderValue_copy;
	
	}
	
	public virtual void Main () {
	}
}

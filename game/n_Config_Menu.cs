/*
 * Draws the config screen with IMGUI and keeps game audio volumes and the UI language in step with
 * it. Start finds scene objects by tag and copies the volumes held on n_Config_PlayerManage into
 * the sliders. Each OnGUI pass with configDisp_flg set draws the title, back button, language
 * panel and sound panel. Slider values reach the audio sources and n_Config_PlayerManage only
 * while buttonLock_flg is true. The back button clears that flag, saves through
 * n_SystemSave_Controll and starts the fade and menu-switch coroutines. Language changes go to
 * n_Language_Controll and to each component that takes Language_Set_No_Change.
 */
using UnityEngine;
using System.Collections;

public class n_Config_Menu : MonoBehaviour {
	
	/// <summary>
	/// Read in Start only for its n_Config_Test_Sound_DataBase component, which supplies the SE and
	/// voice test clips; the prefab itself is not instantiated here.
	/// </summary>
	public GameObject config_Test_Sound_DB_Prefab;
	public n_Config_Test_Sound_DataBase config_Test_Sound_DataBase_cash;
	/// <summary>
	/// Localized strings indexed by lang_Set_No_copy, so each array needs an entry for every index
	/// in use (0 and 1 here); a larger index throws IndexOutOfRangeException when the panel is
	/// drawn.
	/// </summary>
	public string[] title_config = new string[2];
	public string[] backBtn = new string[2];
	public string[] langSet_Label = new string[2];
	public string[] japaneseBtn = new string[2];
	public string[] englishBtn = new string[2];
	public string[] initSet_Btn = new string[2];
	/// <summary>
	/// Values applied by the default button through Init_AudioSource_Volume; they match the
	/// fallbacks n_SystemLoad_Controll uses when PlayerPrefs has nothing saved.
	/// </summary>
	public float bgm_IinitValue = 0.3f;
	public float se_InitValue = 0.6f;
	public float voice_InitValue = 1f;
	/// <summary>
	/// OnGUI draws nothing of this menu while this is false.
	/// </summary>
	public bool configDisp_flg;
	public GUISkin guiSkin_self;
	/// <summary>
	/// While true, slider changes reach audio and the buttons act. BackTitle_Disp sets it false so
	/// the menu is frozen during the exit fade; within this class only Start sets it true.
	/// </summary>
	public bool buttonLock_flg;
	
	// Title Pos
	public float leftTitleGr_x;
	public float leftTitleGr_y;
	public float leftTitleGr_width = 400;
	public float leftTitleGr_height = 300;
	public float leftTitle_BK_x;
	public float leftTitle_BK_y;
	public float leftTitle_BK_width = 335;
	public float leftTitle_BK_height = 85; 
	public float leftTitle_x;
	public float leftTitle_y;
	public float leftTitle_width = 300;
	public float leftTitle_height = 100; 
	
	// Back Pos
	public float backGr_x;
	public float backGr_y;
	public float backGr_width = 400;
	public float backGr_height = 300; 
	public float back_Btn_x;
	public float back_Btn_y;
	public float back_Btn_width;
	public float back_Btn_height;

	public Texture2D buttonTexture_ON;
	public Texture2D buttonTexture_OFF;
		
	
	// Lang Set Pos
	public float langGr_x;
	public float langGr_y;
	public float langGr_width = 800;
	public float langGr_height = 300; 
	public float lang_BK_x;
	public float lang_BK_y;
	public float lang_BK_width = 750;
	public float lang_BK_height = 280;
	public Texture2D lang_BK_Pict;
	public float langSet_Disp_x;
	public float langSet_Disp_y;
	public float langSet_Disp_width;
	public float langSet_Disp_height;
	public float japaneseBtn_x;
	public float japaneseBtn_y;
	public float japaneseBtn_width = 200;
	public float japaneseBtn_height = 100; 
	public float englishBtn_x;
	public float englishBtn_y;
	public float englishBtn_width = 200;
	public float englishBtn_height = 100; 
		
	// Sound Set
	public float soundGr_x;
	public float soundGr_y;
	public float soundGr_width = 800;
	public float soundGr_height = 400; 
	public float soundBK_x;
	public float soundBK_y;
	public float soundBK_width = 700;
	public float soundBK_height = 400; 
	
	public float bgmText_x;
	public float bgmText_y;
	public float bgmText_width = 200;
	public float bgmText_height = 100; 
	/// <summary>
	/// Slider positions in the range 0 to 1. Adjust_ALLAudioVol and Init_AudioSource_Volume set
	/// them, and SoundSet writes the user's drags back into them.
	/// </summary>
	public float bgm_SliderValue;
	public float bgm_Slider_x;
	public float bgm_Slider_y;
	public float bgm_Slider_width;
	public float bgm_Slider_height;
	public float seText_x;
	public float seText_y;
	public float seText_width = 200;
	public float seText_height = 100; 
	public float seTEST_x;
	public float seTEST_y;
	public float seTEST_width;
	public float seTEST_height;
	public float se_SliderValue;
	public float se_Slider_x;
	public float se_Slider_y;
	public float se_Slider_width;
	public float se_Slider_height;
	public float voiceText_x;
	public float voiceText_y;
	public float voiceText_width = 200;
	public float voiceText_height = 100; 
	public float voiceTEST_x;
	public float voiceTEST_y;
	public float voiceTEST_width;
	public float voiceTEST_height;
	public float voice_SliderValue;
	public float voice_Slider_x;
	public float voice_Slider_y;
	public float voice_Slider_width;
	public float voice_Slider_height;
	
	public float defaultBtn_x;
	public float defaultBtn_y;
	public float defaultBtn_width;
	public float defaultBtn_height;
	
	GameObject mainCamera_cash;
	FadeInOut_White fadeInOut_White_cash;
	
	bool FB_Button_flg;
	
	GameObject title_Menu_Controll;
	n_Title_Controll title_Controll_cash;
	
	GameObject player_Manage_cash;
	n_Language_Controll language_Controll_cash;
	
	GameObject load_Controll_cash;

	
	GameObject newGame_Controll_cash;
	n_NewGame_Menu_1st newGame_Menu_1st_cash;
	
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	public AudioSource bgm_AudioSource_cash;
	public AudioSource voiceSystem_Player_AudioSource_cash;
	
	/// <summary>
	/// The three SE sources share one volume, and each SE slider change is written to all of them.
	/// </summary>
	public AudioSource sE_AudioSystem_cash;
	public AudioSource sE_Battle_AudioSystem_cash;
	public AudioSource sE_EnemyMG_Gene_AudioSystem_cash;
	
	public n_Config_PlayerManage config_PlayerManage_cash;
	
	public n_Scene_Field_MusicFadeInOut scene_Field_MusicFadeInOut_cash;
	
	
	//White TextureSetting
	Texture2D textureSelf_White;
	
	public n_SystemSave_Controll systemSave_Controll_cash;
	
	//Language Changeの初回同期取る（子）
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		
		// Only updates the local index; unlike LangSet_Implement it neither touches
		// n_Language_Controll nor notifies other components.
		lang_Set_No_copy = lang_Set_No;
	}
	
	//Copy
	int lang_Set_No_copy;
	
	//Language Changeの初回同期取る（親）
	public virtual void  Init_Lang_Set (){
		
		// Start runs this before any OnGUI pass, so the string arrays are indexed with the current
		// language from the first drawn frame.
		n_Language_Controll language_Controll = (n_Language_Controll) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll));
		lang_Set_No_copy = language_Controll.lang_Set_No;
		
	}
	
	//Diff Volume Init
	public virtual void  Init_AudioSource_Volume (){
		
		// Resets all three channels to the inspector defaults. For example, with 0.3 the BGM
		// source plays at 0.3 and volume_Max on n_Scene_Field_MusicFadeInOut gets the same value.
		// The n_Config_PlayerManage copies are not written here; the next unlocked SoundSet pass
		// copies the new slider values into them.
		bgm_SliderValue = bgm_IinitValue;
		bgm_AudioSource_cash.volume = bgm_SliderValue;
		scene_Field_MusicFadeInOut_cash.volume_Max = bgm_SliderValue;
		
		se_SliderValue = se_InitValue;
		sE_AudioSystem_cash.volume = se_SliderValue;
		sE_Battle_AudioSystem_cash.volume = se_SliderValue;
		sE_EnemyMG_Gene_AudioSystem_cash.volume = se_SliderValue;
		
		voice_SliderValue = voice_InitValue;
		voiceSystem_Player_AudioSource_cash.volume = voice_SliderValue;
		
	}
	
	public virtual void  White_Texture_Setting (){
		
		// Builds a 1x1 white texture at runtime; Apply is needed to upload the SetPixel change so
		// the texture actually shows white.
		textureSelf_White = new Texture2D(1,1,TextureFormat.ARGB32,false);
		textureSelf_White.SetPixel(0,0, Color.white);
		textureSelf_White.Apply();
		
	}
	
	public virtual void Cash_SE_AudioSystem()
	{
		// Menu click sounds play on the same SE AudioSource, and their clip database is reached
		// through the pMenu_SE object held by n_SE_AudioSystem on that source.
		pSE_AudioSource_cash = (AudioSource) GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB) ((n_SE_AudioSystem) pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent (typeof (n_pMenu_SE_DB));
	}
	
	public virtual void  Awake (){
		
		// These tags must exist in the scene: FindGameObjectWithTag returns null when nothing
		// carries the tag, and the GetComponent calls below would then throw
		// NullReferenceException.
		title_Menu_Controll = GameObject.FindGameObjectWithTag("Title_Menu_Controll");
		load_Controll_cash = GameObject.FindGameObjectWithTag("Load_Controll");
		
		newGame_Controll_cash = GameObject.FindGameObjectWithTag("NewGame_Controll");
		
		title_Controll_cash = (n_Title_Controll) title_Menu_Controll.GetComponent(typeof(n_Title_Controll));
		newGame_Menu_1st_cash = (n_NewGame_Menu_1st) newGame_Controll_cash.GetComponent(typeof(n_NewGame_Menu_1st));
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		fadeInOut_White_cash = (FadeInOut_White) mainCamera_cash.GetComponent(typeof(FadeInOut_White));

		White_Texture_Setting();

	}
	
	public virtual void Adjust_ALLAudioVol()
	{
		// Fills only the sliders and the BGM fade maximum from the saved copies; the AudioSource
		// volumes were already set by n_SystemLoad_Controll, and SoundSet rewrites them once the
		// menu is drawn unlocked.
		bgm_SliderValue = config_PlayerManage_cash.bgm_SliderValue_copy;
		scene_Field_MusicFadeInOut_cash.volume_Max = config_PlayerManage_cash.bgm_SliderValue_copy;
		se_SliderValue = config_PlayerManage_cash.se_SliderValue_copy;
		voice_SliderValue = config_PlayerManage_cash.voice_SliderValue_copy;
	}
	
	public virtual void Start()
	{
		//Language Changeの初回同期取る（親）
		Init_Lang_Set();

		Cash_SE_AudioSystem();
				
		config_Test_Sound_DataBase_cash = (n_Config_Test_Sound_DataBase) config_Test_Sound_DB_Prefab.GetComponent (typeof (n_Config_Test_Sound_DataBase));
		
		// Unlocks the menu, which stays unlocked until the back button is pressed.
		buttonLock_flg = true;
		
		systemSave_Controll_cash = (n_SystemSave_Controll) GetComponent (typeof (n_SystemSave_Controll));
		
		// BGM plays from the AudioSource on Player_Manage, the same source n_SystemLoad_Controll
		// sets from saved data.
		bgm_AudioSource_cash = (AudioSource) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(AudioSource));
		voiceSystem_Player_AudioSource_cash = (AudioSource) GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent(typeof(AudioSource));
		
		sE_AudioSystem_cash = (AudioSource) GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		sE_Battle_AudioSystem_cash = (AudioSource) GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));
		sE_EnemyMG_Gene_AudioSystem_cash = (AudioSource) GameObject.FindGameObjectWithTag("SE_EnemyMG_Gene_AudioSystem").GetComponent(typeof(AudioSource));
		
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		language_Controll_cash = (n_Language_Controll) player_Manage_cash.GetComponent(typeof(n_Language_Controll));
		
		config_PlayerManage_cash = (n_Config_PlayerManage) player_Manage_cash.GetComponent(typeof(n_Config_PlayerManage));
		
		scene_Field_MusicFadeInOut_cash = (n_Scene_Field_MusicFadeInOut) player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut));
		scene_Field_MusicFadeInOut_cash.volume_Max = config_PlayerManage_cash.bgm_SliderValue_copy;
		
		// Must run last because it reads config_PlayerManage_cash and
		// scene_Field_MusicFadeInOut_cash, both assigned just above.
		Adjust_ALLAudioVol();
	}
	
	public virtual IEnumerator ChangeMenu_WhiteFade()
	{
		
		// Timeline: fade to white and hold for 3 seconds in total (1 + 2). Then fade back in with
		// whiteFade_flg raised for 2.2 seconds, during which the back button's whiteFade_flg check
		// rejects clicks. The whole run takes about 5.2 seconds.
		fadeInOut_White_cash.fadeOut_White();
	
		yield return new WaitForSeconds(1);
		
		yield return new WaitForSeconds(2);
		
		fadeInOut_White_cash.whiteFade_flg = true;
		fadeInOut_White_cash.fadeIn_White();
		
		yield return new WaitForSeconds(2.2f);
		
		fadeInOut_White_cash.whiteFade_flg = false;
		
	}
	
	public virtual void Left_Title()
	{
		// Rects inside a group are offsets from the group's origin, and anything outside the group
		// rect is clipped.
		GUI.BeginGroup(new Rect(leftTitleGr_x, leftTitleGr_y, leftTitleGr_width, leftTitleGr_height));
		GUI.Box(new Rect(leftTitle_BK_x, leftTitle_BK_y, leftTitle_BK_width, leftTitle_BK_height), "");
		GUI.Label(new Rect(leftTitle_x, leftTitle_y, leftTitle_width, leftTitle_height), title_config[lang_Set_No_copy], "HomeMenu_Title");
		GUI.EndGroup();

	}
	
	public virtual void BackTitle_Disp()
	{
		GUI.BeginGroup(new Rect(backGr_x, backGr_y, backGr_width, backGr_height));
		// GUI.Button is evaluated first, so the button is still drawn and reacts visually while
		// locked. The click only takes effect when no white fade is running and the menu is
		// unlocked.
		if (GUI.Button(new Rect(back_Btn_x, back_Btn_y, back_Btn_width, back_Btn_height), backBtn[lang_Set_No_copy], "ConfigBack") && !fadeInOut_White_cash.whiteFade_flg && buttonLock_flg){
			
			// Locking first blocks further clicks and stops SoundSet from applying slider values
			// during the transition.
			buttonLock_flg = false;
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			
			
			// The save runs on the same click, before either coroutine is started.
			systemSave_Controll_cash.SystemSave_Config_Exe();
			
			// Both coroutines start in the same frame and run on this component, even the one from
			// n_Title_Controll, so disabling or destroying this object stops both.
			StartCoroutine (ChangeMenu_WhiteFade());
			
			StartCoroutine (title_Controll_cash.OnOffMenu_ConfigMenu());

		}
		GUI.EndGroup();

	}
	
	//外部にも送る
	public virtual void LangSet_Implement(int langSet_No)
	{
		// The shared n_Language_Controll is updated first, then this menu's copy, then each
		// listener. For example, pressing the English button while index 0 is set runs this with
		// 1, and every listed component receives 1.
		language_Controll_cash.lang_Set_No = langSet_No;
		lang_Set_No_copy = langSet_No;
		
		newGame_Menu_1st_cash.Language_Set_No_Change(langSet_No);
		title_Controll_cash.Language_Set_No_Change(langSet_No);
		
		// These components are fetched from Player_Manage on each call; if one is missing,
		// GetComponent yields null and the next call throws NullReferenceException.
		n_Inventory n_Inventory_cash = (n_Inventory) player_Manage_cash.GetComponent(typeof(n_Inventory));
		n_Inventory_cash.Language_Set_No_Change(langSet_No);
		n_Inventory_Equip n_Inventory_Equip_cash = (n_Inventory_Equip) player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		n_Inventory_Equip_cash.Language_Set_No_Change(langSet_No);
		n_MysticSystem n_MysticSystem_cash = (n_MysticSystem) player_Manage_cash.GetComponent(typeof(n_MysticSystem));
		n_MysticSystem_cash.Language_Set_No_Change(langSet_No);
		n_DressChangeSystem n_DressChangeSystem_cash = (n_DressChangeSystem) player_Manage_cash.GetComponent(typeof(n_DressChangeSystem));
		n_DressChangeSystem_cash.Language_Set_No_Change(langSet_No);
		n_QuestManage_Player n_QuestManage_Player_cash = (n_QuestManage_Player) player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		n_QuestManage_Player_cash.Language_Set_No_Change(langSet_No);
		
	}
	
	public virtual void LangSet_Disp()
	{
		GUI.BeginGroup(new Rect(langGr_x, langGr_y, langGr_width, langGr_height));
		//テクスチャ描画
		GUI.DrawTexture(new Rect (lang_BK_x, lang_BK_y, lang_BK_width, lang_BK_height), lang_BK_Pict);
		GUI.Label(new Rect(langSet_Disp_x, langSet_Disp_y, langSet_Disp_width, langSet_Disp_height), langSet_Label[lang_Set_No_copy], "LangSet");
		
		
		// The ON or OFF texture is drawn first on the button's rect, so the button drawn
		// afterwards sits on top of it. Index 0 lights the Japanese button and index 1 lights the
		// English one.
		if (lang_Set_No_copy == 0) GUI.DrawTexture(new Rect(japaneseBtn_x, japaneseBtn_y, japaneseBtn_width, japaneseBtn_height), buttonTexture_ON);
		else GUI.DrawTexture(new Rect(japaneseBtn_x, japaneseBtn_y, japaneseBtn_width, japaneseBtn_height), buttonTexture_OFF);
		// The click sound plays even if this language is already selected; LangSet_Implement runs
		// only on an actual change.
		if (GUI.Button(new Rect(japaneseBtn_x, japaneseBtn_y, japaneseBtn_width, japaneseBtn_height), japaneseBtn[lang_Set_No_copy], "LangSet") && buttonLock_flg){
			
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			
			if (lang_Set_No_copy != 0) LangSet_Implement(0);
			
		}
		
		
		if (lang_Set_No_copy == 1) GUI.DrawTexture(new Rect(englishBtn_x, englishBtn_y, englishBtn_width, englishBtn_height), buttonTexture_ON);
		else GUI.DrawTexture(new Rect(englishBtn_x, englishBtn_y, englishBtn_width, englishBtn_height), buttonTexture_OFF);
		// The button caption comes from englishBtn in the current language, so the labels switch
		// as soon as the index changes.
		if (GUI.Button(new Rect(englishBtn_x, englishBtn_y, englishBtn_width, englishBtn_height), englishBtn[lang_Set_No_copy], "LangSet") && buttonLock_flg){
			
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			
			if (lang_Set_No_copy != 1) LangSet_Implement(1);
		}
		
		GUI.EndGroup();

	}
	
	public virtual void SoundSet()
	{
		GUI.BeginGroup(new Rect(soundGr_x, soundGr_y, soundGr_width, soundGr_height));
		// The sound panel reuses the language panel's background texture.
		GUI.DrawTexture(new Rect (soundBK_x, soundBK_y, soundBK_width, soundBK_height), lang_BK_Pict);

		GUI.Label(new Rect(bgmText_x, bgmText_y, bgmText_width, bgmText_height), "BGM", "LangSet2");
		// HorizontalSlider returns the dragged value clamped to 0..1, or the passed-in value when
		// not dragged; assigning it back keeps the field as the slider's state between passes.
		bgm_SliderValue = GUI.HorizontalSlider (new Rect(bgm_Slider_x, bgm_Slider_y, bgm_Slider_width, bgm_Slider_height), bgm_SliderValue, 0.0f, 1.0f, "self_Slider", "self_Slider_Thumb");
		
		// Applied on every OnGUI pass, not only on change, so the sources track the sliders while
		// unlocked; once the back button locks the menu, drags no longer reach audio or
		// n_Config_PlayerManage.
		if(buttonLock_flg) 
		{
			bgm_AudioSource_cash.volume = bgm_SliderValue;
			scene_Field_MusicFadeInOut_cash.volume_Max = bgm_SliderValue;
			config_PlayerManage_cash.bgm_SliderValue_copy = bgm_SliderValue;
		}

		GUI.Label(new Rect(seText_x, seText_y, seText_width, seText_height), "SE", "LangSet2");
		// The SE test always plays se_Sound[0], at whatever volume the SE source currently has.
		if (GUI.Button(new Rect(seTEST_x, seTEST_y, seTEST_width, seTEST_height), "Test") && buttonLock_flg) sE_AudioSystem_cash.PlayOneShot(config_Test_Sound_DataBase_cash.config_Test_Sound_DataBase.se_Sound[0]);
		se_SliderValue = GUI.HorizontalSlider (new Rect(se_Slider_x, se_Slider_y, se_Slider_width, se_Slider_height), se_SliderValue, 0.0f, 1.0f, "self_Slider", "self_Slider_Thumb");
		if(buttonLock_flg) 
		{
			sE_AudioSystem_cash.volume = se_SliderValue;
			sE_Battle_AudioSystem_cash.volume = se_SliderValue;
			sE_EnemyMG_Gene_AudioSystem_cash.volume = se_SliderValue;
			config_PlayerManage_cash.se_SliderValue_copy = se_SliderValue;
		}
		
		GUI.Label(new Rect(voiceText_x, voiceText_y, voiceText_width, voiceText_height), "Voice", "LangSet2");
		if (GUI.Button(new Rect(voiceTEST_x, voiceTEST_y, voiceTEST_width, voiceTEST_height), "Test") && buttonLock_flg)
		{
			// With int arguments Random.Range excludes the upper bound, so four clips give an
			// index from 0 to 3.
			int randomSE = Random.Range(0, config_Test_Sound_DataBase_cash.config_Test_Sound_DataBase.voice_Sound.Length);
			voiceSystem_Player_AudioSource_cash.PlayOneShot(config_Test_Sound_DataBase_cash.config_Test_Sound_DataBase.voice_Sound[randomSE]);
		}
		voice_SliderValue = GUI.HorizontalSlider (new Rect(voice_Slider_x, voice_Slider_y, voice_Slider_width, voice_Slider_height), voice_SliderValue, 0.0f, 1.0f, "self_Slider", "self_Slider_Thumb");
		if(buttonLock_flg) 
		{
			voiceSystem_Player_AudioSource_cash.volume = voice_SliderValue;
			config_PlayerManage_cash.voice_SliderValue_copy = voice_SliderValue;
		}
		
		// The default button has no caption of its own; the localized text is drawn as a label on
		// the same rect right after it.
		if (GUI.Button(new Rect(defaultBtn_x, defaultBtn_y, defaultBtn_width, defaultBtn_height), "") && buttonLock_flg)
		{
			
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			
			// The slider fields change late in this pass; the n_Config_PlayerManage copies catch
			// up on the next pass, when the slider blocks above run with the new values.
			Init_AudioSource_Volume();
		}
		GUI.Label(new Rect(defaultBtn_x, defaultBtn_y, defaultBtn_width, defaultBtn_height), initSet_Btn[lang_Set_No_copy], "ConfigInit_Btn");
		
		
		GUI.EndGroup();

	}
	
	public virtual void OnGUI()
	{
		
		// Style names used here, such as HomeMenu_Title, LangSet and self_Slider, are looked up in
		// the active skin.
		if (guiSkin_self) GUI.skin = guiSkin_self;
		
		if (configDisp_flg)
		{
			// The four panels draw in this order each pass, so later panels overlap earlier ones
			// where their rects intersect.
			Left_Title();
			BackTitle_Disp();
			
			LangSet_Disp();
			SoundSet();
		}

	}
	
	public virtual void Main () {
	}
}

/*
 * Runs the in-game save screen, drawn with Unity's immediate-mode GUI. Start opens it only when
 * n_CharChange_PlayerManage reports arrival from the home menu or from a crystal, and opening
 * enables the save camera and plays a short white fade-in. Every OnGUI pass draws a side column of
 * three slot buttons and a return-to-title button, starts the close-button coroutine, and slides
 * in a panel showing the chosen slot's stored summary read from PlayerPrefs. Choosing a slot walks
 * a two-step Yes confirmation, after which Save_Process writes the player's whole state under keys
 * suffixed with the slot number. The title entry instead restores player components, destroys
 * shared objects and loads a title loading scene, with SaveSlot_No, saveComfirm_Cnt and the lock
 * flags carrying the menu state between frames.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class n_Save_Menu_1st : MonoBehaviour
{
	/// <summary>
	/// Each of these two-string arrays is indexed by lang_Set_No_copy. Index 0 is shown for
	/// language 0, the same case in which the panel reads the Japanese place-name key, and index 1
	/// is shown otherwise. A language number outside 0..1 would index past the end of every such
	/// array.
	/// </summary>
	public string[] disp_Slot1 = new string[2];
	public string[] disp_Slot2 = new string[2];
	public string[] disp_Slot3 = new string[2];
	public string[] disp_ToTitle = new string[2];
	public string[] disp_QuestRank = new string[2];
	public string[] disp_Money = new string[2];
	public string[] disp_ReturnTitle = new string[2];
	public string[] toSave_ThisSlot = new string[2];
	public string[] toDelete_oldData = new string[2];
	public string[] areYouOK = new string[2];
	public string[] forSaving_ThisSlot = new string[2];
	public string[] ItHasBeenSaved = new string[2];
	public string[] ForReturningTitle = new string[2];
	public string[] sureToReturnTitle = new string[2];
	public string[] title_Save = new string[2];
	public SceneName_Type sceneMusicName_Title;
	public GUISkin guiSkin_self;
	/// <summary>
	/// Master switch for OnGUI: nothing of the menu is drawn until SaveMenu_Open sets it, so when
	/// Start finds neither arrival flag the component stays invisible.
	/// </summary>
	public bool saveflg_1st;
	public Texture2D backTexture;
	public float backTexture_x;
	public float backTexture_y;
	public float closeButton_x;
	public float closeButton_y;
	public float closeButton_width;
	public float closeButton_height;
	public float menuTitleGr_x;
	public float menuTitleGr_y;
	public float menuTitleGr_width;
	public float menuTitleGr_height;
	public float menuTitleBK_x;
	public float menuTitleBK_y;
	public float menuTitleBK_width;
	public float menuTitleBK_height;
	public float menuTitle_x;
	public float menuTitle_y;
	public float menuTitle_width;
	public float menuTitle_height;
	public float sideSlotGr_x;
	public float sideSlotGr_y;
	public float sideSlotGr_width;
	public float sideSlotGr_height;
	public Texture2D sideSlotBK;
	public float sideSlotBK_x;
	public float sideSlotBK_y;
	public float sideSlotBK_width;
	public float sideSlotBK_height;
	public float sideButton1_x;
	public float sideButton1_y;
	public float sideButton1_width;
	public float sideButton1_height;
	/// <summary>
	/// Vertical step between the side buttons; row n (0..3) is drawn at sideButton1_y +
	/// intervalHeight*n, so a y of 20 with an interval of 80 puts the title row at 260.
	/// </summary>
	public float intervalHeight;
	/// <summary>
	/// Found by tag in Awake only to reach its FadeInOut_White component, which drives every fade
	/// here and whose whiteFade_flg also blocks the close button.
	/// </summary>
	GameObject mainCamera_cash;
	FadeInOut_White fadeInOut_White_cash;
	n_HomeMenu_Main homeMenu_Main_cash;
	/// <summary>
	/// Portrait table indexed by a saved character id; Awake fills it only when a
	/// Char2DTex_DB-tagged object exists, and DataSlot_Display dereferences it for every slot that
	/// holds a save.
	/// </summary>
	public n_Char2DTex_DB char2DTex_DB_cash;
	
	/// <summary>
	/// Highlight state of the four side rows (three save slots, then return to title);
	/// SelectButton_OnlyTrue keeps at most one entry true and Init_Button_flg clears them all.
	/// </summary>
	public bool[] buttonColor_Slot = new bool[4];
	public Texture2D buttonTexture_ON;
	public Texture2D buttonTexture_OFF;
	/// <summary>
	/// Selected side entry: 0..2 are save slots, 3 is return to title, and -100 means nothing is
	/// chosen, which hides the data panel because DataSlot_Display acts only on values of 0 or
	/// more.
	/// </summary>
	public int SaveSlot_No = -100;
	
	/// <summary>
	/// Panel x that DataSlot_Display eases toward 390 each frame; setting it back to 1400 makes the
	/// panel slide in again from that position after each new selection.
	/// </summary>
	public float Slot_DisplayGr_x;
	public float Slot_DisplayGr_y;
	public float Slot_DisplayGr_width;
	public float Slot_DisplayGr_height;
	
	public float Slot_DisplayBK_x;
	public float Slot_DisplayBK_y;
	public float Slot_DisplayBK_width;
	public float Slot_DisplayBK_height;
	
	public float Lv_x;
	public float Lv_y;
	public float Lv_width;
	public float Lv_height;
	public float Lv_f_x;
	public float Lv_f_y;
	public float Lv_f_width;
	public float Lv_f_height;
	
	public float Name_x;
	public float Name_y;
	public float Name_width;
	public float Name_height;
	
	public float Place_x;
	public float Place_y;
	public float Place_width;
	public float Place_height;
	
	public float QuestLv_x;
	public float QuestLv_y;
	public float QuestLv_width;
	public float QuestLv_height;
	public float QuestLv_f_x;
	public float QuestLv_f_y;
	public float QuestLv_f_width;
	public float QuestLv_f_height;
	
	public float FB_Point_x;
	public float FB_Point_y;
	public float FB_Point_width;
	public float FB_Point_height;
	public float FB_Point_f_x;
	public float FB_Point_f_y;
	public float FB_Point_f_width;
	public float FB_Point_f_height;
	
	public float money_x;
	public float money_y;
	public float money_width;
	public float money_height;
	public float money_f_x;
	public float money_f_y;
	public float money_f_width;
	public float money_f_height;
	
	public float charTexture2D_x;
	public float charTexture2D_y;
	public float charTexture2D_width;
	public float charTexture2D_height;
	
	public float empty_x;
	public float empty_y;
	public float empty_width;
	public float empty_height;
	
	GameObject player_cash;
	GameObject player_Manage_cash;
	n_CharInfo charInfo_cash;
	n_Player_Status_Manage player_Status_Manage_cash;
	n_Inventory inventory_cash;
	n_QuestManage_Player questManage_Player_cash;
	/// <summary>
	/// Two-entry name buffer filled by Change_CharID_To_Name and read with the language index when
	/// a filled slot is shown.
	/// </summary>
	string[] tmp_Name = new string[2];
	
	public float sComfirmBK_x;
	public float sComfirmBK_y;
	public float sComfirmBK_width;
	public float sComfirmBK_height;
	public float sComfirmMs1_x;
	public float sComfirmMs1_y;
	public float sComfirmMs1_width;
	public float sComfirmMs1_height;
	public float sComfirmMs2_x;
	public float sComfirmMs2_y;
	public float sComfirmMs2_width;
	public float sComfirmMs2_height;
	public float saveYES_x;
	public float saveYES_y;
	public float saveYES_width;
	public float saveYES_height;
	public float saveNO_x;
	public float saveNO_y;
	public float saveNO_width;
	public float saveNO_height;
	/// <summary>
	/// Confirmation step of the selected entry: 0 asks the first question, 1 asks for final
	/// agreement, and 2 means the slot has been written, so only the saved message is shown.
	/// </summary>
	public int saveComfirm_Cnt;
	/// <summary>
	/// SmoothDamp velocity for the panel slide; only x is used, and it must persist between frames
	/// because SmoothDamp reads and updates it by reference.
	/// </summary>
	Vector3 velocity_SlotData = Vector3.zero;
	
	public n_CharChange_PlayerManage charChange_PlayerManage_cash;
	
	/// <summary>
	/// Gate for the side buttons, the close button and the final title Yes; SaveMenu_Open sets it,
	/// and closing or starting the title return clears it so no second scene change can begin while
	/// a fade runs.
	/// </summary>
	public bool buttonLock_flg = true;
	/// <summary>
	/// Blocks a second final Yes from repeating the save or the title return within one
	/// confirmation; only a side-button click clears it again.
	/// </summary>
	public bool twiceBtn_flg;
	
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	/// <summary>
	/// Language index used for every two-string array; Start reads it from n_Language_Controll, and
	/// Language_Set_No_Change can replace it later.
	/// </summary>
	int lang_Set_No_copy;
	
	////-- Language_Set(n_MenuMain_LanguageChange_Cs用) --////
	public virtual void Language_Set_No_Change( int lang_Set_No ){ lang_Set_No_copy = lang_Set_No; }
	/// <summary>
	/// Reads the language index from the Player_Manage-tagged object, which must exist and carry
	/// n_Language_Controll.
	/// </summary>
	public virtual void Init_Lang_Set(){ lang_Set_No_copy = GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_Language_Controll>().lang_Set_No; }
	
	/// <summary>
	/// Caches the sound-effect AudioSource and the menu sound table reached through its
	/// n_SE_AudioSystem; Start calls this before the menu opens because every button click plays a
	/// clip through these two fields.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent<AudioSource>();
		pMenu_SE_DB_cash = pSE_AudioSource_cash.GetComponent<n_SE_AudioSystem>().pMenu_SE.GetComponent<n_pMenu_SE_DB>();
	}
	
	/// <summary>
	/// Caches scene objects by tag; the main camera, Player and Player_Manage objects must exist at
	/// this point, while the home character and the portrait table are optional and looked up only
	/// when their tags are found.
	/// </summary>
	public virtual void Awake ()
	{
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		fadeInOut_White_cash = mainCamera_cash.GetComponent<FadeInOut_White>();
		if( GameObject.FindGameObjectWithTag("Home_char") ){ homeMenu_Main_cash = GameObject.FindGameObjectWithTag("Home_char").GetComponent<n_HomeMenu_Main>(); }
		
		player_cash		 = GameObject.FindGameObjectWithTag ("Player");
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		charInfo_cash		 = player_cash.GetComponent<n_CharInfo>();
		player_Status_Manage_cash = player_Manage_cash.GetComponent<n_Player_Status_Manage>();
		inventory_cash			  = player_Manage_cash.GetComponent<n_Inventory>();
		questManage_Player_cash   = player_Manage_cash.GetComponent<n_QuestManage_Player>();
		charChange_PlayerManage_cash   = player_Manage_cash.GetComponent<n_CharChange_PlayerManage>();
		
		if( GameObject.FindGameObjectWithTag("Char2DTex_DB") ){ char2DTex_DB_cash = GameObject.FindGameObjectWithTag("Char2DTex_DB").GetComponent<n_Char2DTex_DB>(); }
		
		// Starts with no entry chosen and the panel parked at x 1400, the same state
		// Init_Button_flg restores later.
		SaveSlot_No = -100;
		
		Slot_DisplayGr_x = 1400;
	}
	
	
	/// <summary>
	/// Enables the save camera, switches the menu on and runs a half-second white fade-in.
	/// whiteFade_flg stays true during the wait, so the close button ignores clicks until the fade
	/// ends, after which alpha is forced to 0.
	/// </summary>
	public virtual IEnumerator SaveMenu_Open ()
	{
		GameObject.FindGameObjectWithTag ("Camera_SaveScene").GetComponent<Camera>().enabled = true;
		
		saveflg_1st = true;
		fadeInOut_White_cash.whiteFade_flg = true;
		
		fadeInOut_White_cash.fadeIn_White();
		buttonLock_flg = true;
		yield return new WaitForSeconds (0.5f);
		
		fadeInOut_White_cash.alpha = 0;
		fadeInOut_White_cash.whiteFade_flg = false;
	}
	
	/// <summary>
	/// Resets the selection, reads the language and caches the sound objects before the menu can
	/// open, because OnGUI needs all three; the menu opens only when one of the two arrival flags
	/// on n_CharChange_PlayerManage is set, checking the home flag first.
	/// </summary>
	public virtual void Start ()
	{
		Init_Button_flg();
		Init_Lang_Set();
		Cash_SE_AudioSystem();
		
		if( charChange_PlayerManage_cash.Home_To_Save_flg ){ StartCoroutine_Auto( SaveMenu_Open() ); }
		else				 	   if( charChange_PlayerManage_cash.Crystal_To_Save_flg ){ StartCoroutine_Auto( SaveMenu_Open() ); }
	}
	
	/// <summary>
	/// Clears every highlight, deselects the entry, returns the confirmation to step 0 and parks
	/// the panel at x 1400; both No buttons call it to close their confirmation.
	/// </summary>
	public virtual void Init_Button_flg ()
	{
		for( int i=0; i<buttonColor_Slot.Length; i++ ){ buttonColor_Slot[i] = false; }
		
		SaveSlot_No = -100;
		
		saveComfirm_Cnt = 0;
		
		Slot_DisplayGr_x = 1400;
	}
	
	/// <summary>
	/// Re-fetches the Player object and its n_CharInfo by tag, replacing the references cached in
	/// Awake.
	/// </summary>
	public virtual void Init_Cash()
	{
		player_cash 	= GameObject.FindGameObjectWithTag("Player");
		charInfo_cash	= player_cash.GetComponent<n_CharInfo>();
	}
	
	/// <summary>
	/// Maps a saved character id to a name pair: tmp_Name[0] gets the Japanese-script name and
	/// tmp_Name[1] the romanized one. Several ids share a name: 1 and 4..8 give one, 0, 2, 3, 9 and
	/// 10 another, then blocks of six ids from 11..16 up to 35..40, while 41, 42 and 43 each have
	/// their own. Any other id, such as 44 or a negative one, matches no branch and leaves the
	/// previous name in the buffer.
	/// </summary>
	public virtual void Change_CharID_To_Name( int char_id )
	{
		if( char_id == 1 || (4 <=  char_id && char_id <= 8 ) ){
			tmp_Name[0] = "リフィア";
			tmp_Name[1] = "Rifia";
		}
		else if( char_id == 0 || char_id == 2 || char_id == 3 || char_id == 9 || char_id == 10 ){
			tmp_Name[0] = "アーウィン";
			tmp_Name[1] = "Arwin";
		}
		else if( 11 <= char_id && char_id <= 16 ){
			tmp_Name[0] = "ユリア";
			tmp_Name[1] = "Yulia";
		}
		else if( 17 <= char_id && char_id <= 22 ){
			tmp_Name[0] = "ユミル";
			tmp_Name[1] = "Yumiru";
		}
		else if( 23 <= char_id && char_id <= 28 ){
			tmp_Name[0] = "シェリア";
			tmp_Name[1] = "Shelia";
		}
		else if( 29 <= char_id && char_id <= 34 ){
			tmp_Name[0] = "カイル";
			tmp_Name[1] = "Kairu";
		}
		else if( 35 <= char_id && char_id <= 40 ){
			tmp_Name[0] = "ユイファン";
			tmp_Name[1] = "Yuifan";
		}
		else if( char_id == 41 ){
			tmp_Name[0] = "ミト";
			tmp_Name[1] = "Mito";
		}
		else if( char_id == 42 ){
			tmp_Name[0] = "ヴァルドス";
			tmp_Name[1] = "Valdos";
		}
		else if( char_id == 43 ){
			tmp_Name[0] = "レイア";
			tmp_Name[1] = "Reia";
		}
	}
	
	/// <summary>
	/// Fades to white, waits 1 s, asks the field music manager on Player_Manage to fade toward the
	/// Title music type, waits 2 s more, then removes the character, Player_Manage, main camera,
	/// joystick and resolution objects before loading Title_Scene; each of those tags must be
	/// present when the lookup runs.
	/// </summary>
	public virtual IEnumerator Change_TopMenu_WhiteFade_To_TitleScene(){
		
		fadeInOut_White_cash.fadeOut_White();
		
		yield return new WaitForSeconds (1);
		player_Manage_cash.GetComponent<n_Scene_Field_MusicFadeInOut>().FadeOut_Music( SceneName_Type.Title );
		yield return new WaitForSeconds (2);
		
		GameObject.FindGameObjectWithTag("Player").GetComponent<n_CharInfo>().CharChage_Delete();
		GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		GameObject.FindGameObjectWithTag("SET_Resolution_Display").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		
		Application.LoadLevel ( "Title_Scene" );
	}
	
	/// <summary>
	/// Fades to white and loads Home_Area_1 after two waits totalling 3 seconds.
	/// </summary>
	public virtual IEnumerator Change_TopMenu_WhiteFade(){
		
		fadeInOut_White_cash.fadeOut_White();
		
		yield return new WaitForSeconds (1);
		yield return new WaitForSeconds (2);
		
		Application.LoadLevel ( "Home_Area_1" );
	}
	
	/// <summary>
	/// Puts the player side back from the menu state before the title return: it clears the
	/// shop/guild menu copy flags on six components, shows the body meshes and the optional sword
	/// again, then disables the movement controllers, the battle-mode switch, the health bar, the
	/// menu main, the main camera and the joystick texture. Every reference is fetched fresh by tag
	/// into locals that shadow the fields of the same name.
	/// </summary>
	public virtual void Return_Flg_and_Mesh_From_HomeMenu()
	{
		int i = 0;
		GameObject[] player_Body = null;
		
		//////////////////////////////////--- GameObject ---//////////////////////////////////
		GameObject player_Manage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");
		n_Menu_Main 		main_cash 				= player_Manage_cash.GetComponent<n_Menu_Main>();
		n_HealthBar 		healthBar_cash 			= player_Manage_cash.GetComponent<n_HealthBar>();
		
		GameObject player_cash 		= GameObject.FindGameObjectWithTag ("Player");
		n_ChangePlayerBattleMode	changePlayerBattleMode_cash 	= player_cash.GetComponent<n_ChangePlayerBattleMode>();
		n_ThirdPersonController_normal 	thirdPersonController_normal_cash 	= player_cash.GetComponent<n_ThirdPersonController_normal>();
		Joystick 					joystick 						 	= GameObject.FindGameObjectWithTag ("SingleJoystick").GetComponent<Joystick>();
		
		GameObject mainCamera_cash 	= GameObject.FindGameObjectWithTag ("MainCamera");
		SpringFollowCamera 	springFollowCamera_cash		= mainCamera_cash.GetComponent<SpringFollowCamera>();
		ThirdPersonController 	thirdPersonController_cash 	= player_cash.GetComponent<ThirdPersonController>();
		
		
		//////////////////////////////////--- Flg_Turn_Off ---//////////////////////////////////
		main_cash.shopGuildMenu_copy_flg 						= false;
		healthBar_cash.shopGuildMenu_copy_flg 					= false;
		
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg 		= false;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg 	= false;
		joystick.shopGuildMenu_copy_flg 							= false;
		springFollowCamera_cash.shopGuildMenu_copy_flg 			= false;
		
		
		//////////////////////////////////--- Mesh_Turn_On ---//////////////////////////////////
		player_Body = GameObject.FindGameObjectsWithTag("PlayerBody");
		// Every PlayerBody-tagged object is expected to carry a SkinnedMeshRenderer; the sword is
		// touched only when an object with its tag is found.
		for (i = 0; i < player_Body.Length; i++) { player_Body[i].GetComponent<SkinnedMeshRenderer>().enabled = true; }
		if( GameObject.FindGameObjectWithTag("PlayerSword") )	
		{ GameObject.FindGameObjectWithTag("PlayerSword").GetComponent<SkinnedMeshRenderer>().enabled = true; }
		
		// Flags are cleared before these components are disabled, so they hold cleared flags if
		// anything enables them again.
		thirdPersonController_cash.enabled 				= false;
		thirdPersonController_normal_cash.enabled 	= false;
		changePlayerBattleMode_cash.enabled 			= false;
		healthBar_cash.enabled 						= false;
		main_cash.enabled 							= false;
		
		mainCamera_cash.GetComponent<Camera>().enabled = false;
		GameObject.FindGameObjectWithTag ("SingleJoystick").GetComponent<GUITexture>().enabled = false;
	}
	
	/// <summary>
	/// Same reset as the home version except that body and sword meshes are left as they are.
	/// </summary>
	public virtual void Return_Flg_and_Mesh_From_CrystalMenu()
	{
		//////////////////////////////////--- GameObject ---//////////////////////////////////
		GameObject player_Manage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");
		n_Menu_Main 		main_cash 				= player_Manage_cash.GetComponent<n_Menu_Main>();
		n_HealthBar 		healthBar_cash 			= player_Manage_cash.GetComponent<n_HealthBar>();
		
		GameObject player_cash 		= GameObject.FindGameObjectWithTag ("Player");
		n_ChangePlayerBattleMode	changePlayerBattleMode_cash 	= player_cash.GetComponent<n_ChangePlayerBattleMode>();
		n_ThirdPersonController_normal 	thirdPersonController_normal_cash 	= player_cash.GetComponent<n_ThirdPersonController_normal>();
		Joystick 					joystick 						 	= GameObject.FindGameObjectWithTag ("SingleJoystick").GetComponent<Joystick>();
		
		GameObject mainCamera_cash 	= GameObject.FindGameObjectWithTag ("MainCamera");
		SpringFollowCamera 	springFollowCamera_cash		= mainCamera_cash.GetComponent<SpringFollowCamera>();
		ThirdPersonController 	thirdPersonController_cash 	= player_cash.GetComponent<ThirdPersonController>();
		
		
		//////////////////////////////////--- Flg_Turn_Off ---//////////////////////////////////
		main_cash.shopGuildMenu_copy_flg 						= false;
		healthBar_cash.shopGuildMenu_copy_flg 					= false;
		
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg 		= false;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg 	= false;
		joystick.shopGuildMenu_copy_flg 							= false;
		springFollowCamera_cash.shopGuildMenu_copy_flg 			= false;
		
		thirdPersonController_cash.enabled 				= false;
		thirdPersonController_normal_cash.enabled 	= false;
		changePlayerBattleMode_cash.enabled 			= false;
		healthBar_cash.enabled 						= false;
		main_cash.enabled 							= false;
		
		mainCamera_cash.GetComponent<Camera>().enabled = false;
		GameObject.FindGameObjectWithTag ("SingleJoystick").GetComponent<GUITexture>().enabled = false;
	}
	
	/// <summary>
	/// Title return started by Save_to_Title: it fades out, waits 1 s, records Title_Scene_2nd as
	/// the destination name, runs the restore matching how the menu was entered, and destroys the
	/// two voice prefabs, the character database and the optional saber material table. After a 0.1
	/// s wait it loads BGM_Ready_Title; if neither arrival flag is set, no restore runs.
	/// </summary>
	public virtual IEnumerator Change_TopMenu_WhiteFade_Title2nd(){
		
		fadeInOut_White_cash.fadeOut_White();
		
		yield return new WaitForSeconds (1);
		
		GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_CharChange_PlayerManage>().charSeparate_SceneName = "Title_Scene_2nd";
		if( charChange_PlayerManage_cash.Home_To_Save_flg ){ 
			Return_Flg_and_Mesh_From_HomeMenu(); 
		}
		else if( charChange_PlayerManage_cash.Crystal_To_Save_flg ){ 
			Return_Flg_and_Mesh_From_CrystalMenu(); 
		}
		
		// The two voice prefabs and the CharDB object are required here, while SaberMaterial_DB is
		// destroyed only when one is found.
		GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		GameObject.FindGameObjectWithTag("CharDB").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
		if( GameObject.FindGameObjectWithTag("SaberMaterial_DB") ){ GameObject.FindGameObjectWithTag("SaberMaterial_DB").GetComponent<n_DestroyGameObgect>().DestroyGameObject(); }
		
		yield return new WaitForSeconds (0.1f);
		
		Application.LoadLevel ( "BGM_Ready_Title" );
	}
	
	/// <summary>
	/// Started from OnGUI through StartCoroutine_Auto, so the code before the first yield runs
	/// inside that GUI pass and GUI.Button can draw and report a click here. A click counts only
	/// when no white fade runs and buttonLock_flg is set; the lock is cleared at once, so
	/// coroutines started on later GUI passes ignore further clicks during the 1.2 s fade.
	/// </summary>
	public virtual IEnumerator CloseWindow_Button()
	{
		if (GUI.Button(new Rect(closeButton_x,closeButton_y,closeButton_width,closeButton_height), "X", "CloseButton_Style") 
			&& !fadeInOut_White_cash.whiteFade_flg && buttonLock_flg) 
		{
			buttonLock_flg = false;
			pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel );
			
			// From the home menu: after the fade both spawn numbers become -10, the save camera
			// gives way to the main camera and Home_Area_1 loads.
			if( charChange_PlayerManage_cash.Home_To_Save_flg )
			{
				fadeInOut_White_cash.fadeOut_White();
				yield return new WaitForSeconds (1f);
				
				yield return new WaitForSeconds (0.2f);
				player_Manage_cash.GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
				GameObject.FindGameObjectWithTag("Player").GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
				
				GameObject.FindGameObjectWithTag ("Camera_SaveScene").GetComponent<Camera>().enabled = false;
				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera>().enabled = true;
				
				Application.LoadLevel ( "Home_Area_1" );
			}
			// From a crystal: Player_Manage gets -10, but the player's spawn number and the scene
			// to load come from the values n_CharChange_PlayerManage stored on arrival.
			if( charChange_PlayerManage_cash.Crystal_To_Save_flg )
			{
				fadeInOut_White_cash.fadeOut_White();
				yield return new WaitForSeconds (1f);
				
				yield return new WaitForSeconds (0.2f);
				player_Manage_cash.GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
				GameObject.FindGameObjectWithTag("Player").GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = charChange_PlayerManage_cash.SceneField_PlayerSpawn_No_copy;
				
				GameObject.FindGameObjectWithTag ("Camera_SaveScene").GetComponent<Camera>().enabled = false;
				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera>().enabled = true;
				
				Application.LoadLevel ( charChange_PlayerManage_cash.scene_Name_copy );
			}
		}
	}
	
	////-- スロットボタン --////
	public virtual void SelectButton_OnlyTrue( int button_No )
	{
		// Sets only buttonColor_Slot[button_No] to true; a number outside 0..3 clears every
		// highlight.
		for( int i=0; i<buttonColor_Slot.Length; i++ )
		{
			if( i == button_No ){ buttonColor_Slot[i] = true; }
			else				 { buttonColor_Slot[i] = false;	}
		}
	}
	
	////-- セーブ前処理 --////
	public virtual void Save_Process( int DataSlot_No )
	{
		// Writes the player's state into PlayerPrefs under keys suffixed with the slot number, so
		// slot 2 stores its level as level2. Array entries put their index before the slot digit,
		// so entry 11 of itemSlot in slot 2 becomes itemSlot112. Booleans are stored as 1 or 0
		// ints, because PlayerPrefs has no bool type; boolTrue is only the value they are compared
		// with.
		bool boolTrue = true;
		
		// These components are fetched by tag rather than taken from the cached fields, and each
		// must exist on the Player or Player_Manage object.
		GameObject player_cash		 = GameObject.FindGameObjectWithTag ("Player");
		GameObject player_Manage		= GameObject.FindGameObjectWithTag ("Player_Manage");
		n_CharInfo 						charInfo_cash				 = player_cash.GetComponent<n_CharInfo>();
		n_Player_Status_Manage			player_Status_Manage_cash 	 = player_Manage.GetComponent<n_Player_Status_Manage>();
		n_Inventory 					inventory_cash				 = player_Manage.GetComponent<n_Inventory>();
		n_Inventory_Equip 				inventory_Equip					 = player_Manage.GetComponent<n_Inventory_Equip>();
		n_MysticSystem 					mysticSystem_cash			 = player_Manage.GetComponent<n_MysticSystem>();
		n_DressChangeSystem 			dressChangeSystem_cash		 = player_Manage.GetComponent<n_DressChangeSystem>();
		n_QuestManage_Player			quest_Player_cash			 = player_Manage.GetComponent<n_QuestManage_Player>();
		n_Warehouse_Item_Data 			warehouse_Item_Data_cash	 = player_Manage.GetComponent<n_Warehouse_Item_Data>();
		n_TeleportAble_PlayerManage 	teleportAble_PlayerManage_cash = player_Manage.GetComponent<n_TeleportAble_PlayerManage>();
		n_FreeBattle_PlayerManage		freeBattle_PlayerManage_cash = player_Manage.GetComponent<n_FreeBattle_PlayerManage>();
		n_CharChange_Manage				charChange_Manage_cash 						= player_Manage.GetComponent<n_CharChange_Manage>();
		n_Tutorial_PlayerManage 		tutorial_PlayerManage_cash = player_Manage.GetComponent<n_Tutorial_PlayerManage>();
	   
		// Marks the slot as used with 10; DataSlot_Display and the overwrite warning treat any
		// value above 0 as a filled slot.
		PlayerPrefs.SetInt("PreviousSave"+DataSlot_No.ToString(), 10);
		
		// Japanese and English place names go to separate keys so the panel can pick one by
		// language without converting.
		PlayerPrefs.SetString("place_Name_Ja"+DataSlot_No.ToString(), charChange_PlayerManage_cash.place_Name_copy[0] );
		PlayerPrefs.SetString("place_Name_En"+DataSlot_No.ToString(), charChange_PlayerManage_cash.place_Name_copy[1] );
			
		PlayerPrefs.SetString("scene_Name"+DataSlot_No.ToString(), charChange_PlayerManage_cash.scene_Name_copy );
		PlayerPrefs.SetInt("spawn_No"+DataSlot_No.ToString(), charChange_PlayerManage_cash.spawn_No_copy );
			
		// Music type is stored as a number, from 2 for Meluvia through 11 for ReisverguRemains in
		// the order below; any other type, Title included, is stored as 0.
		int musicScene = 0;
		if     ( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.Meluvia ){ 			musicScene= 2;		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.RenartForest ){ 		musicScene= 3; 		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.ClehaimCave ){ 			musicScene= 4; 		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.GreeneSnow ){ 			musicScene= 5; 		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.IceCave ){ 				musicScene= 6; 		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.RanertDesert ){ 		musicScene= 7; 		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.KuloorTblLands ){ 		musicScene= 8; 		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.KirufePlateau ){ 		musicScene= 9; 		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.MorisRemains ){ 		musicScene= 10;		}
		else if( charChange_PlayerManage_cash.SceneMusic_copy == SceneName_Type.ReisverguRemains ){ 	musicScene= 11; 	}
		PlayerPrefs.SetInt("MusicScene_No"+DataSlot_No.ToString(), musicScene );
		
		//////////////////////////////////--- Char Status ---//////////////////////////////////
		PlayerPrefs.SetInt("Char_id"+DataSlot_No.ToString(), charInfo_cash.id );
		PlayerPrefs.SetInt("model_YousoNo"+DataSlot_No.ToString(), charInfo_cash.model_YousoNo );
		
		// Character type is stored as 0..9 in the order below; a type not listed writes no
		// L_CharType key, so whatever an earlier save put in this slot remains.
		if     ( charInfo_cash.charType == CharType.Awien ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 0 ); 		}
		else if( charInfo_cash.charType == CharType.Rifia ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 1 ); 		}
		else if( charInfo_cash.charType == CharType.Aoi ){ 				PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 2 ); 		}
		else if( charInfo_cash.charType == CharType.Futaba ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 3 ); 		}
		else if( charInfo_cash.charType == CharType.Satomi ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 4 ); 		}
		else if( charInfo_cash.charType == CharType.Kairu ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 5 ); 		}
		else if( charInfo_cash.charType == CharType.Yuifan ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 6 ); 		}
		else if( charInfo_cash.charType == CharType.Mito ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 7 ); 		}
		else if( charInfo_cash.charType == CharType.Valdos ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 8 ); 		}
		else if( charInfo_cash.charType == CharType.Reia ){ 			PlayerPrefs.SetInt("L_CharType"+DataSlot_No.ToString(), 9 ); 		}
		
		PlayerPrefs.SetInt("level"+DataSlot_No.ToString(), player_Status_Manage_cash.level );
		PlayerPrefs.SetInt("atk"+DataSlot_No.ToString(), player_Status_Manage_cash.atk );
		PlayerPrefs.SetInt("def"+DataSlot_No.ToString(), player_Status_Manage_cash.def );
		PlayerPrefs.SetInt("matk"+DataSlot_No.ToString(), player_Status_Manage_cash.matk );
		PlayerPrefs.SetInt("mdef"+DataSlot_No.ToString(), player_Status_Manage_cash.mdef );
		PlayerPrefs.SetInt("exp"+DataSlot_No.ToString(), player_Status_Manage_cash.exp );
		PlayerPrefs.SetInt("maxExp"+DataSlot_No.ToString(), player_Status_Manage_cash.maxExp );
		PlayerPrefs.SetInt("th_Needed_Exp"+DataSlot_No.ToString(), player_Status_Manage_cash.th_Needed_Exp );
			
		PlayerPrefs.SetInt("base_maxHitPoint"+DataSlot_No.ToString(), player_Status_Manage_cash.base_maxHitPoint );
		PlayerPrefs.SetInt("maxHitPoint"+DataSlot_No.ToString(), player_Status_Manage_cash.maxHitPoint );
		PlayerPrefs.SetInt("hitPoint"+DataSlot_No.ToString(), player_Status_Manage_cash.hitPoint );
		
		// Magic-point values are floats and use SetFloat, unlike the integer stats above.
		PlayerPrefs.SetFloat("base_maxMagicPoint"+DataSlot_No.ToString(), player_Status_Manage_cash.base_maxMagicPoint );
		PlayerPrefs.SetFloat("maxMagicPoint"+DataSlot_No.ToString(), player_Status_Manage_cash.maxMagicPoint );
		PlayerPrefs.SetFloat("magicPoint"+DataSlot_No.ToString(), player_Status_Manage_cash.magicPoint );
		
		PlayerPrefs.SetInt("battlePoint"+DataSlot_No.ToString(), player_Status_Manage_cash.battlePoint );
		
		PlayerPrefs.SetInt("cash"+DataSlot_No.ToString(), inventory_cash.cash );
		
		//////////////////////////////////--- Items ---//////////////////////////////////
		for( int i = 0 ; i < inventory_cash.itemSlot.Length ; i++ )
		{
			// itemQuantity is read at the same index, so it needs at least as many entries as
			// itemSlot.
			PlayerPrefs.SetInt("itemSlot"+i.ToString()+DataSlot_No.ToString(), inventory_cash.itemSlot[i] );
			PlayerPrefs.SetInt("itemQuantity"+i.ToString()+DataSlot_No.ToString(), inventory_cash.itemQuantity[i] );
		}
		
		//////////////////////////////////--- EquipS ---//////////////////////////////////
		PlayerPrefs.SetInt("armorEquip"+DataSlot_No.ToString(), inventory_Equip.armorEquip );
		PlayerPrefs.SetInt("accessoryEquip"+DataSlot_No.ToString(), inventory_Equip.accessoryEquip );
		PlayerPrefs.SetInt("accessoryEquip2"+DataSlot_No.ToString(), inventory_Equip.accessoryEquip2 );
		
		// Same index rule here: equipQuantity needs at least as many entries as equipSlot.
		for( int i = 0 ; i < inventory_Equip.equipSlot.Length ; i++ )
		{
			PlayerPrefs.SetInt("equipSlot"+i.ToString()+DataSlot_No.ToString(), inventory_Equip.equipSlot[i] );
			PlayerPrefs.SetInt("equipQuantity"+i.ToString()+DataSlot_No.ToString(), inventory_Equip.equipQuantity[i] );
		}
		
		//////////////////////////////////--- Mystics ---//////////////////////////////////
		PlayerPrefs.SetInt("currentMystic_id"+DataSlot_No.ToString(), mysticSystem_cash.currentMystic_id );
		
		// Each mystic slot id is written under its own index key.
		for( int i = 0 ; i < mysticSystem_cash.mysticSlot.Length ; i++ ){ PlayerPrefs.SetInt("mysticSlot"+i.ToString()+DataSlot_No.ToString(), mysticSystem_cash.mysticSlot[i] ); }
		
		// mystic_Exp is read at the same index, so it needs at least as many entries as mystic_Lv.
		for( int i = 0 ; i < mysticSystem_cash.mystic_Lv.Length ; i++ )
		{
			PlayerPrefs.SetInt("mystic_Lv"+i.ToString()+DataSlot_No.ToString(), mysticSystem_cash.mystic_Lv[i] );
			PlayerPrefs.SetInt("mystic_Exp"+i.ToString()+DataSlot_No.ToString(), mysticSystem_cash.mystic_Exp[i] );
		}
		
		// Each dress-style flag becomes 1 or 0 under its own index key.
		for( int i = 0 ; i < dressChangeSystem_cash.styleON_flg.Length ; i++ )
		{
			int iTmp = 0;
			if( dressChangeSystem_cash.styleON_flg[i] == boolTrue ){ iTmp = 1; }
			else{ iTmp = 0; }
			
			PlayerPrefs.SetInt("styleON_flg_int"+i.ToString()+DataSlot_No.ToString(), iTmp );
		}
		
		//////////////////////////////////--- Quest ---//////////////////////////////////
		PlayerPrefs.SetInt("quest_RankLv"+DataSlot_No.ToString(), quest_Player_cash.quest_RankLv );
		PlayerPrefs.SetInt("mainQuestClearRank"+DataSlot_No.ToString(), quest_Player_cash.mainQuestClearRank );
		PlayerPrefs.SetInt("mainBoss_DefeatCont"+DataSlot_No.ToString(), quest_Player_cash.mainBoss_DefeatCont );
		
		// l_imachi is reused as the 1/0 value for every single flag from here on; each test
		// assigns it in both branches, so no earlier value can leak into a key.
		int l_imachi = 0;
		if( quest_Player_cash.vanGuard_flg == boolTrue ){ l_imachi = 1; }
		else{ l_imachi = 0; }
		
		PlayerPrefs.SetInt("vanGuard_flg_int"+DataSlot_No.ToString(), l_imachi );
			
		if( quest_Player_cash.doomRiot_flg == boolTrue ){ l_imachi = 1; }
		else{ l_imachi = 0; }
		
		PlayerPrefs.SetInt("doomRiot_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		
		PlayerPrefs.SetInt("subQuestClear_Exp"+DataSlot_No.ToString(), quest_Player_cash.subQuestClear_Exp );
			
		// cuQuestProgress is read at the same index, so it needs at least as many entries as
		// cuQuestAccept.
		for( int i = 0 ; i < quest_Player_cash.cuQuestAccept.Length ; i++ ){
			PlayerPrefs.SetInt("cuQuestAccept"+i.ToString()+DataSlot_No.ToString(), quest_Player_cash.cuQuestAccept[i] );
			PlayerPrefs.SetInt("cuQuestProgress"+i.ToString()+DataSlot_No.ToString(), quest_Player_cash.cuQuestProgress[i] );
		}
		
		//////////////////////////////////--- Warehouse_Item_Data ---//////////////////////////////////
		for( int i = 0 ; i < warehouse_Item_Data_cash.wh_itemSlot.Length ; i++ ){
			// The loop length comes from wh_itemSlot alone, so wh_itemQuantity, wh_equipSlot and
			// wh_equipQuantity need at least that many entries.
			PlayerPrefs.SetInt("wh_itemSlot"+i.ToString()+DataSlot_No.ToString(), warehouse_Item_Data_cash.wh_itemSlot[i] );
			PlayerPrefs.SetInt("wh_itemQuantity"+i.ToString()+DataSlot_No.ToString(), warehouse_Item_Data_cash.wh_itemQuantity[i] );
			PlayerPrefs.SetInt("wh_equipSlot"+i.ToString()+DataSlot_No.ToString(), warehouse_Item_Data_cash.wh_equipSlot[i] );
			PlayerPrefs.SetInt("wh_equipQuantity"+i.ToString()+DataSlot_No.ToString(), warehouse_Item_Data_cash.wh_equipQuantity[i] );
		}
		
		//////////////////////////////////--- TeleportAble_PlayerManage ---//////////////////////////////////
		l_imachi = 0;
		// One 1/0 key per teleport place, in array order.
		for( int i = 0 ; i < teleportAble_PlayerManage_cash.telepotable_Place_flg.Length ; i++ ){
			if( teleportAble_PlayerManage_cash.telepotable_Place_flg[i] == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("telepotable_Place_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
		}
		
		//////////////////////////////////--- FreeBattle_PlayerManage ---//////////////////////////////////
		l_imachi = 0;
		// The seven per-character victory arrays share the length of enemyRifia_Victory_flg. Keys
		// are built from these exact strings, so a reader of the save must use the same text,
		// enemyYulia_Victiry_flg_int included.
		for( int i = 0 ; i < freeBattle_PlayerManage_cash.enemyRifia_Victory_flg.Length ; i++ )
		{
			if( freeBattle_PlayerManage_cash.enemyRifia_Victory_flg[i] 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemyRifia_Victory_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
			
			if( freeBattle_PlayerManage_cash.enemyArwin_Victory_flg[i] 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemyArwin_Victory_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
			
			if( freeBattle_PlayerManage_cash.enemyYulia_Victiry_flg[i] 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemyYulia_Victiry_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
			
			if( freeBattle_PlayerManage_cash.enemySheria_Victory_flg[i] 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemySheria_Victory_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
			
			if( freeBattle_PlayerManage_cash.enemyKailu_Victory_flg[i] 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemyKailu_Victory_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
			
			if( freeBattle_PlayerManage_cash.enemyYumiru_Victory_flg[i] == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemyYumiru_Victory_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
			
			if( freeBattle_PlayerManage_cash.enemyYuifan_Victory_flg[i] == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemyYuifan_Victory_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
		}
		
		// These three opponents hold one flag each, so their keys carry only the slot digit.
		if( freeBattle_PlayerManage_cash.enemyValudos_Victory_flg == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("enemyValudos_Victory_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( freeBattle_PlayerManage_cash.enemyMito_Victory_flg == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("enemyMito_Victory_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( freeBattle_PlayerManage_cash.enemyReia_Victory_flg == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("enemyReia_Victory_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		l_imachi = 0;
		// One 1/0 key per monster victory flag, in array order.
		for( int i = 0 ; i < freeBattle_PlayerManage_cash.enemyMonster_Victory_flg.Length ; i++ ){
			if( freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[i] == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("enemyMonster_Victory_flg_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
		}
		
		PlayerPrefs.SetInt("release_FBBossLv"+DataSlot_No.ToString(), freeBattle_PlayerManage_cash.release_FBBossLv );
		
		l_imachi = 0;
		// One 1/0 key per entry of charChange_Manage, in array order.
		for( int i = 0 ; i < charChange_Manage_cash.charChange_Manage.Length ; i++ ){
			if( charChange_Manage_cash.charChange_Manage[i] == boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
			PlayerPrefs.SetInt("charChange_Manage_int"+i.ToString()+DataSlot_No.ToString(), l_imachi );
		}
		
		
		//////////////////////////////////--- 2nd_Tutorial ---//////////////////////////////////
		if( tutorial_PlayerManage_cash.tuto_2nd_1_gotoHomeArea_flg 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		// Ten tutorial progress flags follow, each written to its own key with the same 1/0
		// encoding.
		PlayerPrefs.SetInt("tuto_2nd_1_gotoHomeArea_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_2nd_2_firstHomeArea_In_flg 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_2nd_2_firstHomeArea_In_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg 	== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_3rd_1_firstHomeArea_Exit_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_3rd_2_middleWay_Guild_flg 		== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_3rd_2_middleWay_Guild_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_3rd_3_firstGuild_flg 			== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_3rd_3_firstGuild_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_4th_firstGuild_Exit_flg 		== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_4th_firstGuild_Exit_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tute_5th_firstField_In_flg 			== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tute_5th_firstField_In_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_6th_firstTeleportCrystal 		== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_6th_firstTeleportCrystal_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_7th_ReVisit_MelviaTown_flg 		== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_7th_ReVisit_MelviaTown_flg_int"+DataSlot_No.ToString(), l_imachi );
		
		if( tutorial_PlayerManage_cash.tuto_8th_Aft7th_HomeArea_flg 		== boolTrue ){ l_imachi = 1; }else{ l_imachi = 0; }
		PlayerPrefs.SetInt("tuto_8th_Aft7th_HomeArea_flg_int"+DataSlot_No.ToString(), l_imachi );
	}
	
	/// <summary>
	/// Draws the four side rows inside one GUI group, so all rects are relative to the group
	/// origin. Each row draws the ON or OFF texture and then a GUI.Button with its label over it. A
	/// click needs buttonLock_flg; it plays the select sound, highlights that row, selects the
	/// entry, sends the panel back to x 1400 and restarts the confirmation at step 0.
	/// </summary>
	public virtual void SideMenu()
	{
		GUI.BeginGroup( new Rect( sideSlotGr_x, sideSlotGr_y, sideSlotGr_width, sideSlotGr_height ) );
		
		GUI.DrawTexture( new Rect( sideSlotBK_x, sideSlotBK_y, sideSlotBK_width, sideSlotBK_height ), sideSlotBK );
		
		//// - 1 スロット - ////
		if(buttonColor_Slot[0]){ GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y, sideButton1_width, sideButton1_height ), buttonTexture_ON ); }
		else				  { GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y, sideButton1_width, sideButton1_height ), buttonTexture_OFF); }
		// The first row selects SaveSlot_No 0; the rows below follow as 1, 2 and then 3 for the
		// title entry.
		if (GUI.Button(new Rect( sideButton1_x, sideButton1_y, sideButton1_width, sideButton1_height), disp_Slot1[lang_Set_No_copy], "FreeBattle_EnemyButton") 
			&& buttonLock_flg) {
			pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
			
			SelectButton_OnlyTrue(0);
			SaveSlot_No = 0;
			Slot_DisplayGr_x = 1400;
			
			saveComfirm_Cnt = 0;
			twiceBtn_flg = false;
		}
		
		//// - 2 スロット - ////
		if(buttonColor_Slot[1]){ GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y+intervalHeight, sideButton1_width, sideButton1_height ), buttonTexture_ON ); }
		else				  { GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y+intervalHeight, sideButton1_width, sideButton1_height ), buttonTexture_OFF); }
		if (GUI.Button(new Rect( sideButton1_x, sideButton1_y+intervalHeight, sideButton1_width, sideButton1_height), disp_Slot2[lang_Set_No_copy], "FreeBattle_EnemyButton") 
			&& buttonLock_flg) {
			pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
			
			SelectButton_OnlyTrue(1);
			SaveSlot_No = 1;
			Slot_DisplayGr_x = 1400;
			
			saveComfirm_Cnt = 0;
			twiceBtn_flg = false;
		}
		
		//// - 3 スロット - ////
		if(buttonColor_Slot[2]){ GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y+intervalHeight*2, sideButton1_width, sideButton1_height ), buttonTexture_ON ); }
		else				  { GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y+intervalHeight*2, sideButton1_width, sideButton1_height ), buttonTexture_OFF); }
		if (GUI.Button(new Rect( sideButton1_x, sideButton1_y+intervalHeight*2, sideButton1_width, sideButton1_height), disp_Slot3[lang_Set_No_copy], "FreeBattle_EnemyButton") 
			&& buttonLock_flg) {
			pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
			
			SelectButton_OnlyTrue(2);
			SaveSlot_No = 2;
			Slot_DisplayGr_x = 1400;
			
			saveComfirm_Cnt = 0;
			twiceBtn_flg = false;
		}
		
		//// - Title - ////
		if(buttonColor_Slot[3]){ GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y+intervalHeight*3, sideButton1_width, sideButton1_height ), buttonTexture_ON ); }
		else				  { GUI.DrawTexture( new Rect( sideButton1_x, sideButton1_y+intervalHeight*3, sideButton1_width, sideButton1_height ), buttonTexture_OFF); }
		// The fourth row selects 3, which DataSlot_Display turns into the return-to-title
		// confirmation instead of a save.
		if (GUI.Button(new Rect( sideButton1_x, sideButton1_y+intervalHeight*3, sideButton1_width, sideButton1_height), disp_ToTitle[lang_Set_No_copy], "FreeBattle_EnemyButton") 
			&& buttonLock_flg) {
			pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
			
			SelectButton_OnlyTrue(3);
			SaveSlot_No = 3;
			Slot_DisplayGr_x = 1400;
			
			saveComfirm_Cnt = 0;
			twiceBtn_flg = false;
		}
		
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Sets both spawn numbers to -10 and raises the title-return and spawn-trigger flags on
	/// n_CharChange_PlayerManage before starting the fade coroutine that loads the next scene.
	/// </summary>
	public virtual void Save_to_Title()
	{
		player_Manage_cash.GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
		GameObject.FindGameObjectWithTag("Player").GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
		
		charChange_PlayerManage_cash.Save_To_Title2nd_flg = true;
		charChange_PlayerManage_cash.spawnTrigger_flg = true;
		
		StartCoroutine_Auto( Change_TopMenu_WhiteFade_Title2nd() );
	}
	
	public virtual void DataSlot_Display()
	{
		// Runs on every GUI pass while an entry is chosen. SmoothDamp eases the panel from its
		// current x toward 390 with a 0.1 s smooth time, while the 1300 max speed limits how fast
		// the 1010-unit gap from 1400 can close.
		float tmp_x = Slot_DisplayGr_x;
		
		if( SaveSlot_No >= 0 )
		{
			Slot_DisplayGr_x = Mathf.SmoothDamp( tmp_x, 390, ref velocity_SlotData.x, 0.1f, 1300);
			
			GUI.BeginGroup( new Rect( Slot_DisplayGr_x, Slot_DisplayGr_y, Slot_DisplayGr_width, Slot_DisplayGr_height ) );
			GUI.Box( new Rect( Slot_DisplayBK_x, Slot_DisplayBK_y, Slot_DisplayBK_width, Slot_DisplayBK_height ), "");
			int disp_Char_id = 0;
			
			// Slots 0, 1 and 2 repeat the same summary with keys ending in their slot digit. A
			// slot counts as filled when PreviousSave<n> is above 0, and GetInt returns 0 for a
			// missing key, so a slot that has never been saved shows the empty text.
			if( SaveSlot_No == 0 )
			{
				if( PlayerPrefs.GetInt("PreviousSave0") > 0 )
				{ 
					// The stored id both picks the name and indexes the portrait table, so it must
					// lie within char2DTex_DataBase.
					disp_Char_id = PlayerPrefs.GetInt("Char_id0");
					Change_CharID_To_Name( disp_Char_id );
					GUI.DrawTexture( new Rect( charTexture2D_x, charTexture2D_y, charTexture2D_width, charTexture2D_height ), char2DTex_DB_cash.char2DTex_DataBase[disp_Char_id].char2DTex );
					
					GUI.Label( new Rect( Lv_x, Lv_y, Lv_width, Lv_height ), "Lv : " ,"SaveLoad_Alphabet");
					GUI.Label( new Rect( Lv_f_x, Lv_f_y, Lv_f_width, Lv_f_height ), PlayerPrefs.GetInt("level"+"0").ToString() ,"SaveLoad_Figure");
					
					GUI.Label( new Rect( Name_x, Name_y, Name_width, Name_height ), tmp_Name[ lang_Set_No_copy ], "SaveLoad_String");
					
					// Language 0 reads the Japanese place key; any other value reads the English
					// one.
					if( lang_Set_No_copy == 0 ){  GUI.Label( new Rect( Place_x, Place_y, Place_width, Place_height ), PlayerPrefs.GetString("place_Name_Ja"+"0"), "SaveLoad_String"); }
					else                   { GUI.Label( new Rect( Place_x, Place_y, Place_width, Place_height ), PlayerPrefs.GetString("place_Name_En"+"0"), "SaveLoad_String"); }
					
					GUI.Label( new Rect( QuestLv_x, QuestLv_y, QuestLv_width, QuestLv_height ), disp_QuestRank[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label( new Rect( QuestLv_f_x, QuestLv_f_y, QuestLv_f_width, QuestLv_f_height ), PlayerPrefs.GetInt("quest_RankLv"+"0").ToString(), "SaveLoad_Figure");
					
					GUI.Label( new Rect( FB_Point_x, FB_Point_y, FB_Point_width, FB_Point_height ), "FB Point : ", "SaveLoad_Alphabet");
					GUI.Label( new Rect( FB_Point_f_x, FB_Point_f_y, FB_Point_f_width, FB_Point_f_height ), PlayerPrefs.GetInt("battlePoint"+"0").ToString(), "SaveLoad_Figure");
					
					GUI.Label( new Rect( money_x, money_y, money_width, money_height ), disp_Money[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label( new Rect( money_f_x, money_f_y, money_f_width, money_f_height ), PlayerPrefs.GetInt("cash"+"0").ToString(), "SaveLoad_Figure");
				}
				else { GUI.Label( new Rect( empty_x, empty_y, empty_width, empty_height ), "Data Slot Empty" ,"SaveLoad_Alphabet"); }
			}
			else if( SaveSlot_No == 1 )
			{
				if( PlayerPrefs.GetInt("PreviousSave1") > 0 )
				{
					disp_Char_id = PlayerPrefs.GetInt("Char_id1");
					Change_CharID_To_Name( disp_Char_id );
					GUI.DrawTexture( new Rect( charTexture2D_x, charTexture2D_y, charTexture2D_width, charTexture2D_height ), char2DTex_DB_cash.char2DTex_DataBase[disp_Char_id].char2DTex );
					
					GUI.Label( new Rect( Lv_x, Lv_y, Lv_width, Lv_height ), "Lv : " ,"SaveLoad_Alphabet");
					GUI.Label( new Rect( Lv_f_x, Lv_f_y, Lv_f_width, Lv_f_height ), PlayerPrefs.GetInt("level"+"1").ToString() ,"SaveLoad_Figure");
					GUI.Label( new Rect( Name_x, Name_y, Name_width, Name_height ), tmp_Name[ lang_Set_No_copy ], "SaveLoad_String");
					
					if( lang_Set_No_copy == 0 ){  GUI.Label( new Rect( Place_x, Place_y, Place_width, Place_height ), PlayerPrefs.GetString("place_Name_Ja"+"1"), "SaveLoad_String"); }
					else                   { GUI.Label( new Rect( Place_x, Place_y, Place_width, Place_height ), PlayerPrefs.GetString("place_Name_En"+"1"), "SaveLoad_String"); }
					
					GUI.Label( new Rect( QuestLv_x, QuestLv_y, QuestLv_width, QuestLv_height ), disp_QuestRank[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label( new Rect( QuestLv_f_x, QuestLv_f_y, QuestLv_f_width, QuestLv_f_height ), PlayerPrefs.GetInt("quest_RankLv"+"1").ToString(), "SaveLoad_Figure");
					
					GUI.Label( new Rect( FB_Point_x, FB_Point_y, FB_Point_width, FB_Point_height ), "FB Point : ", "SaveLoad_Alphabet");
					GUI.Label( new Rect( FB_Point_f_x, FB_Point_f_y, FB_Point_f_width, FB_Point_f_height ), PlayerPrefs.GetInt("battlePoint"+"1").ToString(), "SaveLoad_Figure");
					
					GUI.Label( new Rect( money_x, money_y, money_width, money_height ), disp_Money[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label( new Rect( money_f_x, money_f_y, money_f_width, money_f_height ), PlayerPrefs.GetInt("cash"+"1").ToString(), "SaveLoad_Figure");
				}
				else { GUI.Label( new Rect( empty_x, empty_y, empty_width, empty_height ), "Data Slot Empty" ,"SaveLoad_Alphabet"); }
			}
			else if( SaveSlot_No == 2 )
			{
				if( PlayerPrefs.GetInt("PreviousSave2") > 0 )
				{
					disp_Char_id = PlayerPrefs.GetInt("Char_id2");
					Change_CharID_To_Name( disp_Char_id );
					GUI.DrawTexture( new Rect( charTexture2D_x, charTexture2D_y, charTexture2D_width, charTexture2D_height ), char2DTex_DB_cash.char2DTex_DataBase[disp_Char_id].char2DTex );
					
					GUI.Label( new Rect( Lv_x, Lv_y, Lv_width, Lv_height ), "Lv : " ,"SaveLoad_Alphabet");
					GUI.Label( new Rect( Lv_f_x, Lv_f_y, Lv_f_width, Lv_f_height ), PlayerPrefs.GetInt("level"+"2").ToString() ,"SaveLoad_Figure");
					GUI.Label( new Rect( Name_x, Name_y, Name_width, Name_height ), tmp_Name[ lang_Set_No_copy ], "SaveLoad_String");
					
					if( lang_Set_No_copy == 0 ){  GUI.Label( new Rect( Place_x, Place_y, Place_width, Place_height ), PlayerPrefs.GetString("place_Name_Ja"+"2"), "SaveLoad_String"); }
					else                   { GUI.Label( new Rect( Place_x, Place_y, Place_width, Place_height ), PlayerPrefs.GetString("place_Name_En"+"2"), "SaveLoad_String"); }
					
					GUI.Label( new Rect( QuestLv_x, QuestLv_y, QuestLv_width, QuestLv_height ), disp_QuestRank[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label( new Rect( QuestLv_f_x, QuestLv_f_y, QuestLv_f_width, QuestLv_f_height ), PlayerPrefs.GetInt("quest_RankLv"+"2").ToString(), "SaveLoad_Figure");
					
					GUI.Label( new Rect( FB_Point_x, FB_Point_y, FB_Point_width, FB_Point_height ), "FB Point : ", "SaveLoad_Alphabet");
					GUI.Label( new Rect( FB_Point_f_x, FB_Point_f_y, FB_Point_f_width, FB_Point_f_height ), PlayerPrefs.GetInt("battlePoint"+"2").ToString(), "SaveLoad_Figure");
					
					GUI.Label( new Rect( money_x, money_y, money_width, money_height ), disp_Money[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label( new Rect( money_f_x, money_f_y, money_f_width, money_f_height ), PlayerPrefs.GetInt("cash"+"2").ToString(), "SaveLoad_Figure");
				}
				else { GUI.Label( new Rect( empty_x, empty_y, empty_width, empty_height ), "Data Slot Empty" ,"SaveLoad_Alphabet"); }
			}
			else if( SaveSlot_No == 3 ) { GUI.Label( new Rect( empty_x, empty_y, empty_width, empty_height ), disp_ReturnTitle[lang_Set_No_copy], "SaveLoad_String"); }
			
			//// - 確認ウィンドウ - ////
			if( ( SaveSlot_No == 0 && saveComfirm_Cnt < 2 ) || ( SaveSlot_No == 1 && saveComfirm_Cnt < 2 ) || ( SaveSlot_No == 2 && saveComfirm_Cnt < 2 ) )
			{
				// Save confirmation for slots 0..2 before writing. Step 0 asks whether to save
				// here, and a first Yes moves to step 1, which warns about overwriting when the
				// slot already holds data and otherwise asks for plain agreement. A second Yes
				// writes the slot, plays the save sound and moves to step 2, so the branch below
				// shows the saved message from the next pass on.
				GUI.Box( new Rect( sComfirmBK_x, sComfirmBK_y, sComfirmBK_width, sComfirmBK_height ), ""  );
				
				if(saveComfirm_Cnt == 0){ GUI.Label( new Rect( sComfirmMs1_x, sComfirmMs1_y, sComfirmMs1_width, sComfirmMs1_height ), toSave_ThisSlot[lang_Set_No_copy],"FreeBattle_EnemyButton"); }
				else if(saveComfirm_Cnt == 1)
				{ 
					if( ( SaveSlot_No == 0 && PlayerPrefs.GetInt("PreviousSave0") > 0 ) ||
						( SaveSlot_No == 1 && PlayerPrefs.GetInt("PreviousSave1") > 0 ) ||
						( SaveSlot_No == 2 && PlayerPrefs.GetInt("PreviousSave2") > 0 ) )
					{
						GUI.Label( new Rect( sComfirmMs1_x, sComfirmMs1_y, sComfirmMs1_width, sComfirmMs1_height ), toDelete_oldData[lang_Set_No_copy],"Check_Save"); 
						GUI.Label( new Rect( sComfirmMs2_x, sComfirmMs2_y, sComfirmMs2_width, sComfirmMs2_height ), areYouOK[lang_Set_No_copy],"Check_Save"); 
					}
					else
					{
						GUI.Label( new Rect( sComfirmMs1_x, sComfirmMs1_y, sComfirmMs1_width, sComfirmMs1_height ), forSaving_ThisSlot[lang_Set_No_copy],"Check_Save"); 
						GUI.Label( new Rect( sComfirmMs2_x, sComfirmMs2_y, sComfirmMs2_width, sComfirmMs2_height ), areYouOK[lang_Set_No_copy],"Check_Save"); 
					}
				} 
				
				if( GUI.Button( new Rect( saveYES_x, saveYES_y, saveYES_width, saveYES_height ), "Yes" ,"StyleChangeButton_YesNo_After") )
				{ 
					// twiceBtn_flg stops a repeated Yes from writing the slot a second time; only
					// a side-button click clears it.
					if     ( saveComfirm_Cnt == 0 ){ pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision ); saveComfirm_Cnt = 1;}
					else if( saveComfirm_Cnt == 1  && !twiceBtn_flg )
					{ 
						twiceBtn_flg = true;
						
						pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.saveSound );
						Save_Process( SaveSlot_No );						
						saveComfirm_Cnt = 2;
					}
				}
				
				// No plays the cancel sound and returns to the unselected state through
				// Init_Button_flg, which also hides the panel.
				if( GUI.Button( new Rect( saveNO_x, saveNO_y, saveNO_width, saveNO_height ), "No" ,"StyleChangeButton_YesNo_After") )
				{ 
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel );
					SaveSlot_No = -100; 
					saveComfirm_Cnt = 0;
					Init_Button_flg();
				}
			}
			
			//// - セーブしましたウィンドウ - ////
			else if( saveComfirm_Cnt == 2 )
			{
				// Step 2 for slots 0..2 draws only the saved message with no buttons, until
				// another side entry is chosen or the menu is closed.
				GUI.Box( new Rect( sComfirmBK_x, sComfirmBK_y, sComfirmBK_width, sComfirmBK_height ), ""  );
				GUI.Label( new Rect( sComfirmMs2_x, sComfirmMs2_y, sComfirmMs2_width, sComfirmMs2_height ), ItHasBeenSaved[lang_Set_No_copy], "Saved_Msg"); 
			}
			
			//// - タイトルへ戻る確認 - ////
			else if( SaveSlot_No == 3 )
			{
				// Return-to-title entry: step 0 shows the box without text, and step 1 shows the
				// two confirmation lines. The second Yes also needs buttonLock_flg and clears it
				// before Save_to_Title, so the close button and side buttons stop reacting during
				// the scene change.
				GUI.Box( new Rect( sComfirmBK_x, sComfirmBK_y, sComfirmBK_width, sComfirmBK_height ), ""  );
				
				if(saveComfirm_Cnt == 1){ 
					GUI.Label( new Rect( sComfirmMs1_x, sComfirmMs1_y, sComfirmMs1_width, sComfirmMs1_height ), ForReturningTitle[lang_Set_No_copy],"Check_Save"); 
					GUI.Label( new Rect( sComfirmMs2_x, sComfirmMs2_y, sComfirmMs2_width, sComfirmMs2_height ), sureToReturnTitle[lang_Set_No_copy],"Check_Save"); 
				} 
				
				if( GUI.Button( new Rect( saveYES_x, saveYES_y, saveYES_width, saveYES_height ), "Yes" ,"StyleChangeButton_YesNo_After") )
				{ 
					if     ( saveComfirm_Cnt == 0 ){ 
						pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
						saveComfirm_Cnt = 1; 
					}
					else if( saveComfirm_Cnt == 1  && !twiceBtn_flg )
					{ 
						twiceBtn_flg = true;
						if( buttonLock_flg ){ 
							buttonLock_flg = false;
							pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
							Save_to_Title(); 
						}
					}
				}
				
				if( GUI.Button( new Rect( saveNO_x, saveNO_y, saveNO_width, saveNO_height ), "No" ,"StyleChangeButton_YesNo_After") )
				{ 
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel );
					SaveSlot_No = -100; 
					saveComfirm_Cnt = 0;
					Init_Button_flg();
				}
			}
			
			// Closes the group opened for the panel; it runs only on the branch that opened it,
			// keeping BeginGroup and EndGroup paired.
			GUI.EndGroup();
		}
	}
	
	public virtual void OnGUI ()
	{
		// Applies the custom skin when one is assigned, before any control is drawn.
		if( guiSkin_self ){ GUI.skin = guiSkin_self; }
		
		if( saveflg_1st  )
		{
			// Background covers the whole screen from its offset, and it is drawn first so
			// everything after it sits on top.
			GUI.DrawTexture( new Rect( backTexture_x, backTexture_y, Screen.width, Screen.height ), backTexture );
			
			GUI.BeginGroup( new Rect( menuTitleGr_x, menuTitleGr_y, menuTitleGr_width, menuTitleGr_height ) );
			GUI.Box( new Rect( menuTitleBK_x, menuTitleBK_y, menuTitleBK_width, menuTitleBK_height ), "" );
			GUI.Label( new Rect( menuTitle_x, menuTitle_y, menuTitle_width, menuTitle_height ), title_Save[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup();
			
			SideMenu();
			
			// A new coroutine starts on every GUI pass; each one either finds no click and ends at
			// once or, on an accepted click, runs the close sequence.
			StartCoroutine_Auto(CloseWindow_Button());
			
			// Drawn last, so the slot panel and its confirmation box appear above the side
			// buttons.
			DataSlot_Display();
		}
	}
}

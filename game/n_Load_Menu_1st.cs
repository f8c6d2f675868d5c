/*
 * Runs an immediate-mode load screen that lets the player pick one of three save slots stored in
 * PlayerPrefs, preview it, and copy it back into the persistent player components, or return to
 * the title scene. Awake caches components found by tag, and Start opens the menu through
 * LoadMenu_Open only when a flag on n_CharChange_PlayerManage asks for it. Each OnGUI call draws
 * the title, SideMenu and the close button, then starts DataSlot_Display, which slides in a panel
 * for the chosen slot with a Yes/No confirmation. Confirming a filled slot runs Load_Process,
 * records the per-character scene name, destroys the menu prefabs and loads a BGM scene chosen
 * from the save. SaveSlot_No, buttonColor_Slot, buttonLock_flg, saveflg_1st and load_Finish_flg
 * are the shared state that links drawing, input and the coroutines.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Load_Menu_1st : MonoBehaviour {

	// title_Load, backTexture, closeButton, sideMenu
	public string[] disp_Slot1 = new string[2];
	public string[] disp_Slot2 = new string[2];
	public string[] disp_Slot3 = new string[2];
	public string[] disp_ToTitle = new string[2];
	
	/// <summary>
	/// Labels drawn inside the slot preview panel and its confirmation box, also picked by
	/// lang_Set_No_copy.
	/// </summary>
	public string[] disp_QuestRank = new string[2];
	public string[] disp_Money = new string[2];
	public string[] disp_ReturnTitle = new string[2];
	public string[] toLoad_ThisSlot = new string[2];
	public string[] ReturnTitle_AreYouOK = new string[2];
	/// <summary>
	/// Header text drawn by OnGUI in the title group while the menu is open.
	/// </summary>
	public string[] title_Load = new string[2];
	
	/// <summary>
	/// Assigned to GUI.skin at the start of every OnGUI call, so the named styles such as
	/// "SaveLoad_String" and "FreeBattle_EnemyButton" come from this skin.
	/// </summary>
	public GUISkin guiSkin_self = null;
	/// <summary>
	/// Gates all drawing in OnGUI; LoadMenu_Open sets it to true and a confirmed load sets it back
	/// to false.
	/// </summary>
	public bool saveflg_1st = false;
	
	// BackGround
	public Texture2D backTexture = null;
	public float backTexture_x = 0.0f;
	public float backTexture_y = 0.0f;
	
	// CloseButton
	public float closeButton_x = 0.0f;
	public float closeButton_y = 0.0f;
	public float closeButton_width = 0.0f;
	public float closeButton_height = 0.0f;
	
	// TitleGroup
	public float menuTitleGr_x = 0.0f;
	public float menuTitleGr_y = 0.0f;
	public float menuTitleGr_width = 0.0f;
	public float menuTitleGr_height = 0.0f;
	// Title
	public float menuTitleBK_x = 0.0f;
	public float menuTitleBK_y = 0.0f;
	public float menuTitleBK_width = 0.0f;
	public float menuTitleBK_height = 0.0f;
	public float menuTitle_x = 0.0f;
	public float menuTitle_y = 0.0f;
	public float menuTitle_width = 0.0f;
	public float menuTitle_height = 0.0f;
	
	// SideMenu_Group
	public float sideSlotGr_x = 0.0f;
	public float sideSlotGr_y = 0.0f;
	public float sideSlotGr_width = 0.0f;
	public float sideSlotGr_height = 0.0f;
	
	/// <summary>
	/// Background texture drawn behind the four side buttons, inside the side group rectangle.
	/// </summary>
	public Texture2D sideSlotBK = null;
	public float sideSlotBK_x = 0.0f;
	public float sideSlotBK_y = 0.0f;
	public float sideSlotBK_width = 0.0f;
	public float sideSlotBK_height = 0.0f;
	
	// StyleButton
	public float sideButton1_x = 0.0f;
	/// <summary>
	/// The first side button sits at sideButton1_x/y; each following button is placed
	/// intervalHeight lower, e.g. with y 100 and interval 60 the four buttons start at 100, 160,
	/// 220 and 280.
	/// </summary>
	public float sideButton1_y = 0.0f;
	public float sideButton1_width = 0.0f;
	public float sideButton1_height = 0.0f;
	public float intervalHeight = 0.0f;
	
	/// <summary>
	/// Filled in Awake from objects found by tag; the fade component here is polled by the close
	/// and return-to-title buttons through whiteFade_flg.
	/// </summary>
	GameObject mainCamera_cash = null;
	FadeInOut_White fadeInOut_White_cash = null;
	n_Title_Controll title_Controll_cash = null;
	
	/// <summary>
	/// Assigned in Awake from the object tagged "Char2DTex_DB"; its char2DTex_DataBase is indexed
	/// directly by a saved character id to draw the slot portrait.
	/// </summary>
	public GameObject char2DTex_DB_Prefab = null;
	public n_Char2DTex_DB char2DTex_DB_cash = null;
	
	// Save_Load_Menu
	public bool[] buttonColor_Slot = new bool[4];
	public Texture2D buttonTexture_ON = null;
	public Texture2D buttonTexture_OFF = null;
	/// <summary>
	/// Selected entry: -100 means nothing is selected, 0 to 2 are save slots and 3 is the
	/// return-to-title choice; DataSlot_Display draws only while it is 0 or more.
	/// </summary>
	public int SaveSlot_No = -100;
	
	// DataSlot_Group
	public float Slot_DisplayGr_x = 0.0f;
	/// <summary>
	/// Slot_DisplayGr_x is reset to 1400 on every selection and then eased toward 390 by
	/// DataSlot_Display, which makes the panel slide in again each time a button is pressed.
	/// </summary>
	public float Slot_DisplayGr_y = 0.0f;
	public float Slot_DisplayGr_width = 0.0f;
	public float Slot_DisplayGr_height = 0.0f;
	// DataSlot_BackBox
	public float Slot_DisplayBK_x = 0.0f;
	public float Slot_DisplayBK_y = 0.0f;
	public float Slot_DisplayBK_width = 0.0f;
	public float Slot_DisplayBK_height = 0.0f;
	// DataSlot_Param
	// Lv, QuestLv, FB_Point, Money
	public float Lv_x = 0.0f;
	public float Lv_y = 0.0f;
	public float Lv_width = 0.0f;
	public float Lv_height = 0.0f;
	
	public float Lv_f_x = 0.0f;
	public float Lv_f_y = 0.0f;
	public float Lv_f_width = 0.0f;
	public float Lv_f_height = 0.0f;
	
	public float Name_x = 0.0f;
	public float Name_y = 0.0f;
	public float Name_width = 0.0f;
	public float Name_height = 0.0f;
	
	public float Place_x = 0.0f;
	public float Place_y = 0.0f;
	public float Place_width = 0.0f;
	public float Place_height = 0.0f;
	
	public float QuestLv_x = 0.0f;
	public float QuestLv_y = 0.0f;
	public float QuestLv_width = 0.0f;
	public float QuestLv_height = 0.0f;
	
	public float QuestLv_f_x = 0.0f;
	public float QuestLv_f_y = 0.0f;
	public float QuestLv_f_width = 0.0f;
	public float QuestLv_f_height = 0.0f;
	
	public float FB_Point_x = 0.0f;
	public float FB_Point_y = 0.0f;
	public float FB_Point_width = 0.0f;
	public float FB_Point_height = 0.0f;
	
	public float FB_Point_f_x = 0.0f;
	public float FB_Point_f_y = 0.0f;
	public float FB_Point_f_width = 0.0f;
	public float FB_Point_f_height = 0.0f;
	
	public float money_x = 0.0f;
	public float money_y = 0.0f;
	public float money_width = 0.0f;
	public float money_height = 0.0f;
	
	public float money_f_x = 0.0f;
	public float money_f_y = 0.0f;
	public float money_f_width = 0.0f;
	public float money_f_height = 0.0f;
	
	public float charTexture2D_x = 0.0f;
	public float charTexture2D_y = 0.0f;
	public float charTexture2D_width = 0.0f;
	public float charTexture2D_height = 0.0f;
	
	public float empty_x = 0.0f;
	public float empty_y = 0.0f;
	public float empty_width = 0.0f;
	public float empty_height = 0.0f;
	
	/// <summary>
	/// Filled in Awake; Load_Process declares locals with the same names, so it works on freshly
	/// found objects and leaves these fields unchanged.
	/// </summary>
	GameObject player_cash = null;
	GameObject player_Manage_cash = null;
	n_CharInfo charInfo_cash = null;
	n_Player_Status_Manage player_Status_Manage_cash = null;
	n_Inventory inventory_cash = null;
	n_QuestManage_Player questManage_Player_cash = null;
	n_Save_Place save_Place_cash = null;
	
	
	/// <summary>
	/// Holds the two-language name pair written by Change_CharID_To_Name: index 0 is the Japanese
	/// form, index 1 the English form.
	/// </summary>
	string[] tmp_Name = new string[2];
	
	/// <summary>
	/// Layout of the confirmation box shown under the slot preview, with its message label and its
	/// Yes and No buttons.
	/// </summary>
	public float sComfirmBK_x= 0.0f;
	public float sComfirmBK_y= 0.0f;
	public float sComfirmBK_width= 0.0f;
	public float sComfirmBK_height= 0.0f;
		
	public float sComfirmMs1_x= 0.0f;
	public float sComfirmMs1_y= 0.0f;
	public float sComfirmMs1_width= 0.0f;
	public float sComfirmMs1_height= 0.0f;
	
	public float sComfirmMs2_x= 0.0f;
	public float sComfirmMs2_y= 0.0f;
	public float sComfirmMs2_width= 0.0f;
	public float sComfirmMs2_height= 0.0f;
	
	public float saveYES_x= 0.0f;
	public float saveYES_y= 0.0f;
	public float saveYES_width= 0.0f;
	public float saveYES_height= 0.0f;
	
	public float saveNO_x= 0.0f;
	public float saveNO_y= 0.0f;
	public float saveNO_width= 0.0f;
	public float saveNO_height= 0.0f;
	
	/// <summary>
	/// Only the x component is used, as the SmoothDamp velocity that must persist between calls for
	/// the slide animation to ease smoothly.
	/// </summary>
	Vector3 velocity_SlotData = Vector3.zero;
	
	/// <summary>
	/// Shared with other scenes through the Player_Manage object; this script writes the loaded
	/// scene name, spawn number, model number and character scene name into it.
	/// </summary>
	public n_CharChange_PlayerManage charChange_PlayerManage_cash = null;
	
	/// <summary>
	/// Values read by Load_Process for the selected slot; L_sceneChange_Name is the scene that
	/// SceneChange_Load would open.
	/// </summary>
	public string L_sceneChange_Name = null;
	public int L_Char_id = 0;
	public int char_No = 0;
	public int model_YousoNo_copy = 0;
	public string bgmReady_SceneName = null;
	/// <summary>
	/// Declared as object, so the int read from PlayerPrefs is boxed here and must be unboxed with
	/// an int cast when copied out.
	/// </summary>
	public object L_spawn_No = null;
	
	/// <summary>
	/// Set to true once a load is confirmed; from then on OnGUI draws nothing and DataSlot_Display
	/// skips its closing EndGroup.
	/// </summary>
	public bool load_Finish_flg = false;
		
	/// <summary>
	/// Set by Load_Process from the saved music number, together with bgmReady_SceneName.
	/// </summary>
	SceneName_Type L_MusicScene_No;
	public CharType L_CharType;
	
	/// <summary>
	/// Menu sound source and sound database, looked up in Cash_SE_AudioSystem during Start; every
	/// button press plays a clip through them.
	/// </summary>
	public AudioSource pSE_AudioSource_cash = null;
	public n_pMenu_SE_DB pMenu_SE_DB_cash = null;
	
	/// <summary>
	/// Input lock: buttons react only while it is true. LoadMenu_Open sets it true, and the close
	/// button and both Yes buttons set it false so one press cannot start a second scene change.
	/// </summary>
	public bool buttonLock_flg = false;
	
	/// <summary>
	/// Language index used for every two-entry display array, so it has to be 0 or 1 for those
	/// lookups to stay in range.
	/// </summary>
	int lang_Set_No_copy = 0;
	
	/// <summary>
	/// Lets another component switch the display language at run time; the new value applies from
	/// the next OnGUI call.
	/// </summary>
	public virtual void Language_Set_No_Change( int lang_Set_No ){
		lang_Set_No_copy = lang_Set_No;
	}
	
	/// <summary>
	/// Reads the current language number from n_Language_Controll on the object tagged
	/// "Player_Manage"; Start calls this, so that object must exist when the menu starts.
	/// </summary>
	public virtual void Init_Lang_Set (){
		lang_Set_No_copy = ( (n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll)) ).lang_Set_No;
	}
	
	/// <summary>
	/// Finds the AudioSource on the object tagged "SE_AudioSystem", then reaches the menu sound
	/// database through that object's n_SE_AudioSystem.pMenu_SE.
	/// </summary>
	public virtual void Cash_SE_AudioSystem (){
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)( (n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem)) ).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	
	/// <summary>
	/// Caches the camera fade, player, player-manager components and texture database by tag before
	/// Start runs, then resets the selection so no slot panel is shown.
	/// </summary>
	public virtual void Awake (){
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		
		fadeInOut_White_cash = (FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White));
		
		player_cash = GameObject.FindGameObjectWithTag("Player");
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
		player_Status_Manage_cash = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
		inventory_cash = (n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory));
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		save_Place_cash = (n_Save_Place)GetComponent(typeof(n_Save_Place));
		
		charChange_PlayerManage_cash = (n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
		
		char2DTex_DB_Prefab = GameObject.FindGameObjectWithTag("Char2DTex_DB");
		char2DTex_DB_cash = (n_Char2DTex_DB)char2DTex_DB_Prefab.GetComponent(typeof(n_Char2DTex_DB));
		
		SaveSlot_No = -100;
		Slot_DisplayGr_x = 1400;
	}

	/// <summary>
	/// Enables the camera tagged "Camera_LoadScene", turns on menu drawing, plays a white fade-in
	/// and unlocks the buttons. After 0.5 seconds it zeroes the fade alpha and clears
	/// whiteFade_flg, which until then blocks the close and return-to-title buttons.
	/// </summary>
	public virtual IEnumerator LoadMenu_Open (){
		((Camera)GameObject.FindGameObjectWithTag("Camera_LoadScene").GetComponent(typeof(Camera))).enabled = true;
		
		saveflg_1st = true;
		fadeInOut_White_cash.whiteFade_flg = true;
		fadeInOut_White_cash.fadeIn_White();
		
		buttonLock_flg = true;
		
		yield return new WaitForSeconds(0.5f);
		
		fadeInOut_White_cash.alpha = 0;
		fadeInOut_White_cash.whiteFade_flg = false;
	}
	
	/// <summary>
	/// Resets the buttons, language and sound references, then opens the menu only if
	/// n_CharChange_PlayerManage.loadMenu_Open_flg is set. The flag is cleared first, so a later
	/// Start with the flag still false does not open the menu again.
	/// </summary>
	public virtual void Start (){
		Init_Button_flg();
		Init_Lang_Set();
		Cash_SE_AudioSystem();
		
		if(charChange_PlayerManage_cash.loadMenu_Open_flg == true){
			charChange_PlayerManage_cash.loadMenu_Open_flg = false;
			StartCoroutine(LoadMenu_Open());
		}
	}
	
	// init 4buttons
	public virtual void Init_Button_flg (){
		// Clears all four highlight flags and hides the slot panel by setting SaveSlot_No to -100;
		// the x reset makes the panel slide in from 1400 on the next selection.
		int i;
		for(i = 0; i < buttonColor_Slot.Length; i++)
			buttonColor_Slot[i] = false;
		
		SaveSlot_No = -100;
		Slot_DisplayGr_x = 1400;
	}
		
	/// <summary>
	/// Finds the Player object again and refreshes player_cash and charInfo_cash, which Awake
	/// otherwise sets only once.
	/// </summary>
	public virtual void Init_Cash(){
		player_cash = GameObject.FindGameObjectWithTag("Player");
		charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));

	}
	
	/// <summary>
	/// Maps a character id to a name pair in tmp_Name, using the same id groups as the char_No
	/// mapping in Load_Process; an id outside 0 to 43 leaves tmp_Name as it was.
	/// </summary>
	public virtual void Change_CharID_To_Name (int char_id){
		// Rifia
		if(char_id == 1 || (4 <= char_id && char_id <= 8)){
			tmp_Name[0] = "リフィア";
			tmp_Name[1] = "Rifia";
		} else if(char_id == 0 || char_id == 2 || char_id == 3 || char_id == 9 || char_id == 10){
			tmp_Name[0] = "アーウィン";
			tmp_Name[1] = "Arwin";
		// Yulia
		} else if(11 <= char_id && char_id <= 16){
			tmp_Name[0] = "ユリア";
			tmp_Name[1] = "Yulia";
		// Yumiru
		} else if(17 <= char_id && char_id <= 22){
			tmp_Name[0] = "ユミル";
			tmp_Name[1] = "Yumiru";
		// Sheria
		} else if(23 <= char_id && char_id <= 28){
			tmp_Name[0] = "シェリア";
			tmp_Name[1] = "Shelia";
		// Kailu
		} else if(29 <= char_id && char_id <= 34){
			tmp_Name[0] = "カイル";
			tmp_Name[1] = "Kairu";
		// Yuifan
		} else if(35 <= char_id && char_id <= 40){
			tmp_Name[0] = "ユイファン";
			tmp_Name[1] = "Yuifan";
		// Mito
		} else if(char_id == 41){
			tmp_Name[0] = "ミト";
			tmp_Name[1] = "Mito";
		// Valudos
		} else if(char_id == 42){
			tmp_Name[0] = "ヴァルドス";
			tmp_Name[1] = "Valdos";
		} else if(char_id == 43){
			tmp_Name[0] = "レイア";
			tmp_Name[1] = "Reia";
		}	
	}
	
	/// <summary>
	/// Fades the screen to white, waits one second, destroys the prefabs tagged AtkVoice_Prefab,
	/// MgVoice_Prefab and CharDB (these three must exist, since the result of each lookup is used
	/// without a check), then waits two more seconds and loads "Title_Scene_2nd".
	/// </summary>
	public virtual IEnumerator Change_TopMenu_WhiteFade (){
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1f);
		
		// Prefabのデストロイ処理
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		// This tag is looked up first, so the destroy call runs only when such an object exists.
		if(GameObject.FindGameObjectWithTag("SaberMaterial_DB"))
			((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("SaberMaterial_DB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		
		yield return new WaitForSeconds(2f);
		
		Application.LoadLevel("Title_Scene_2nd");
	}
	
	/// <summary>
	/// Draws the "X" button. It acts only when no white fade is running and the buttons are
	/// unlocked, and it takes the same path as Return_to_Title.
	/// </summary>
	public virtual void CloseWindow_Button (){
		if(GUI.Button(new Rect(closeButton_x, closeButton_y, closeButton_width, closeButton_height), "X", "CloseButton_Style")
			&& fadeInOut_White_cash.whiteFade_flg == false
			&& buttonLock_flg == true){
				// Locks input at once so later GUI events cannot start the fade coroutine a second
				// time.
				buttonLock_flg = false;
			
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				
				((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
				((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
				
				// Setting loadMenu_Open_flg makes Start open this menu again the next time a copy
				// of this component starts and sees the flag.
				charChange_PlayerManage_cash.loadMenu_Open_flg = true;
				charChange_PlayerManage_cash.spawnTrigger_flg = true;
				
				StartCoroutine(Change_TopMenu_WhiteFade());
			}
	}
			
	/// <summary>
	/// Sets the flag at button_No to true and clears all the others; a number outside 0 to 3 clears
	/// every flag.
	/// </summary>
	public virtual void SelectButton_OnlyTrue ( int button_No ){
		int i = 0;
		for (i = 0; i < buttonColor_Slot.Length; i++)
			if (i == button_No)
				buttonColor_Slot[i] = true;
			else
				buttonColor_Slot[i] = false;
	}
	
	/// <summary>
	/// Loads a scene by name immediately, with no fade and no state changes.
	/// </summary>
	public virtual void SceneChange ( string SceneName ){
		Application.LoadLevel(SceneName);
	}
		
	/// <summary>
	/// Restores one save slot from PlayerPrefs keys made of a field name, an optional array index
	/// and the slot number, e.g. slot 1 item index 3 reads "itemSlot31". A key that is not present
	/// reads as 0 (or as the default given) and a saved int of 1 is read as true, anything else as
	/// false. Each loop runs over the length of its first array, so the paired arrays must be at
	/// least that long.
	/// </summary>
	public virtual void Load_Process ( int DataSlot_No ){
		
		// Looks up the player objects again and holds them in locals that hide the fields of the
		// same names.
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		GameObject player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		
		n_CharInfo charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
		n_Player_Status_Manage player_Status_Manage_cash = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
		n_Inventory inventory_cash = (n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory));
		n_Inventory_Equip inventory_Equip_cash = (n_Inventory_Equip)player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		n_MysticSystem mysticSystem_cash = (n_MysticSystem)player_Manage_cash.GetComponent(typeof(n_MysticSystem));
		n_DressChangeSystem dressChangeSystem_cash = (n_DressChangeSystem)player_Manage_cash.GetComponent(typeof(n_DressChangeSystem));
		n_QuestManage_Player questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		n_Warehouse_Item_Data warehouse_Item_Data_cash = (n_Warehouse_Item_Data)player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data));
		n_TeleportAble_PlayerManage teleportAble_PlayerManage_cash = (n_TeleportAble_PlayerManage)player_Manage_cash.GetComponent(typeof(n_TeleportAble_PlayerManage));
		n_FreeBattle_PlayerManage freeBattle_PlayerManage_cash = (n_FreeBattle_PlayerManage)player_Manage_cash.GetComponent(typeof(n_FreeBattle_PlayerManage));
		n_CharChange_Manage charChange_Manage_cash = (n_CharChange_Manage)player_Manage_cash.GetComponent(typeof(n_CharChange_Manage));
		n_Tutorial_PlayerManage tutorial_PlayerManage_cash = (n_Tutorial_PlayerManage)player_Manage_cash.GetComponent(typeof(n_Tutorial_PlayerManage));
		
		n_CharChange_PlayerManage charChange_PlayerManage_cash = (n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
		
		// Load_Process
		
		// Scene_Name
		L_sceneChange_Name = PlayerPrefs.GetString("scene_Name" + DataSlot_No);
		// Copied into n_CharChange_PlayerManage so the value is still available after this scene
		// is replaced.
		charChange_PlayerManage_cash.L_sceneChange_Name_copy = L_sceneChange_Name;
		// Spawn_No
		L_spawn_No = PlayerPrefs.GetInt("spawn_No" + DataSlot_No);
		// Unboxes the value just stored in the object field L_spawn_No.
		charChange_PlayerManage_cash.L_spawn_No_copy = (int)L_spawn_No;
		// MusicScene_No
		int musicScene_No_Tmp = PlayerPrefs.GetInt("MusicScene_No" + DataSlot_No);
		// Music numbers 2 to 11 each set a scene type and the BGM scene that the confirmed load
		// opens, e.g. 5 gives "BGM_Ready_GreeneSnow"; any other number leaves both fields as they
		// were.
		if(musicScene_No_Tmp == 2){
			L_MusicScene_No = SceneName_Type.Meluvia;
			bgmReady_SceneName = "BGM_Ready_Meluvia";
		} else if(musicScene_No_Tmp == 3){
			L_MusicScene_No = SceneName_Type.RenartForest;
			bgmReady_SceneName = "BGM_Ready_RenartForest";				
		} else if(musicScene_No_Tmp == 4){
			L_MusicScene_No = SceneName_Type.ClehaimCave;
			bgmReady_SceneName = "BGM_Ready_ClehaimCave";				
		} else if(musicScene_No_Tmp == 5){
			L_MusicScene_No = SceneName_Type.GreeneSnow;
			bgmReady_SceneName = "BGM_Ready_GreeneSnow";				
		} else if(musicScene_No_Tmp == 6){
			L_MusicScene_No = SceneName_Type.IceCave;
			bgmReady_SceneName = "BGM_Ready_IceCave";							
		} else if(musicScene_No_Tmp == 7){
			L_MusicScene_No = SceneName_Type.RanertDesert;
			bgmReady_SceneName = "BGM_Ready_RanertDesert";							
		} else if(musicScene_No_Tmp == 8){
			L_MusicScene_No = SceneName_Type.KuloorTblLands;
			bgmReady_SceneName = "BGM_Ready_KuloorTblLands";					
		} else if(musicScene_No_Tmp == 9){
			L_MusicScene_No = SceneName_Type.KirufePlateau;
			bgmReady_SceneName = "BGM_Ready_KirufePlateau";					
		} else if(musicScene_No_Tmp == 10){
			L_MusicScene_No = SceneName_Type.MorisRemains;
			bgmReady_SceneName = "BGM_Ready_MorisRemains";					
		} else if(musicScene_No_Tmp == 11){
			L_MusicScene_No = SceneName_Type.ReisverguRemains;
			bgmReady_SceneName = "BGM_Ready_ReisverguRemains";				
		}
		
		// CharInfo
		L_Char_id = PlayerPrefs.GetInt("Char_id" + DataSlot_No, charInfo_cash.id);
		
		// Groups the character id into a character number 0 to 9 that selects the scene name
		// later, e.g. id 19 lies in 17 to 22 and gives char_No 3, which SceneChange_Per_Char_New
		// turns into "CharChange_Yumiru". An id outside 0 to 43 leaves char_No unchanged.
		if(L_Char_id == 1 || (4 <= L_Char_id && L_Char_id <= 8))
			char_No = 0;
		else if(L_Char_id == 0 || L_Char_id == 2 || L_Char_id == 3 || L_Char_id == 9 || L_Char_id == 10)
			char_No = 1;
		else if(11 <= L_Char_id && L_Char_id <= 16)
			char_No = 2;
		else if(17 <= L_Char_id && L_Char_id <= 22)
			char_No = 3;
		else if(23 <= L_Char_id && L_Char_id <= 28)
			char_No = 4;
		else if(29 <= L_Char_id && L_Char_id <= 34)
			char_No = 5;
		else if(35 <= L_Char_id && L_Char_id <= 40)
			char_No = 6;
		else if(L_Char_id == 41)
			char_No = 7;
		else if(L_Char_id == 42)
			char_No = 8;
		else if(L_Char_id == 43)
			char_No = 9;
		
		// Falls back to the current model number on n_CharInfo when the slot has no saved value.
		model_YousoNo_copy = PlayerPrefs.GetInt("model_YousoNo" + DataSlot_No, charInfo_cash.model_YousoNo);
		charChange_PlayerManage_cash.model_YousoNo_copy = model_YousoNo_copy;
		
		// A missing key reads as 0, which maps to CharType.Awien; values above 9 leave L_CharType
		// unchanged.
		int L_CharType_Tmp = PlayerPrefs.GetInt("L_CharType" + DataSlot_No);
		// The saved number is turned into a CharType enum value through an explicit chain of
		// branches.
		if(L_CharType_Tmp == 0)
			L_CharType = CharType.Awien;
		else if(L_CharType_Tmp == 1)
			L_CharType = CharType.Rifia;
		else if(L_CharType_Tmp == 2)
			L_CharType = CharType.Aoi;
		else if(L_CharType_Tmp == 3)
			L_CharType = CharType.Futaba;
		else if(L_CharType_Tmp == 4)
			L_CharType = CharType.Satomi;
		else if(L_CharType_Tmp == 5)
			L_CharType = CharType.Kairu;
		else if(L_CharType_Tmp == 6)
			L_CharType = CharType.Yuifan;
		else if(L_CharType_Tmp == 7)
			L_CharType = CharType.Mito;
		else if(L_CharType_Tmp == 8)
			L_CharType = CharType.Valdos;
		else if(L_CharType_Tmp == 9)
			L_CharType = CharType.Reia;
		
		
		// Player_Status
		player_Status_Manage_cash.level = PlayerPrefs.GetInt("level" + DataSlot_No);
		// Stats are read with no default, so a missing key sets the stat to 0.
		player_Status_Manage_cash.atk = PlayerPrefs.GetInt("atk" + DataSlot_No);
		player_Status_Manage_cash.def = PlayerPrefs.GetInt("def" + DataSlot_No);
		player_Status_Manage_cash.matk = PlayerPrefs.GetInt("matk" + DataSlot_No);
		player_Status_Manage_cash.mdef = PlayerPrefs.GetInt("mdef" + DataSlot_No);
		player_Status_Manage_cash.exp = PlayerPrefs.GetInt("exp" + DataSlot_No);
		player_Status_Manage_cash.maxExp = PlayerPrefs.GetInt("maxExp" + DataSlot_No);
		
		// Defaults to 100 when the slot has no saved value.
		player_Status_Manage_cash.th_Needed_Exp = PlayerPrefs.GetInt("th_Needed_Exp" + DataSlot_No, 100);
		
		// Hit points are stored as ints, while the magic point values below are stored as floats.
		player_Status_Manage_cash.base_maxHitPoint = PlayerPrefs.GetInt("base_maxHitPoint" + DataSlot_No);
		player_Status_Manage_cash.maxHitPoint = PlayerPrefs.GetInt("maxHitPoint" + DataSlot_No);
		player_Status_Manage_cash.hitPoint = PlayerPrefs.GetInt("hitPoint" + DataSlot_No);
		
		// Magic points are read with GetFloat, so they must have been saved as floats under the
		// same keys.
		player_Status_Manage_cash.base_maxMagicPoint = PlayerPrefs.GetFloat("base_maxMagicPoint" + DataSlot_No);
		player_Status_Manage_cash.maxMagicPoint = PlayerPrefs.GetFloat("maxMagicPoint" + DataSlot_No);
		player_Status_Manage_cash.magicPoint = PlayerPrefs.GetFloat("magicPoint" + DataSlot_No);
		
		// Battle points are also shown as "FB Point" in the slot preview panel.
		player_Status_Manage_cash.battlePoint = PlayerPrefs.GetInt("battlePoint" + DataSlot_No);
		
		// Item/EquipmentStatus_Manage
		// Item_Status_1st
		inventory_cash.cash = PlayerPrefs.GetInt("cash" + DataSlot_No);
		// One counter shared by every loop below.
		int i;
		// Item and quantity arrays are filled in pairs; itemQuantity must have at least as many
		// entries as itemSlot.
		for(i = 0; i < inventory_cash.itemSlot.Length; i++){
			inventory_cash.itemSlot[i] = PlayerPrefs.GetInt("itemSlot" + i.ToString() + DataSlot_No);
			inventory_cash.itemQuantity[i] = PlayerPrefs.GetInt("itemQuantity" + i.ToString() + DataSlot_No);			
		}
		
		// Equip_Status_1st
		inventory_Equip_cash.armorEquip = PlayerPrefs.GetInt("armorEquip" + DataSlot_No);
		inventory_Equip_cash.accessoryEquip = PlayerPrefs.GetInt("accessoryEquip" + DataSlot_No);
		inventory_Equip_cash.accessoryEquip2 = PlayerPrefs.GetInt("accessoryEquip2" + DataSlot_No);
		// equipQuantity must have at least as many entries as equipSlot.
		for(i = 0; i < inventory_Equip_cash.equipSlot.Length; i++){
			inventory_Equip_cash.equipSlot[i] = PlayerPrefs.GetInt("equipSlot" + i + DataSlot_No);
			inventory_Equip_cash.equipQuantity[i] = PlayerPrefs.GetInt("equipQuantity" + i + DataSlot_No);			
		}
		
		// Mystic_Status
		mysticSystem_cash.currentMystic_id = PlayerPrefs.GetInt("currentMystic_id" + DataSlot_No);
		
		// mystic_Exp is indexed with mystic_Lv's length, so it must be at least as long.
		for(i = 0; i < mysticSystem_cash.mysticSlot.Length; i++)
			mysticSystem_cash.mysticSlot[i] = PlayerPrefs.GetInt("mysticSlot" + i + DataSlot_No);
		for(i = 0; i < mysticSystem_cash.mystic_Lv.Length; i++){
			mysticSystem_cash.mystic_Lv[i] = PlayerPrefs.GetInt("mystic_Lv" + i + DataSlot_No);
			mysticSystem_cash.mystic_Exp[i] = PlayerPrefs.GetInt("mystic_Exp" + i + DataSlot_No);
		}
		
		// Dress_ON_flg
		int styleON_flg_int_Tmp = 0;
		// Each saved int becomes a bool: 1 gives true, anything else gives false.
		for(i = 0; i < dressChangeSystem_cash.styleON_flg.Length; i++){
			styleON_flg_int_Tmp = PlayerPrefs.GetInt("styleON_flg_int" + i + DataSlot_No);
			if(styleON_flg_int_Tmp == 1)
				dressChangeSystem_cash.styleON_flg[i] = true;
			else
				dressChangeSystem_cash.styleON_flg[i] = false;
		}
		
		// Quest_Status
		questManage_Player_cash.quest_RankLv = PlayerPrefs.GetInt("quest_RankLv" + DataSlot_No);
		questManage_Player_cash.mainQuestClearRank = PlayerPrefs.GetInt("mainQuestClearRank" + DataSlot_No);
		questManage_Player_cash.mainBoss_DefeatCont =  PlayerPrefs.GetInt("mainBoss_DefeatCont" + DataSlot_No);
		
		// A saved int of 1 means true, any other value (including a missing key) false.
		int vanGuard_flg_int_Tmp = PlayerPrefs.GetInt("vanGuard_flg_int" + DataSlot_No);
		if(vanGuard_flg_int_Tmp == 1)
			questManage_Player_cash.vanGuard_flg = true;
		else
			questManage_Player_cash.vanGuard_flg = false;
		
		int doomRiot_flg_int_Tmp = PlayerPrefs.GetInt("doomRiot_flg_int" + DataSlot_No);
		if(doomRiot_flg_int_Tmp == 1)
			questManage_Player_cash.doomRiot_flg = true;
		else
			questManage_Player_cash.doomRiot_flg = false;
		
		questManage_Player_cash.subQuestClear_Exp = PlayerPrefs.GetInt("subQuestClear_Exp" + DataSlot_No);
		
		// cuQuestProgress must have at least as many entries as cuQuestAccept.
		for(i = 0; i < questManage_Player_cash.cuQuestAccept.Length; i++){
			questManage_Player_cash.cuQuestAccept[i] = PlayerPrefs.GetInt("cuQuestAccept" + i + DataSlot_No);
			questManage_Player_cash.cuQuestProgress[i] = PlayerPrefs.GetInt("cuQuestProgress" + i + DataSlot_No);
		}
		
		// WareHouse
		for(i = 0; i < warehouse_Item_Data_cash.wh_itemSlot.Length; i++){
			warehouse_Item_Data_cash.wh_itemSlot[i] = PlayerPrefs.GetInt("wh_itemSlot" + i + DataSlot_No);
			warehouse_Item_Data_cash.wh_itemQuantity[i] = PlayerPrefs.GetInt("wh_itemQuantity" + i + DataSlot_No);
			warehouse_Item_Data_cash.wh_equipSlot[i] = PlayerPrefs.GetInt("wh_equipSlot" + i + DataSlot_No);
			warehouse_Item_Data_cash.wh_equipQuantity[i] = PlayerPrefs.GetInt("wh_equipQuantity" + i + DataSlot_No);
		}
		
		// TeleportAble_PlaceFlg
		int telepotable_Place_flg_int_tmp = 0;
		// Unlocked teleport places are stored one int per place; 1 marks a place as unlocked.
		for(i = 0; i < teleportAble_PlayerManage_cash.telepotable_Place_flg.Length; i++){
			telepotable_Place_flg_int_tmp = PlayerPrefs.GetInt("telepotable_Place_flg_int" + i + DataSlot_No);
			if(telepotable_Place_flg_int_tmp == 1)
				teleportAble_PlayerManage_cash.telepotable_Place_flg[i] = true;
			else
				teleportAble_PlayerManage_cash.telepotable_Place_flg[i] = false;
		}
				
		// Exp_Chart_Display_Freebattle
		// first unit(Rifia) Victory_flg from int
		int enemyRifia_Victory_flg_int_tmp = 0;
		// One loop fills seven victory-flag arrays with the length of enemyRifia_Victory_flg, so
		// each of the other six arrays must be at least that long.
		for(i = 0; i < freeBattle_PlayerManage_cash.enemyRifia_Victory_flg.Length; i++){
			// load int
			enemyRifia_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyRifia_Victory_flg_int" + i + DataSlot_No);
			// int to bool
			if(enemyRifia_Victory_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemyRifia_Victory_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemyRifia_Victory_flg[i] = false;
			
			// load int
			int enemyArwin_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyArwin_Victory_flg_int" + i + DataSlot_No);
			// int to bool
			if(enemyArwin_Victory_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemyArwin_Victory_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemyArwin_Victory_flg[i] = false;
			
			// load int
			int enemyYulia_Victiry_flg_int_tmp = PlayerPrefs.GetInt("enemyYulia_Victiry_flg_int" + i + DataSlot_No);
			// int to bool
			if(enemyYulia_Victiry_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemyYulia_Victiry_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemyYulia_Victiry_flg[i] = false;
			
			// load int
			int enemySheria_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemySheria_Victory_flg_int" + i + DataSlot_No);
			// int to bool
			if(enemySheria_Victory_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemySheria_Victory_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemySheria_Victory_flg[i] = false;
			
			// load int
			int enemyKailu_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyKailu_Victory_flg_int" + i + DataSlot_No);
			// int to bool
			if(enemyKailu_Victory_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemyKailu_Victory_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemyKailu_Victory_flg[i] = false;
			
			// load int
			int enemyYumiru_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyYumiru_Victory_flg_int" + i + DataSlot_No);
			// int to bool
			if(enemyYumiru_Victory_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemyYumiru_Victory_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemyYumiru_Victory_flg[i] = false;
			// load int
			int enemyYuifan_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyYuifan_Victory_flg_int" + i + DataSlot_No);
			// int to bool
			if(enemyYuifan_Victory_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemyYuifan_Victory_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemyYuifan_Victory_flg[i] = false;
		}
		
		// Lonely_Fight_flg
		// load int
		int enemyValudos_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyValudos_Victory_flg_int" + DataSlot_No);
		// int to bool
		if(enemyValudos_Victory_flg_int_tmp == 1)
			freeBattle_PlayerManage_cash.enemyValudos_Victory_flg = true;
		else
			freeBattle_PlayerManage_cash.enemyValudos_Victory_flg = false;
		// load int
		int enemyMito_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyMito_Victory_flg_int" + DataSlot_No);
		// int to bool
		if(enemyMito_Victory_flg_int_tmp == 1)
			freeBattle_PlayerManage_cash.enemyMito_Victory_flg = true;
		else
			freeBattle_PlayerManage_cash.enemyMito_Victory_flg = false;
		// load int
		int enemyReia_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyReia_Victory_flg_int" + DataSlot_No);
		// int to bool
		if(enemyReia_Victory_flg_int_tmp == 1)
			freeBattle_PlayerManage_cash.enemyReia_Victory_flg = true;
		else
			freeBattle_PlayerManage_cash.enemyReia_Victory_flg = false;
		
		// Monster_flg
		for(i = 0; i < freeBattle_PlayerManage_cash.enemyMonster_Victory_flg.Length; i++){
			// The explicit default 0 makes a missing key read as a win that has not happened.
			int enemyMonster_Victory_flg_int_tmp = PlayerPrefs.GetInt("enemyMonster_Victory_flg_int" + i + DataSlot_No, 0);
			if(enemyMonster_Victory_flg_int_tmp == 1)
				freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[i] = true;
			else
				freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[i] = false;
		}
		
		// Defaults to 0 when the slot has no saved value.
		freeBattle_PlayerManage_cash.release_FBBossLv = PlayerPrefs.GetInt("release_FBBossLv" + DataSlot_No, 0);
		
		// CharChange_Manage
		int charChange_Manage_int = 0;
		// One bool per entry, stored as ints where 1 means true.
		for(i = 0; i < charChange_Manage_cash.charChange_Manage.Length; i++){
			charChange_Manage_int = PlayerPrefs.GetInt("charChange_Manage_int" + i + DataSlot_No);
			if(charChange_Manage_int == 1)
				charChange_Manage_cash.charChange_Manage[i] = true;
			else
				charChange_Manage_cash.charChange_Manage[i] = false;
		}
		
		// Tutorial_PlayerManage
		int tuto_2nd_1_gotoHomeArea_flg_int_Tmp = PlayerPrefs.GetInt("tuto_2nd_1_gotoHomeArea_flg_int" + DataSlot_No);
		// The tutorial progress flags follow; each is stored as an int where 1 means true and
		// anything else false.
		if(tuto_2nd_1_gotoHomeArea_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_2nd_1_gotoHomeArea_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_2nd_1_gotoHomeArea_flg = false;
		
		int tuto_2nd_2_firstHomeArea_In_flg_int_Tmp = PlayerPrefs.GetInt("tuto_2nd_2_firstHomeArea_In_flg_int" + DataSlot_No);
		if(tuto_2nd_2_firstHomeArea_In_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_2nd_2_firstHomeArea_In_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_2nd_2_firstHomeArea_In_flg = false;
		
		int tuto_3rd_1_firstHomeArea_Exit_flg_int_Tmp = PlayerPrefs.GetInt("tuto_3rd_1_firstHomeArea_Exit_flg_int" + DataSlot_No);
		if(tuto_3rd_1_firstHomeArea_Exit_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg = false;
		
		int tuto_3rd_2_middleWay_Guild_flg_int_Tmp = PlayerPrefs.GetInt("tuto_3rd_2_middleWay_Guild_flg_int" + DataSlot_No);
		if(tuto_3rd_2_middleWay_Guild_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_3rd_2_middleWay_Guild_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_3rd_2_middleWay_Guild_flg = false;
		
		int tuto_3rd_3_firstGuild_flg_int_Tmp = PlayerPrefs.GetInt("tuto_3rd_3_firstGuild_flg_int" + DataSlot_No);
		if(tuto_3rd_3_firstGuild_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_3rd_3_firstGuild_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_3rd_3_firstGuild_flg = false;
		
		int tuto_4th_firstGuild_Exit_flg_int_Tmp = PlayerPrefs.GetInt("tuto_4th_firstGuild_Exit_flg_int" + DataSlot_No);
		if(tuto_4th_firstGuild_Exit_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_4th_firstGuild_Exit_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_4th_firstGuild_Exit_flg = false;
		
		int tute_5th_firstField_In_flg_int_Tmp = PlayerPrefs.GetInt("tute_5th_firstField_In_flg_int" + DataSlot_No);
		if(tute_5th_firstField_In_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tute_5th_firstField_In_flg = true;
		else
			tutorial_PlayerManage_cash.tute_5th_firstField_In_flg = false;
		
		int tuto_6th_firstTeleportCrystal_int_Tmp = PlayerPrefs.GetInt("tuto_6th_firstTeleportCrystal_int" + DataSlot_No);
		if(tuto_6th_firstTeleportCrystal_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_6th_firstTeleportCrystal = true;
		else
			tutorial_PlayerManage_cash.tuto_6th_firstTeleportCrystal = false;
		
		int tuto_7th_ReVisit_MelviaTown_flg_int_Tmp = PlayerPrefs.GetInt("tuto_7th_ReVisit_MelviaTown_flg_int" + DataSlot_No);
		if(tuto_7th_ReVisit_MelviaTown_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_7th_ReVisit_MelviaTown_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_7th_ReVisit_MelviaTown_flg = false;
		
		int tuto_8th_Aft7th_HomeArea_flg_int_Tmp = PlayerPrefs.GetInt("tuto_8th_Aft7th_HomeArea_flg_int" + DataSlot_No);
		if(tuto_8th_Aft7th_HomeArea_flg_int_Tmp == 1)
			tutorial_PlayerManage_cash.tuto_8th_Aft7th_HomeArea_flg = true;
		else
			tutorial_PlayerManage_cash.tuto_8th_Aft7th_HomeArea_flg = false;
	}
	
	/// <summary>
	/// Draws the four stacked side buttons inside the side group. For each one, the ON or OFF
	/// texture is drawn first and a styled button in the same rectangle on top, so the highlight
	/// shows behind the label. A press is accepted only while buttonLock_flg is true.
	/// </summary>
	public virtual void SideMenu (){
		// Background_Group
		GUI.BeginGroup(new Rect(sideSlotGr_x, sideSlotGr_y, sideSlotGr_width, sideSlotGr_height));
		// Drawn at coordinates inside the group, so its position is relative to sideSlotGr_x and
		// sideSlotGr_y.
		GUI.DrawTexture(new Rect(sideSlotBK_x, sideSlotBK_y, sideSlotBK_width, sideSlotBK_height), sideSlotBK);
		
		// The highlight texture depends only on buttonColor_Slot, which SelectButton_OnlyTrue
		// updates on a press.
		if(buttonColor_Slot[0]){
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y, sideButton1_width, sideButton1_height), buttonTexture_ON);
		} else {
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y, sideButton1_width, sideButton1_height), buttonTexture_OFF);
		}
			// GUI.Button returns true only on the GUI event in which the click completes, so this
			// branch runs once per click.
			if(GUI.Button(new Rect(sideButton1_x, sideButton1_y, sideButton1_width, sideButton1_height), disp_Slot1[lang_Set_No_copy], "FreeBattle_EnemyButton")
			   && buttonLock_flg == true){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
					// Highlights slot 0, selects it and restarts the slide-in from x 1400.
					SelectButton_OnlyTrue(0);
					SaveSlot_No = 0;
					Slot_DisplayGr_x = 1400;
				}
			
		// Same rectangle as the first button, moved down by one intervalHeight.
		if(buttonColor_Slot[1]){
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y + intervalHeight, sideButton1_width, sideButton1_height), buttonTexture_ON);
		} else {
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y + intervalHeight, sideButton1_width, sideButton1_height), buttonTexture_OFF);
		}
			if(GUI.Button(new Rect(sideButton1_x, sideButton1_y + intervalHeight, sideButton1_width, sideButton1_height), disp_Slot2[lang_Set_No_copy], "FreeBattle_EnemyButton")
			   && buttonLock_flg == true){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
					SelectButton_OnlyTrue(1);
					SaveSlot_No = 1;
					Slot_DisplayGr_x = 1400;
				}
		
		if(buttonColor_Slot[2]){
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y + intervalHeight * 2, sideButton1_width, sideButton1_height), buttonTexture_ON);
		} else {
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y + intervalHeight * 2, sideButton1_width, sideButton1_height), buttonTexture_OFF);
		}
			if(GUI.Button(new Rect(sideButton1_x, sideButton1_y + intervalHeight * 2, sideButton1_width, sideButton1_height), disp_Slot3[lang_Set_No_copy], "FreeBattle_EnemyButton")
			   && buttonLock_flg == true){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
					SelectButton_OnlyTrue(2);
					SaveSlot_No = 2;
					Slot_DisplayGr_x = 1400;
				}
		
		if(buttonColor_Slot[3]){
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y + intervalHeight * 3, sideButton1_width, sideButton1_height), buttonTexture_ON);
		} else {
			GUI.DrawTexture(new Rect(sideButton1_x, sideButton1_y + intervalHeight * 3, sideButton1_width, sideButton1_height), buttonTexture_OFF);
		}
			// Fourth button: SaveSlot_No 3 switches the panel to the return-to-title confirmation
			// instead of a save slot.
			if(GUI.Button(new Rect(sideButton1_x, sideButton1_y + intervalHeight * 3, sideButton1_width, sideButton1_height), disp_ToTitle[lang_Set_No_copy], "FreeBattle_EnemyButton")
			   && buttonLock_flg == true){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
					SelectButton_OnlyTrue(3);
					SaveSlot_No = 3;
					Slot_DisplayGr_x = 1400;
				}
		// Closes the group opened at the top of the method; every BeginGroup needs a matching
		// EndGroup within the same GUI event.
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Locks input, sets the spawn number to -10 on the n_Scene_Field_Manage of both the
	/// Player_Manage object and the Player object, asks for the load menu to open on the next
	/// Start, and runs the white fade that ends in the title scene.
	/// </summary>
	public virtual void Return_to_Title (){
		buttonLock_flg = false;
		
		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		
		// Same flags as the close button, so both exits bring the load menu back when the next
		// scene starts this component.
		charChange_PlayerManage_cash.loadMenu_Open_flg = true;
		charChange_PlayerManage_cash.spawnTrigger_flg = true;
		
		StartCoroutine(Change_TopMenu_WhiteFade());
	}
	
	/// <summary>
	/// Started from OnGUI on each GUI event. Its body runs at once up to the first yield, so the
	/// drawing happens inside that OnGUI call; only the Yes branch for a filled slot actually
	/// yields.
	/// </summary>
	public virtual IEnumerator DataSlot_Display (){
		
		// Reads the current x before easing so SmoothDamp moves from the value reached in the
		// previous call.
		float current_Slot_DisplayGr_x = Slot_DisplayGr_x;
		
		// Nothing is drawn while SaveSlot_No is -100, which is the value every reset uses.
		if(SaveSlot_No >= 0){
			// Eases x toward 390 with a smooth time of 0.1 seconds and a top speed of 1300 per
			// second, so starting from 1400 the first 1010 units take at least about 0.78 seconds
			// at that cap before the ease-out near 390.
			Slot_DisplayGr_x = Mathf.SmoothDamp(current_Slot_DisplayGr_x, 390.0f, ref velocity_SlotData.x, 0.1f, 1300.0f);
			
			// Background_Group
			GUI.BeginGroup(new Rect(Slot_DisplayGr_x, Slot_DisplayGr_y, Slot_DisplayGr_width, Slot_DisplayGr_height));
			// Empty box used as the panel background; the group clips everything below to the
			// group rectangle.
			GUI.Box(new Rect(Slot_DisplayBK_x, Slot_DisplayBK_y, Slot_DisplayBK_width, Slot_DisplayBK_height), string.Empty);
			
			// MenuItem
			int tmp_char_ID = 0;
			
			// Slots 0, 1 and 2 use the same layout and differ only in the digit appended to each
			// PlayerPrefs key.
			if(SaveSlot_No == 0){
				// A PreviousSave value above 0 marks the slot as filled; a missing key reads as 0
				// and shows "Data Slot Empty".
				if(PlayerPrefs.GetInt("PreviousSave0") > 0){					
					tmp_char_ID = PlayerPrefs.GetInt("Char_id0");
					Change_CharID_To_Name(tmp_char_ID);
					
					// The saved character id indexes the texture database directly, so the
					// database must hold an entry at every id that can be saved.
					GUI.DrawTexture(new Rect(charTexture2D_x, charTexture2D_y, charTexture2D_width, charTexture2D_height),
						char2DTex_DB_cash.char2DTex_DataBase[tmp_char_ID].char2DTex);
			
					GUI.Label(new Rect(Lv_x, Lv_y, Lv_width, Lv_height), "Lv : ", "SaveLoad_Alphabet");
					GUI.Label(new Rect(Lv_f_x, Lv_f_y, Lv_f_width, Lv_f_height), PlayerPrefs.GetInt("level0").ToString(), "SaveLoad_Figure");
					
					// tmp_Name was just filled for this id by Change_CharID_To_Name.
					GUI.Label(new Rect(Name_x, Name_y, Name_width, Name_height), tmp_Name[lang_Set_No_copy], "SaveLoad_String");
					
					// Language 0 uses the place name saved under the "Ja" key; any other language
					// uses the "En" key.
					if(lang_Set_No_copy == 0)
						GUI.Label(new Rect(Place_x, Place_y, Place_width, Place_height), PlayerPrefs.GetString("place_Name_Ja0"), "SaveLoad_String");
					else
						GUI.Label(new Rect(Place_x, Place_y, Place_width, Place_height), PlayerPrefs.GetString("place_Name_En0"), "SaveLoad_String");
			
					// Each row pairs a label in one style with the saved number drawn in the
					// "SaveLoad_Figure" style.
					GUI.Label(new Rect(QuestLv_x, QuestLv_y, QuestLv_width, QuestLv_height), disp_QuestRank[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label(new Rect(QuestLv_f_x, QuestLv_f_y, QuestLv_f_width, QuestLv_f_height), PlayerPrefs.GetInt("quest_RankLv0").ToString(), "SaveLoad_Figure");
			
					GUI.Label(new Rect(FB_Point_x, FB_Point_y, FB_Point_width, FB_Point_height), "FB Point : ", "SaveLoad_Alphabet");
					GUI.Label(new Rect(FB_Point_f_x, FB_Point_f_y, FB_Point_f_width, FB_Point_f_height), PlayerPrefs.GetInt("battlePoint0").ToString(), "SaveLoad_Figure");
			
					GUI.Label(new Rect(money_x, money_y, money_width, money_height), disp_Money[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label(new Rect(money_f_x, money_f_y, money_f_width, money_f_height), PlayerPrefs.GetInt("cash0").ToString(), "SaveLoad_Figure");
				} else {
					GUI.Label(new Rect(empty_x, empty_y, empty_width, empty_height), "Data Slot Empty", "SaveLoad_Alphabet");
				}
			} else if(SaveSlot_No == 1){
				if(PlayerPrefs.GetInt("PreviousSave1") > 0){
					tmp_char_ID = PlayerPrefs.GetInt("Char_id1");
					Change_CharID_To_Name(tmp_char_ID);
					
					GUI.DrawTexture(new Rect(charTexture2D_x, charTexture2D_y, charTexture2D_width, charTexture2D_height),
						char2DTex_DB_cash.char2DTex_DataBase[tmp_char_ID].char2DTex);
			
					GUI.Label(new Rect(Lv_x, Lv_y, Lv_width, Lv_height), "Lv : ", "SaveLoad_Alphabet");
					GUI.Label(new Rect(Lv_f_x, Lv_f_y, Lv_f_width, Lv_f_height), PlayerPrefs.GetInt("level1").ToString(), "SaveLoad_Figure");
					
					GUI.Label(new Rect(Name_x, Name_y, Name_width, Name_height), tmp_Name[lang_Set_No_copy], "SaveLoad_String");
					
					if(lang_Set_No_copy == 0)
						GUI.Label(new Rect(Place_x, Place_y, Place_width, Place_height), PlayerPrefs.GetString("place_Name_Ja1"), "SaveLoad_String");
					else
						GUI.Label(new Rect(Place_x, Place_y, Place_width, Place_height), PlayerPrefs.GetString("place_Name_En1"), "SaveLoad_String");
			
					GUI.Label(new Rect(QuestLv_x, QuestLv_y, QuestLv_width, QuestLv_height), disp_QuestRank[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label(new Rect(QuestLv_f_x, QuestLv_f_y, QuestLv_f_width, QuestLv_f_height), PlayerPrefs.GetInt("quest_RankLv1").ToString(), "SaveLoad_Figure");
			
					GUI.Label(new Rect(FB_Point_x, FB_Point_y, FB_Point_width, FB_Point_height), "FB Point : ", "SaveLoad_Alphabet");
					GUI.Label(new Rect(FB_Point_f_x, FB_Point_f_y, FB_Point_f_width, FB_Point_f_height), PlayerPrefs.GetInt("battlePoint1").ToString(), "SaveLoad_Figure");
			
					GUI.Label(new Rect(money_x, money_y, money_width, money_height), disp_Money[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label(new Rect(money_f_x, money_f_y, money_f_width, money_f_height), PlayerPrefs.GetInt("cash1").ToString(), "SaveLoad_Figure");
				} else {
					GUI.Label(new Rect(empty_x, empty_y, empty_width, empty_height), "Data Slot Empty", "SaveLoad_Alphabet");
				}
			} else if(SaveSlot_No == 2){
				if(PlayerPrefs.GetInt("PreviousSave2") > 0){
					tmp_char_ID = PlayerPrefs.GetInt("Char_id2");
					Change_CharID_To_Name(tmp_char_ID);
					
					GUI.DrawTexture(new Rect(charTexture2D_x, charTexture2D_y, charTexture2D_width, charTexture2D_height),
						char2DTex_DB_cash.char2DTex_DataBase[tmp_char_ID].char2DTex);
			
					GUI.Label(new Rect(Lv_x, Lv_y, Lv_width, Lv_height), "Lv : ", "SaveLoad_Alphabet");
					GUI.Label(new Rect(Lv_f_x, Lv_f_y, Lv_f_width, Lv_f_height), PlayerPrefs.GetInt("level2").ToString(), "SaveLoad_Figure");
					
					GUI.Label(new Rect(Name_x, Name_y, Name_width, Name_height), tmp_Name[lang_Set_No_copy], "SaveLoad_String");
					
					if(lang_Set_No_copy == 0)
						GUI.Label(new Rect(Place_x, Place_y, Place_width, Place_height), PlayerPrefs.GetString("place_Name_Ja2"), "SaveLoad_String");
					else
						GUI.Label(new Rect(Place_x, Place_y, Place_width, Place_height), PlayerPrefs.GetString("place_Name_En2"), "SaveLoad_String");
			
					GUI.Label(new Rect(QuestLv_x, QuestLv_y, QuestLv_width, QuestLv_height), disp_QuestRank[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label(new Rect(QuestLv_f_x, QuestLv_f_y, QuestLv_f_width, QuestLv_f_height), PlayerPrefs.GetInt("quest_RankLv2").ToString(), "SaveLoad_Figure");
			
					GUI.Label(new Rect(FB_Point_x, FB_Point_y, FB_Point_width, FB_Point_height), "FB Point : ", "SaveLoad_Alphabet");
					GUI.Label(new Rect(FB_Point_f_x, FB_Point_f_y, FB_Point_f_width, FB_Point_f_height), PlayerPrefs.GetInt("battlePoint2").ToString(), "SaveLoad_Figure");
			
					GUI.Label(new Rect(money_x, money_y, money_width, money_height), disp_Money[lang_Set_No_copy], "SaveLoad_String");
					GUI.Label(new Rect(money_f_x, money_f_y, money_f_width, money_f_height), PlayerPrefs.GetInt("cash2").ToString(), "SaveLoad_Figure");
				} else {
					GUI.Label(new Rect(empty_x, empty_y, empty_width, empty_height), "Data Slot Empty", "SaveLoad_Alphabet");
				}
			} else if(SaveSlot_No == 3){
				GUI.Label(new Rect(empty_x, empty_y, empty_width, empty_height), disp_ReturnTitle[lang_Set_No_copy], "SaveLoad_String");
			}
			
			// DataSlot_Confirm
			if(SaveSlot_No == 0 || SaveSlot_No == 1 || SaveSlot_No == 2){
				GUI.Box(new Rect(sComfirmBK_x, sComfirmBK_y, sComfirmBK_width, sComfirmBK_height), string.Empty);
				
				// Repeats the filled-slot test for the selected slot only.
				if((SaveSlot_No == 0 && PlayerPrefs.GetInt("PreviousSave0") > 0) || (SaveSlot_No == 1 && PlayerPrefs.GetInt("PreviousSave1") > 0) || (SaveSlot_No == 2 && PlayerPrefs.GetInt("PreviousSave2") > 0)){
					// Asks whether to load this slot, using the language-indexed message.
					GUI.Label(new Rect(sComfirmMs1_x, sComfirmMs1_y, sComfirmMs1_width, sComfirmMs1_height), toLoad_ThisSlot[lang_Set_No_copy], "FreeBattle_EnemyButton");
					// The No button is not gated by buttonLock_flg; it plays the cancel sound and
					// clears the selection and highlights.
					if(GUI.Button(new Rect(saveNO_x, saveNO_y, saveNO_width, saveNO_height), "No", "StyleChangeButton_YesNo_After")){
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
							
						// Init_Button_flg sets the same value again; together they hide the panel
						// from the next GUI event.
						SaveSlot_No = -100;
							
						Init_Button_flg();
					}
					// Yes needs the buttons to be unlocked, so a second click during the waits
					// below is ignored.
					if(GUI.Button(new Rect(saveYES_x, saveYES_y, saveYES_width, saveYES_height), "Yes", "StyleChangeButton_YesNo_After")
						&& buttonLock_flg == true){
							
							// Locked before any yield so that the load and the scene change start
							// only once.
							buttonLock_flg = false;
							
							pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.LoadSound);
							
							// Copies the whole slot into the player components before the fade,
							// while this scene's objects are still present.
							Load_Process(SaveSlot_No);
								
							((FadeInOut)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(FadeInOut))).fadeOut();
							// The coroutine pauses here; the waits below run outside the OnGUI
							// call that started it.
							yield return new WaitForSeconds(1f);
							
							// Turns the main camera back on and clears the selection so the panel
							// code stops drawing.
							GameObject MainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
							((Camera)MainCamera_cash.GetComponent(typeof(Camera))).enabled = true;
							
							SaveSlot_No = -100;
							
							// Stops OnGUI from drawing the menu from the next GUI event onward.
							saveflg_1st = false;
							// Also makes the closing check at the end of this method skip EndGroup
							// when this coroutine resumes after its waits.
							load_Finish_flg = true;
							
							((n_SpringFollowCamera_normal)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal))).enabled = true;
							
							// 各メニューPrefabの破壊
							if(GameObject.FindGameObjectWithTag("AtkVoice_Prefab"))
								((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
							// Each prefab is destroyed only if an object with its tag is found,
							// unlike in Change_TopMenu_WhiteFade.
							if(GameObject.FindGameObjectWithTag("MgVoice_Prefab"))
								((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
							if(GameObject.FindGameObjectWithTag("CharDB"))
								((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
							if(GameObject.FindGameObjectWithTag("SaberMaterial_DB"))
								((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("SaberMaterial_DB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
							
							// Short pause after the destroy calls before the scene names are set
							// and the next scene loads.
							yield return new WaitForSeconds(0.1f);
							
							// Stores the per-character scene name in n_CharChange_PlayerManage
							// instead of loading it here.
							SceneChange_Per_Char_New();
							
							// Loads the BGM scene chosen by the saved music number; if that number
							// was outside 2 to 11, bgmReady_SceneName keeps whatever value it had
							// before.
							Application.LoadLevel(bgmReady_SceneName);
						}
				}
			} else if (SaveSlot_No == 3){
				// Return-to-title confirmation: the box and message use the same layout as the
				// slot confirmation.
				GUI.Box(new Rect(sComfirmBK_x, sComfirmBK_y, sComfirmBK_width, sComfirmBK_height), string.Empty);
				GUI.Label(new Rect(sComfirmMs1_x, sComfirmMs1_y, sComfirmMs1_width, sComfirmMs1_height), ReturnTitle_AreYouOK[lang_Set_No_copy], "FreeBattle_EnemyButton");
				// Yes is accepted only when no white fade is running and the buttons are unlocked,
				// the same conditions as the close button.
				if(GUI.Button(new Rect(saveYES_x, saveYES_y, saveYES_width, saveYES_height), "Yes", "StyleChangeButton_YesNo_After")
					&& fadeInOut_White_cash.whiteFade_flg == false
					&& buttonLock_flg == true){
						
						buttonLock_flg = false;
						
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
					
						// Return_to_Title sets the lock again and starts the fade to the title
						// scene.
						Return_to_Title();
					}
				// Clears the selection and all highlights, hiding the panel.
				if(GUI.Button(new Rect(saveNO_x, saveNO_y, saveNO_width, saveNO_height), "No", "StyleChangeButton_YesNo_After")){
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
							
						SaveSlot_No = -100;
							
						Init_Button_flg();
					}
			}
			
			// Closes the group opened above while the load is not finished.
			if(load_Finish_flg == false)
				GUI.EndGroup();
		}
	}

	/// <summary>
	/// Loads the scene name read from the slot by Load_Process; before any load it is null.
	/// </summary>
	public virtual void SceneChange_Load (){
		Application.LoadLevel(L_sceneChange_Name);
	}
	
	/// <summary>
	/// Loads the character scene at once for char_No 0 to 9 with the same mapping as
	/// SceneChange_Per_Char_New; any other value loads nothing.
	/// </summary>
	public virtual void SceneChange_Per_Char (){
		if(char_No == 0)
			Application.LoadLevel("CharChange_Rifia");
		else if(char_No == 1)
			Application.LoadLevel("CharChange_Arwin");
		else if(char_No == 2)
			Application.LoadLevel("CharChange_Yulia");
		else if(char_No == 3)
			Application.LoadLevel("CharChange_Yumiru");
		else if(char_No == 4)
			Application.LoadLevel("CharChange_Shelia");
		else if(char_No == 5)
			Application.LoadLevel("CharChange_Kairu");
		else if(char_No == 6)
			Application.LoadLevel("CharChange_Yuifan");
		else if(char_No == 7)
			Application.LoadLevel("CharChange_Mito");
		else if(char_No == 8)
			Application.LoadLevel("CharChange_Valdos");
		else if(char_No == 9)
			Application.LoadLevel("CharChange_Reia");
	}
	
	/// <summary>
	/// Records the character scene name for char_No 0 to 9 on n_CharChange_PlayerManage; any other
	/// value leaves the stored name unchanged.
	/// </summary>
	public virtual void SceneChange_Per_Char_New (){
		if(char_No == 0)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Rifia";
		else if(char_No == 1)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Arwin";
		else if(char_No == 2)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Yulia";
		else if(char_No == 3)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Yumiru";
		else if(char_No == 4)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Shelia";
		else if(char_No == 5)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Kairu";
		else if(char_No == 6)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Yuifan";
		else if(char_No == 7)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Mito";
		else if(char_No == 8)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Valdos";
		else if(char_No == 9)
			charChange_PlayerManage_cash.charSeparate_SceneName  = "CharChange_Reia";
	}
	
	/// <summary>
	/// Runs once per GUI event. While the menu is open and no load has finished, it draws the title
	/// group, the side buttons and the close button, then starts DataSlot_Display for the slot
	/// panel.
	/// </summary>
	public virtual void OnGUI (){
		GUI.skin = guiSkin_self;
		
		// saveflg_1st is set by LoadMenu_Open, so nothing is drawn until Start has opened the
		// menu.
		if(saveflg_1st == true && load_Finish_flg == false){
			GUI.BeginGroup(new Rect(menuTitleGr_x, menuTitleGr_y, menuTitleGr_width, menuTitleGr_height));
				GUI.Box(new Rect(menuTitleBK_x, menuTitleBK_y, menuTitleBK_width, menuTitleBK_height), string.Empty);
				GUI.Label(new Rect(menuTitle_x, menuTitle_y, menuTitle_width, menuTitle_height), title_Load[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup();
			SideMenu();
			CloseWindow_Button();
			
			// Starts a fresh coroutine on each GUI event; it draws its part in the same event and
			// then ends, unless Yes was pressed on a filled slot.
			StartCoroutine(DataSlot_Display());
		}
	}
	
	public virtual void Main (){
		
	}
}

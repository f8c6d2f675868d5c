/*
 * Draws a manual top menu with IMGUI: a title bar, a scrollable list of five headings with detail
 * text, a close button, and a confirm dialog that loads the chosen manual scene. Awake caches
 * tagged scene objects, and Start resets the slot flags, reads the language index and caches the
 * sound objects. Start then opens the menu through a white fade when n_CharChange_PlayerManage
 * says it came from the home menu or a title screen. Nothing is drawn until saveflg_1st is set by
 * that opening coroutine. select_No carries the chosen heading from the list to the dialog and on
 * to Change_ManualScene, and buttonLock_flg stops further clicks once a scene change starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class n_ManualMenu_Top : MonoBehaviour
{
	/// <summary>
	/// Every localized string array here is indexed by lang_Set_No_copy, so each needs an entry for
	/// every language index in use; size 2 covers indices 0 and 1.
	/// </summary>
	public string[] title_Save = new string[2];
	public string[] disp_BasicControll = new string[2];	
	public string[] disp_BasicControll_Detail = new string[2];
	public string[] disp_MenuControll = new string[2];	
	public string[] disp_MenuControll_Detail = new string[2];
	public string[] disp_HomeMenu = new string[2];	
	public string[] disp_HomeMenu_Detail = new string[2];
	public string[] disp_Quest = new string[2];	
	public string[] disp_Quest_Detail = new string[2];
	public string[] disp_Etc = new string[2];	
	public string[] disp_Etc_Detail = new string[2];
	public string[] disp_Look = new string[2];
	public string[] disp_Cancel = new string[2];
	
	/// <summary>
	/// Index of the chosen manual heading, 0 to 4. Any negative value, such as this -10, means
	/// nothing is chosen and keeps the confirm dialog hidden in OnGUI.
	/// </summary>
	public int select_No = -10;
	/// <summary>
	/// Scene names for the five manuals, one per language. Change_ManualScene loads
	/// ManualN_Name[lang_Set_No_copy] when select_No is N-1.
	/// </summary>
	public string[] Manual1_Name = new string[2];
	public string[] Manual2_Name = new string[2];
	public string[] Manual3_Name = new string[2];
	public string[] Manual4_Name = new string[2];
	public string[] Manual5_Name = new string[2];
	/// <summary>
	/// Music name passed to FadeOut_Music on the Save_to_Title path.
	/// </summary>
	public SceneName_Type sceneMusicName_Title;
	//----------------------

	public GUISkin guiSkin_self;
	/// <summary>
	/// Gate for all drawing in OnGUI. Only SaveMenu_Open or LoadMenu_Open set it, so the menu stays
	/// blank if Start runs neither.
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
	
	
	//クエスト依頼文関連
	
	public Vector2 questRequest_scrollPosition = Vector2.zero;
	/// <summary>
	/// Extra height added to the scroll view's content beyond the visible box; the list can scroll
	/// down by this many pixels.
	/// </summary>
	public float qR_scrollPos_Height;
	
	public float questRequestDisp_BK_x;
	public float questRequestDisp_BK_y;
	public float questRequestDisp_BK_width;
	public float questRequestDisp_BK_height;
	
	public float questRequestDisp_x;
	public float questRequestDisp_y;
	public float questRequestDisp_width;
	public float questRequestDisp_height;
	
	/// <summary>
	/// One flag per heading, kept with a single true entry by SelectButton_OnlyTrue. The selected
	/// heading draws qR_Bk_ButtonTru and the others draw qR_Bk_ButtonFal. The five entries match
	/// headings 0 to 4 in OnGUI.
	/// </summary>
	public bool[] buttonColor_Select = new bool[5];
	
	
	
	
	/// <summary>
	/// Position of the first heading. Heading n is drawn heading_interval*n lower, with its button
	/// shifted by heading_text_dx/dy and its detail label by heading_dx/dy. Example: heading_y 10
	/// and interval 80 put heading 3's background at y 250.
	/// </summary>
	public float heading_x;
	public float heading_y;
	
	public float heading_width;
	public float heading_height;
	
	public float heading_text_dx;
	public float heading_text_dy;
	
	public float heading_interval;
	
	public float heading_dx;
	public float heading_dy;

	public Texture2D qR_Bk_ButtonTru;
	public Texture2D qR_Bk_ButtonFal;
	
	//確認
	
	
	public float comfirmGr_x;
	public float comfirmGr_y;
	
	public float comfirmGr_width;
	public float comfirmGr_height;
	
	public Texture2D comfirmBK_Texture;
	
	public float comfirmBK_Texture_x;
	public float comfirmBK_Texture_y;
	public float comfirmBK_Texture_width;
	public float comfirmBK_Texture_height;
	
	
	
	public float lookYes_x;
	public float lookYes_y;
	
	public float lookYes_width;
	public float lookYes_height;	

	public float cancel_x;
	public float cancel_y;
	
	public float cancel_width;
	public float cancel_height;	


	
	
	private GameObject mainCamera_cash;
	private FadeInOut_White fadeInOut_White_cash;
	//--------------------------------------
	//ホームメニューから来たときの処理
	private n_HomeMenu_Main homeMenu_Main_cash;
	//--------------------------------------
	
	
	public bool[] buttonColor_Slot = new bool[4];
	public Texture2D buttonTexture_ON;
	public Texture2D buttonTexture_OFF;
	
	
	
	//----共通----
	private GameObject player_cash;
	private GameObject player_Manage_cash;
	private n_CharInfo charInfo_cash;
	private n_Player_Status_Manage player_Status_Manage_cash;
	private n_Inventory inventory_cash;
	private n_QuestManage_Player questManage_Player_cash;
	
	
	//実際に呼び出すキャラとスロットに応じた名前
	string[] tmp_Name = new string[2];
	//--------------------
	
	//ホーム画面以外から呼び出されたときの処理
	public n_CharChange_PlayerManage charChange_PlayerManage_cash;
	/// <summary>
	/// Must be true for any button here to react. The open coroutines set it true, and each action
	/// that starts a scene change sets it false so a second click during the fade does nothing.
	/// </summary>
	public bool buttonLock_flg = true;
	//ボタンが連続して反応しないようにするフラグ
	public bool twiceBtn_flg;
	
	
	
	//外部パラメータ==================================================

	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	//==========================================================
	
	public int lang_Set_No_copy;
	
	/// <summary>
	/// Stores the language index used for every localized array lookup in OnGUI and
	/// Change_ManualScene. A value past the array sizes would make those lookups throw.
	/// </summary>
	public virtual void Language_Set_No_Change (int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}
	public virtual void Init_Lang_Set ()
	{
		// Reads the language index once from n_Language_Controll on the Player_Manage object.
		// Later changes reach this menu only through Language_Set_No_Change.
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}	
	
	//---------------------------
	
	public virtual void Cash_SE_AudioSystem()
	{
		//音響制御モジュール
		pSE_AudioSource_cash = ((AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource)));
		// The menu clips come from n_pMenu_SE_DB on the pMenu_SE object held by n_SE_AudioSystem,
		// which sits on the same object as the AudioSource. Both must be cached before any button
		// plays a sound.
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	
	/// <summary>
	/// Runs before Start, caching the main camera's white fade and the player-manage components by
	/// tag. The home-menu reference is looked up only when a Home_char object exists; the other
	/// lookups expect their tagged objects to be present.
	/// </summary>
	public virtual void Awake ()
	{	
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		fadeInOut_White_cash = (FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White));
		//--------------------------------------
		//ホームメニューから来たときの処理
		if(GameObject.FindGameObjectWithTag("Home_char"))
			{homeMenu_Main_cash = (n_HomeMenu_Main)GameObject.FindGameObjectWithTag("Home_char").GetComponent(typeof(n_HomeMenu_Main));}
		//--------------------------------------
		
		
		//----共通----
		player_cash = GameObject.FindGameObjectWithTag("Player");
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
		player_Status_Manage_cash = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
		inventory_cash = (n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory));
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		
		//ホーム画面以外から呼び出されたときの処理
		charChange_PlayerManage_cash = (n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
	}
	

	//---------------------------------

	public virtual IEnumerator SaveMenu_Open ()
	{
		// Turns on the save-scene camera, sets saveflg_1st so OnGUI starts drawing, and starts a
		// white fade-in.
		Camera camera = ((Camera)GameObject.FindGameObjectWithTag("Camera_SaveScene").GetComponent(typeof(Camera)));
		
		camera.enabled = true;
		
		saveflg_1st = true;
		fadeInOut_White_cash.whiteFade_flg = true;
		
		fadeInOut_White_cash.fadeIn_White();

		// Unlocks the buttons, but the close and look buttons still ignore clicks while
		// whiteFade_flg is true, which lasts for the half second below.
		buttonLock_flg = true;
		
		yield return new WaitForSeconds(0.5f);
		
		// Clearing alpha and whiteFade_flg ends the fade and lets every button respond.
		fadeInOut_White_cash.alpha = 0;
		fadeInOut_White_cash.whiteFade_flg = false;
		
	}	
	
	/// <summary>
	/// Same steps as SaveMenu_Open; Start runs this one on the path from a title screen.
	/// </summary>
	public virtual IEnumerator LoadMenu_Open ()
	{
		Camera camera = ((Camera)GameObject.FindGameObjectWithTag("Camera_SaveScene").GetComponent(typeof(Camera)));
		
		camera.enabled = true;
		
		
		
		saveflg_1st = true;
		fadeInOut_White_cash.whiteFade_flg = true;
		
		fadeInOut_White_cash.fadeIn_White();
		
		buttonLock_flg = true;
		
		yield return new WaitForSeconds(0.5f);
		
		fadeInOut_White_cash.alpha = 0;
		fadeInOut_White_cash.whiteFade_flg = false;
		
	}	

	
	public virtual void Start ()
	{
		// Start runs after every Awake, so the cached n_CharChange_PlayerManage is ready for the
		// flag checks below.
		Init_Button_flg();
		
		Init_Lang_Set();
		
		Cash_SE_AudioSystem();
		
		//ホームメニュー画面を開いたとき
		if(charChange_PlayerManage_cash.Home_To_Save_flg)
			{
				StartCoroutine_Auto(SaveMenu_Open ());
			}
		else if(charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg)
			{
				// Cleared when the menu opens from a title screen; the close button sets it true
				// again on that path.
				charChange_PlayerManage_cash.loadMenu_Open_flg = false;
				StartCoroutine_Auto(LoadMenu_Open ());
			}
	}
	
	public virtual void Init_Button_flg ()
	{
		
		// Sets every slot flag to false, for any array length.
		for(int i = 0; i < buttonColor_Slot.Length; i++)
		{
			buttonColor_Slot[i] = false;
		}
	}
	
	/// <summary>
	/// Looks the player up again and refreshes its n_CharInfo.
	/// </summary>
	public virtual void Init_Cash ()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
		charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
	}	

	public virtual IEnumerator Change_TopMenu_WhiteFade_To_TitleScene ()
	{
		// Fades to white and, after one second, starts fading the music toward the Title track.
		// After two more seconds it clears the player's leftover objects and calls
		// DestroyGameObject on the management, camera, joystick and resolution objects before
		// loading Title_Scene.
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		
		n_Scene_Field_MusicFadeInOut scene_Field_MusicFadeInOut_cash = (n_Scene_Field_MusicFadeInOut)player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut));
		scene_Field_MusicFadeInOut_cash.FadeOut_Music(SceneName_Type.Title);
		
		yield return new WaitForSeconds(2.0f);
		
		//クエストの指揮魔剣が消えてないのを強制的に消す
		n_CharInfo player_CharInfo_cash = ((n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo)));
		player_CharInfo_cash.CharChage_Delete();
		
		//消してしまったものを破棄する
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("SET_Resolution_Display").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
	
		
		// The load comes last, so all the cleanup calls above run while this scene is still
		// active.
		Application.LoadLevel("Title_Scene");
	}

	/// <summary>
	/// Fades to white, waits three seconds in total and loads Home_Area_1, with no music fade or
	/// cleanup.
	/// </summary>
	public virtual IEnumerator Change_TopMenu_WhiteFade ()
	{
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		yield return new WaitForSeconds(2.0f);

		Application.LoadLevel("Home_Area_1");
	}
	
	public virtual IEnumerator Change_TopMenu_WhiteFade_To_Title2nd ()
	{
		// Used by the close button on the title path. After a one-second fade it calls
		// DestroyGameObject on the voice prefabs and the character database. SaberMaterial_DB is
		// handled only if one exists, while the other three tags must be present or the lookup
		// throws.
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		
		//スポーンの時に狂う点の対策
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		if(GameObject.FindGameObjectWithTag("SaberMaterial_DB"))
		{
			((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("SaberMaterial_DB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();	
		}
		
		yield return new WaitForSeconds(2.0f);

		// Reached three seconds after the fade began, in total.
		Application.LoadLevel("Title_Scene_2nd");		
	}

	public virtual void Return_Flg_and_Mesh_From_HomeMenu ()
	{
		// Clears the shopGuildMenu flags on the menu, health bar, battle mode, controller,
		// joystick and camera components, then makes the player visible again. After that it turns
		// off the player controllers, health bar, menu, main camera and joystick texture.
		int i = 0;
		
		GameObject[] playerBodyOBJ = null;
		
		
		GameObject player_Manage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main menu_Main_cash = (n_Menu_Main)player_Manage.GetComponent(typeof(n_Menu_Main));
		n_HealthBar healthBar_cash = (n_HealthBar)player_Manage.GetComponent(typeof(n_HealthBar));

		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode player_ChangePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal thirdPersonController_normal_cash = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));

		Joystick joyStick_cash = ((Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick)));
		
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera_cash = ((SpringFollowCamera)mainCamera.GetComponent(typeof(SpringFollowCamera)));

		ThirdPersonController thirdPersonController_cash = ((ThirdPersonController)player.GetComponent(typeof(ThirdPersonController)));

		menu_Main_cash.shopGuildMenu_copy_flg = false;
		healthBar_cash.shopGuildMenu_copy_flg = false;
		player_ChangePlayerBattleMode_cash.shopGuildMenu_copy_flg = false;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = false;
		joyStick_cash.shopGuildMenu_copy_flg = false;
		
		springFollowCamera_cash.shopGuildMenu_copy_flg = false;
		
		//プレイヤーを表示
		playerBodyOBJ = GameObject.FindGameObjectsWithTag("PlayerBody");
		// Re-enables the skinned mesh of every PlayerBody object. The sword is shown only if a
		// PlayerSword object exists.
		for(i = 0;i < playerBodyOBJ.Length; i++)
			{((SkinnedMeshRenderer)playerBodyOBJ[i].GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;}
			
		if(GameObject.FindGameObjectWithTag("PlayerSword"))
			{((SkinnedMeshRenderer)GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;}

		thirdPersonController_cash.enabled = false;
		thirdPersonController_normal_cash.enabled = false;
		player_ChangePlayerBattleMode_cash.enabled = false;
		healthBar_cash.enabled = false;
		menu_Main_cash.enabled = false;
		
			
		//プレイヤーカメラは停止、ジョイスティックも停止
		((Camera)mainCamera.GetComponent(typeof(Camera))).enabled = false;
		((GUITexture)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(GUITexture))).enabled = false;
	}
	
	public virtual void Return_Flg_and_Mesh_From_CrystalMenu ()
	{
		// Same flag clearing and disabling as the home-menu version, but it leaves the player's
		// meshes as they are.
		GameObject player_Manage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main menu_Main_cash = (n_Menu_Main)player_Manage.GetComponent(typeof(n_Menu_Main));
		n_HealthBar healthBar_cash = (n_HealthBar)player_Manage.GetComponent(typeof(n_HealthBar));

		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode player_ChangePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal thirdPersonController_normal_cash = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));

		Joystick joyStick_cash = ((Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick)));
		
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera_cash = ((SpringFollowCamera)mainCamera.GetComponent(typeof(SpringFollowCamera)));

		ThirdPersonController thirdPersonController_cash = ((ThirdPersonController)player.GetComponent(typeof(ThirdPersonController)));

		menu_Main_cash.shopGuildMenu_copy_flg = false;
		healthBar_cash.shopGuildMenu_copy_flg = false;
		player_ChangePlayerBattleMode_cash.shopGuildMenu_copy_flg = false;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = false;
		joyStick_cash.shopGuildMenu_copy_flg = false;
		
		springFollowCamera_cash.shopGuildMenu_copy_flg = false;

		thirdPersonController_cash.enabled = false;
		thirdPersonController_normal_cash.enabled = false;
		player_ChangePlayerBattleMode_cash.enabled = false;
		healthBar_cash.enabled = false;
		menu_Main_cash.enabled = false;
		
			
		//プレイヤーカメラは停止、ジョイスティックも停止
		((Camera)mainCamera.GetComponent(typeof(Camera))).enabled = false;
		((GUITexture)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(GUITexture))).enabled = false;
	}	
	
	
	public virtual IEnumerator Change_TopMenu_WhiteFade_Title2nd ()
	{
		// Used by Save_to_Title. Fades to white, fades the music toward sceneMusicName_Title and
		// restores the player when coming from the home menu. It then clears both entry flags and
		// the same prefabs as the Title2nd path before loading Title_Scene_2nd.
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		
		n_Scene_Field_MusicFadeInOut scene_Field_MusicFadeInOut_cash = (n_Scene_Field_MusicFadeInOut)player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut));
		scene_Field_MusicFadeInOut_cash.FadeOut_Music(sceneMusicName_Title);
		
		
		// Has to run before the flags below are cleared, because this check reads
		// Home_To_Save_flg.
		if(charChange_PlayerManage_cash.Home_To_Save_flg)
		{
			Return_Flg_and_Mesh_From_HomeMenu();
			
		}
		//フラグキャンセル
		charChange_PlayerManage_cash.Home_To_Save_flg = false;
		charChange_PlayerManage_cash.Crystal_To_Save_flg = false;
		

		//スポーンの時に狂う点の対策
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		if(GameObject.FindGameObjectWithTag("SaberMaterial_DB"))
		{
			((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("SaberMaterial_DB").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();	
		}
		

		// Together with the earlier wait, the scene loads three seconds after the fade starts.
		yield return new WaitForSeconds(2.0f);

		Application.LoadLevel("Title_Scene_2nd");		
	}




		
		

	public virtual IEnumerator CloseWindow_Button ()
	{
		// OnGUI starts this coroutine on every pass. GUI.Button returns true only on the pass that
		// handles the click, so the body runs only then, and its yields let the fade play while
		// later passes keep drawing. The click also needs no fade in progress and unlocked
		// buttons.
		if(GUI.Button(new Rect(closeButton_x, closeButton_y, closeButton_width, closeButton_height), "X", "CloseButton_Style")
			&& fadeInOut_White_cash.whiteFade_flg == false
			&& buttonLock_flg)
		{
			// Locks the buttons first, so clicks during the fade that follows are ignored.
			buttonLock_flg = false;
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
			
			//ホームメニュー画面を開いたとき
			if(charChange_PlayerManage_cash.Home_To_Save_flg)
			{
				// Home path: after a 1.2-second fade it resets both spawn numbers to -10 and swaps
				// the save camera back to the main camera before loading Home_Area_1.
				fadeInOut_White_cash.fadeOut_White();
				yield return new WaitForSeconds(1.0f);				
				yield return new WaitForSeconds(0.2f);
				((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
				((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
				((Camera)GameObject.FindGameObjectWithTag("Camera_SaveScene").GetComponent(typeof(Camera))).enabled = false;
				((Camera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera))).enabled = true;				
				Application.LoadLevel("Home_Area_1");
			}
			else if(charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg)
			{	
				((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
				((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
				// Title path: sets loadMenu_Open_flg back to true after Start cleared it, plus
				// spawnTrigger_flg, then hands off to the Title2nd coroutine for the fade and
				// scene load.
				charChange_PlayerManage_cash.loadMenu_Open_flg = true;
				charChange_PlayerManage_cash.spawnTrigger_flg = true;
				StartCoroutine_Auto(Change_TopMenu_WhiteFade_To_Title2nd());
			}
		
			
		}
	}
	
	//ボタン記録
	public virtual void SelectButton_OnlyTrue (int button_No)
	{
		// Sets only the given index true and all others false. Example: button_No 2 gives
		// {F,F,T,F,F}; an out-of-range number leaves every entry false.
		for(int i = 0; i < buttonColor_Select.Length; i++)
		{
			if(i == button_No)
				{buttonColor_Select[i] = true;}
			else 
				{buttonColor_Select[i] = false;}
		}
	}	
	
	public virtual void Save_to_Title ()
	{
		// Locks the buttons, resets both spawn numbers to -10 and sets Save_To_Title2nd_flg and
		// spawnTrigger_flg before the fade coroutine starts.
		buttonLock_flg = false;
		

		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		
		//ホーム画面以外から呼び出されたときの処理
		charChange_PlayerManage_cash.Save_To_Title2nd_flg = true;
		charChange_PlayerManage_cash.spawnTrigger_flg = true;
		
		//2ndフェードアウトシーンへ移行		
		StartCoroutine_Auto(Change_TopMenu_WhiteFade_Title2nd());
	}	
	
	
	
	
	public virtual IEnumerator Change_ManualScene ()
	{
		// Fades to white for two seconds, then sets the spawn flags and loads the manual for
		// select_No.
		fadeInOut_White_cash.fadeOut_White();
		
		yield return new WaitForSeconds(1.0f);		
		yield return new WaitForSeconds(1.0f);
		

		charChange_PlayerManage_cash.spawnTrigger_flg = true;
		// Home_To_Save_flg is set only off the title path. Start checks that flag first, so the
		// next time this menu opens it takes the SaveMenu_Open path.
		if(!charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg)
			{((n_CharChange_PlayerManage)charChange_PlayerManage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).Home_To_Save_flg = true;}
		
		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		
		// Picks the scene by select_No and language. Example: select_No 3 with language 1 loads
		// Manual4_Name[1]. Any other select_No loads nothing and leaves the screen faded.
		if(select_No == 0)
			{Application.LoadLevel(Manual1_Name[lang_Set_No_copy]);}
		else if(select_No == 1)
			{Application.LoadLevel(Manual2_Name[lang_Set_No_copy]);}
		else if(select_No == 2)
			{Application.LoadLevel(Manual3_Name[lang_Set_No_copy]);}
		else if(select_No == 3)
			{Application.LoadLevel(Manual4_Name[lang_Set_No_copy]);}
		else if(select_No == 4)
			{Application.LoadLevel(Manual5_Name[lang_Set_No_copy]);}
	}
	
	/// <summary>
	/// OnGUI draws this while select_No is zero or more, inside a group, so the button and texture
	/// rects are relative to comfirmGr_x and comfirmGr_y.
	/// </summary>
	public virtual void Comfirm_ManualPage ()
	{
		GUI.BeginGroup(new Rect(comfirmGr_x, comfirmGr_y, comfirmGr_width, comfirmGr_height));
			GUI.DrawTexture(new Rect(comfirmBK_Texture_x, comfirmBK_Texture_y, comfirmBK_Texture_width, comfirmBK_Texture_height), comfirmBK_Texture);	
			

			// Cancel checks only buttonLock_flg, not the fade. Setting select_No to -10 hides the
			// dialog from the next OnGUI pass and keeps the highlighted heading.
			if(GUI.Button (new Rect(cancel_x, cancel_y, cancel_width, cancel_height), disp_Cancel[lang_Set_No_copy])
				&& buttonLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				select_No = -10;
			}

			// Confirms the choice: it locks the buttons and starts the scene change with the
			// current select_No.
			if(GUI.Button (new Rect(lookYes_x, lookYes_y, lookYes_width, lookYes_height), disp_Look[lang_Set_No_copy])
				&& fadeInOut_White_cash.whiteFade_flg == false
				&& buttonLock_flg)
			{
				buttonLock_flg = false;
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
				StartCoroutine_Auto(Change_ManualScene());
			}
			
		
		
		GUI.EndGroup();		
	}
	

	//==============================================================================


	public virtual void OnGUI ()
	{
		// The skin is assigned on every pass, so the custom styles used below always resolve from
		// guiSkin_self.
		GUI.skin = guiSkin_self;

		
		if(saveflg_1st)
		{
			GUI.BeginGroup(new Rect(menuTitleGr_x, menuTitleGr_y, menuTitleGr_width, menuTitleGr_height));
				GUI.Box (new Rect(menuTitleBK_x, menuTitleBK_y, menuTitleBK_width, menuTitleBK_height), string.Empty);
				GUI.Label (new Rect(menuTitle_x, menuTitle_y, menuTitle_width, menuTitle_height), title_Save[lang_Set_No_copy], "HomeMenu_Title");	
			GUI.EndGroup();		
			
			
			
			

			

			// The box under the scroll view is the list's background, drawn with the same rect as
			// the view.
			GUI.Box (new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty);
			
			
			
			// The content is 100 pixels narrower than the view and qR_scrollPos_Height taller, so
			// the list scrolls only vertically. The content uses its own coordinates, so heading_x
			// and heading_y are relative to the scroll area.
			questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, 
                            new Rect(0,0,questRequestDisp_width - 100, questRequestDisp_height + qR_scrollPos_Height));
			
			// Each heading follows the same steps: a background texture chosen by its selection
			// flag, a button over it that records the choice, and a detail label below.
			if(buttonColor_Select[0])
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y, heading_width, heading_height), qR_Bk_ButtonTru);
			}
			else
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y, heading_width, heading_height), qR_Bk_ButtonFal);
			}
			
			// A click plays the select sound and marks this heading. It only sets select_No, which
			// opens the confirm dialog; no scene loads here.
			if(GUI.Button (new Rect(heading_x+heading_text_dx, heading_y+heading_text_dy, heading_width, heading_height), disp_BasicControll[lang_Set_No_copy], "Manual_Heading")
				&& buttonLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				SelectButton_OnlyTrue(0);
				
				select_No = 0;
			}
			
			GUI.Label (new Rect(heading_x+heading_dx, heading_y+heading_dy, heading_width, heading_height), disp_BasicControll_Detail[lang_Set_No_copy], "Manual_Detail");
			
			
			

			
	
	

			
			if(buttonColor_Select[1])
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval, heading_width, heading_height), qR_Bk_ButtonTru);
			}
			else
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval, heading_width, heading_height), qR_Bk_ButtonFal);
			}
			
			if(GUI.Button (new Rect(heading_x+heading_text_dx, heading_y+heading_text_dy+heading_interval, heading_width, heading_height), disp_MenuControll[lang_Set_No_copy], "Manual_Heading")
				&& buttonLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				SelectButton_OnlyTrue(1);
				
				select_No = 1;
			}
			
			GUI.Label (new Rect(heading_x+heading_dx, heading_y+heading_interval+heading_dy, heading_width, heading_height), disp_MenuControll_Detail[lang_Set_No_copy], "Manual_Detail");
			
			
			
			
			

			if(buttonColor_Select[2])
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval*2, heading_width, heading_height), qR_Bk_ButtonTru);
			}
			else
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval*2, heading_width, heading_height), qR_Bk_ButtonFal);
			}
			
			if(GUI.Button (new Rect(heading_x+heading_text_dx, heading_y+heading_text_dy+heading_interval*2, heading_width, heading_height), disp_HomeMenu[lang_Set_No_copy], "Manual_Heading")
				&& buttonLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				SelectButton_OnlyTrue(2);
				
				select_No = 2;
			}
			
			GUI.Label (new Rect(heading_x+heading_dx, heading_y+heading_interval*2+heading_dy, heading_width, heading_height), disp_HomeMenu_Detail[lang_Set_No_copy], "Manual_Detail");



			if(buttonColor_Select[3])
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval*3, heading_width, heading_height), qR_Bk_ButtonTru);
			}
			else
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval*3, heading_width, heading_height), qR_Bk_ButtonFal);
			}
			
			if(GUI.Button (new Rect(heading_x+heading_text_dx, heading_y+heading_text_dy+heading_interval*3, heading_width, heading_height), disp_Quest[lang_Set_No_copy], "Manual_Heading")  
				&& buttonLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				SelectButton_OnlyTrue(3);
				select_No = 3;
			}
			
			GUI.Label (new Rect(heading_x+heading_dx, heading_y+heading_interval*3+heading_dy, heading_width, heading_height), disp_Quest_Detail[lang_Set_No_copy], "Manual_Detail");
			
			if(buttonColor_Select[4])
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval*4, heading_width, heading_height), qR_Bk_ButtonTru);
			}
			else
			{
				GUI.DrawTexture(new Rect(heading_x, heading_y+heading_interval*4, heading_width, heading_height), qR_Bk_ButtonFal);
			}
			
			if(GUI.Button (new Rect(heading_x+heading_text_dx, heading_y+heading_text_dy+heading_interval*4, heading_width, heading_height), disp_Etc[lang_Set_No_copy], "Manual_Heading")
				&& buttonLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				SelectButton_OnlyTrue(4);
				select_No = 4;
			}
			
			GUI.Label (new Rect(heading_x+heading_dx, heading_y+heading_interval*4+heading_dy, heading_width, heading_height), disp_Etc_Detail[lang_Set_No_copy], "Manual_Detail");			
			
			

			GUI.EndScrollView();
			
			// Drawn after EndScrollView, so the close button uses screen coordinates and stays
			// fixed while the list scrolls.
			StartCoroutine_Auto(CloseWindow_Button());
			
			//ページを呼び出すとき
			if(select_No >= 0)
			{
				// The dialog is drawn last so it sits above the list and the close button.
				Comfirm_ManualPage();
			}
			

			
		}
	}
	//----------------------------------------------------------------

	public virtual void Main ()
	{
		
	}
	//==============================================
	
	
}

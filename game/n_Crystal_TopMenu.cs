/*
 * A crystal point in a Unity scene: while the player stands in its trigger outside battle mode, an
 * IMGUI button opens a menu whose title bar and side panel slide in, offering teleport, save and
 * cancel. Opening and closing both go through OnOffMenu, which flips shopMenuMain_flg2 and
 * shopMenuMain_flg and pushes the same true or false into copy flags on the player menu, health
 * bar, battle mode, controller, joystick and camera components, while turning the map system off
 * or back on. Save copies this object's n_Save_Place data onto the player-manage object, sets
 * Crystal_To_Save_flg and loads the save scene. When a scene starts with that flag set, Start
 * clears it and reopens the menu through Return_CrystalMenu_From_Save. OnGUI and Update rely on
 * the components and language index that Awake and Start cache.
 */
using UnityEngine;
using System.Collections;

public class n_Crystal_TopMenu : MonoBehaviour
{
	
	/// <summary>
	/// Each text array is indexed by lang_Set_No_copy, so it needs an entry for every index that
	/// value can take; the default length of two covers indexes 0 and 1 only.
	/// </summary>
	public string[] disp_Access = new string[2]; 
	public string[] disp_battleOff = new string[2]; 
	public string[] disp_CanAccess = new string[2];
	public string[] title_Crystal = new string[2];
	public string[] disp_Teleport = new string[2];
	public string[] disp_Save = new string[2];
	public string[] disp_Cancel = new string[2];
	
	/// <summary>
	/// True while a collider tagged Player is inside this object's trigger, kept by OnTriggerEnter
	/// and OnTriggerExit.
	/// </summary>
	public bool enter = false;
	/// <summary>
	/// Both flags are set and cleared together. shopMenuMain_flg2 picks the open or close branch in
	/// OnOffMenu, and shopMenuMain_flg hides the access button while the menu is open.
	/// </summary>
	public bool shopMenuMain_flg = false;
	public bool shopMenuMain_flg2 = false;
	
	public  GUISkin shopItemMenuSkin ;
	
	public float homeMenu_Title_x = 0f;
	public float homeMenu_Title_y = 0f;
	public float homeMenu_Title_width = 100f;
	public float homeMenu_Title_height = 30f;
	
	/// <summary>
	/// Title group rectangle; OnGUI animates its y between -200 (hidden) and 3 (shown).
	/// </summary>
	public float shopItemTitle_Gr_x = 0;
	public float shopItemTitle_Gr_y = 0;
	public float shopItemTitle_Gr_width = 0;
	public float shopItemTitle_Gr_height = 0;
	
	public float shopItemTitle_HB_x = 0;
	public float shopItemTitle_HB_y = 0;
	public float shopItemTitle_HB_width = 0;
	public float shopItemTitle_HB_height = 0;
	
	/// <summary>
	/// Time.time of the last frame the title was drawn open; after closing it keeps being drawn for
	/// one more second while it slides out.
	/// </summary>
	public  float homeMenuTitle_RemainingTime = 0;
	
    /// <summary>
    /// Only the y component is used, as the SmoothDamp velocity for the title.
    /// </summary>
    public  Vector3 verocityHomeMenuTitle = Vector3.zero;
	
	/// <summary>
	/// Mirrors n_Menu_Main.menuMain_flg each Update; while true, neither the access button nor the
	/// battle-mode message is drawn.
	/// </summary>
	public bool menuMain_copy_flg = false;
	/// <summary>
	/// Drives both slide-in panels and is true exactly while the crystal menu is open.
	/// </summary>
	public bool shopItemTitle_flg = false;
	
	/// <summary>
	/// Assigned only in OnOffMenu's close branch; Return_CrystalMenu_From_Save and the open branch
	/// use a local variable of the same name that hides this field.
	/// </summary>
	public  KGFMapSystem itsKGFMapSystem;
	
	/// <summary>
	/// Layout of the message shown when the player is in the trigger but still in battle mode; the
	/// MSG rectangles are relative to this group.
	/// </summary>
	public float batOff_MSG_Gr_x = 0;
	public float batOff_MSG_Gr_y = 0;
	public float batOff_MSG_Gr_width = 0;
	public float batOff_MSG_Gr_height = 0;
	
	public float batOff_MSG_BK_x = 0;
	public float batOff_MSG_BK_y = 0;
	public float batOff_MSG_BK_width = 0;
	public float batOff_MSG_BK_height = 0;
	
	
	public float batOff_MSG1_x = 0;
	public float batOff_MSG1_y = 0;
	public float batOff_MSG1_width = 0;
	public float batOff_MSG1_height = 0;
	
	public float batOff_MSG2_x = 0;
	public float batOff_MSG2_y = 0;
	public float batOff_MSG2_width = 0;
	public float batOff_MSG2_height = 0;
	
	public GameObject player_Manage_cash ;
	public n_Menu_Main menu_Main_cash;
	
	/// <summary>
	/// Side panel group; OnGUI animates its x between -500 (hidden) and 39 (shown). The button
	/// rectangles below are relative to it.
	/// </summary>
	public float sideGr_x = 0;
	public float sideGr_y = 0;
	public float sideGr_width = 0;
	public float sideGr_height = 0;
	
	public float sideMenuBK_x = 0;
	public float sideMenuBK_y = 0;
	public float sideMenuBK_width = 0;
	public float sideMenuBK_height = 0;
	
	public float button0_x = 0;
	public float button0_y = 0;
	public float button0_width = 0;
	public float button0_height = 0;
	
	
	public float button1_x = 0;
	public float button1_y = 0;
	public float button1_width = 0;
	public float button1_height = 0;
	
	public float button2_x = 0;
	public float button2_y = 0;
	public float button2_width = 0;
	public float button2_height = 0;
	
	
	public float delta_x = 0;
	public float delta_y = 0;
	
	
	
	private Vector3 velocitySideGr_x = Vector3.zero;
	
	/// <summary>
	/// Same role as homeMenuTitle_RemainingTime, for the side panel.
	/// </summary>
	private float remainingTimeSideGr;
	
	/// <summary>
	/// Set when Save is pressed; it is private and nothing in this class resets it, so after Save
	/// every button in the panel ignores clicks while the scene changes.
	/// </summary>
	bool FB_Button_flg;
    public n_CharChange_PlayerManage charChange_PlayerManage_cash;
	
	public n_Save_Place save_Place_cash;
	
	/// <summary>
	/// Not set in this class; while true, both the access button and the battle-mode message stay
	/// hidden.
	/// </summary>
	public bool wingReturn_flg;
	
	public GameObject mainCamera_cash ;
	public FadeInOut_White fadeInOut_White_cash ;
	
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	private int lang_Set_No_copy ;
	
	
	
	
	/// <summary>
	/// Lets other code switch the display language at runtime; the next OnGUI pass picks up the new
	/// index.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No ;
	}
	
	public virtual void Init_Lang_Set()
	{
		// Reads the current index from n_Language_Controll on the Player_Manage object; a missing
		// object or component throws here.
		lang_Set_No_copy = GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_Language_Controll>().lang_Set_No ;
	}
	
	//cashで補完
	public virtual void Cash_SE_AudioSystem()
	{
		// Caches the sound-effect AudioSource and the menu sound table reached through its
		// n_SE_AudioSystem, which the OnGUI buttons use for PlayOneShot.
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource)) ;
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)pSE_AudioSource_cash.GetComponent<n_SE_AudioSystem>().pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)) ;
	}
	
	//____________________________________________________________________
	public virtual void Awake()
	{
		// Cached in Awake so that the fade coroutine Start may launch already has
		// fadeInOut_White_cash.
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera") ;
		fadeInOut_White_cash = (FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White)) ;
	}
	
	//____________________________________________________________________
	
	
	// Use this for initialization
	public virtual void  Start (){

		
		bool boolWork = true;
		
		// Both panels begin off-screen, so the first slide-in starts from the hidden position.
		Init_SlidePos();
		shopMenuMain_flg = false ;
		shopMenuMain_flg2 = false ;
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage") ;
		menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main))  ;
		charChange_PlayerManage_cash = (n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage)) ;
		// The n_Save_Place on this same object supplies the data Save_SceneChange hands over.
		save_Place_cash = (n_Save_Place)this.GetComponent<n_Save_Place>() ;
		
		// OnGUI indexes the text arrays and plays sounds, so the language index and sound cache
		// must be set here.
		Init_Lang_Set();
		Cash_SE_AudioSystem();
		
		
		// Save_SceneChange sets this flag before leaving for the save scene, so finding it set
		// means the player is returning from a save. Clearing it first keeps the menu from being
		// reopened again on a later load.
		if(charChange_PlayerManage_cash.Crystal_To_Save_flg == boolWork){
			//バグ防止
			charChange_PlayerManage_cash.Crystal_To_Save_flg = false;
			StartCoroutine(Return_CrystalMenu_From_Save());
		}
		
	}
	
	/// <summary>
	/// Always opens and never toggles: it repeats the open-branch assignments of OnOffMenu, so a
	/// later Cancel takes the close branch. It then waits 0.25 s, re-enables the main camera and
	/// runs a 2.2 s white fade-in.
	/// </summary>
	public virtual IEnumerator Return_CrystalMenu_From_Save()
	{

		//必要なモノの設置
		GameObject playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main playerMenuMain_cash = (n_Menu_Main)playerManage_cash.GetComponent(typeof(n_Menu_Main));
		n_HealthBar playerHealthBar_cash = (n_HealthBar)playerManage_cash.GetComponent(typeof(n_HealthBar));
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal thirdPersonController_normal_cash = (n_ThirdPersonController_normal)player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
		Joystick joystick_cash = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera_cash  = (SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
		GameObject KGF_Map_cash  = GameObject.FindGameObjectWithTag("KGFMap_System");
		KGFMapSystem itsKGFMapSystem = (KGFMapSystem)KGF_Map_cash.GetComponent(typeof(KGFMapSystem)) ;
		GameObject KGF_Map_Cam_cash = GameObject.FindGameObjectWithTag("KGFMap_System_Camera");
		Camera KGF_Map_Cam = (Camera)KGF_Map_Cam_cash.GetComponent(typeof(Camera)) ;
	

			itsKGFMapSystem.enabled = false ; //キー入力が内部に設置されているので、切っておく
			itsKGFMapSystem.enabled = false;
			KGF_Map_Cam.enabled = false;
			
			// These flags must match OnOffMenu's open state exactly; otherwise Cancel would open
			// the menu again instead of closing it.
			shopMenuMain_flg2 = true;
			shopMenuMain_flg = true ;			
			playerMenuMain_cash.shopGuildMenu_copy_flg = true  ;
			playerHealthBar_cash.shopGuildMenu_copy_flg = true  ;
			changePlayerBattleMode_cash.shopGuildMenu_copy_flg = true ;
			thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = true ;
			joystick_cash.shopGuildMenu_copy_flg = true;
			springFollowCamera_cash.shopGuildMenu_copy_flg = true;
			shopItemTitle_flg = true ;
					
			yield return new WaitForSeconds(0.25f);
			//カメラを有効化する前に"Whiteフェードカメラ"を有効化しておかないとスタジアムにいるモンスターが一瞬ワープして見えておかしいので有効化しておく
			//カメラレンダリング順を入れ替えておく（水中を通常通りに表示したい場合Playerからついていくカメラの有効タイミングがおかしかったので）
			((Camera)mainCamera_cash.GetComponent(typeof(Camera))).enabled = false;
			((Camera)mainCamera_cash.GetComponent(typeof(Camera))).enabled = true;

			// whiteFade_flg stays true for the 2.2 s the fade-in is given, then is cleared.
			fadeInOut_White_cash.whiteFade_flg = true;
			fadeInOut_White_cash.fadeIn_White();   //フェードを開始させる
			
			yield return new WaitForSeconds(2.2f);
			fadeInOut_White_cash.whiteFade_flg = false;

	}
	
	public virtual void Init_SlidePos()
	{
		// -200 and -500 are the same hidden targets OnGUI slides the panels back to.
		shopItemTitle_Gr_y = -200 ; sideGr_x = -500 ;
	}
	
	
	
	// Update is called once per frame
	public virtual void  Update (){
			// menu_Main_cash is set in Start, so Update depends on Start having run first.
			menuMain_copy_flg = menu_Main_cash.menuMain_flg ;
	}

	public virtual void  OnTriggerEnter ( Collider other   ){
		if(other.gameObject.tag == "Player")enter = true ;
	}
	
	public virtual void  OnTriggerExit ( Collider other   ){
		if(other.gameObject.tag == "Player")enter = false ;
	}
	
	//メニュー表示切替
	public virtual void  OnOffMenu (){
		
	// Every lookup is repeated on each call; if any tagged object is missing, a
	// NullReferenceException is thrown before either branch runs.
	GameObject playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
	n_Menu_Main playerMenuMain_cash = (n_Menu_Main)playerManage_cash.GetComponent(typeof(n_Menu_Main));
	n_HealthBar playerHealthBar_cash = (n_HealthBar)playerManage_cash.GetComponent(typeof(n_HealthBar));
	GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
	n_ChangePlayerBattleMode changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
	n_ThirdPersonController_normal thirdPersonController_normal_cash = (n_ThirdPersonController_normal)player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
	Joystick joystick_cash = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
	GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
	SpringFollowCamera springFollowCamera_cash  = (SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
	
		if(!shopMenuMain_flg2){

			GameObject KGF_Map_cash  = GameObject.FindGameObjectWithTag("KGFMap_System");
			KGFMapSystem itsKGFMapSystem = (KGFMapSystem)KGF_Map_cash.GetComponent(typeof(KGFMapSystem)) ;
			GameObject KGF_Map_Cam_cash = GameObject.FindGameObjectWithTag("KGFMap_System_Camera");
			Camera KGF_Map_Cam = (Camera)KGF_Map_Cam_cash.GetComponent(typeof(Camera)) ;
			
			itsKGFMapSystem.enabled = false ; //キー入力が内部に設置されているので、切っておく
			KGF_Map_Cam.enabled = false;
			
			// Other components read these copy flags; setting them to true is how they learn the
			// crystal menu is open.
			shopMenuMain_flg2 = true;
			shopMenuMain_flg = true ;			
			playerMenuMain_cash.shopGuildMenu_copy_flg = true  ;
			playerHealthBar_cash.shopGuildMenu_copy_flg = true  ;
			changePlayerBattleMode_cash.shopGuildMenu_copy_flg = true ;
			thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = true ;
			joystick_cash.shopGuildMenu_copy_flg = true;
			springFollowCamera_cash.shopGuildMenu_copy_flg = true;
			shopItemTitle_flg = true ;
			
			
		}else if(shopMenuMain_flg2){
			// Closing clears every flag set on opening, so OnGUI starts the one-second slide-out
			// and the other components resume.
			shopMenuMain_flg2 = false;
			shopMenuMain_flg = false ;
			
			playerMenuMain_cash.shopGuildMenu_copy_flg = false ;
			playerHealthBar_cash.shopGuildMenu_copy_flg = false ;
			changePlayerBattleMode_cash.shopGuildMenu_copy_flg = false ;
			thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = false ;
			joystick_cash.shopGuildMenu_copy_flg = false;
			springFollowCamera_cash.shopGuildMenu_copy_flg = false;
			shopItemTitle_flg = false ;
			
		// The map is re-enabled, its target is set back to the Player, the mini map coroutine is
		// restarted and n_KGF_Map_itsTarget_Set_Again sets the target once more.
		GameObject KGF_Map_cash  = GameObject.FindGameObjectWithTag("KGFMap_System");
		itsKGFMapSystem = (KGFMapSystem)KGF_Map_cash.GetComponent(typeof(KGFMapSystem)) ; //キー入力用
			itsKGFMapSystem.enabled = true ;

			itsKGFMapSystem = (KGFMapSystem)KGF_Map_cash.GetComponent(typeof(KGFMapSystem)) ;
			itsKGFMapSystem.SetTarget(GameObject.FindGameObjectWithTag("Player"));


			GameObject KGF_Map_Cam_cash = GameObject.FindGameObjectWithTag("KGFMap_System_Camera");
			n_MiniMapSystem_AutoStart KGF_Map_Cam = (n_MiniMapSystem_AutoStart)KGF_Map_Cam_cash.GetComponent(typeof(n_MiniMapSystem_AutoStart)) ;
			// The coroutine comes from another component but runs on this MonoBehaviour, so it
			// stops if this object is disabled or destroyed.
			StartCoroutine(KGF_Map_Cam.KGF_MapSystem_ONOFF());
		
			GameObject itsMapTarget_Set_cash  = GameObject.FindGameObjectWithTag("KGFMap_System");
			n_KGF_Map_itsTarget_Set_Again itsMapTarget_Set = (n_KGF_Map_itsTarget_Set_Again)itsMapTarget_Set_cash.GetComponent(typeof(n_KGF_Map_itsTarget_Set_Again)) ;
			itsMapTarget_Set.KGFMap_Target_Set() ;
			
		}
		
	}
	
	/// <summary>
	/// Fades to white, waits 3 s in total, then fades back in with whiteFade_flg held true for 2.2
	/// s.
	/// </summary>
	public virtual IEnumerator ChangeMenu_WhiteFade()
	{
			fadeInOut_White_cash.fadeOut_White();
			yield return new WaitForSeconds(1.0f);
			
			yield return new WaitForSeconds(2.0f);
			
			fadeInOut_White_cash.whiteFade_flg = true ;
			fadeInOut_White_cash.fadeIn_White();
			
			yield return new WaitForSeconds(2.2f);
			fadeInOut_White_cash.whiteFade_flg = false ;
   }
	
	
		//Save用
	public virtual IEnumerator Save_SceneChange()
	{
			// The one-second wait lets the white fade-out cover the screen before the scene is
			// swapped.
			fadeInOut_White_cash.fadeOut_White() ;
			yield return new WaitForSeconds(1.0f);
	
			charChange_PlayerManage_cash.spawnTrigger_flg = true ;
			
			n_CharChange_PlayerManage  CharChange_PM_cash;
			// Start reads this flag when the crystal scene loads again and reopens the menu.
			CharChange_PM_cash =(n_CharChange_PlayerManage) player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
			CharChange_PM_cash.Crystal_To_Save_flg = true ; 
	
			// The place name pair, scene name, spawn number and music are copied onto the
			// player-manage component so they are available after the scene change.
			charChange_PlayerManage_cash.place_Name_copy[0] = save_Place_cash.place_Name[0] ;
			charChange_PlayerManage_cash.place_Name_copy[1] = save_Place_cash.place_Name[1] ;
			charChange_PlayerManage_cash.scene_Name_copy = save_Place_cash.scene_Name ;
			charChange_PlayerManage_cash.spawn_No_copy = save_Place_cash.spawn_No ;
			charChange_PlayerManage_cash.SceneMusic_copy = save_Place_cash.SceneMusic ;
			charChange_PlayerManage_cash.Crystal_To_Save_Spawn_flg = true ;
	
			// The spawn number comes from the object tagged Load_JustAfter_Pos, which must exist
			// in the current scene.
			n_Scene_Field_PlayerPos zzSceneField_PlayerSpawn_No_local_cash = (n_Scene_Field_PlayerPos)GameObject.FindGameObjectWithTag("Load_JustAfter_Pos").GetComponent(typeof(n_Scene_Field_PlayerPos));
			charChange_PlayerManage_cash.SceneField_PlayerSpawn_No_copy = zzSceneField_PlayerSpawn_No_local_cash.SceneField_PlayerSpawn_No_local  ;
	
		//-----------------------------
			n_Scene_Field_Manage zzSceneField_PlayerSpawn_PM_cash = (n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage));
			// The same value of -10 is written to n_Scene_Field_Manage on both the player-manage
			// object and the Player.
			zzSceneField_PlayerSpawn_PM_cash.SceneField_PlayerSpawn_No = -10;
			n_Scene_Field_Manage zzSceneField_PlayerSpawn_P_cash = (n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage));
			zzSceneField_PlayerSpawn_P_cash.SceneField_PlayerSpawn_No = -10;

			// The scene is loaded by name, so "Save_Scene_Title" must be in the build settings.
			Application.LoadLevel("Save_Scene_Title");
			
	
   }
	
	
	public virtual void  OnGUI (){
	if(shopItemMenuSkin) GUI.skin = shopItemMenuSkin ;
			
	GameObject player_cash = null;
	n_ChangePlayerBattleMode player_battleMode = null;
	bool player_BattleMode_flg = false;
			
			
			// With no Player present, battle mode counts as off and only the access conditions
			// below decide what is drawn.
			if(GameObject.FindGameObjectWithTag("Player")) 
			{
				player_cash = GameObject.FindGameObjectWithTag("Player");
				player_battleMode = (n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
				player_BattleMode_flg = player_battleMode.battleModePlayer_flg ;
			}
			
		// The access button appears only when the player is in the trigger, the crystal menu and
		// main menu are closed, and neither battle mode nor wingReturn_flg is set.
		if(enter && !shopMenuMain_flg && !menuMain_copy_flg && !player_BattleMode_flg && !wingReturn_flg ){

		//100*2 + 10余白
		GUI.Box(new Rect(Screen.width/2-130 , Screen.height - 120 - 10,  270, 90), string.Empty);
		//ボタン部分枠（見え）          50+10
		if (GUI.Button(new Rect(Screen.width/2-130, Screen.height - 125, 260 , 80), disp_Access[lang_Set_No_copy] , "ItemCheckDisp")) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				OnOffMenu();
		}

		}else if(enter && !shopMenuMain_flg && !menuMain_copy_flg){
				// Same situation, but the player is in battle mode, so a message takes the place
				// of the button.
				if(player_BattleMode_flg && !wingReturn_flg){
					GUI.BeginGroup(new Rect(batOff_MSG_Gr_x , batOff_MSG_Gr_y , batOff_MSG_Gr_width , batOff_MSG_Gr_height));
					GUI.Box(new Rect(batOff_MSG_BK_x  , batOff_MSG_BK_y , batOff_MSG_BK_width , batOff_MSG_BK_height), string.Empty);
					GUI.Label(new Rect(batOff_MSG1_x   , batOff_MSG1_y , batOff_MSG1_width , batOff_MSG1_height),  disp_battleOff[lang_Set_No_copy]   ,"BattleModeOff_MSG" );
					GUI.Label(new Rect(batOff_MSG2_x   , batOff_MSG2_y , batOff_MSG2_width , batOff_MSG2_height),  disp_CanAccess[lang_Set_No_copy] ,"BattleModeOff_MSG"  );
					GUI.EndGroup() ;
				}
		}
		
	    //タイトルGroup
		float homeMenuPos_now_y = shopItemTitle_Gr_y ;
		if(shopItemTitle_flg){
			// SmoothDamp moves the title toward y = 3 over about 0.3 s, capped at 1300 px/s.
			// Stamping Time.time every open frame starts the one-second slide-out window only
			// after the menu closes.
			shopItemTitle_Gr_y = Mathf.SmoothDamp(homeMenuPos_now_y , 3 , ref verocityHomeMenuTitle.y , 0.3f , 1300) ;
			GUI.BeginGroup(new Rect(shopItemTitle_Gr_x , shopItemTitle_Gr_y , shopItemTitle_Gr_width , shopItemTitle_Gr_height));
			GUI.Box(new Rect(shopItemTitle_HB_x , shopItemTitle_HB_y , shopItemTitle_HB_width , shopItemTitle_HB_height), string.Empty);
			GUI.Label(new Rect(homeMenu_Title_x   , homeMenu_Title_y , homeMenu_Title_width , homeMenu_Title_height),  title_Crystal[lang_Set_No_copy]   ,"HomeMenu_Title" );
			GUI.EndGroup();
			homeMenuTitle_RemainingTime = Time.time ;
		}else if(!(homeMenuTitle_RemainingTime + 1.0f <= Time.time)){
			shopItemTitle_Gr_y = Mathf.SmoothDamp(homeMenuPos_now_y , -200 , ref verocityHomeMenuTitle.y , 0.3f , 1300) ;
			GUI.BeginGroup(new Rect(shopItemTitle_Gr_x , shopItemTitle_Gr_y , shopItemTitle_Gr_width , shopItemTitle_Gr_height));
			GUI.Box(new Rect(shopItemTitle_HB_x , shopItemTitle_HB_y , shopItemTitle_HB_width , shopItemTitle_HB_height), string.Empty);
			GUI.Label(new Rect(homeMenu_Title_x   , homeMenu_Title_y , homeMenu_Title_width , homeMenu_Title_height),  title_Crystal[lang_Set_No_copy]   ,"HomeMenu_Title" );
			GUI.EndGroup();
		}
		
		//タイトルGroup終わり
		// shopItemメニューGroup始まり
		float sideBar_Pos_now_x = sideGr_x ;
		if(shopItemTitle_flg){
			// Same pattern as the title, but with a 0.1 s smooth time, so the side panel arrives
			// faster, at x = 39.
			sideGr_x = Mathf.SmoothDamp(sideBar_Pos_now_x , 39 , ref velocitySideGr_x.x , 0.1f, 1300) ;
			GUI.BeginGroup(new Rect( sideGr_x ,  sideGr_y , sideGr_width , sideGr_height));
			GUI.Box(new Rect(sideMenuBK_x , sideMenuBK_y , sideMenuBK_width , sideMenuBK_height), string.Empty);
			if (GUI.Button(new Rect(button0_x, button0_y, button0_width , button0_height), disp_Teleport[lang_Set_No_copy] , "TeleportConfirm")  )
			{
					if(!FB_Button_flg){
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
						// Teleport is handled by n_TeleportMenu_Main on this same object; this
						// menu stays open.
						n_TeleportMenu_Main TP_Main_cash =  (n_TeleportMenu_Main)this.GetComponent<n_TeleportMenu_Main>() ;
						TP_Main_cash.OnOffMenu_Teleport();
					}
			}
			if (GUI.Button(new Rect(button1_x, button1_y, button1_width , button1_height), disp_Save[lang_Set_No_copy] , "TeleportConfirm") )
			{
					if(!FB_Button_flg){
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
						// The flag is set before the coroutine starts, so a second click during
						// the one-second fade cannot start another save or scene load.
						FB_Button_flg = true;
						StartCoroutine(Save_SceneChange()); //Crystal - Save用
					}
			}
			if (GUI.Button(new Rect(button2_x, button2_y, button2_width , button2_height), disp_Cancel[lang_Set_No_copy] , "TeleportConfirm")) 
			{
					if(!FB_Button_flg){
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
						// The menu is open at this point, so OnOffMenu takes its close branch.
						OnOffMenu() ;
					}
			}
			GUI.EndGroup();
			remainingTimeSideGr = Time.time ;
			
		}else if(!(Time.time >= remainingTimeSideGr + 1.0f)){
			// During the slide-out the buttons are drawn, but their results are ignored, so clicks
			// do nothing.
			sideGr_x = Mathf.SmoothDamp(sideBar_Pos_now_x , -500 , ref velocitySideGr_x.x , 0.1f, 1300) ;
			GUI.BeginGroup(new Rect( sideGr_x ,  sideGr_y , sideGr_width , sideGr_height));
			GUI.Box(new Rect(sideMenuBK_x , sideMenuBK_y , sideMenuBK_width , sideMenuBK_height), string.Empty);
			GUI.Button(new Rect(button0_x, button0_y, button0_width , button0_height), disp_Teleport[lang_Set_No_copy] , "TeleportConfirm");
			GUI.Button(new Rect(button1_x, button1_y, button1_width , button1_height), disp_Save[lang_Set_No_copy], "TeleportConfirm");
			GUI.Button(new Rect(button2_x, button2_y, button2_width , button2_height), disp_Cancel[lang_Set_No_copy] , "TeleportConfirm");
			GUI.EndGroup();
		}	
	}
	
	public virtual void  Main (){
	}
}

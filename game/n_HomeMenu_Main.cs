/*
 * Runs a home character's talk menu in Unity's immediate-mode GUI. When the player enters this
 * object's trigger, a Talk button appears; pressing it opens a left-hand panel that slides in,
 * with buttons for character change, warehouse, rest, manual, free battle, item compound, save and
 * exit. OnTriggerEnter/Exit set `enter`, Update mirrors the player's own menu flag, and OnGUI
 * combines these with battle mode to decide what to draw. Button presses start coroutines that
 * either toggle a sub-menu's flags or fade to white and load another scene. OnOffMenu is the hub:
 * one call hides the player body, switches to the home menu camera and raises copy flags on six
 * player-side components, and the next call undoes all of it. Start reopens the menu at once when
 * a flag shows the player is returning from free battle, save or manual.
 */
using UnityEngine;
using System.Collections;

//**********************
//ショップ用メニュー機能。接触した時にメニュー機能を通常時と切り替わる
//**********************

[System.Serializable]
public class n_HomeMenu_Main: MonoBehaviour
{

//多言語対応用文字列ー変数
public string[] disp_battleOff=new string[2];
/// <summary>
/// Each display string array has two entries by default and is indexed by lang_Set_No_copy, so the
/// current language number must be a valid index into every one of them.
/// </summary>
public string[] disp_CanTalk=new string[2];
public string[] disp_Title=new string[2];
public string[] disp_CharAlt=new string[2];
public string[] disp_WareHouse=new string[2];
public string[] disp_Rest=new string[2];
public string[] disp_Explanation=new string[2];
public string[] disp_FreeBattle=new string[2];
public string[] disp_ItemCompound=new string[2];
public string[] disp_Save=new string[2];
public string[] disp_Exit=new string[2];

	
	
/// <summary>
/// shopMenuMain_flg stays true for the whole menu session, from the opening call of OnOffMenu until
/// two seconds after closing, and hides the Talk prompt. shopMenuMain_flg2 controls only whether
/// the button panel is shown; sub-menus clear it to hide the panel and set it again when they
/// close.
/// </summary>
public bool shopMenuMain_flg;
public bool shopMenuMain_flg2;

/// <summary>
/// Set by OnOffMenuBuy and OnOffMenuSell and cleared when the menu closes; in OnGUI they only add
/// the Item and Equip buttons to the panel while it slides out.
/// </summary>
public bool shopMenu_ItemBuy_flg;
public bool shopMenu_ItemSell_flg;

public GUISkin shopItemMenuSkin;
public GUIStyle Menu_OnOff_Style;

public float Box_Width_Pos_x;
public float Box_Height_Pos_y;
public float Box_ScreenWidth_x=600;
public float Box_ScreenHeight_y=500;

//左のメニューの設定
public float shopItemMenu_Gr_x=-600.0f;
public float shopItemMenu_Gr_y;
public float shopItemMenu_Gr_width;
public float shopItemMenu_Gr_height;
private Vector3 velocityShopItemMenuGr=Vector3.zero;

public float shopItemMenu_HB_x;
public float shopItemMenu_HB_y;
public float shopItemMenu_HB_width;
public float shopItemMenu_HB_height;

public float homeMenu_Title_x;
public float homeMenu_Title_y;
public float homeMenu_Title_width;
public float homeMenu_Title_height;

public float charChange_x;
public float charChange_y;
public float charChange_width;
public float charChange_height;

public float compound_x;
public float compound_y;
public float compound_width;
public float compound_height;

public float shopItemTitle_Gr_x;
public float shopItemTitle_Gr_y;
public float shopItemTitle_Gr_width;
public float shopItemTitle_Gr_height;

public float shopItemTitle_HB_x;
public float shopItemTitle_HB_y;
public float shopItemTitle_HB_width;
public float shopItemTitle_HB_height;

//右のメニューの設定
public float moneyDisplay_Gr_x=1400.0f;
public float moneyDisplay_Gr_y;
public float moneyDisplay_Gr_width;
public float moneyDisplay_Gr_height;
private Vector3 velocityMoneyDisplayGr=Vector3.zero;

public float menuMain_y;
private Vector3 velocity=Vector3.zero;

//所持金
public n_Inventory inventory_cash;

//GUI描画順。
public int depth_gui;

// プレイヤーが範囲内に入ったことをチェックします。
bool enter=false;

public GUIStyle nearDispTalk_Style;

//所持金表示用
public Texture2D money_Img;
public GUIStyle textStyle_Money;

//MainMenuコピー用
public bool menuMain_copy_flg= false;

//ショップアイテムのウィンドウの画面出力時間
public float shopItemWindow_RemainingTime;

public bool shopItemTitle_flg=false;
public bool shopItemMoney_flg=false;

public bool charChange_flg=false;
public KGFMapSystem itsKGFMapSystem;

// アイテム交換
public bool compoundSelMenu_flg=false;
public n_CompoundSel_Menu compoundSel_Menu_cash;

//ホームメニュータイトルの画面出力時間
public float homeMenuTitle_RemainingTime;
public Vector3 verocityHomeMenuTitle=Vector3.zero;

//ワールドハウス
public n_Warehouse_ItemMenu_1st warehouse_ItemMenu_1st_cash;
/// <summary>
/// Toggled by OnOffMenu_WarehouseMenu; true while the warehouse sub-menu is open.
/// </summary>
public bool whMenu_flg=false;

//休む
public n_RestHome_1st restHome_1st_cash;
/// <summary>
/// Toggled by OnOffMenu_RestHomeMenu. The three clips are played by name through _animation, so
/// they must be present in that Animation component.
/// </summary>
public bool restHoem_flg=false;
	public Animation _animation;
	public AnimationClip idleStandStill;
	public AnimationClip idleNormal;
	public AnimationClip bow1;

//BattleModeOffのメッセージ位置
public float batOff_MSG_Gr_x;
public float batOff_MSG_Gr_y;
public float batOff_MSG_Gr_width;
public float batOff_MSG_Gr_height;

public float batOff_MSG_BK_x;
public float batOff_MSG_BK_y;
public float batOff_MSG_BK_width;
public float batOff_MSG_BK_height;

public float batOff_MSG1_x;
public float batOff_MSG1_y;
public float batOff_MSG1_width;
public float batOff_MSG1_height;

public float batOff_MSG2_x;
public float batOff_MSG2_y;
public float batOff_MSG2_width;
public float batOff_MSG2_height;

//プレイヤーを解除、ホーム画面での固定を解除するためのプレイヤーとメインメニューのキャッシュ
public GameObject player_Manage_cash;
public n_Menu_Main menu_Main_cash;

//Camera
public GameObject mainCamera_cash;
public FadeInOut_White fadeInOut_White_cash;

//画面が真っ白にフェードアウト
public SceneName_Type sceneMusicName_FB1st;
/// <summary>
/// Set to true when a scene-changing button is pressed (character change, manual, free battle,
/// save). Every panel button requires it to be false, so after one such press no panel button
/// responds. Nothing in this class sets it back to false.
/// </summary>
private bool FB_Button_flg=false;
private n_FreeBattle_Setting freeBattle_Setting_cash;
public n_CharChange_PlayerManage charChange_PlayerManage_cash;

//SavePlaceの位置保存のインスタンスのキャッシュ
public n_Save_Place save_Place_cash;

//翼で飛んで帰った状態
public bool wingReturn_flg=false;
/// <summary>
/// Found through the tag AlternateChar_System_EquipShop in Start; its voiceDB_No supplies the voice
/// set index each time the menu opens.
/// </summary>
private GameObject alternateChar_System_Home_Obj_cash;
private n_AlternateChar_System_Home alternateChar_System_Home_cash;
private n_Voice_Home_DB voice_DB_cash;
/// <summary>
/// Index into voice_DB_cash.voiceHome. Start picks 1 for CharType.Aoi and 0 otherwise. OnOffMenu
/// and the Talk button later overwrite it from the alternate character system.
/// </summary>
public int voiceDB_No_cp;
public AudioSource pSE_AudioSource_cash;
public n_pMenu_SE_DB pMenu_SE_DB_cash;

/// <summary>
/// Language index used for every disp_ array lookup in OnGUI.
/// </summary>
private int lang_Set_No_copy;

public Camera camera_Main;
public Camera camera_Sub1;

/// <summary>
/// Lets another component push a new language index; the next OnGUI pass draws the new strings.
/// </summary>
public virtual void  Language_Set_No_Change (int lang_Set_No)
{
	lang_Set_No_copy=lang_Set_No;

}

public virtual void  Init_Lang_Set ()
{
	// Needs an object tagged Player_Manage that carries n_Language_Controll; otherwise the cast or
	// the field access fails.
	n_Language_Controll JRef = (n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll));
	lang_Set_No_copy=JRef.lang_Set_No;
	
}

//SE用オーディオソース
public virtual void  Cash_SE_AudioSystem (){
	// Both the audio source and the menu sound table come from the object tagged SE_AudioSystem.
	// Its n_SE_AudioSystem.pMenu_SE points to the object whose n_pMenu_SE_DB holds the decision
	// and menuCancel clips used below.
	pSE_AudioSource_cash=(AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
	pMenu_SE_DB_cash=(n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
}

/// <summary>
/// Awake only caches components on this same object. The title starts at y = -200 so that the first
/// time it is shown it slides down to 3 rather than appearing in place.
/// </summary>
public virtual void  Awake (){
	//所持金
	inventory_cash=(n_Inventory)this.GetComponent(typeof(n_Inventory));

	//アイテムメニューのタイトルを、Y座標-200のところにあらかじめ持っていっておく
	shopItemTitle_Gr_y=-200.0f;
	
	//ホームキャラクターのアニメーションのコンポーネントのキャッシュ
	_animation = (Animation)this.GetComponent(typeof(Animation));
}

/// <summary>
/// Start resolves every tagged object it needs, so all of those tags must exist in the scene when
/// it runs. Its last step decides whether the menu reopens immediately.
/// </summary>
public virtual void  Start (){
	
	alternateChar_System_Home_Obj_cash=GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
	alternateChar_System_Home_cash=(n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));
	
	voice_DB_cash=(n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));
	
	camera_Main=(Camera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera));
	camera_Sub1=(Camera)GameObject.FindGameObjectWithTag("HomeMenu_Camera").GetComponent(typeof(Camera));
	// The free-roaming view is the default: main camera on, home menu camera off.
	camera_Main.enabled=true;
	camera_Sub1.enabled=false;
	
	Init_Lang_Set ();
	
	menuMain_y=-70.0f;
	
	shopMenuMain_flg=false;

	shopMenu_ItemBuy_flg=false;
	shopMenu_ItemSell_flg=false;
	
	shopMenuMain_flg2=false;
	// Overrides any inspector value for the GUI draw order.
	depth_gui=50;
	
	//アイテム交換
	compoundSel_Menu_cash=(n_CompoundSel_Menu)this.GetComponent(typeof(n_CompoundSel_Menu));
	
	//ワールドハウス
	warehouse_ItemMenu_1st_cash=(n_Warehouse_ItemMenu_1st)this.GetComponent(typeof(n_Warehouse_ItemMenu_1st));
	
	//休む
	restHome_1st_cash=(n_RestHome_1st)this.GetComponent(typeof(n_RestHome_1st));
	
	// Player_Manage supplies the main menu, the character-change manager and the free-battle
	// settings used for scene transitions.
	player_Manage_cash=GameObject.FindGameObjectWithTag("Player_Manage");
	menu_Main_cash=(n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
	charChange_PlayerManage_cash=(n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
	
	save_Place_cash=(n_Save_Place)this.GetComponent(typeof(n_Save_Place));
	
	mainCamera_cash=GameObject.FindGameObjectWithTag("MainCamera");
	fadeInOut_White_cash=(FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White));

	// The player object must carry n_CharInfo. Its character type picks the starting voice set:
	// Aoi gives 1, every other type gives 0.
	n_CharInfo pTypeScript=(n_CharInfo)(GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo)));
	
	if(CharType.Aoi == pTypeScript.charType){
		voiceDB_No_cp=1;
	}
	else{
		voiceDB_No_cp=0;
	}
	
	
	Cash_SE_AudioSystem ();
	
		//オーディオソースのボリューム設定
	this.audio.volume=((n_Config_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Config_PlayerManage))).voice_SliderValue_copy;

	
	freeBattle_Setting_cash=(n_FreeBattle_Setting)player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting));
	
	//ファイトバトルから、ホームメニューに戻って来るとき用
	//=================================================================
	if(freeBattle_Setting_cash.FBAfter_Return_FB1st_flg){
		//フラグを切り替える。一瞬しかこのフラグが働かないように設定
		freeBattle_Setting_cash.FBAfter_Return_FB1st_flg=false;
		// Both flags are cleared before the coroutine starts, so the automatic reopen happens only
		// once per return from free battle.
		freeBattle_Setting_cash.FB_Running_flg=false;
		
		// The home menu camera is switched on here rather than in FBAfter_Return_FB1st_New, which
		// does not touch the cameras itself.
		camera_Main.enabled =false;
		camera_Sub1.enabled=true;
		
		StartCoroutine(FBAfter_Return_FB1st_New());
		
	}
	else if(charChange_PlayerManage_cash.Home_To_Save_flg){
		
		
		// Save_SceneChange and Manual_Top_SceneChange both set this flag before leaving, so coming
		// back from either scene also reopens the menu. Clearing it keeps the reopen to one time.
		charChange_PlayerManage_cash.Home_To_Save_flg=false;
		
		camera_Main.enabled =false;
		camera_Sub1.enabled=true;
		
		StartCoroutine(FBAfter_Return_FB1st_New());
		
	}
}

// ファイトバトルから、ショップメニューに戻って来るとき用の、
//***		1、プレイヤーのボディーパーツを消す、
//***		2、上画面のみフェードイン
public virtual IEnumerator  FBAfter_Return_FB1st_New (){
	//***********
	//**プレイヤーのボディーパーツを消す**==============
	int i=0;
	// Repeats the opening branch of OnOffMenu but skips its camera switch and its refresh of the
	// voice set index. After one second it turns off the map camera, then runs a white fade-in
	// with whiteFade_flg raised for 2.2 seconds, which keeps the Free Battle button inactive
	// during that time.
	GameObject[] playerBody_Parts=null;
	
	GameObject playerManage_cash=GameObject.FindGameObjectWithTag("Player_Manage");
	n_Menu_Main playerMenuMain_cash=(n_Menu_Main)playerManage_cash.GetComponent(typeof(n_Menu_Main));
	n_HealthBar playerHealthBar_cash=(n_HealthBar)playerManage_cash.GetComponent(typeof(n_HealthBar));
	
	GameObject player_cash=GameObject.FindGameObjectWithTag("Player");
	n_ChangePlayerBattleMode changePlayerBattleMode_cash=(n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
	n_ThirdPersonController_normal thirdPersonController_normal_cash=(n_ThirdPersonController_normal)player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
	n_CharInfo charInfo_cash=(n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
	
	GameObject[] val_Swords=new GameObject[2];
	int j=0;
	
	Joystick joystick_cash=(Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
	
	GameObject mainCamera_cash=GameObject.FindGameObjectWithTag("MainCamera");
	SpringFollowCamera springFollowCamera_cash=(SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
	
	((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled=false;
	
	GameObject HomeChar_cash=GameObject.FindGameObjectWithTag("Home_char");
	// The menu flags below are set on the n_HomeMenu_Main found on the object tagged Home_char,
	// not on this reference directly.
	n_HomeMenu_Main homeMenu_Main_cash=(n_HomeMenu_Main)HomeChar_cash.GetComponent(typeof(n_HomeMenu_Main));
	
	
 
	
	
	homeMenu_Main_cash.shopMenuMain_flg2=true;
	homeMenu_Main_cash.shopMenuMain_flg=true;
	
	// These copy flags tell six player-side components that the home menu is open. OnOffMenu and
	// FreeBattle_SceneStart clear the same six.
	playerMenuMain_cash.shopGuildMenu_copy_flg=true;
	playerHealthBar_cash.shopGuildMenu_copy_flg=true;
	changePlayerBattleMode_cash.shopGuildMenu_copy_flg=true;
	thirdPersonController_normal_cash.guildShopMenuMain_copy_flg=true;
	joystick_cash.shopGuildMenu_copy_flg=true;
	springFollowCamera_cash.shopGuildMenu_copy_flg=true;
	
	homeMenu_Main_cash.shopItemTitle_flg=true;
	homeMenu_Main_cash.shopItemMoney_flg=true;
	
	
	//キャラクターのボディを消す
	playerBody_Parts=GameObject.FindGameObjectsWithTag("PlayerBody");
	// Each object tagged PlayerBody must carry a SkinnedMeshRenderer, or GetComponent returns null
	// and the assignment throws.
	for(i=0;i<playerBody_Parts.Length;i++){
		playerBody_Parts[i].GetComponent<SkinnedMeshRenderer>().enabled=false;
	}
	
	//Valdosの本体の剣も消す
	if(charInfo_cash.charType==CharType.Valdos){
		// Valdos may have several sword objects, so all are hidden. Other characters have at most
		// one; FindGameObjectWithTag returns null when none exists, and the else-if then skips.
		// The array created above is simply replaced.
		val_Swords=GameObject.FindGameObjectsWithTag("PlayerSword");
		for(j=0;j<val_Swords.Length;j++){
			val_Swords[j].GetComponent<SkinnedMeshRenderer>().enabled=false;
		}
	}
	else if(GameObject.FindGameObjectWithTag("PlayerSword")){
		GameObject.FindGameObjectWithTag("PlayerSword").GetComponent<SkinnedMeshRenderer>().enabled=false;
	}
	
	//***********
	yield return new WaitForSeconds(1);
	
	//MapSystemのカメラを、オフにする
	((Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled=false;
	
 	//白フェード
	fadeInOut_White_cash.whiteFade_flg=true;
	// The flag is raised before the fade starts and lowered 2.2 seconds later, so other code can
	// tell a white fade is in progress.
	fadeInOut_White_cash.fadeIn_White();
	//白フェードの終わりを感知
	yield return new WaitForSeconds(2.2f);
	fadeInOut_White_cash.whiteFade_flg=false;
	
}

/// <summary>
/// Runs every frame so menuMain_copy_flg always matches the player's main menu state when OnGUI
/// reads it.
/// </summary>
public virtual void  Update (){
	//アイテムショップのメニューと同時に終了できるように設定
	menuMain_copy_flg=menu_Main_cash.menuMain_flg;
	
}
	
/// <summary>
/// Toggles on shopMenuMain_flg2: false opens the menu, true closes it. The voice set index is
/// refreshed first so later voice lines match the current character.
/// </summary>
public virtual IEnumerator  OnOffMenu (){
	
	
	//************
	//*プレイヤーのボディのメッシュレンダラーを切る
	int i=0;
	GameObject[] playerBody_Parts=null;

	GameObject playerManage_cash=GameObject.FindGameObjectWithTag("Player_Manage");
	n_Menu_Main playerMenuMain_cash=(n_Menu_Main)playerManage_cash.GetComponent(typeof(n_Menu_Main));
	n_HealthBar playerHealthBar_cash=(n_HealthBar)playerManage_cash.GetComponent(typeof(n_HealthBar));
	
	GameObject player_cash=GameObject.FindGameObjectWithTag("Player");
	n_ChangePlayerBattleMode changePlayerBattleMode_cash=(n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
	n_ThirdPersonController_normal thirdPersonController_normal_cash=(n_ThirdPersonController_normal)player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
	n_CharInfo charInfo_cash=(n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
	
	GameObject[] val_Swords=new GameObject[2];
	int j=0;

	Joystick joystick_cash=(Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
	
	GameObject mainCamera_cash=GameObject.FindGameObjectWithTag("MainCamera");
	SpringFollowCamera springFollowCamera_cash=(SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
	
	// Takes the alternate character system's current voice set.
	voiceDB_No_cp=alternateChar_System_Home_cash.voiceDB_No;
	
	//**メインメニューから、ミニマップを切る
	//***************
	if(shopMenuMain_flg2 == false){
		
		((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled=false;
		
		// The opening branch sets everything in a single frame: it disables the minimap, raises
		// the session and panel flags, raises the six copy flags, shows the title and money
		// display, hides the body and switches cameras.
		shopMenuMain_flg2=true;
		shopMenuMain_flg=true;
		
		playerMenuMain_cash.shopGuildMenu_copy_flg=true;
		playerHealthBar_cash.shopGuildMenu_copy_flg=true;
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg=true;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg=true;
		joystick_cash.shopGuildMenu_copy_flg=true;
		springFollowCamera_cash.shopGuildMenu_copy_flg=true;
		
		shopItemTitle_flg=true;
		shopItemMoney_flg=true;
		
		
		//キャラクターのボディを消す
		playerBody_Parts=GameObject.FindGameObjectsWithTag("PlayerBody");
		for(i=0;i<playerBody_Parts.Length;i++){
			playerBody_Parts[i].GetComponent<SkinnedMeshRenderer>().enabled=false;
		}
		
		//Valdosの本体の剣も消す
		if(charInfo_cash.charType==CharType.Valdos){
			val_Swords=GameObject.FindGameObjectsWithTag("PlayerSword");
			for(j=0;j<val_Swords.Length;j++){
				val_Swords[j].GetComponent<SkinnedMeshRenderer>().enabled=false;
			}
		}
		else if(GameObject.FindGameObjectWithTag("PlayerSword")){
			GameObject.FindGameObjectWithTag("PlayerSword").GetComponent<SkinnedMeshRenderer>().enabled=false;
		}
		//***************
		
		
		//カメラ切り替え
		camera_Main.enabled =false;
		// The home menu camera takes over from the main camera while the menu is open.
		camera_Sub1.enabled=true;
		
		
	}
	//****BuyかSell画面から、メインメニュー画面に戻る
	//***************
	else if(shopMenuMain_flg2 == true){
		
		// On closing, the panel flag drops at once so OnGUI starts sliding the panel out. The
		// session flag waits two seconds, and the Talk prompt stays hidden during that wait.
		shopMenuMain_flg2=false;
		shopMenu_ItemBuy_flg=false;
		shopMenu_ItemSell_flg=false;
		
		shopItemMoney_flg=false;
		
		// During these two seconds the title box is still shown and the player body is still
		// hidden; both are restored only after the wait.
		yield return new WaitForSeconds(2.0f);
		
		shopMenuMain_flg=false;
		
		playerMenuMain_cash.shopGuildMenu_copy_flg=false;
		playerHealthBar_cash.shopGuildMenu_copy_flg=false;
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg=false;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg=false;
		joystick_cash.shopGuildMenu_copy_flg=false;
		springFollowCamera_cash.shopGuildMenu_copy_flg=false;
		
		shopItemTitle_flg=false;
		
		//キャラクターのボディを再表示
		playerBody_Parts=GameObject.FindGameObjectsWithTag("PlayerBody");
		for(i=0;i<playerBody_Parts.Length;i++){
			playerBody_Parts[i].GetComponent<SkinnedMeshRenderer>().enabled=true;
		}
		
		//Valdosの本体の剣も出す
		if(charInfo_cash.charType==CharType.Valdos){
			val_Swords=GameObject.FindGameObjectsWithTag("PlayerSword");
			for(j=0;j<val_Swords.Length;j++){
				val_Swords[j].GetComponent<SkinnedMeshRenderer>().enabled=true;
			}
		}
		else if(GameObject.FindGameObjectWithTag("PlayerSword")){
			GameObject.FindGameObjectWithTag("PlayerSword").GetComponent<SkinnedMeshRenderer>().enabled=true;
		}

		
		// The main camera must be on again before the minimap is re-enabled and retargeted in the
		// lines that follow.
		camera_Main.enabled =true;
		camera_Sub1.enabled=false;
		
		
		//********************
		//プレイヤーが瞬間的に消えるバグの修正（カメラ切り替えの直後にターゲット設定する必要があるのでココ）
		((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled=true;
		// Re-enables the map system and points it at the current Player object.
		itsKGFMapSystem=(KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem));
		itsKGFMapSystem.SetTarget(GameObject.FindGameObjectWithTag("Player"));
		
		// Also restarts the map through n_MiniMapSystem_AutoStart's coroutine and asks
		// n_KGF_Map_itsTarget_Set_Again to set its target again.
		StartCoroutine(((n_MiniMapSystem_AutoStart)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(n_MiniMapSystem_AutoStart))).KGF_MapSystem_ONOFF());
		((n_KGF_Map_itsTarget_Set_Again)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(n_KGF_Map_itsTarget_Set_Again))).KGFMap_Target_Set();
		
	
		
	}
	
	
}

/// <summary>
/// Runs the closing branch of OnOffMenu in one frame, with no two-second wait, no camera switch and
/// no minimap changes. It only resets the menu flags and copy flags and shows the body and sword
/// again.
/// </summary>
public virtual void  FreeBattle_SceneStart (){
		
		
		//************
		//*プレイヤーのボディのメッシュレンダラーを切る
		int i=0;
		GameObject[] playerBody_Parts=null;

		GameObject playerManage_cash=GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main playerMenuMain_cash=(n_Menu_Main)playerManage_cash.GetComponent(typeof(n_Menu_Main));
		n_HealthBar playerHealthBar_cash=(n_HealthBar)playerManage_cash.GetComponent(typeof(n_HealthBar));
		
		GameObject player_cash=GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode_cash=(n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal thirdPersonController_normal_cash=(n_ThirdPersonController_normal)player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
		n_CharInfo charInfo_cash=(n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
		
		GameObject[] val_Swords=new GameObject[2];
		int j=0;

		Joystick joystick_cash=(Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		
		GameObject mainCamera_cash=GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera_cash=(SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
		
		shopMenuMain_flg2=false;
		
		shopMenu_ItemBuy_flg=false;
		shopMenu_ItemSell_flg=false;
		
		shopItemMoney_flg=false;
		
		shopMenuMain_flg=false;
			
		playerMenuMain_cash.shopGuildMenu_copy_flg=false;
		playerHealthBar_cash.shopGuildMenu_copy_flg=false;
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg=false;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg=false;
		joystick_cash.shopGuildMenu_copy_flg=false;
		springFollowCamera_cash.shopGuildMenu_copy_flg=false;
			
		shopItemTitle_flg=false;
		
		//キャラクターのボディを再表示
		playerBody_Parts=GameObject.FindGameObjectsWithTag("PlayerBody");
		for(i=0;i<playerBody_Parts.Length;i++){
			playerBody_Parts[i].GetComponent<SkinnedMeshRenderer>().enabled=true;
		}
		
		//Valdosの本体の剣も出す
		if(charInfo_cash.charType==CharType.Valdos){
			val_Swords=GameObject.FindGameObjectsWithTag("PlayerSword");
			for(j=0;j<val_Swords.Length;j++){
				val_Swords[j].GetComponent<SkinnedMeshRenderer>().enabled=true;
			}
		}
		else if(GameObject.FindGameObjectWithTag("PlayerSword")){
			GameObject.FindGameObjectWithTag("PlayerSword").GetComponent<SkinnedMeshRenderer>().enabled=true;
		}
	
	
}
	
//アイテム整理メニューON
public virtual void  OnOffMenuBuy (){
	
		// Opening the item list hides the main panel; OnOffMenuSell below leaves the panel flag
		// unchanged.
		shopMenuMain_flg2=false;
		
		shopMenu_ItemBuy_flg=true;
		shopMenu_ItemSell_flg=false;

}
	
//換金メニューON
public virtual void  OnOffMenuSell (){

		shopMenu_ItemBuy_flg=false;
		shopMenu_ItemSell_flg=true;
}
	
public virtual IEnumerator  OnOffMenu_CharChage (){
	
	// A second call cancels with the cancel sound. The first call hides the home camera, the title
	// and the panel, then plays the decision sound and, 0.2 seconds later, the voice line. Nothing
	// in this class sets charChange_flg to true.
	if(charChange_flg){
		
		charChange_flg=false;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
	}
	else{
		
		camera_Sub1.enabled=false;
		shopItemTitle_flg=false;
		shopMenuMain_flg2=false;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		
		yield return new WaitForSeconds(0.2f);
		
		audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhoDoYouChange;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhoDoYouChange);
		
	}
	
}


public virtual IEnumerator  OnOffMenu_CompoundSelMenu (){
	// Toggle: opening raises n_CompoundSel_Menu's copy flag so that component draws, and it hides
	// the panel. Closing reverses both and plays the cancel sound. Unlike the warehouse and rest
	// toggles, this one leaves the title box untouched.
	if(compoundSelMenu_flg==false){
		compoundSelMenu_flg=true;
		
		compoundSel_Menu_cash.compoundSelMenu_copy_flg=true;
		
		shopMenuMain_flg2=false;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		
		yield return new WaitForSeconds(0.2f);
		
		audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouCompound;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouCompound);
		
	}

	else{
		compoundSelMenu_flg=false;
		
		compoundSel_Menu_cash.compoundSelMenu_copy_flg=false;
		
		shopMenuMain_flg2=true;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

	}	
	
}

public virtual IEnumerator  OnOffMenu_WarehouseMenu (){
	// Opening raises both flags on n_Warehouse_ItemMenu_1st and hides the panel and the title.
	// Closing clears the flags and shows the panel and title again.
	if(whMenu_flg==false){
		whMenu_flg=true;
		
		warehouse_ItemMenu_1st_cash.warehouse_Menu1st_flg=true;
		warehouse_ItemMenu_1st_cash.whLeftTitle_flg=true;
		
		shopMenuMain_flg2=false;
		shopItemTitle_flg=false;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		yield return new WaitForSeconds(0.2f);
		
		audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_ToCleanItemsBox;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_ToCleanItemsBox);
		
	}

	else{
		whMenu_flg=false;
		warehouse_ItemMenu_1st_cash.warehouse_Menu1st_flg=false;
		warehouse_ItemMenu_1st_cash.whLeftTitle_flg=false;
		
		shopMenuMain_flg2=true;
		shopItemTitle_flg=true;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
	}	
	
}

public virtual IEnumerator  OnOffMenu_RestHomeMenu (){
	// Drives n_RestHome_1st through its warehouse_Menu1st_flg and whLeftTitle_flg fields as they
	// are named. Opening also crossfades the home character to idleStandStill, and closing returns
	// it to idleNormal.
	if(restHoem_flg==false){
		restHoem_flg=true;
		
		restHome_1st_cash.warehouse_Menu1st_flg=true;
		restHome_1st_cash.whLeftTitle_flg=true;
		
		_animation.CrossFade(idleStandStill.name);
		
		shopMenuMain_flg2=false;
		shopItemTitle_flg=false;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		yield return new WaitForSeconds(0.2f);
		
		audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_PleaseRest;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_PleaseRest);
		
	}

	else{
		restHoem_flg=false;
		restHome_1st_cash.warehouse_Menu1st_flg=false;
		restHome_1st_cash.whLeftTitle_flg=false;
		
		_animation.CrossFade(idleNormal.name);
		
		shopMenuMain_flg2=true;
		shopItemTitle_flg=true;
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

	}	
	
}

// もう一度、話しかけるとき用
public virtual IEnumerator  Voice_SE_SeeYouAgain (){
	// The Exit button starts this and OnOffMenu in the same frame, so the goodbye voice plays 0.3
	// seconds in while the close sequence is still in its two-second wait.
	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);

	yield return new WaitForSeconds(0.3f);
	audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_SeeYouAgain;
	audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_SeeYouAgain);
}



/// <summary>
/// The press in OnGUI clears FBAfter_Return_FB1st_flg. This coroutine sets it to true one second
/// later, after the fade-out, so that Start on the way back reopens the menu.
/// </summary>
public virtual IEnumerator  FBSelect_SceneChange (){
		
		
		//フェード
		fadeInOut_White_cash.fadeOut_White();
		
		// Waits for the white fade-out before changing shared state and cameras and loading the
		// scene.
		yield return new WaitForSeconds(1);

		((n_CharChange_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName="FB_Select";
		
		((n_FreeBattle_Setting)player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting))).FBAfter_Return_FB1st_flg=true;
		((n_FreeBattle_Setting)player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting))).FB_Select_1st_flg=true;
		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No=-10;
		
		((Camera)GameObject.FindGameObjectWithTag("HomeMenu_Camera").GetComponent(typeof(Camera))).enabled=false;
		((Camera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera))).enabled=true;
		
		Application.LoadLevel("BGM_Ready_FB_Select");
		
}

/// <summary>
/// Unlike the save and manual transitions, this sets neither Home_To_Save_flg nor the free-battle
/// return flag. It raises the character-change manager's open flag and sets the spawn number to -10
/// on both the Player_Manage and Player objects.
/// </summary>
public virtual IEnumerator  CharChange_SceneChange (){
		
		
		//フェード
		fadeInOut_White_cash.fadeOut_White();
		
		yield return new WaitForSeconds(1);
		

		((n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).charChangeMenu_Open_flg=true;
		
		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No=-10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No=-10;
		
		Application.LoadLevel("CharChange");
		
}

//キャラチェンジを選択
public virtual IEnumerator  ON_CharChange_Scene (){
	// The voice starts 0.2 seconds after the press and the fade 1.8 seconds after that. Because
	// the scene change then waits one more second, the scene loads about 3 seconds after the
	// press.
	yield return new WaitForSeconds(0.2f);
	audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhoDoYouChange;
	audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhoDoYouChange);
	
	yield return new WaitForSeconds(1.8f);
	StartCoroutine(CharChange_SceneChange());
}


/// <summary>
/// Before loading, the save location is copied into the character-change manager: two place-name
/// entries, the scene name, the spawn number and the scene music. Home_To_Save_flg is raised so
/// that Start reopens the menu when the player comes back.
/// </summary>
public virtual IEnumerator  Save_SceneChange (){
		
		//フェード
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1);
		
		charChange_PlayerManage_cash.spawnTrigger_flg=true;
		((n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).Home_To_Save_flg=true;
		
		// The manager's place_Name_copy array must already hold at least two entries.
		charChange_PlayerManage_cash.place_Name_copy[0]=save_Place_cash.place_Name[0];
		charChange_PlayerManage_cash.place_Name_copy[1]=save_Place_cash.place_Name[1];
		charChange_PlayerManage_cash.scene_Name_copy=save_Place_cash.scene_Name;
		charChange_PlayerManage_cash.spawn_No_copy=save_Place_cash.spawn_No;
		charChange_PlayerManage_cash.SceneMusic_copy=save_Place_cash.SceneMusic;
		
		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No=-10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No=-10;
		
		Application.LoadLevel("Save_Scene_Title");
		
}

/// <summary>
/// Raises the same return flags as Save_SceneChange but copies no save location.
/// </summary>
public virtual IEnumerator  Manual_Top_SceneChange (){
		
		//フェード
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1);
		
		charChange_PlayerManage_cash.spawnTrigger_flg=true;
		((n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).Home_To_Save_flg=true;
		
		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No=-10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No=-10;
		
		Application.LoadLevel("Manual_Top");

}

//セーブ
public virtual IEnumerator  ON_Save_Scene (){
	
	// Same timing as ON_CharChange_Scene: the voice at 0.2 seconds, the scene change at 2.0
	// seconds, and the load one second after that.
	yield return new WaitForSeconds(0.2f);
	audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_ToSaveData;
	audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_ToSaveData);
	
	yield return new WaitForSeconds(1.8f);
	StartCoroutine(Save_SceneChange());
}

public virtual IEnumerator  ON_Manual_Top_Scene (){
	// Same 0.2 and 1.8 second timing, with the examine voice line.
	yield return new WaitForSeconds(0.2f);
	audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouExamine;
	audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouExamine);
	
	yield return new WaitForSeconds(1.8f);
	StartCoroutine(Manual_Top_SceneChange());
}

//***************
//ここから、CSVを介して表示する文字列を変更
//***************

public virtual void  OnGUI (){		
		
		//ここのスカートのGUIの並び順を決定。一番最後に持ってくる。
		GUI.depth = depth_gui;
		// The skin is applied only when one is assigned; otherwise the active skin is left
		// unchanged.
		if(shopItemMenuSkin)	GUI.skin = shopItemMenuSkin;

	
	
	// Battle mode is read only when the Player object exists and has n_ChangePlayerBattleMode.
	// Otherwise it counts as off, so the Talk button can still appear.
	GameObject player_cash=GameObject.FindGameObjectWithTag("Player");
	n_ChangePlayerBattleMode pChangePlayerBattleModeScript=null;
	bool battleMode_Flg=false;
	
	if(player_cash && player_cash.GetComponent(typeof(n_ChangePlayerBattleMode))){
		pChangePlayerBattleModeScript=(n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		battleMode_Flg=pChangePlayerBattleModeScript.battleModePlayer_flg;
	}
	
	// The positions from the start of this frame; SmoothDamp eases from these values.
	float moveSlot=shopItemMenu_Gr_x;
	float moveSlot2=moneyDisplay_Gr_x;
	
		
	//話しかけられるか、話しかけられないかの事前説明表示
	if(enter && shopMenuMain_flg==false && menuMain_copy_flg==false && battleMode_Flg==false && wingReturn_flg==false){
			
			//話しかけられる時には、話かけるボタンを出す
			GUI.Box(new Rect(Screen.width/2-130,Screen.height-120-10 , 270, 90), "");
			// The Talk button appears only when all five conditions hold: the player is in the
			// trigger, no menu session is running, the player's own menu is closed, battle mode is
			// off and the wing-return flag is off.
			if(GUI.Button(new Rect(Screen.width/2-130,Screen.height-120 , 260, 80), "Talk",nearDispTalk_Style)) {
				
				// The voice set is refreshed before the prompt line so the voice matches the
				// current character.
				voiceDB_No_cp=alternateChar_System_Home_cash.voiceDB_No;
				audio.clip=voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouDo;
				audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouDo);
				
				StartCoroutine(OnOffMenu());
					
			}
	}
	//話しかられない時は、話しかけられないメッセージを表示
	//*******************
	else if(enter && shopMenuMain_flg==false && menuMain_copy_flg==false){
			//ファイトバトルモード、またはフリーバトルモードの時は話かけられない
			if(battleMode_Flg && !wingReturn_flg){
					
				
				// Reached when the player is in range with no menus open but battle mode is on.
				// The message group is drawn with the inspector layout values and the two
				// localized lines.
				GUI.BeginGroup (new Rect (batOff_MSG_Gr_x, batOff_MSG_Gr_y, batOff_MSG_Gr_width, batOff_MSG_Gr_height));
	
				GUI.Box(new Rect(batOff_MSG_BK_x, batOff_MSG_BK_y, batOff_MSG_BK_width, batOff_MSG_BK_height), "");
				GUI.Label(new Rect(batOff_MSG1_x, batOff_MSG1_y, batOff_MSG1_width, batOff_MSG1_height), disp_battleOff[lang_Set_No_copy],"BattleModeOff_MSG");
				GUI.Label(new Rect (batOff_MSG2_x, batOff_MSG2_y, batOff_MSG2_width, batOff_MSG2_height), disp_CanTalk[lang_Set_No_copy],"BattleModeOff_MSG");
				
				GUI.EndGroup ();
					
			}
		
		}
	//*******************
	
	//***********************
	//共通の画面
	//===============================
	//左のメインメニュー

	//***********************
	//「商店」とか、「鍛冶屋」とか、アイテム欄のタイトル
	//===================
	float moveSlot3=shopItemTitle_Gr_y;
	// While the title flag is set, the title eases from its current y toward 3 with a 0.3 second
	// smooth time and at most 1300 pixels per second. For example, starting at -200 it reaches
	// close to 3 within about a second.
	if(shopItemTitle_flg){
		shopItemTitle_Gr_y=Mathf.SmoothDamp(moveSlot3 , 3.0f, ref verocityHomeMenuTitle.y, 0.3f,1300);
		
		GUI.BeginGroup (new Rect (shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));

		GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), "");
		GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y,homeMenu_Title_width, homeMenu_Title_height),disp_Title[lang_Set_No_copy],"HomeMenu_Title");
		
		GUI.EndGroup ();
		// The stamp is refreshed every frame the title is open, so the slide-out below gets its
		// full second after the flag drops.
		homeMenuTitle_RemainingTime=Time.time;
	}
	//1秒後に解除
	else if(!(homeMenuTitle_RemainingTime+1.0f <= Time.time)){
		
		// Slide-out window. If the flag dropped with a stamp of 10.0, then for Time.time below
		// 11.0 the title eases toward -200 and is still drawn; from 11.0 on it is not drawn at
		// all.
		shopItemTitle_Gr_y=Mathf.SmoothDamp(moveSlot3 , -200.0f, ref verocityHomeMenuTitle.y, 0.3f,1300);
		
		GUI.BeginGroup (new Rect (shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));

		GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), "");
		GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y,homeMenu_Title_width, homeMenu_Title_height),disp_Title[lang_Set_No_copy],"HomeMenu_Title");
		
		GUI.EndGroup ();
		
	}
	
	//===================
	

	
	//1ボタンでも押したら、商店メニューは出現
	if(shopMenuMain_flg2==true){

		// The panel eases from -600 toward -0.6 with a 0.1 second smooth time, much faster than
		// the title's 0.3 seconds.
		shopItemMenu_Gr_x=Mathf.SmoothDamp(moveSlot , -0.6f, ref velocityShopItemMenuGr.x, 0.1f,1300);
		
		GUI.BeginGroup (new Rect (shopItemMenu_Gr_x, shopItemMenu_Gr_y, shopItemMenu_Gr_width, shopItemMenu_Gr_height));

		GUI.Box(new Rect(shopItemMenu_HB_x, shopItemMenu_HB_y, shopItemMenu_HB_width, shopItemMenu_HB_height), "");
		
		
		// GUI.Button runs before the FB_Button_flg check, so the button is still drawn and still
		// consumes the click, but nothing happens once a scene change has started.
		if(GUI.Button(new Rect(charChange_x,charChange_y, charChange_width, charChange_height), disp_CharAlt[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false){
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			FB_Button_flg=true;
			StartCoroutine(ON_CharChange_Scene());
		}
		// The left column buttons sit 110 pixels apart, below charChange_x/y; the right column
		// uses compound_x/y with the same spacing.
		if(GUI.Button(new Rect(0+charChange_x,110+charChange_y, charChange_width, charChange_height), disp_WareHouse[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false) {
		
			StartCoroutine(OnOffMenu_WarehouseMenu());
			}
		if(GUI.Button(new Rect(0+charChange_x,220+charChange_y, charChange_width, charChange_height), disp_Rest[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false) {
		
			StartCoroutine(OnOffMenu_RestHomeMenu());
			}
			
		if(GUI.Button(new Rect(0+charChange_x,330+charChange_y, charChange_width, charChange_height), disp_Explanation[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false) {
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			FB_Button_flg=true;
			StartCoroutine(ON_Manual_Top_Scene());
			}
			
			
		// Free Battle also requires that no white fade is running. This blocks it during the 2.2
		// seconds after a return from free battle.
		if(GUI.Button(new Rect(compound_x,compound_y, compound_width, compound_height), disp_FreeBattle[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false && fadeInOut_White_cash.whiteFade_flg==false){
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			FB_Button_flg=true;
			// Cleared at the press; FBSelect_SceneChange sets it to true again after its
			// one-second fade.
			freeBattle_Setting_cash.FBAfter_Return_FB1st_flg=false;
			StartCoroutine(FBSelect_SceneChange());
			}
		if(GUI.Button(new Rect(0+compound_x,110+compound_y, compound_width, compound_height), disp_ItemCompound[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false) {
		
			StartCoroutine(OnOffMenu_CompoundSelMenu());
			}
		if(GUI.Button(new Rect(0+compound_x,220+compound_y, compound_width, compound_height), disp_Save[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false) {
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			FB_Button_flg=true;
			StartCoroutine(ON_Save_Scene());
			}
		//出会った時の場所へ帰る
		if(GUI.Button(new Rect(0+compound_x,330+compound_y, compound_width, compound_height), disp_Exit[lang_Set_No_copy],"ShopItemMenu_Style_Normal") && FB_Button_flg==false) {
			
			// Exit uses no FB_Button_flg lock because it stays in this scene and only closes the
			// menu.
			StartCoroutine(Voice_SE_SeeYouAgain());
			StartCoroutine(OnOffMenu());
			}	
			
		
		GUI.EndGroup ();
		// The stamp is refreshed every frame the panel is open.
		shopItemWindow_RemainingTime=Time.time;
	}
	
	//数秒後に解除
	if(!shopMenuMain_flg2 && !(shopItemWindow_RemainingTime+1.0f <= Time.time)){
		
		// For one second after the panel flag drops, the panel is drawn again while it eases back
		// to -600. Its buttons keep their labels, but their bodies are empty, so clicks during the
		// slide-out do nothing.
		shopItemMenu_Gr_x=Mathf.SmoothDamp(moveSlot , -600.0f, ref velocityShopItemMenuGr.x, 0.1f,1300);
		
		GUI.BeginGroup (new Rect (shopItemMenu_Gr_x, shopItemMenu_Gr_y, shopItemMenu_Gr_width, shopItemMenu_Gr_height));

		GUI.Box(new Rect(shopItemMenu_HB_x, shopItemMenu_HB_y, shopItemMenu_HB_width, shopItemMenu_HB_height), "");
		
		
		if(GUI.Button(new Rect(charChange_x,charChange_y, charChange_width, charChange_height), disp_CharAlt[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
		if(GUI.Button(new Rect(0+charChange_x,110+charChange_y, charChange_width, charChange_height), disp_WareHouse[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
		if(GUI.Button(new Rect(0+charChange_x,220+charChange_y, charChange_width, charChange_height), disp_Rest[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
			
		if(GUI.Button(new Rect(0+charChange_x,330+charChange_y, charChange_width, charChange_height), disp_Explanation[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
			
		if(GUI.Button(new Rect(compound_x,compound_y, compound_width, compound_height), disp_FreeBattle[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
		if(GUI.Button(new Rect(0+compound_x,110+compound_y, compound_width, compound_height), disp_ItemCompound[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
		if(GUI.Button(new Rect(0+compound_x,220+compound_y, compound_width, compound_height), disp_Save[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
		//出会った時の場所へ帰る
		if(GUI.Button(new Rect(0+compound_x,330+compound_y, compound_width, compound_height), disp_Exit[lang_Set_No_copy],"ShopItemMenu_Style_Normal")) {
			
			}
			
			
			
			
		// These two buttons appear only in this slide-out copy, at fixed positions 200 and 400
		// inside the group, and are drawn only when the buy or sell flag is set.
		if(shopMenu_ItemBuy_flg)	GUI.Button(new Rect(200, 0, 192, 80), "Item","ShopItemMenu_Style_Normal");
		if(shopMenu_ItemSell_flg)	GUI.Button(new Rect(400, 0, 192, 80), "Equip","ShopItemMenu_Style_Normal");

		
		GUI.EndGroup ();
		
		
	}
	
}

//ファイトバトルへの移行
public virtual IEnumerator  Change_FreeBattle_1st (){
		
		
		//フェード
		fadeInOut_White_cash.fadeOut_White();
		
		//フェードアウトが終わるまで待つ
		yield return new WaitForSeconds(1);

		//ここでBGMもフェードアウト
		((n_Scene_Field_MusicFadeInOut)player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut))).FadeOut_Music(sceneMusicName_FB1st);
		
		//BGMのフェードアウトが終わるまで待つ
		yield return new WaitForSeconds(2);
		
 	//白フェード
		fadeInOut_White_cash.whiteFade_flg=true;
		// Full sequence: white fade-out, then after 1 second the music fades out using
		// sceneMusicName_FB1st, then after 2 more seconds a white fade-in with whiteFade_flg
		// raised for 2.2 seconds, about 5.2 seconds in all.
		fadeInOut_White_cash.fadeIn_White();
		//白フェードの終わりを感知
		yield return new WaitForSeconds(2.2f);
		fadeInOut_White_cash.whiteFade_flg=false;
}
	
//白フェードメニューへの移行
public virtual IEnumerator  ChangeMenu_WhiteFade (){
		
		//フェード
		fadeInOut_White_cash.fadeOut_White();
		
		// The two waits add up to 3 seconds between fade-out and fade-in; unlike
		// Change_FreeBattle_1st, this one fades no music.
		yield return new WaitForSeconds(1);
		
		//フェードアウトが終わるまで待つ
		yield return new WaitForSeconds(2);
		
 	//白フェード
		fadeInOut_White_cash.whiteFade_flg=true;
		fadeInOut_White_cash.fadeIn_White();
		//白フェードの終わりを感知
		yield return new WaitForSeconds(2.2f);
		fadeInOut_White_cash.whiteFade_flg=false;
	
	
}	
	
//***************
//GUI終わり
//***************
	

public virtual void  OnTriggerEnter ( Collider other   ){
	
	// Only the collider whose object is tagged Player counts. This object's collider must be a
	// trigger for these callbacks to fire.
	if(other.gameObject.tag == "Player")
		enter = true;

}

public virtual void  OnTriggerExit ( Collider other   ){
	
	// Leaving the trigger hides the Talk prompt and the battle-mode message, but it does not close
	// a menu that is already open.
	if(other.gameObject.tag == "Player")
	enter = false;

}

}

/*
 * Runs the second free-battle menu screen. Using IMGUI, it draws the player and selected boss
 * portraits, lets the player cycle the map, boss level and BGM with wrap-around arrow buttons, and
 * shows a start/cancel confirmation. Start caches components found by tag, plus the database
 * components on the assigned prefabs; OnGUI reads them every frame, so Start must run first. OnGUI
 * draws only while freeBattle_Menu2nd_flg is set, calling FreeBattle_SettingDisp and then
 * BattleStart_Comfirm. Starting stores the choices in n_FreeBattle_Setting and loads a scene after
 * a white fade; cancelling fades and hands control back to n_FreeBattle_1st_New through its flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_FreeBattle_2nd_New : MonoBehaviour
{	
	/// <summary>
	/// Indexed by lang_Set_No_copy, like battle_Start and disp_Cancel. With these default two-entry
	/// arrays the language number must be 0 or 1, or drawing throws IndexOutOfRangeException.
	/// </summary>
	public string[] disp_Strength = new string[2];
	
	public string[] battle_Start =new string[2];
	
	public string[] disp_Cancel =new string[2];
	
	/// <summary>
	/// OnGUI draws this screen only while true. Both transition coroutines clear it and set the
	/// first menu's flag in the same step, so only one of the two menus shows at a time.
	/// </summary>
	public bool freeBattle_Menu2nd_flg;
	
	/// <summary>
	/// A negative value means no boss is selected. OnGUI then skips the boss portrait, and
	/// BossField_Change_New matches none of its ranges, so it leaves the preparation scene name as
	/// it was. InitFreeBattle_2nd_Setting restores -10.
	/// </summary>
	public int boss_No_copy =-10;
	
	/// <summary>
	/// Index into the map database, kept in 0..Length-1 by the wrap-around arrows in
	/// FreeBattle_SettingDisp.
	/// </summary>
	public int map_No;
	
	public int bgm_No;
	
	/// <summary>
	/// Zero-based boss level index. It ranges from 0 to release_FBBossLv inclusive and is shown to
	/// the player as enemyLv_No + 1.
	/// </summary>
	public int enemyLv_No;
	
	public GUISkin charChenge_GUISkin;
	
	public Texture2D nightSky_BK;
	
	public float nightSky_BK_x;
	
	public float nightSky_BK_y;
	
	public GameObject BossMapField_DataBase_Prefab;
	
	private n_FreeBattle_MapDataBase bossMapField_DataBase;
	
	public GameObject FreeBattleMusic_DataBase_Prefab;
	
	private n_FreeBattle_MusicDataBase freeBattleMusic_DataBase;
	
	
	/// <summary>
	/// Taken in Start from the enemy database prefab assigned on the sibling n_FreeBattle_1st_New,
	/// not from a prefab field of this class.
	/// </summary>
	private n_FreeBattle_EnemyDataBase freeBattle_Enemy_DataBase;
	
	public GameObject freeBattleEnemy_Lv_DataBase_Prefab;
	
	private n_FreeBattle_Enemy_Lv_DataBase freeBattle_Enemy_Lv_DataBase;
	
	public n_CharDB charDB_cash;
	
	private GameObject player_Manage_cash;
	
	private n_FreeBattle_Setting freeBattle_Setting_cash;
	
	private GameObject player_cash;
	
	private n_CharInfo charInfo_cash;
	
	/// <summary>
	/// Origin of the GUI group that OnGUI opens. Most rectangles below are relative to it, not to
	/// the screen.
	/// </summary>
	public float FB_2ndGr_x;
	
	public float FB_2ndGr_y;
	
	public float player2DTex_x;
	
	public float player2DTex_y;
	
	public float player2DTex_width;
	
	public float player2DTex_height;
	
	public float boss2DTex_x;
	
	public float boss2DTex_y;
	
	public float boss2DTex_width;
	
	public float boss2DTex_height;
	
	public float bossMap_x;
	
	public float bossMap_y;
	
	public float bossMap_width;
	
	public float bossMap_height;
	
	public Texture2D settingBK_Texture;
	
	public float settingBK_x;
	
	public float settingBK_y;
	
	public float settingBK_width;
	
	public float settingBK_height;
	
	public float maptitle_x;
	
	public float maptitle_y;
	
	/// <summary>
	/// Default label cells are 250 by 100 and arrow buttons 80 by 80. Serialized inspector values
	/// replace these defaults.
	/// </summary>
	public float maptitle_width =250;
	
	public float maptitle_height =100;
	
	public float mapLeft_Btn_x;
	
	public float mapLeft_Btn_y;
	
	public float mapLeft_Btn_width =80;
	
	public float mapLeft_Btn_height =80;
	
	public float mapName_x;
	
	public float mapName_y;
	
	public float mapName_width =250;
	
	public float mapName_height =100;
	
	public float mapRight_Btn_x;
	
	public float mapRight_Btn_y;
	
	public float mapRight_Btn_width =80;
	
	public float mapRight_Btn_height =80;

	public float bossLvTitle_x;
	
	public float bossLvTitle_y;
	
	public float bossLvTitle_width =250;
	
	public float bossLvTitle_height =100;
	
	public float bossLvLeft_x;
	
	public float bossLvLeft_y;
	
	public float bossLvLeft_width =80;
	
	public float bossLvLeft_height =80;
	
	public float bossLv_x;
	
	public float bossLv_y;
	
	public float bossLv_width =250;
	
	public float bossLv_height =100;
	
	public float bossLvRight_x;
	
	public float bossLvRight_y;
	
	public float bossLvRight_width =80;
	
	public float bossLvRight_height =80;
	
	public float bgmTitle_x;
	
	public float bgmTitle_y;
	
	public float bgmTitle_width =250;
	
	public float bgmTitle_height =100;
	
	public float bgmLeft_x;
	
	public float bgmLeft_y;
	
	public float bgmLeft_width =80;
	
	public float bgmLeft_height =80;
	
	public float bgmName_x;
	
	public float bgmName_y;
	
	public float bgmName_width =250;
	
	public float bgmName_height =100;
	
	public float bgmRight_x;
	
	public float bgmRight_y;
	
	public float bgmRight_width =80;
	
	public float bgmRight_height =80;
	
	public float battleSt_Gr_x;
	
	public float battleSt_Gr_y;
	
	public float battleSt_Gr_width;
	
	public float battleSt_Gr_height;
	
	public float battleSt_BK_x;
	
	public float battleSt_BK_y;
	
	public float battleSt_BK_width;
	
	
	public float battleSt_BK_height;
	
	public float battleSt_x;
	
	public float battleSt_y;
	
	public float battleSt_width =300;
	
	public float battleSt_height =80;
	
	public float battleStNot_x;
	
	public float battleStNot_y;
	
	public float battleStNot_width =300;
	
	public float battleStNot_height =80;
	
	
	private GameObject mainCamera_cash;
	
	private FadeInOut_White fadeInOut_White_cash;
	
	
	private n_FreeBattle_1st_New freeBattle_1st_cash;
	
	private Camera camera_Main;
	
	private Camera camera_Sub1;
	
	
	/// <summary>
	/// True means the buttons accept clicks. BattleStart_Comfirm sets it false on a start or cancel
	/// press so one click cannot fire twice; in this file only Start sets it back to true.
	/// </summary>
	public bool buttonLock2nd_flg =true;
	
	
	public n_FreeBattle_PlayerManage freeBattle_PlayerManage;
	
	public AudioSource pSE_AudioSource_cash;
	
	//MenuSE_DBのキャッシュ.
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	
	/// <summary>
	/// Language index used for every localized string array here. Init_Lang_Set fills it from
	/// n_Language_Controll, and Language_Set_No_Change can override it afterwards.
	/// </summary>
	private int lang_Set_No_copy;
	
	
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		// No range check here. An index outside the string arrays only fails later, when OnGUI
		// draws.
		lang_Set_No_copy = lang_Set_No;
	}
	
	public virtual void Init_Lang_Set()
	{
		// Needs an object tagged Player_Manage that carries n_Language_Controll; otherwise this
		// throws.
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent (typeof(n_Language_Controll))).lang_Set_No;
	}
	
	// SE再生を行うAudioSourceとn_pMenu_SE_DBをキャッシュしておく.
	public virtual void Cash_SE_AudioSystem()
	{
		// Both caches come from the object tagged SE_AudioSystem. The menu SE database is reached
		// through that object's n_SE_AudioSystem and its pMenu_SE object, and every button press
		// here plays a clip from it.
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent (typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent (typeof(n_pMenu_SE_DB));
	}
	
	//==================================================================================================
	// Start
	//==================================================================================================
	public virtual void Start ()
	{
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		// Kept because BattleStart_Comfirm writes the chosen map, BGM, boss and level into it
		// before the scene changes.
		freeBattle_Setting_cash = (n_FreeBattle_Setting)player_Manage_cash.GetComponent (typeof(n_FreeBattle_Setting));
		
		player_cash = GameObject.FindGameObjectWithTag("Player");
		charInfo_cash = (n_CharInfo)player_cash.GetComponent (typeof(n_CharInfo));
		
		//カメラキャッシュ
		camera_Main = ((GameObject)GameObject.FindGameObjectWithTag("MainCamera")).GetComponent (typeof(Camera)) as Camera;
		// Only used by the transition coroutines, which turn the main camera back on and this
		// selection camera off.
		camera_Sub1 = ((GameObject)GameObject.FindGameObjectWithTag("FB_Select_Camera")).GetComponent (typeof(Camera)) as Camera;
		
		//FreeBattle_PlayerManage.
		freeBattle_PlayerManage = (n_FreeBattle_PlayerManage)player_Manage_cash.GetComponent (typeof(n_FreeBattle_PlayerManage));
		
		// Reset so the buttons work each time the component starts.
		buttonLock2nd_flg =true;
		
		//言語設定コンポーネント参照
		Init_Lang_Set();
		
		//コンポーネント参照.
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		fadeInOut_White_cash = (FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White));
		// Expects n_FreeBattle_1st_New on the same GameObject. Its menu and button flags are how
		// the two screens hand control to each other.
		freeBattle_1st_cash = (n_FreeBattle_1st_New)GetComponent(typeof(n_FreeBattle_1st_New));
		
		// These lookups read components from the prefab assets assigned in the inspector; if a
		// prefab field is left empty, Start throws here.
		bossMapField_DataBase = (n_FreeBattle_MapDataBase)BossMapField_DataBase_Prefab.GetComponent(typeof(n_FreeBattle_MapDataBase));
		
		freeBattleMusic_DataBase = (n_FreeBattle_MusicDataBase)FreeBattleMusic_DataBase_Prefab.GetComponent(typeof(n_FreeBattle_MusicDataBase));
		
		freeBattle_Enemy_DataBase = (n_FreeBattle_EnemyDataBase)(((n_FreeBattle_1st_New)GetComponent(typeof(n_FreeBattle_1st_New))).freeBattle_Enemy_DataBase_Prefab).GetComponent(typeof(n_FreeBattle_EnemyDataBase));
		
		freeBattle_Enemy_Lv_DataBase = (n_FreeBattle_Enemy_Lv_DataBase)freeBattleEnemy_Lv_DataBase_Prefab.GetComponent(typeof(n_FreeBattle_Enemy_Lv_DataBase));
		
		charDB_cash = (n_CharDB)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_CharDB));
		
		//SE再生を行うAudioSourceとn_pMenu_SE_DBをキャッシュしておく.
		Cash_SE_AudioSystem();
	}
	
	//==================================================================================================
	// 難易度設定表示関数
	//==================================================================================================
	
	public virtual void FreeBattle_SettingDisp()
	{
		// Drawn first so the labels and buttons below appear on top of the panel.
		GUI.DrawTexture(new Rect(settingBK_x,settingBK_y,settingBK_width,settingBK_height),settingBK_Texture);
		
		// マップタイトル
		GUI.Label(new Rect(maptitle_x,maptitle_y,maptitle_width,maptitle_height),"Map","Teleport_AreaName");
		
		// GUI.Button comes first in the condition so the button is always drawn. With
		// buttonLock2nd_flg first, a locked state would short-circuit the call and the button
		// would vanish. The same order is used for every button in this class.
		if(GUI.Button(new Rect(mapLeft_Btn_x,mapLeft_Btn_y,mapLeft_Btn_width,mapLeft_Btn_height),string.Empty,"Dress_L_Button")
		    && buttonLock2nd_flg == true)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			
			map_No -= 1;
			
			
			// Wraps to the last entry. For example, with 4 maps and map_No 0, the left arrow gives
			// -1, which becomes 3.
			if(map_No < 0)
			{
				map_No = bossMapField_DataBase.bossMapField_Database.Length - 1;
			}
		}
		
		if(GUI.Button(new Rect(mapRight_Btn_x,mapRight_Btn_y,mapRight_Btn_width,mapRight_Btn_height),string.Empty,"Dress_R_Button")
		    && buttonLock2nd_flg == true)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			
			map_No += 1;
			
			
			// Wraps forward. For example, with 4 maps and map_No 3, the right arrow gives 4, which
			// becomes 0.
			if(map_No >= bossMapField_DataBase.bossMapField_Database.Length)
			{
				map_No = 0;
			}
		}
		
		// 名前表示.
		GUI.Label(new Rect(mapName_x,mapName_y,mapName_width,mapName_height),bossMapField_DataBase.bossMapField_Database[map_No].map_Name[lang_Set_No_copy],"Teleport_AreaName");
		
		// 名前表示.
		GUI.Label(new Rect(bossLvTitle_x,bossLvTitle_y,bossLvTitle_width,bossLvTitle_height),disp_Strength[lang_Set_No_copy],"Teleport_AreaName");
		
		if(GUI.Button(new Rect(bossLvLeft_x,bossLvLeft_y,bossLvLeft_width,bossLvLeft_height),string.Empty,"Dress_L_Button")
		    && buttonLock2nd_flg == true)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			
			enemyLv_No -= 1;
			// Wraps to the highest released level rather than to a database length. For example,
			// with release_FBBossLv 2, going left from 0 lands on 2, shown as "Lv 3".
			if(enemyLv_No < 0)
			{
				enemyLv_No = freeBattle_PlayerManage.release_FBBossLv;
			}
		}
		
		if(GUI.Button(new Rect(bossLvRight_x,bossLvRight_y,bossLvRight_width,bossLvRight_height),string.Empty,"Dress_R_Button")
		    && buttonLock2nd_flg == true)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			
			enemyLv_No += 1;
			// The upper bound is inclusive: with release_FBBossLv 2, level index 2 is allowed and
			// 3 wraps to 0, shown as "Lv 1".
			if(enemyLv_No > freeBattle_PlayerManage.release_FBBossLv)
			{
				enemyLv_No = 0;
			}
		}
		
		// 名前表示
		GUI.Label(new Rect(bossLv_x,bossLv_y,bossLv_width,bossLv_height),"Lv " + (enemyLv_No + 1),"Teleport_AreaName");
		
		
		// 背景音楽
		GUI.Label(new Rect(bgmTitle_x,bgmTitle_y,bgmTitle_width,bgmTitle_height),"BGM","Teleport_AreaName");
		
		if(GUI.Button(new Rect(bgmLeft_x,bgmLeft_y,bgmLeft_width,bgmLeft_height),string.Empty,"Dress_L_Button")
		    && buttonLock2nd_flg == true)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			
			bgm_No -= 1;
			
			if(bgm_No < 0)
			{
				// Same wrap-around as the map arrows, over the music database length.
				bgm_No = freeBattleMusic_DataBase.freeBattleMusic_DataBase.Length - 1;
			}
		}
		
		if(GUI.Button(new Rect(bgmRight_x,bgmRight_y,bgmRight_width,bgmRight_height),string.Empty,"Dress_R_Button")
		    && buttonLock2nd_flg == true)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			
			bgm_No += 1;
			
			if(bgm_No >= freeBattleMusic_DataBase.freeBattleMusic_DataBase.Length)
			{
				bgm_No = 0;
			}
		}
		
		// 名前表示
		GUI.Label(new Rect(bgmName_x,bgmName_y,bgmName_width,bgmName_height),freeBattleMusic_DataBase.freeBattleMusic_DataBase[bgm_No].music_Name,"Teleport_AreaName");
	}
	
	//==================================================================================================
	// フリーバトル開始前に行うこと
	//==================================================================================================
	public virtual void FreeBattle_SceneStart()
	{
		// Prepares the player for field play: clears the shop/guild menu copy flags on menu,
		// health bar, battle mode, controller, joystick and camera components, then makes the body
		// and sword meshes visible again.
		int i = 0;
		GameObject[] playerBody ;
		
		// キャッシュ
		GameObject player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		n_HealthBar healthBar_cash = (n_HealthBar)player_Manage_cash.GetComponent(typeof(n_HealthBar));
		
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal user_cash = (n_ThirdPersonController_normal)player_cash.GetComponent (typeof(n_ThirdPersonController_normal));
		Joystick joystickController_cash = (Joystick)(((GameObject)GameObject.FindGameObjectWithTag("SingleJoystick")).GetComponent (typeof(Joystick)));
		
		GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springCamera_cash = (SpringFollowCamera)mainCamera_cash.GetComponent (typeof(SpringFollowCamera));
		
		// Each of these objects must exist with its tag and component, or the cast result is null
		// and these assignments throw.
		menu_Main_cash.shopGuildMenu_copy_flg = false;
		healthBar_cash.shopGuildMenu_copy_flg = false;
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg = false;
		user_cash.guildShopMenuMain_copy_flg = false;
		joystickController_cash.shopGuildMenu_copy_flg = false;
		springCamera_cash.shopGuildMenu_copy_flg = false;
		
		
		// Playerの体装備を見えるようにする
		playerBody = GameObject.FindGameObjectsWithTag("PlayerBody");
		// Every object tagged PlayerBody has its SkinnedMeshRenderer enabled; each must carry one.
		for(i = 0; i < playerBody.Length; i++)
		{
			((SkinnedMeshRenderer)playerBody[i].GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
		}
		
		// ヴァルドス装備は脱衣装備と装備が異なるので、特別な処理を行う.
		if(charInfo_cash.charType == CharType.Valdos)
		{
			// For Valdos every PlayerSword-tagged object is shown. For other character types only
			// the first one that FindGameObjectWithTag returns is shown, and only if one exists.
			GameObject[] playerSword = GameObject.FindGameObjectsWithTag("PlayerSword");
			for(int j = 0; j < playerSword.Length; j++)
			{
				((SkinnedMeshRenderer)playerSword[j].GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			}
		}
		else if (GameObject.FindGameObjectWithTag("PlayerSword") != null)
		{
			((SkinnedMeshRenderer)((GameObject)GameObject.FindGameObjectWithTag("PlayerSword")).GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
		}
	}
	
	// フェードアウトし、ボスシーンへ移行.
	public IEnumerator BossField_Change()
	{
		// Sets whiteFade_flg on the player's scene manager and starts the white fade-out, then
		// waits one second before the music fade.
		GameObject player_Cash = GameObject.FindGameObjectWithTag("Player");
		n_Scene_Field_Manage scene_Field_Manage_cash = (n_Scene_Field_Manage)player_Cash.GetComponent (typeof(n_Scene_Field_Manage));
		scene_Field_Manage_cash.whiteFade_flg =true;
		
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		
		// 背景音楽フェードアウト
		((n_Scene_Field_MusicFadeInOut)player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut))).FadeOut_Music(bgm_No);
		
		// フリーバトル開始前に行うこと
		FreeBattle_SceneStart();
		
		// フェードアウト終了まで待機.
		yield return new WaitForSeconds(2.0f);
		
		// Hands control back to the first menu and swaps cameras before loading, so the cameras
		// already match field play when the new scene begins.
		freeBattle_1st_cash.freeBattle_Menu1st_flg =true;
		freeBattle_Menu2nd_flg =false;
		
		camera_Main.enabled =true;
		camera_Sub1.enabled =false;
		
		// Loads the boss scene for the chosen map through SceneChange.
		SceneChange(map_No);
	}
	
	public IEnumerator BossField_Change_New()
	{
		// Uses the same fade start as BossField_Change. It then sets the preparation scene name
		// from the boss group and loads the BGM entry's ready scene, instead of the map's boss
		// scene.
		GameObject player_Cash = GameObject.FindGameObjectWithTag("Player");
		n_Scene_Field_Manage scene_Field_Manage_cash = (n_Scene_Field_Manage)player_Cash.GetComponent (typeof(n_Scene_Field_Manage));
		scene_Field_Manage_cash.whiteFade_flg =true;
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		
		// Flags and cameras are switched after one second of fade, before the load call below.
		freeBattle_1st_cash.freeBattle_Menu1st_flg =true;
		freeBattle_Menu2nd_flg =false;
		
		camera_Main.enabled =true;
		camera_Sub1.enabled =false;
		
		//出撃準備画面へ移行.
		if(boss_No_copy == 0 || boss_No_copy == 1 || boss_No_copy == 2)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Rifia";
		}
		else if(boss_No_copy == 3 || boss_No_copy == 4 || boss_No_copy == 5)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Arwin";
		}
		else if(boss_No_copy == 6 || boss_No_copy == 7 || boss_No_copy == 8)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Yulia";
		}
		else if(boss_No_copy == 9 || boss_No_copy == 10 || boss_No_copy == 11)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Shelia";
		}
		else if(boss_No_copy == 12 || boss_No_copy == 13 || boss_No_copy == 14)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Yumiru";
		}
		else if(boss_No_copy == 15 || boss_No_copy == 16 || boss_No_copy == 18)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_GroundMonster";
		}
		else if(boss_No_copy == 17)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Naga";
		}
		else if(boss_No_copy == 19 || boss_No_copy == 20 || boss_No_copy == 21)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_WingMonster";
		}
		else if(boss_No_copy == 22 || boss_No_copy == 23)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Omega";
		}
		else if(boss_No_copy == 24 || boss_No_copy == 25 || boss_No_copy == 26)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Kairu";
		}
		else if(boss_No_copy == 27 || boss_No_copy == 28 || boss_No_copy == 29)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Yuifan";
		}
		else if(boss_No_copy == 30)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Valdos";
		}
		else if(boss_No_copy == 31)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Mito";
		}
		else if(boss_No_copy == 32)
		{
			((n_CharChange_PlayerManage)((GameObject)GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Ready_Enemy_Reia";
		}
		
		// The scene loaded next comes from the music entry, so bgm_No must be a valid index here.
		string bgm_Ready_SceneName = freeBattleMusic_DataBase.freeBattleMusic_DataBase[bgm_No].bgmReady_SceneName;
		Application.LoadLevel(bgm_Ready_SceneName);
	}
	
	//フェードアウト後、ボスシーンへ移行.
	public virtual void SceneChange(int map_No_copy)
	{
		// The caller must pass a valid index into the map database.
		Application.LoadLevel(bossMapField_DataBase.bossMapField_Database[map_No_copy].boss_SceneName);
	}
	
	//==================================================================================================
	// 開始確認画面表示関数
	//==================================================================================================
	
	public virtual void BattleStart_Comfirm()
	{
		// A nested group, so these rectangles are relative to battleSt_Gr, which is itself inside
		// the FB_2ndGr group opened by OnGUI.
		GUI.BeginGroup(new Rect(battleSt_Gr_x, battleSt_Gr_y, battleSt_Gr_width, battleSt_Gr_height));
		
		GUI.DrawTexture(new Rect(battleSt_BK_x, battleSt_BK_y, battleSt_BK_width, battleSt_BK_height), settingBK_Texture);
		
		// 決定ボタンか、それ以外ボタンかを表示する.
		if(GUI.Button(new Rect(battleSt_x,battleSt_y,battleSt_width,battleSt_height),battle_Start[lang_Set_No_copy])
		    && !fadeInOut_White_cash.whiteFade_flg == true
		    && buttonLock2nd_flg == true)
		{
			buttonLock2nd_flg = false;
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			
			//1stでの選択状態を保持する為に格納する.
			freeBattle_Setting_cash.boss_No_copy2 = boss_No_copy;
			freeBattle_Setting_cash.enemyLv_No_copy = enemyLv_No;
			freeBattle_Setting_cash.questRequest_scrollPosition_copy = freeBattle_1st_cash.questRequest_scrollPosition;
			freeBattle_Setting_cash.map_No_copy = map_No;
			freeBattle_Setting_cash.bgm_No_copy = bgm_No;
			
			// FB_Running_flg marks a free battle as in progress for whatever reads
			// n_FreeBattle_Setting later.
			freeBattle_Setting_cash.FB_Running_flg = true;
			
			((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = 0;
			
			// Runs as a coroutine so the fade can play across frames before the load.
			StartCoroutine(BossField_Change_New());
		}
		
		if(GUI.Button(new Rect(battleStNot_x,battleStNot_y,battleStNot_width,battleStNot_height),disp_Cancel[lang_Set_No_copy])
		    && !fadeInOut_White_cash.whiteFade_flg == true
		    && buttonLock2nd_flg == true)
		{
			buttonLock2nd_flg = false;
			// Re-enables the first menu's buttons right away, while this screen's buttons stay
			// locked.
			freeBattle_1st_cash.buttonLock_flg = true;
			
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
			
			BattleCancel();
		}
		
		GUI.EndGroup();
	}
	
	//キャンセルボタン.
	public virtual void BattleCancel()
	{
		// Started as a coroutine so the fade timing runs over several frames while OnGUI keeps
		// drawing.
		StartCoroutine(Change_FreeBattle_1st_Return());
	}
	//メニュー設定情報初期化
	public virtual void InitFreeBattle_2nd_Setting()
	{
		// Restores the state in which no boss is picked and the first map, first BGM and level 1
		// are selected.
		boss_No_copy =-10;
		
		map_No =0;
		
		bgm_No =0;
		
		enemyLv_No =0;
	}
	
	public virtual IEnumerator Change_FreeBattle_1st_Return()
	{
		// The screen fades out, and three seconds pass in total (1.0 then 2.0) before the menus
		// swap under the white overlay.
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		
		yield return new WaitForSeconds(2.0f);
		
		freeBattle_1st_cash.freeBattle_Menu1st_flg =true;
		freeBattle_Menu2nd_flg =false;
		
		//フェードイン.
		fadeInOut_White_cash.whiteFade_flg =true;
		fadeInOut_White_cash.fadeIn_White();
		yield return new WaitForSeconds(1.8f);
		fadeInOut_White_cash.alpha = 0;
		fadeInOut_White_cash.whiteFade_flg =false;
	}
	
	public virtual void OnGUI ()
	{
		// The skin is assigned every GUI call, because GUI.skin applies only to the OnGUI pass in
		// which it is set.
		GUI.skin = charChenge_GUISkin;
		
		if(freeBattle_Menu2nd_flg == true)
		{
			//背景.
			GUI.DrawTexture(new Rect(nightSky_BK_x,nightSky_BK_y,Screen.width,Screen.height),nightSky_BK);
			
			// オプション画面本体
			GUI.BeginGroup(new Rect(FB_2ndGr_x, FB_2ndGr_y, Screen.width, Screen.height));
			
			// Looked up by tag on every GUI call; model_YousoNo must be a valid index into
			// char_DB.
			int model_YousoNo = ((n_CharInfo)(GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo)))).model_YousoNo;
			GUI.DrawTexture(new Rect(player2DTex_x,player2DTex_y,player2DTex_width,player2DTex_height),charDB_cash.char_DB[model_YousoNo].charTexture_Status);
			
			//ボスが選択されているか.
			if(boss_No_copy >= 0)
			{
				GUI.DrawTexture(new Rect(boss2DTex_x,boss2DTex_y,boss2DTex_width,boss2DTex_height),freeBattle_Enemy_DataBase.free_Battle_EnemyDataBase[boss_No_copy].FB_EnemyTexture);
			}
			
			//難易度設定を表示.
			FreeBattle_SettingDisp();
			
			// Drawn after the settings panel, so the map image sits above that background texture.
			GUI.DrawTexture(new Rect(bossMap_x,bossMap_y,bossMap_width,bossMap_height),bossMapField_DataBase.bossMapField_Database[map_No].map_Image);
			
			//開始確認コマンドの表示.
			BattleStart_Comfirm();
			
			
			GUI.EndGroup();
		}
	}
	
	public virtual void Main ()
	{
	}
	
	
}

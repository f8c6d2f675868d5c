/*
 * Runs one free-battle fight and its result screens. Start caches scene components, heals the
 * player, spawns a boss whose stats come from the level table row enemyLv_No_copy2, and after a
 * short delay switches the player into battle mode. FreeBattle_WinAfter or FreeBattle_LoseAfter
 * starts a coroutine that fades to white, clears battle state, moves the player to the
 * after-position under a rotating sub camera, fades back and raises a flag. OnGUI turns that flag
 * into a sliding result panel. Its Next buttons drive the reward coroutine, then a shared final
 * button that fades out and loads another level.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
[ExecuteInEditMode]
public class n_FreeBattle_Controll : MonoBehaviour
{
	/// <summary>
	/// Seconds Start waits after spawning the boss before it enables battle mode on the player; the
	/// constructor sets it to 0.5.
	/// </summary>
	public float battleMode_DelayTime;
	/// <summary>
	/// Language index used by OnGUI to pick from the disp_* arrays and the reward row's
	/// itemGet_Name. The constructor sizes the disp_* arrays to two, so with those defaults only 0
	/// and 1 are valid indices.
	/// </summary>
	public int lang_Set_No_copy;
	/// <summary>
	/// Localized caption for the gained-points row, one entry per language index.
	/// </summary>
	public string[] disp_Get_FBp;
	/// <summary>
	/// Localized caption for the gained-item row, indexed by lang_Set_No_copy.
	/// </summary>
	public string[] disp_Get_Item;
	/// <summary>
	/// Localized text appended after the item quantity on the win panel.
	/// </summary>
	public string[] disp_Quan;
	/// <summary>
	/// Localized text shown in place of an item name on the loss panel.
	/// </summary>
	public string[] disp_None;
	/// <summary>
	/// Boss number copied from n_FreeBattle_Setting in Start. It selects the victory flag set by
	/// FB_Boss_flg_Addition. The initial -10 matches none of its branches.
	/// </summary>
	private int boss_No_copy3;
	/// <summary>
	/// Level row copied from n_FreeBattle_Setting in Start. It indexes both the enemy level table,
	/// for boss stats, and the reward table, for points and item.
	/// </summary>
	private int enemyLv_No_copy2;
	private GameObject player_Manage_cash;
	private n_FreeBattle_Setting freeBattle_Setting_cash;
	private n_Menu_Main playerMenuMain_cash;
	private n_HealthBar playerHealthBar_cash;
	private Joystick joystick_cash;
	private SpringFollowCamera springFollowCamera_cash;
	private n_Inventory inventory_cash;
	private n_Player_Status_Manage player_Status_cash;
	private n_Menu_Main menu_Main_cash;
	public GameObject FB_Enemy_DB_Src_Prefab;
	public FB_Enemy_DB_Src FB_Enemy_DB_Src_cash;
	public GameObject freeBattleEnemy_Lv_DataBase_Prefab;
	private n_FreeBattle_Enemy_Lv_DataBase freeBattle_Enemy_Lv_DataBase;
	public GameObject freeBattle_GetBP_DataBase_Prefab;
	private n_FreeBattle_GetBP_DataBase freeBattle_GetBP_DataBase;
	public GameObject Boss_Spawn_Position_Prefab;
	public GameObject subRotateCamera_Prefab;
	private Camera camera_Main;
	private Camera camera_Sub1;
	public GameObject FB_AfterPosition_Prefab;
	private GameObject mainCamera_cash;
	private FadeInOut_White fadeInOut_White_cash;
	private bool whiteFade_flg;
	private GameObject player_cash;
	public GUISkin self_GUISkin;
	/// <summary>
	/// Stage 1 of the win result: while true, OnGUI slides the panel in and accepts the first Next
	/// click.
	/// </summary>
	public bool FB_After_1st_flg;
	/// <summary>
	/// Stage 2 of the win result: the panel slides out. OnGUI draws it only for 2 seconds after
	/// stage 1 was last drawn.
	/// </summary>
	private bool FB_After_2nd_flg;
	/// <summary>
	/// Stage 3, shared by win and loss: OnGUI draws the final Next button that leaves the scene.
	/// </summary>
	private bool FB_After_3rd_flg;
	public float FBAfter1st_Gr_x;
	public float FBAfter1st_Gr_y;
	public float FBAfter1st_Gr_width;
	public float FBAfter1st_Gr_height;
	public float FBAfter1st_BK_x;
	public float FBAfter1st_BK_y;
	public float FBAfter1st_BK_width;
	public float FBAfter1st_BK_height;
	public Texture2D FBAfter1st_BK_Texture;
	public float WinDisp_x;
	public float WinDisp_y;
	public float WinDisp_width;
	public float WinDisp_height;
	public float GetBP_x;
	public float GetBP_y;
	public float GetBP_width;
	public float GetBP_height;
	public float BP_Value_x;
	public float BP_Value_y;
	public float BP_Value_width;
	public float BP_Value_height;
	public float GetItem_x;
	public float GetItem_y;
	public float GetItem_width;
	public float GetItem_height;
	public float ItemName_x;
	public float ItemName_y;
	public float ItemName_width;
	public float ItemName_height;
	public float next1st_x;
	public float next1st_y;
	public float next1st_width;
	public float next1st_height;
	public float next_String_dx;
	public float next_String_dy;
	/// <summary>
	/// SmoothDamp velocity for the panel slide. Only the x component is used, and it is shared by
	/// the slide-in and slide-out moves.
	/// </summary>
	private Vector3 verocity_FBAfter1st_Gr;
	/// <summary>
	/// Time.time at the last OnGUI call that drew stage 1 (win or loss); the matching stage 2 is
	/// drawn until 2 seconds after it.
	/// </summary>
	private float remainingTime_FBAfter1st_Gr;
	public float next2nd_x;
	public float next2nd_y;
	public float next2nd_width;
	public float next2nd_height;
	public float next2nd_String_dx;
	public float next2nd_String_dy;
	public SceneName_Type sceneMusicName_FB1st;
	private n_FreeBattle_PlayerManage freeBattle_PlayerManage_cash;
	private KGFMapSystem KGFMapSystem_cash;
	/// <summary>
	/// Loss counterparts of the three stage flags. The loss flow has its own stages 1 and 2 but
	/// reuses FB_After_3rd_flg for the final button.
	/// </summary>
	private bool FB_LoseAfter_1st_flg;
	private bool FB_LoseAfter_2nd_flg;
	private bool FB_LoseAfter_3rd_flg;
	/// <summary>
	/// Passed to GUI.depth. In Unity's immediate GUI, lower depth values are drawn on top, so -1100
	/// places this panel above GUI scripts with higher depths.
	/// </summary>
	public int depth_gui;
	public AudioSource audioSource_Player_cash;
	public GameObject FB_Win_Voice_DB_Prefab;
	public n_FB_ALL_WinVoice_DB fb_ALL_WinVoice_DB_cash;
	public GameObject FB_EnemyVoice_DB_Prefab;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	/// <summary>
	/// Field defaults. Unity deserialization can replace the public ones with inspector values.
	/// FBAfter1st_Gr_x is set again in Awake, after deserialization.
	/// </summary>
	public n_FreeBattle_Controll()
	{
		this.battleMode_DelayTime = 0.5f;
		this.disp_Get_FBp = new string[2];
		this.disp_Get_Item = new string[2];
		this.disp_Quan = new string[2];
		this.disp_None = new string[2];
		// -10 matches no case in FB_Boss_flg_Addition, so no victory is recorded until Start
		// copies a real boss number.
		this.boss_No_copy3 = -10;
		this.FBAfter1st_Gr_width = 300f;
		this.FBAfter1st_Gr_height = 500f;
		this.FBAfter1st_BK_width = 300f;
		this.FBAfter1st_BK_height = 400f;
		this.WinDisp_width = 300f;
		this.WinDisp_height = 200f;
		this.GetBP_width = 300f;
		this.GetBP_height = 100f;
		this.BP_Value_width = 300f;
		this.BP_Value_height = 100f;
		this.GetItem_width = 300f;
		this.GetItem_height = 100f;
		this.ItemName_width = 300f;
		this.ItemName_height = 100f;
		this.next1st_width = 300f;
		this.next1st_height = 80f;
		this.verocity_FBAfter1st_Gr = Vector3.zero;
		this.next2nd_width = 300f;
		this.next2nd_height = 80f;
		this.depth_gui = -1100;
	}
	
	/// <summary>
	/// Sets the language index directly. The value is used as an array index on every OnGUI panel
	/// draw, so it must fit the disp_* arrays and itemGet_Name.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		this.lang_Set_No_copy = lang_Set_No;
	}
	
	public virtual void Init_Lang_Set()
	{
		// Reads the current language index from n_Language_Controll on the Player_Manage object.
		this.lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	
	/// <summary>
	/// Caches the sound-effect AudioSource and, through its n_SE_AudioSystem.pMenu_SE object, the
	/// menu sound table. OnGUI needs both before any Next button can be clicked.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{
		this.pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		this.pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)this.pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	
	/// <summary>
	/// Instantiates the boss at the spawn marker's position and rotation and copies one level-table
	/// row into its status and experience components. It must run after Start has set
	/// FB_Enemy_DB_Src_cash, freeBattle_Enemy_Lv_DataBase and enemyLv_No_copy2.
	/// </summary>
	public virtual void Generate_Setting_Boss()
	{
		GameObject boss = (GameObject)UnityEngine.Object.Instantiate(this.FB_Enemy_DB_Src_cash.FB_Enemy_Char_DB, this.Boss_Spawn_Position_Prefab.transform.position, this.Boss_Spawn_Position_Prefab.transform.rotation);
		global::Status_Boss1 status_Boss = (global::Status_Boss1)boss.GetComponent(typeof(global::Status_Boss1));
		status_Boss.maxHealth = this.freeBattle_Enemy_Lv_DataBase.freeBattleEnemy_Lv_DataBase[this.enemyLv_No_copy2].set_maxHealth;
		// Health is set equal to the new maximum so the boss starts at full health for this level.
		status_Boss.health = status_Boss.maxHealth;
		status_Boss.atk = this.freeBattle_Enemy_Lv_DataBase.freeBattleEnemy_Lv_DataBase[this.enemyLv_No_copy2].set_atk;
		status_Boss.def = this.freeBattle_Enemy_Lv_DataBase.freeBattleEnemy_Lv_DataBase[this.enemyLv_No_copy2].set_def;
		status_Boss.matk = this.freeBattle_Enemy_Lv_DataBase.freeBattleEnemy_Lv_DataBase[this.enemyLv_No_copy2].set_matk;
		status_Boss.mdef = this.freeBattle_Enemy_Lv_DataBase.freeBattleEnemy_Lv_DataBase[this.enemyLv_No_copy2].set_mdef;
		// Experience rewards come from the same row as the combat stats, so stats and rewards
		// always match the chosen level.
		n_GainEXP_Boss1 gainExp = (n_GainEXP_Boss1)boss.GetComponent(typeof(n_GainEXP_Boss1));
		gainExp.expGain = this.freeBattle_Enemy_Lv_DataBase.freeBattleEnemy_Lv_DataBase[this.enemyLv_No_copy2].set_expGain;
		gainExp.mysticExpGain = this.freeBattle_Enemy_Lv_DataBase.freeBattleEnemy_Lv_DataBase[this.enemyLv_No_copy2].set_mysticExpGain;
	}
	
	/// <summary>
	/// Puts the panel at x 1400 after deserialization. Its first display then slides from there
	/// toward 189.5 in OnGUI.
	/// </summary>
	public virtual void Awake()
	{
		this.FBAfter1st_Gr_x = 1400f;
	}
	
	/// <summary>
	/// Coroutine Start: everything before the yield runs on the first frame. changePlayerBattleMode
	/// is a local variable that stays alive across the wait.
	/// </summary>
	public virtual IEnumerator Start()
	{
		this.player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		this.freeBattle_Setting_cash = (n_FreeBattle_Setting)this.player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting));
		this.playerMenuMain_cash = (n_Menu_Main)this.player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		this.playerHealthBar_cash = (n_HealthBar)this.player_Manage_cash.GetComponent(typeof(n_HealthBar));
		this.joystick_cash = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		this.inventory_cash = (n_Inventory)this.player_Manage_cash.GetComponent(typeof(n_Inventory));
		this.player_Status_cash = (n_Player_Status_Manage)this.player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
		this.menu_Main_cash = (n_Menu_Main)this.player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		this.freeBattle_PlayerManage_cash = (n_FreeBattle_PlayerManage)this.player_Manage_cash.GetComponent(typeof(n_FreeBattle_PlayerManage));
		this.KGFMapSystem_cash = (KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem));
		n_ChangePlayerBattleMode changePlayerBattleMode = (n_ChangePlayerBattleMode)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_ChangePlayerBattleMode));
		// These two public fields are overwritten with scene objects found by tag. Inspector
		// values for FB_Enemy_DB_Src_Prefab and subRotateCamera_Prefab are not used after this.
		this.FB_Enemy_DB_Src_Prefab = GameObject.FindGameObjectWithTag("FB_Enemy_DB_Src");
		this.FB_Enemy_DB_Src_cash = (FB_Enemy_DB_Src)this.FB_Enemy_DB_Src_Prefab.GetComponent(typeof(FB_Enemy_DB_Src));
		// Read with GetComponent straight from the assigned prefab objects; no instance is
		// created.
		this.freeBattle_Enemy_Lv_DataBase = (n_FreeBattle_Enemy_Lv_DataBase)this.freeBattleEnemy_Lv_DataBase_Prefab.GetComponent(typeof(n_FreeBattle_Enemy_Lv_DataBase));
		this.freeBattle_GetBP_DataBase = (n_FreeBattle_GetBP_DataBase)this.freeBattle_GetBP_DataBase_Prefab.GetComponent(typeof(n_FreeBattle_GetBP_DataBase));
		this.mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		this.fadeInOut_White_cash = (FadeInOut_White)this.mainCamera_cash.GetComponent(typeof(FadeInOut_White));
		this.springFollowCamera_cash = (SpringFollowCamera)this.mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
		this.subRotateCamera_Prefab = GameObject.FindGameObjectWithTag("SubRotateCamera");
		this.camera_Main = (Camera)this.mainCamera_cash.GetComponent(typeof(Camera));
		this.camera_Sub1 = (Camera)this.subRotateCamera_Prefab.GetComponent(typeof(Camera));
		this.audioSource_Player_cash = (AudioSource)GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent(typeof(AudioSource));
		this.fb_ALL_WinVoice_DB_cash = (n_FB_ALL_WinVoice_DB)this.FB_Win_Voice_DB_Prefab.GetComponent(typeof(n_FB_ALL_WinVoice_DB));
		// Order matters. The language and sound caches are needed by OnGUI, and enemyLv_No_copy2
		// must be copied before Generate_Setting_Boss reads it.
		this.Init_Lang_Set();
		this.Heal_All_HPMP();
		this.boss_No_copy3 = this.freeBattle_Setting_cash.boss_No_copy2;
		this.enemyLv_No_copy2 = this.freeBattle_Setting_cash.enemyLv_No_copy;
		this.Generate_Setting_Boss();
		this.Cash_SE_AudioSystem();
		// this.audio is this object's own AudioSource. Its volume follows the voice slider stored
		// in n_Config_PlayerManage.
		this.audio.volume = ((n_Config_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Config_PlayerManage))).voice_SliderValue_copy;
		yield return new WaitForSeconds(this.battleMode_DelayTime);
		// Battle mode and the camera's search change are enabled only after battleMode_DelayTime,
		// so the boss exists before the player enters battle mode.
		changePlayerBattleMode.battleModePlayer_flg = true;
		((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).searchChange_flg = true;
	}
	
	/// <summary>
	/// Closes the main menu and fullscreen map if open, then hands the win sequence to
	/// FreeBattle_EndAfter_WFade.
	/// </summary>
	public virtual void FreeBattle_WinAfter()
	{
		if (this.menu_Main_cash.menuMain_flg)
		{
			this.menu_Main_cash.CloseMenu();
		}
		if (this.KGFMapSystem_cash.GetFullscreen())
		{
			this.KGFMapSystem_cash.SetFullscreen(false);
		}
		this.StartCoroutine(this.FreeBattle_EndAfter_WFade());
	}
	
	/// <summary>
	/// Teleports the player to the FB_AfterPosition_Prefab transform, disables the map system, and
	/// swaps from the main camera to the rotating sub camera. FBAfter_NextButton_2nd reverses the
	/// camera swap.
	/// </summary>
	public virtual void PlayerPlace_RotateSubCamera_Setting()
	{
		this.player_cash = GameObject.FindGameObjectWithTag("Player");
		((Transform)this.player_cash.GetComponent(typeof(Transform))).position = ((Transform)this.FB_AfterPosition_Prefab.GetComponent(typeof(Transform))).position;
		((Transform)this.player_cash.GetComponent(typeof(Transform))).rotation = ((Transform)this.FB_AfterPosition_Prefab.GetComponent(typeof(Transform))).rotation;
		((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = false;
		this.camera_Main.enabled = false;
		this.camera_Sub1.enabled = true;
		n_SubRotate_Camera subRotateCamera = (n_SubRotate_Camera)this.subRotateCamera_Prefab.GetComponent(typeof(n_SubRotate_Camera));
		subRotateCamera.enabled = true;
		n_CharInfo charInfo = (n_CharInfo)this.player_cash.GetComponent(typeof(n_CharInfo));
		// For Valdos the sub camera is raised by 0.11 from its current height. For example, y 1.50
		// becomes 1.61, and each call adds another 0.11.
		if (charInfo.charType == CharType.Valdos)
		{
			float raisedY = ((Transform)this.subRotateCamera_Prefab.GetComponent(typeof(Transform))).position.y + 0.11f;
			Vector3 position = ((Transform)this.subRotateCamera_Prefab.GetComponent(typeof(Transform))).position;
			position.y = raisedY;
			((Transform)this.subRotateCamera_Prefab.GetComponent(typeof(Transform))).position = position;
		}
	}
	
	/// <summary>
	/// Closes the menu and map, then sets shopGuildMenu_copy_flg on the menu, health bar,
	/// battle-mode, controller, joystick and follow-camera components. Nothing in this class sets
	/// them back to false.
	/// </summary>
	public virtual void Not_Display_FBResult()
	{
		if (this.menu_Main_cash.menuMain_flg)
		{
			this.menu_Main_cash.CloseMenu();
		}
		if (this.KGFMapSystem_cash.GetFullscreen())
		{
			this.KGFMapSystem_cash.SetFullscreen(false);
		}
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal thirdPersonController = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));
		this.playerMenuMain_cash.shopGuildMenu_copy_flg = true;
		this.playerHealthBar_cash.shopGuildMenu_copy_flg = true;
		changePlayerBattleMode.shopGuildMenu_copy_flg = true;
		thirdPersonController.guildShopMenuMain_copy_flg = true;
		this.joystick_cash.shopGuildMenu_copy_flg = true;
		this.springFollowCamera_cash.shopGuildMenu_copy_flg = true;
	}
	
	/// <summary>
	/// Win sequence: fade out for 1 s, clear battle state under the white screen, reposition the
	/// player and cameras, fade back in, wait, then show the stage 1 panel and play a win voice.
	/// </summary>
	public virtual IEnumerator FreeBattle_EndAfter_WFade()
	{
		this.fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		((n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode))).Clear_BattleMode();
		((n_Scene_Field_Manage)player_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		this.Not_Display_FBResult();
		// Unity's GameObject-to-bool conversion makes this a null check; the popup is deleted only
		// if one exists.
		if (GameObject.FindGameObjectWithTag("Exp_PopUp_2nd"))
		{
			((n_DestroyTimeDuration)GameObject.FindGameObjectWithTag("Exp_PopUp_2nd").GetComponent(typeof(n_DestroyTimeDuration))).Delete();
		}
		// Every object tagged shield is destroyed through its n_DestroyGameObgect component, so
		// each one needs that component.
		GameObject[] groundSLD_cash = GameObject.FindGameObjectsWithTag("shield");
		for (int i = 0; i < groundSLD_cash.Length; i++)
		{
			((n_DestroyGameObgect)groundSLD_cash[i].GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		}
		n_CharInfo charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
		// Index into FB_Win_Voice. It stays 0, the same as Awien, when the character type matches
		// no branch. Reia uses 9, so the table needs at least ten entries.
		int winVoice_No = 0;
		if (charInfo_cash.charType == CharType.Rifia)
		{
			((Player_Animation)player_cash.GetComponent(typeof(Player_Animation))).Animation_Idle();
			winVoice_No = 1;
		}
		else if (charInfo_cash.charType == CharType.Awien)
		{
			((Player_Animation_man)player_cash.GetComponent(typeof(Player_Animation_man))).Animation_Idle();
			winVoice_No = 0;
		}
		else if (charInfo_cash.charType == CharType.Aoi)
		{
			((Player_Animation_Futaba)player_cash.GetComponent(typeof(Player_Animation_Futaba))).Animation_Idle();
			winVoice_No = 2;
		}
		else if (charInfo_cash.charType == CharType.Futaba)
		{
			((Player_Animation_Futaba)player_cash.GetComponent(typeof(Player_Animation_Futaba))).Animation_Idle();
			winVoice_No = 3;
		}
		else if (charInfo_cash.charType == CharType.Satomi)
		{
			((Player_Animation_Futaba)player_cash.GetComponent(typeof(Player_Animation_Futaba))).Animation_Idle();
			winVoice_No = 4;
		}
		else if (charInfo_cash.charType == CharType.Kairu)
		{
			((Player_Animation_Taichi)player_cash.GetComponent(typeof(Player_Animation_Taichi))).Animation_Idle();
			winVoice_No = 5;
		}
		else if (charInfo_cash.charType == CharType.Yuifan)
		{
			((Player_Animation_Yuifan)player_cash.GetComponent(typeof(Player_Animation_Yuifan))).Animation_Idle();
			winVoice_No = 6;
		}
		else if (charInfo_cash.charType == CharType.Mito)
		{
			((Player_Animation_Mito)player_cash.GetComponent(typeof(Player_Animation_Mito))).Animation_Idle();
			winVoice_No = 7;
		}
		else if (charInfo_cash.charType == CharType.Valdos)
		{
			((Player_Animation_Valdos)player_cash.GetComponent(typeof(Player_Animation_Valdos))).Animation_Idle();
			winVoice_No = 8;
		}
		else if (charInfo_cash.charType == CharType.Reia)
		{
			((Player_Animation_Reia)player_cash.GetComponent(typeof(Player_Animation_Reia))).Animation_Idle();
			winVoice_No = 9;
		}
		// Both fade flags stay true for the 1 s fade-in and are cleared afterwards.
		this.whiteFade_flg = true;
		this.PlayerPlace_RotateSubCamera_Setting();
		this.fadeInOut_White_cash.whiteFade_flg = true;
		this.fadeInOut_White_cash.fadeIn_White();
		yield return new WaitForSeconds(1.0f);
		this.fadeInOut_White_cash.whiteFade_flg = false;
		this.whiteFade_flg = false;
		yield return new WaitForSeconds(1.0f);
		// The panel appears 1 s after the fade-in ends, in step with the win voice below.
		this.FB_After_1st_flg = true;
		int randomVoice_No = 0;
		// Random.Range with ints excludes the upper bound. A clip list of length 3 gives 0, 1 or
		// 2.
		randomVoice_No = UnityEngine.Random.Range(0, this.fb_ALL_WinVoice_DB_cash.FB_Win_Voice[winVoice_No].vo_Win.Length);
		this.audioSource_Player_cash.clip = this.fb_ALL_WinVoice_DB_cash.FB_Win_Voice[winVoice_No].vo_Win[randomVoice_No];
		this.audioSource_Player_cash.Play();
	}
	
	/// <summary>
	/// Restores HP and MP to their maximums. Start calls it before the fight and both Next handlers
	/// call it after.
	/// </summary>
	public virtual void Heal_All_HPMP()
	{
		this.player_Status_cash.hitPoint = this.player_Status_cash.maxHitPoint;
		this.player_Status_cash.magicPoint = this.player_Status_cash.maxMagicPoint;
	}
	
	/// <summary>
	/// Runs on the first win Next click. StartCoroutine runs this up to the first yield at once, so
	/// stage 1 is cleared before another click can be read.
	/// </summary>
	public virtual IEnumerator FBAfter_NextButton_1st()
	{
		this.FB_After_1st_flg = false;
		this.FB_After_2nd_flg = true;
		// Awards points and the item from the reward row for the current level, the same values
		// the panel displays.
		this.player_Status_cash.Add_BP(this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].BP_Award);
		// When AddItem returns true, the same item id and quantity are passed to the warehouse
		// data component.
		bool full_Item_flg = this.inventory_cash.AddItem(this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].id_ItemGet, this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].quantity_Item);
		if (full_Item_flg)
		{
			((n_Warehouse_Item_Data)this.player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data))).AddItem_To_WareHouse(this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].id_ItemGet, this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].quantity_Item);
		}
		// The boss is destroyed only if an Enemy-tagged object remains. The two database objects
		// below are destroyed without a check, so they must still exist.
		if (GameObject.FindGameObjectWithTag("Enemy"))
		{
			((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		}
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("FB_Enemy_DB_Src").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		// Records the victory for boss_No_copy3, then passes the current level index to
		// Release_FBBossLv_1Plus.
		this.FB_Boss_flg_Addition(this.boss_No_copy3);
		((n_FreeBattle_PlayerManage)this.player_Manage_cash.GetComponent(typeof(n_FreeBattle_PlayerManage))).Release_FBBossLv_1Plus(this.enemyLv_No_copy2);
		this.Heal_All_HPMP();
		((n_Player_Status_Manage)this.player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage))).FB_Battle_After_flg = false;
		// Stage 3 appears 1.5 s later, while stage 2 is still drawn for up to 2 s, so the two
		// overlap for about 0.5 s.
		yield return new WaitForSeconds(1.5f);
		this.FB_After_3rd_flg = true;
	}
	
	/// <summary>
	/// Maps the boss number to one victory flag slot. For example, 17 sets
	/// enemyMonster_Victory_flg[2]. Numbers with no branch, such as 2, 5, 14 or -10, set nothing.
	/// </summary>
	public virtual void FB_Boss_flg_Addition(int boss_No_copy3_copy)
	{
		if (this.boss_No_copy3 == 0)
		{
			this.freeBattle_PlayerManage_cash.enemyRifia_Victory_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 1)
		{
			this.freeBattle_PlayerManage_cash.enemyRifia_Victory_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 3)
		{
			this.freeBattle_PlayerManage_cash.enemyArwin_Victory_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 4)
		{
			this.freeBattle_PlayerManage_cash.enemyArwin_Victory_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 6)
		{
			this.freeBattle_PlayerManage_cash.enemyYulia_Victiry_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 7)
		{
			this.freeBattle_PlayerManage_cash.enemyYulia_Victiry_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 9)
		{
			this.freeBattle_PlayerManage_cash.enemySheria_Victory_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 10)
		{
			this.freeBattle_PlayerManage_cash.enemySheria_Victory_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 12)
		{
			this.freeBattle_PlayerManage_cash.enemyYumiru_Victory_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 13)
		{
			this.freeBattle_PlayerManage_cash.enemyYumiru_Victory_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 24)
		{
			this.freeBattle_PlayerManage_cash.enemyKailu_Victory_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 25)
		{
			this.freeBattle_PlayerManage_cash.enemyKailu_Victory_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 27)
		{
			this.freeBattle_PlayerManage_cash.enemyYuifan_Victory_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 28)
		{
			this.freeBattle_PlayerManage_cash.enemyYuifan_Victory_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 15)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[0] = true;
		}
		else if (this.boss_No_copy3 == 16)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[1] = true;
		}
		else if (this.boss_No_copy3 == 17)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[2] = true;
		}
		else if (this.boss_No_copy3 == 18)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[3] = true;
		}
		else if (this.boss_No_copy3 == 19)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[4] = true;
		}
		else if (this.boss_No_copy3 == 20)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[5] = true;
		}
		else if (this.boss_No_copy3 == 21)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[6] = true;
		}
		else if (this.boss_No_copy3 == 22)
		{
			this.freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[7] = true;
		}
	}
	
	/// <summary>
	/// Final Next handler for both outcomes: fade out, flag a return to the select screen, restore
	/// the main camera, then load the BGM_Ready_FB_Select level.
	/// </summary>
	public virtual IEnumerator FBAfter_NextButton_2nd()
	{
		this.fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		((n_CharChange_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = "FB_Select";
		((n_FreeBattle_Setting)this.player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting))).FBAfter_Return_FB1st_flg = true;
		((n_Scene_Field_Manage)this.player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		// Camera swap back, reversing PlayerPlace_RotateSubCamera_Setting before the level load.
		this.camera_Sub1.enabled = false;
		this.camera_Main.enabled = true;
		Application.LoadLevel("BGM_Ready_FB_Select");
	}
	
	/// <summary>
	/// Loads FB_Select directly, without the fade or the flags set in FBAfter_NextButton_2nd.
	/// </summary>
	public virtual void SceneChange()
	{
		Application.LoadLevel("FB_Select");
	}
	
	/// <summary>
	/// Draws whichever result stages are flagged. Panel x moves by Mathf.SmoothDamp toward a target
	/// with 0.2 s smoothing and a maximum speed of 2000 per second.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.depth = this.depth_gui;
		if (this.self_GUISkin)
		{
			GUI.skin = this.self_GUISkin;
		}
		// The position is captured once, before either slide updates it. If stage 1 and stage 2
		// both run in one call, both damp from the same start.
		float startX = this.FBAfter1st_Gr_x;
		if (this.FB_After_1st_flg)
		{
			// Slide-in target 189.5. Starting from Awake's 1400, the panel eases left and settles
			// there.
			this.FBAfter1st_Gr_x = Mathf.SmoothDamp(startX, 189.5f, ref this.verocity_FBAfter1st_Gr.x, 0.2f, 2000f);
			GUI.BeginGroup(new Rect(this.FBAfter1st_Gr_x, this.FBAfter1st_Gr_y, this.FBAfter1st_Gr_width, this.FBAfter1st_Gr_height));
			GUI.DrawTexture(new Rect(this.FBAfter1st_BK_x, this.FBAfter1st_BK_y, this.FBAfter1st_BK_width, this.FBAfter1st_BK_height), this.FBAfter1st_BK_Texture);
			GUI.Label(new Rect(this.WinDisp_x, this.WinDisp_y, this.WinDisp_width, this.WinDisp_height), "Win", "FreeBattle_Win");
			GUI.Label(new Rect(this.GetBP_x, this.GetBP_y, this.GetBP_width, this.GetBP_height), this.disp_Get_FBp[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			GUI.Label(new Rect(this.BP_Value_x, this.BP_Value_y, this.BP_Value_width, this.BP_Value_height), RuntimeServices.op_Addition("＋", this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].BP_Award.ToString()), "FreeBattle_Res_EmeBlueFig");
			GUI.Label(new Rect(this.GetItem_x, this.GetItem_y, this.GetItem_width, this.GetItem_height), this.disp_Get_Item[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			GUI.Label(new Rect(this.ItemName_x, this.ItemName_y, this.ItemName_width, this.ItemName_height), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].itemGet_Name[this.lang_Set_No_copy], " "), this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].quantity_Item.ToString()), this.disp_Quan[this.lang_Set_No_copy]), "FreeBattle_Res_EmeBlueStr");
			if (GUI.Button(new Rect(this.next1st_x, this.next1st_y, this.next1st_width, this.next1st_height), string.Empty, "TeleportConfirm"))
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.decision);
				this.StartCoroutine(this.FBAfter_NextButton_1st());
			}
			GUI.Label(new Rect(this.next1st_x + this.next_String_dx, this.next1st_y + this.next_String_dy, this.next1st_width, this.next1st_height), "Next", "FreeBattle_NEXT");
			GUI.EndGroup();
			// Refreshed on every call that draws stage 1. Stage 2's 2 s window therefore starts
			// from the last stage 1 draw.
			this.remainingTime_FBAfter1st_Gr = Time.time;
		}
		// Stage 2 is drawn while less than 2 s have passed. If stage 1 was last drawn at t=10.0,
		// stage 2 draws until t reaches 12.0.
		if (this.FB_After_2nd_flg && !(this.remainingTime_FBAfter1st_Gr + 2f <= Time.time))
		{
			// Slide-out target -800 moves the panel left, away from its resting place at 189.5.
			this.FBAfter1st_Gr_x = Mathf.SmoothDamp(startX, -800f, ref this.verocity_FBAfter1st_Gr.x, 0.2f, 2000f);
			GUI.BeginGroup(new Rect(this.FBAfter1st_Gr_x, this.FBAfter1st_Gr_y, this.FBAfter1st_Gr_width, this.FBAfter1st_Gr_height));
			GUI.DrawTexture(new Rect(this.FBAfter1st_BK_x, this.FBAfter1st_BK_y, this.FBAfter1st_BK_width, this.FBAfter1st_BK_height), this.FBAfter1st_BK_Texture);
			GUI.Label(new Rect(this.WinDisp_x, this.WinDisp_y, this.WinDisp_width, this.WinDisp_height), "Win", "FreeBattle_Win");
			GUI.Label(new Rect(this.GetBP_x, this.GetBP_y, this.GetBP_width, this.GetBP_height), this.disp_Get_FBp[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			GUI.Label(new Rect(this.BP_Value_x, this.BP_Value_y, this.BP_Value_width, this.BP_Value_height), RuntimeServices.op_Addition("＋", this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].BP_Award.ToString()), "FreeBattle_Res_EmeBlueFig");
			GUI.Label(new Rect(this.GetItem_x, this.GetItem_y, this.GetItem_width, this.GetItem_height), this.disp_Get_Item[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			GUI.Label(new Rect(this.ItemName_x, this.ItemName_y, this.ItemName_width, this.ItemName_height), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].itemGet_Name[this.lang_Set_No_copy], " "), this.freeBattle_GetBP_DataBase.FB_Get_DataBase[this.enemyLv_No_copy2].quantity_Item.ToString()), this.disp_Quan[this.lang_Set_No_copy]), "FreeBattle_Res_EmeBlueStr");
			// Drawn only so the sliding panel looks like stage 1; a click here is ignored.
			GUI.Button(new Rect(this.next1st_x, this.next1st_y, this.next1st_width, this.next1st_height), string.Empty, "TeleportConfirm");
			GUI.Label(new Rect(this.next1st_x + this.next_String_dx, this.next1st_y + this.next_String_dy, this.next1st_width, this.next1st_height), "Next", "FreeBattle_NEXT");
			GUI.EndGroup();
		}
		if (this.FB_After_3rd_flg)
		{
			if (GUI.Button(new Rect(this.next2nd_x, this.next2nd_y, this.next2nd_width, this.next2nd_height), string.Empty, "TeleportConfirm"))
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.decision);
				// The flag is cleared before the coroutine starts, so the final button cannot
				// start a second scene load.
				this.FB_After_3rd_flg = false;
				this.StartCoroutine(this.FBAfter_NextButton_2nd());
			}
			GUI.Label(new Rect(this.next2nd_x + this.next2nd_String_dx, this.next2nd_y + this.next2nd_String_dy, this.next2nd_width, this.next2nd_height), "Next", "FreeBattle_NEXT");
		}
		if (this.FB_LoseAfter_1st_flg)
		{
			this.FBAfter1st_Gr_x = Mathf.SmoothDamp(startX, 189.5f, ref this.verocity_FBAfter1st_Gr.x, 0.2f, 2000f);
			GUI.BeginGroup(new Rect(this.FBAfter1st_Gr_x, this.FBAfter1st_Gr_y, this.FBAfter1st_Gr_width, this.FBAfter1st_Gr_height));
			GUI.DrawTexture(new Rect(this.FBAfter1st_BK_x, this.FBAfter1st_BK_y, this.FBAfter1st_BK_width, this.FBAfter1st_BK_height), this.FBAfter1st_BK_Texture);
			GUI.Label(new Rect(this.WinDisp_x, this.WinDisp_y, this.WinDisp_width, this.WinDisp_height), "Lose", "FreeBattle_Lose");
			GUI.Label(new Rect(this.GetBP_x, this.GetBP_y, this.GetBP_width, this.GetBP_height), this.disp_Get_FBp[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			// Fixed text that matches the Add_BP(3) award in FBAfter_Lose_NextButton_1st.
			GUI.Label(new Rect(this.BP_Value_x, this.BP_Value_y, this.BP_Value_width, this.BP_Value_height), "＋３", "FreeBattle_Res_EmeBlueFig");
			GUI.Label(new Rect(this.GetItem_x, this.GetItem_y, this.GetItem_width, this.GetItem_height), this.disp_Get_Item[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			GUI.Label(new Rect(this.ItemName_x, this.ItemName_y, this.ItemName_width, this.ItemName_height), this.disp_None[this.lang_Set_No_copy], "FreeBattle_Res_EmeBlueStr");
			if (GUI.Button(new Rect(this.next1st_x, this.next1st_y, this.next1st_width, this.next1st_height), string.Empty, "TeleportConfirm"))
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.decision);
				// Starts the loss reward coroutine, which clears FB_LoseAfter_1st_flg before its
				// first yield.
				this.StartCoroutine(this.FBAfter_Lose_NextButton_1st());
			}
			GUI.Label(new Rect(this.next1st_x + this.next_String_dx, this.next1st_y + this.next_String_dy, this.next1st_width, this.next1st_height), "Next", "FreeBattle_NEXT");
			GUI.EndGroup();
			this.remainingTime_FBAfter1st_Gr = Time.time;
		}
		// Loss copy of the stage 2 slide-out. It shares remainingTime_FBAfter1st_Gr and the slide
		// velocity with the win panel.
		if (this.FB_LoseAfter_2nd_flg && !(this.remainingTime_FBAfter1st_Gr + 2f <= Time.time))
		{
			this.FBAfter1st_Gr_x = Mathf.SmoothDamp(startX, -800f, ref this.verocity_FBAfter1st_Gr.x, 0.2f, 2000f);
			GUI.BeginGroup(new Rect(this.FBAfter1st_Gr_x, this.FBAfter1st_Gr_y, this.FBAfter1st_Gr_width, this.FBAfter1st_Gr_height));
			GUI.DrawTexture(new Rect(this.FBAfter1st_BK_x, this.FBAfter1st_BK_y, this.FBAfter1st_BK_width, this.FBAfter1st_BK_height), this.FBAfter1st_BK_Texture);
			GUI.Label(new Rect(this.WinDisp_x, this.WinDisp_y, this.WinDisp_width, this.WinDisp_height), "Lose", "FreeBattle_Lose");
			GUI.Label(new Rect(this.GetBP_x, this.GetBP_y, this.GetBP_width, this.GetBP_height), this.disp_Get_FBp[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			GUI.Label(new Rect(this.BP_Value_x, this.BP_Value_y, this.BP_Value_width, this.BP_Value_height), "＋３", "FreeBattle_Res_EmeBlueFig");
			GUI.Label(new Rect(this.GetItem_x, this.GetItem_y, this.GetItem_width, this.GetItem_height), this.disp_Get_Item[this.lang_Set_No_copy], "FreeBattle_Res_WhiteStr");
			GUI.Label(new Rect(this.ItemName_x, this.ItemName_y, this.ItemName_width, this.ItemName_height), this.disp_None[this.lang_Set_No_copy], "FreeBattle_Res_EmeBlueStr");
			GUI.Button(new Rect(this.next1st_x, this.next1st_y, this.next1st_width, this.next1st_height), string.Empty, "TeleportConfirm");
			GUI.Label(new Rect(this.next1st_x + this.next_String_dx, this.next1st_y + this.next_String_dy, this.next1st_width, this.next1st_height), "Next", "FreeBattle_NEXT");
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Closes the menu and fullscreen map if open, then starts the loss sequence.
	/// </summary>
	public virtual void FreeBattle_LoseAfter()
	{
		if (this.menu_Main_cash.menuMain_flg)
		{
			this.menu_Main_cash.CloseMenu();
		}
		if (this.KGFMapSystem_cash.GetFullscreen())
		{
			this.KGFMapSystem_cash.SetFullscreen(false);
		}
		this.StartCoroutine(this.FreeBattle_Lose_EndAfter_WFade());
	}
	
	/// <summary>
	/// The loss flow mirrors the win flow but has no win voice. The enemy is
	/// destroyed here without a check, so it must still exist.
	/// </summary>
	public virtual IEnumerator FreeBattle_Lose_EndAfter_WFade()
	{
		this.fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		((n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode))).Clear_BattleMode();
		((n_Scene_Field_Manage)player_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		// Runs after the Enemy object is destroyed. The popup and shield cleanup below match the
		// win flow.
		this.Not_Display_FBResult();
		if (GameObject.FindGameObjectWithTag("Exp_PopUp_2nd"))
		{
			((n_DestroyTimeDuration)GameObject.FindGameObjectWithTag("Exp_PopUp_2nd").GetComponent(typeof(n_DestroyTimeDuration))).Delete();
		}
		GameObject[] groundSLD_cash = GameObject.FindGameObjectsWithTag("shield");
		for (int i = 0; i < groundSLD_cash.Length; i++)
		{
			((n_DestroyGameObgect)groundSLD_cash[i].GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		}
		n_CharInfo charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
		if (charInfo_cash.charType == CharType.Rifia)
		{
			((Player_Animation)player_cash.GetComponent(typeof(Player_Animation))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Awien)
		{
			((Player_Animation_man)player_cash.GetComponent(typeof(Player_Animation_man))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Aoi)
		{
			((Player_Animation_Futaba)player_cash.GetComponent(typeof(Player_Animation_Futaba))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Futaba)
		{
			((Player_Animation_Futaba)player_cash.GetComponent(typeof(Player_Animation_Futaba))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Satomi)
		{
			((Player_Animation_Futaba)player_cash.GetComponent(typeof(Player_Animation_Futaba))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Kairu)
		{
			((Player_Animation_Taichi)player_cash.GetComponent(typeof(Player_Animation_Taichi))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Yuifan)
		{
			((Player_Animation_Yuifan)player_cash.GetComponent(typeof(Player_Animation_Yuifan))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Mito)
		{
			((Player_Animation_Mito)player_cash.GetComponent(typeof(Player_Animation_Mito))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Valdos)
		{
			((Player_Animation_Valdos)player_cash.GetComponent(typeof(Player_Animation_Valdos))).Animation_Idle();
		}
		else if (charInfo_cash.charType == CharType.Reia)
		{
			((Player_Animation_Reia)player_cash.GetComponent(typeof(Player_Animation_Reia))).Animation_Idle();
		}
		this.whiteFade_flg = true;
		this.PlayerPlace_RotateSubCamera_Setting();
		this.fadeInOut_White_cash.fadeIn_White();
		// Waits 2 s after the cleanup, until the fade-in has finished, then clears both fade flags
		// and shows the loss panel.
		yield return new WaitForSeconds(2.0f);
		this.fadeInOut_White_cash.whiteFade_flg = false;
		this.whiteFade_flg = false;
		this.FB_LoseAfter_1st_flg = true;
	}
	
	/// <summary>
	/// First loss Next handler. It awards a fixed 3 points, tears down the fight objects, heals the
	/// player, clears dead_flg and FB_Battle_After_flg, then shows the shared stage 3 button.
	/// </summary>
	public virtual IEnumerator FBAfter_Lose_NextButton_1st()
	{
		this.FB_LoseAfter_1st_flg = false;
		this.FB_LoseAfter_2nd_flg = true;
		this.player_Status_cash.Add_BP(3);
		if (GameObject.FindGameObjectWithTag("Enemy"))
		{
			((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		}
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("FB_Enemy_DB_Src").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
		this.Heal_All_HPMP();
		((n_Player_Status_Manage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage))).dead_flg = false;
		((n_Player_Status_Manage)this.player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage))).FB_Battle_After_flg = false;
		// Same 1.5 s delay as the win handler before the shared final button appears.
		yield return new WaitForSeconds(1.5f);
		this.FB_After_3rd_flg = true;
	}
	
	public virtual void Main()
	{
	}
}

/*
 * Shows a trigger-activated IMGUI menu where the player picks one of seven enemy level settings
 * and confirms it, after which the choice is written into n_Enemy_LvSet_Manage on the
 * Player_Manage object. Entering the trigger calls OnOffMenu_Teleport, which toggles
 * shopMenuMain_flg2 and pushes the open or closed state as flags onto the menu, health bar,
 * player, joystick and camera components. While the menu is open the KGF map is disabled; on close
 * the map is re-enabled and retargeted. OnGUI slides a title panel and a scrolling list in while
 * the menu is open, and back out for one second after it closes, using Time.time stamps. Picking a
 * row stores a level and shows a Yes/No panel, and Yes runs Teleport_CtoC, which applies the
 * level, plays effects, closes the menu and clears the selection.
 */
using System;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode lets Unity run these callbacks, including OnGUI, in the editor as well as in
/// play mode.
/// </summary>
[Serializable, ExecuteInEditMode]
public class n_Enemy_LvSet_Controll : MonoBehaviour
{
	/// <summary>
	/// Level chosen in the list, passed to Teleport_CtoC when Yes is pressed; No resets it to
	/// NORMAL.
	/// </summary>
	public ENEMY_LV_SYSTEM enemy_LvSet_src = ENEMY_LV_SYSTEM.NORMAL;
	/// <summary>
	/// Title text per language, indexed by lang_Set_No_copy in OnGUI; with two entries, a language
	/// number outside 0..1 throws IndexOutOfRangeException while the title is drawn.
	/// </summary>
	public string[] title_Teleport = new string[2];
	/// <summary>
	/// Set on the first Player entry and cleared on exit, so staying inside the trigger does not
	/// toggle the menu again.
	/// </summary>
	public bool enter;
	public bool shopMenuMain_flg;
	/// <summary>
	/// The real open/closed state that OnOffMenu_Teleport toggles and OnGUI branches on;
	/// shopMenuMain_flg is set alongside it.
	/// </summary>
	public bool shopMenuMain_flg2;
	public float homeMenu_Title_x;
	public float homeMenu_Title_y;
	public float homeMenu_Title_width;
	public float homeMenu_Title_height;
	public float shopItemTitle_Gr_x;
	public float shopItemTitle_Gr_y;
	public float shopItemTitle_Gr_width;
	public float shopItemTitle_Gr_height;
	public float shopItemTitle_HB_x;
	public float shopItemTitle_HB_y;
	public float shopItemTitle_HB_width;
	public float shopItemTitle_HB_height;
	/// <summary>
	/// Time.time of the last frame the title was drawn open; the title keeps sliding out for one
	/// second after that.
	/// </summary>
	public float homeMenuTitle_RemainingTime;
	/// <summary>
	/// SmoothDamp velocity for the title slide; only its y component is used.
	/// </summary>
	public Vector3 verocityHomeMenuTitle = Vector3.zero;
	/// <summary>
	/// Applied to GUI.depth each OnGUI pass; Start sets it to -10, and lower depths are drawn above
	/// higher ones.
	/// </summary>
	public int depth_gui;
	public GUISkin shopItemMenuSkin;
	public bool menuMain_copy_flg;
	public bool shopItemTitle_flg;
	public KGFMapSystem itsKGFMapSystem;
	public GameObject player_Manage_cash;
	public n_Menu_Main menu_Main_cash;
	/// <summary>
	/// Reset to zero on every open so the list starts at the top.
	/// </summary>
	public Vector2 questRequest_scrollPosition = Vector2.zero;
	/// <summary>
	/// Extra content height added below the view; it equals the vertical scroll range.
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
	/// SmoothDamp velocity for the list slide; only x is used.
	/// </summary>
	public Vector3 verocity_qRDisp = Vector3.zero;
	public float questRequest1_x;
	public float questRequest1_y;
	public float questRequest1_width;
	public float questRequest1_height;
	public Texture2D qR_Bk_ButtonTru;
	public Texture2D qR_Bk_ButtonFal;
	public float qR_Bk_dx;
	public float qR_Bk_dy;
	public float qR_Bk_width;
	public float qR_Bk_height;
	/// <summary>
	/// Subtracted from the background width, so each clickable button is narrower than the texture
	/// drawn under it.
	/// </summary>
	public float qR_Button_Mwdx;
	public float questRequest2_x;
	public float questRequest2_y;
	public float questRequest2_width;
	public float questRequest2_height;
	public float questRequest3_x;
	public float questRequest3_y;
	public float questRequest3_width;
	public float questRequest3_height;
	public float questRequest4_x;
	public float questRequest4_y;
	public float questRequest4_width;
	public float questRequest4_height;
	public float questRequest5_x;
	public float questRequest5_y;
	public float questRequest5_width;
	public float questRequest5_height;
	public float questRequest6_x;
	public float questRequest6_y;
	public float questRequest6_width;
	public float questRequest6_height;
	public float questRequest7_x;
	public float questRequest7_y;
	public float questRequest7_width;
	public float questRequest7_height;
	/// <summary>
	/// One selection flag per row; only indices 0–6 have buttons, and each button clears all the
	/// others, so at most one is true.
	/// </summary>
	public bool[] qR_Select_flg = new bool[8];
	public int qR_Select_No = -10;
	/// <summary>
	/// When true, the Yes/No confirmation panel is drawn beside the list.
	/// </summary>
	public bool qR_ExComf_flg;
	public n_TeleportAble_PlayerManage teleportAble_PlayerManage;
	public float qR_Close_x;
	public float qR_Close_y;
	public float qR_Close_width;
	public float qR_Close_height;
	/// <summary>
	/// Time.time of the last frame the list was drawn open; drives the one-second slide-out.
	/// </summary>
	public float qR_Mneu_RemainingTime;
	/// <summary>
	/// Label offsets for each row, added to that row's questRequestN position.
	/// </summary>
	public float areaName0_dx;
	public float areaName0_dy;
	public float areaName1_dx;
	public float areaName1_dy;
	public float areaName2_dx;
	public float areaName2_dy;
	public float areaName3_dx;
	public float areaName3_dy;
	public float areaName4_dx;
	public float areaName4_dy;
	public float areaName5_dx;
	public float areaName5_dy;
	public float areaName6_dx;
	public float areaName6_dy;
	/// <summary>
	/// Confirmation group offset, measured from the list's bottom-right corner.
	/// </summary>
	public float TelepoComf_Gr_x;
	public float TelepoComf_Gr_y;
	public float TelepoComf_Gr_width;
	public float TelepoComf_Gr_height;
	public float TelepoComf_BK_x;
	public float TelepoComf_BK_y;
	public float TelepoComf_BK_width;
	public float TelepoComf_BK_height;
	public float TelepoComf_Yes_x;
	public float TelepoComf_Yes_y;
	public float TelepoComf_Yes_width;
	public float TelepoComf_Yes_height;
	public float TelepoComf_No_x;
	public float TelepoComf_No_y;
	public float TelepoComf_No_width;
	public float TelepoComf_No_height;
	public GameObject teleportParticle1;
	public GameObject teleportParticle2;
	/// <summary>
	/// Blocks every button handler while set; Yes sets it and Teleport_CtoC clears it at the end of
	/// the same call.
	/// </summary>
	public bool btnLock_flg;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	/// <summary>
	/// Language index used to pick the title from title_Teleport.
	/// </summary>
	public int lang_Set_No_copy;

	/// <summary>
	/// Stores a new language index, which takes effect on the next OnGUI pass.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}

	/// <summary>
	/// Reads the current language from n_Language_Controll on the Player_Manage-tagged object;
	/// FindGameObjectWithTag returns null when no such object exists, so the member access would
	/// then throw.
	/// </summary>
	public virtual void Init_Lang_Set()
	{
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	/// <summary>
	/// Caches the SE AudioSource, then follows n_SE_AudioSystem.pMenu_SE to the n_pMenu_SE_DB whose
	/// clips every PlayOneShot in this class uses.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	/// <summary>
	/// Places the title at -200, the same target the slide-out uses, so it starts hidden above the
	/// screen.
	/// </summary>
	public virtual void Awake()
	{
		shopItemTitle_Gr_y = -200;
		questRequest_scrollPosition = Vector2.zero;
	}

	/// <summary>
	/// Starts closed and caches the Player_Manage components; Update and the GUI handlers
	/// dereference these, so they fail with NullReferenceException if a tagged object or component
	/// is missing.
	/// </summary>
	public virtual void Start()
	{
		shopMenuMain_flg = false;
		shopMenuMain_flg2 = false;
		depth_gui = -10;
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		Init_Lang_Set();
		teleportAble_PlayerManage = (n_TeleportAble_PlayerManage)player_Manage_cash.GetComponent(typeof(n_TeleportAble_PlayerManage));
		Cash_SE_AudioSystem();
	}

	/// <summary>
	/// Copies the main menu's flag each frame.
	/// </summary>
	public virtual void Update()
	{
		menuMain_copy_flg = menu_Main_cash.menuMain_flg;
	}

	/// <summary>
	/// Only objects tagged Player count; since OnOffMenu_Teleport toggles, an entry while the menu
	/// is already open closes it.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player" && !enter)
		{
			enter = true;
			OnOffMenu_Teleport();
		}
	}

	/// <summary>
	/// Clearing enter lets the next entry toggle the menu again.
	/// </summary>
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") enter = false;
	}

	/// <summary>
	/// Toggles the menu, looking up every affected component by tag on each call rather than using
	/// the cached ones; a missing tagged object makes the lookup chain throw.
	/// </summary>
	public virtual void OnOffMenu_Teleport()
	{
		GameObject playerManage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main menuMain = (n_Menu_Main)playerManage.GetComponent(typeof(n_Menu_Main));
		n_HealthBar healthBar = (n_HealthBar)playerManage.GetComponent(typeof(n_HealthBar));
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal controllerNormal = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));
		Joystick joystick = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera = (SpringFollowCamera)mainCamera.GetComponent(typeof(SpringFollowCamera));
		ThirdPersonController thirdPersonController = (ThirdPersonController)player.GetComponent(typeof(ThirdPersonController));
		n_AttackTrigger attackTrigger = (n_AttackTrigger)player.GetComponent(typeof(n_AttackTrigger));
		// The open branch disables the map and its camera, then raises the copy and notReact flags
		// on the player, camera, joystick, health bar and main menu.
		if (!shopMenuMain_flg2)
		{
			((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = false;
			((Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled = false;
			shopMenuMain_flg2 = true;
			shopMenuMain_flg = true;
			menuMain.shopGuildMenu_copy_flg = true;
			healthBar.shopGuildMenu_copy_flg = true;
			changePlayerBattleMode.shopGuildMenu_copy_flg = true;
			controllerNormal.guildShopMenuMain_copy_flg = true;
			joystick.shopGuildMenu_copy_flg = true;
			springFollowCamera.shopGuildMenu_copy_flg = true;
			shopItemTitle_flg = true;
			questRequest_scrollPosition = Vector2.zero;
			thirdPersonController.notReact_flg = true;
			attackTrigger.notReact_flg = true;
		}
		else if (shopMenuMain_flg2)
		{
			// Clears every flag set by the open branch, then restores the map.
			shopMenuMain_flg2 = false;
			shopMenuMain_flg = false;
			menuMain.shopGuildMenu_copy_flg = false;
			healthBar.shopGuildMenu_copy_flg = false;
			changePlayerBattleMode.shopGuildMenu_copy_flg = false;
			controllerNormal.guildShopMenuMain_copy_flg = false;
			joystick.shopGuildMenu_copy_flg = false;
			springFollowCamera.shopGuildMenu_copy_flg = false;
			shopItemTitle_flg = false;
			thirdPersonController.notReact_flg = false;
			attackTrigger.notReact_flg = false;
			((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = true;
			itsKGFMapSystem = (KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem));
			// The map is retargeted to the current Player object after being re-enabled.
			itsKGFMapSystem.SetTarget(GameObject.FindGameObjectWithTag("Player"));
			// The coroutine runs on this component, so Unity stops it if this object is disabled
			// or destroyed before it finishes.
			_ = StartCoroutine(((n_MiniMapSystem_AutoStart)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(n_MiniMapSystem_AutoStart))).KGF_MapSystem_ONOFF());
			((n_KGF_Map_itsTarget_Set_Again)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(n_KGF_Map_itsTarget_Set_Again))).KGFMap_Target_Set();
		}
	}

	/// <summary>
	/// Draws the title and the level list independently; each appears while the menu is open and
	/// keeps sliding out for one second after it closes.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.depth = depth_gui;
		GUI.skin = shopItemMenuSkin;
		// Captured before SmoothDamp so each frame eases from the current position.
		float startTitleY = shopItemTitle_Gr_y;
		if (shopItemTitle_flg)
		{
			// Eases toward y=3 with a 0.3 s smooth time and a cap of 1300 px/s; at 60 fps the cap
			// allows at most about 21.7 px per frame.
			shopItemTitle_Gr_y = Mathf.SmoothDamp(startTitleY, 3, ref verocityHomeMenuTitle.y, 0.3f, 1300);
			GUI.BeginGroup(new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));
			GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty);
			GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y, homeMenu_Title_width, homeMenu_Title_height), title_Teleport[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup();
			// Re-stamped every open frame, so the one-second slide-out window starts at the frame
			// the menu closed.
			homeMenuTitle_RemainingTime = Time.time;
		}
		else if (!(homeMenuTitle_RemainingTime + 1f <= Time.time))
		{
			shopItemTitle_Gr_y = Mathf.SmoothDamp(startTitleY, -200, ref verocityHomeMenuTitle.y, 0.3f, 1300);
			GUI.BeginGroup(new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));
			GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty);
			GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y, homeMenu_Title_width, homeMenu_Title_height), title_Teleport[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup();
		}
		float startListX = questRequestDisp_x;
		if (shopMenuMain_flg2)
		{
			// Slides the list to x=16 with a faster 0.1 s smooth time.
			questRequestDisp_x = Mathf.SmoothDamp(startListX, 16, ref verocity_qRDisp.x, 0.1f, 1300);
			// GUI.Button is evaluated before the lock check, so the button is still drawn while
			// locked; only its click is ignored.
			if (GUI.Button(new Rect(qR_Close_x, qR_Close_y, qR_Close_width, qR_Close_height), "X", "CloseButton_Style") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				// Closes the menu, then clears the selection, the confirmation panel and the lock.
				OnOffMenu_Teleport();
				int i = 0;
				i = 0;
				for (; i < qR_Select_flg.Length; i++)
				{
					qR_Select_flg[i] = false;
				}
				qR_ExComf_flg = false;
				btnLock_flg = false;
			}
			GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty);
			// Content is 100 px narrower than the view and qR_scrollPos_Height taller, so only
			// vertical scrolling occurs; a 400 px view with qR_scrollPos_Height 150 scrolls 150
			// px.
			questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0f, 0f, questRequestDisp_width - 100f, questRequestDisp_height + qR_scrollPos_Height));
			// Each row draws its background from its selection flag, then a button over it, then a
			// label; rows 0–6 map to NORMAL, HARD_Lv1–3 and EXPERT_Lv1–3 in order.
			if (!qR_Select_flg[0])
			{
				GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			// Drawn after the texture, so the button lies on top and receives the click.
			if (GUI.Button(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				qR_Select_flg[0] = true;
				qR_Select_flg[1] = false;
				qR_Select_flg[2] = false;
				qR_Select_flg[3] = false;
				qR_Select_flg[4] = false;
				qR_Select_flg[5] = false;
				qR_Select_flg[6] = false;
				qR_Select_flg[7] = false;
				// Choosing a row only records the level and opens the confirmation; nothing is
				// applied until Yes.
				enemy_LvSet_src = ENEMY_LV_SYSTEM.NORMAL;
				qR_ExComf_flg = true;
			}
			// Row labels are fixed English strings, unlike the language-indexed title.
			GUI.Label(new Rect(questRequest1_x + areaName0_dx, questRequest1_y + areaName0_dy, 400f, 100f), "Normal", "Teleport_AreaName");
			if (!qR_Select_flg[1])
			{
				GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			// Same pattern as the first row, with index 1 mapping to HARD_Lv1.
			if (GUI.Button(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				qR_Select_flg[0] = false;
				qR_Select_flg[1] = true;
				qR_Select_flg[2] = false;
				qR_Select_flg[3] = false;
				qR_Select_flg[4] = false;
				qR_Select_flg[5] = false;
				qR_Select_flg[6] = false;
				qR_Select_flg[7] = false;
				enemy_LvSet_src = ENEMY_LV_SYSTEM.HARD_Lv1;
				qR_ExComf_flg = true;
			}
			GUI.Label(new Rect(questRequest2_x + areaName1_dx, questRequest2_y + areaName1_dy, 400f, 100f), "Hard Lv1", "Teleport_AreaName");
			if (!qR_Select_flg[2])
			{
				GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			if (GUI.Button(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				qR_Select_flg[0] = false;
				qR_Select_flg[1] = false;
				qR_Select_flg[2] = true;
				qR_Select_flg[3] = false;
				qR_Select_flg[4] = false;
				qR_Select_flg[5] = false;
				qR_Select_flg[6] = false;
				qR_Select_flg[7] = false;
				enemy_LvSet_src = ENEMY_LV_SYSTEM.HARD_Lv2;
				qR_ExComf_flg = true;
			}
			GUI.Label(new Rect(questRequest3_x + areaName2_dx, questRequest3_y + areaName2_dy, 400f, 100f), "Hard Lv2", "Teleport_AreaName");
			if (!qR_Select_flg[3])
			{
				GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			// Same pattern, with index 3 mapping to HARD_Lv3.
			if (GUI.Button(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				qR_Select_flg[0] = false;
				qR_Select_flg[1] = false;
				qR_Select_flg[2] = false;
				qR_Select_flg[3] = true;
				qR_Select_flg[4] = false;
				qR_Select_flg[5] = false;
				qR_Select_flg[6] = false;
				qR_Select_flg[7] = false;
				enemy_LvSet_src = ENEMY_LV_SYSTEM.HARD_Lv3;
				qR_ExComf_flg = true;
			}
			GUI.Label(new Rect(questRequest4_x + areaName3_dx, questRequest4_y + areaName3_dy, 400f, 100f), "Hard Lv3", "Teleport_AreaName");
			if (!qR_Select_flg[4])
			{
				GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			if (GUI.Button(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				qR_Select_flg[0] = false;
				qR_Select_flg[1] = false;
				qR_Select_flg[2] = false;
				qR_Select_flg[3] = false;
				qR_Select_flg[4] = true;
				qR_Select_flg[5] = false;
				qR_Select_flg[6] = false;
				qR_Select_flg[7] = false;
				enemy_LvSet_src = ENEMY_LV_SYSTEM.EXPERT_Lv1;
				qR_ExComf_flg = true;
			}
			GUI.Label(new Rect(questRequest5_x + areaName4_dx, questRequest5_y + areaName4_dy, 400f, 100f), "Expert Lv1", "Teleport_AreaName");
			if (!qR_Select_flg[5])
			{
				GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			// Same pattern, with index 5 mapping to EXPERT_Lv2.
			if (GUI.Button(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				qR_Select_flg[0] = false;
				qR_Select_flg[1] = false;
				qR_Select_flg[2] = false;
				qR_Select_flg[3] = false;
				qR_Select_flg[4] = false;
				qR_Select_flg[5] = true;
				qR_Select_flg[6] = false;
				qR_Select_flg[7] = false;
				enemy_LvSet_src = ENEMY_LV_SYSTEM.EXPERT_Lv2;
				qR_ExComf_flg = true;
			}
			GUI.Label(new Rect(questRequest6_x + areaName5_dx, questRequest6_y + areaName5_dy, 400f, 100f), "Expert Lv2", "Teleport_AreaName");
			if (!qR_Select_flg[6])
			{
				GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			if (GUI.Button(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				qR_Select_flg[0] = false;
				qR_Select_flg[1] = false;
				qR_Select_flg[2] = false;
				qR_Select_flg[3] = false;
				qR_Select_flg[4] = false;
				qR_Select_flg[5] = false;
				qR_Select_flg[6] = true;
				qR_Select_flg[7] = false;
				enemy_LvSet_src = ENEMY_LV_SYSTEM.EXPERT_Lv3;
				qR_ExComf_flg = true;
			}
			GUI.Label(new Rect(questRequest7_x + areaName6_dx, questRequest7_y + areaName6_dy, 400f, 100f), "Expert Lv3", "Teleport_AreaName");
			GUI.EndScrollView();
			// Drawn after EndScrollView so the panel is outside the scroll area; it is positioned
			// from the list's own x and y, so it moves with the list.
			if (qR_ExComf_flg)
			{
				GUI.BeginGroup(new Rect(questRequestDisp_x + questRequestDisp_width + TelepoComf_Gr_x, questRequestDisp_y + questRequestDisp_height + TelepoComf_Gr_y, TelepoComf_Gr_width, TelepoComf_Gr_height));
				GUI.Box(new Rect(TelepoComf_BK_x, TelepoComf_BK_y, TelepoComf_BK_width, TelepoComf_BK_height), string.Empty);
				// The lock is set before the sound and Teleport_CtoC so later handlers in this
				// pass cannot act while the teleport runs.
				if (GUI.Button(new Rect(TelepoComf_Yes_x, TelepoComf_Yes_y, TelepoComf_Yes_width, TelepoComf_Yes_height), "Yes", "TeleportConfirm") && !btnLock_flg)
				{
					btnLock_flg = true;
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
					Teleport_CtoC(enemy_LvSet_src);
				}
				// No clears the selection and resets the level to NORMAL, but the menu stays open.
				if (GUI.Button(new Rect(TelepoComf_No_x, TelepoComf_No_y, TelepoComf_No_width, TelepoComf_No_height), "No", "TeleportConfirm") && !btnLock_flg)
				{
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					enemy_LvSet_src = ENEMY_LV_SYSTEM.NORMAL;
					qR_ExComf_flg = false;
				}
				GUI.EndGroup();
			}
			// Stamped on every open frame; the slide-out below runs for one second from the last
			// stamp.
			qR_Mneu_RemainingTime = Time.time;
		}
		else
		{
			// After the window ends nothing more is drawn; the list is the last element, so
			// returning skips nothing else.
			if (qR_Mneu_RemainingTime + 1f <= Time.time)
			{
				return;
			}
			// Slides the list toward x=-600 with the same 0.1 s smooth time.
			questRequestDisp_x = Mathf.SmoothDamp(startListX, -600, ref verocity_qRDisp.x, 0.1f, 1300);
			GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty);
			questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0f, 0f, questRequestDisp_width - 100f, questRequestDisp_height + qR_scrollPos_Height));
			if (!qR_Select_flg[0])
			{
				GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			// Buttons are drawn so the closing list looks the same, but their results are
			// discarded, so it cannot be clicked.
			_ = GUI.Button(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
			GUI.Label(new Rect(questRequest1_x + areaName0_dx, questRequest1_y + areaName0_dy, 400f, 100f), "Normal", "Teleport_AreaName");
			if (!qR_Select_flg[1])
			{
				GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			_ = GUI.Button(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
			GUI.Label(new Rect(questRequest2_x + areaName1_dx, questRequest2_y + areaName1_dy, 400f, 100f), "Hard Lv1", "Teleport_AreaName");
			if (!qR_Select_flg[2])
			{
				GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			_ = GUI.Button(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
			GUI.Label(new Rect(questRequest3_x + areaName2_dx, questRequest3_y + areaName2_dy, 400f, 100f), "Hard Lv2", "Teleport_AreaName");
			if (!qR_Select_flg[3])
			{
				GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			_ = GUI.Button(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
			GUI.Label(new Rect(questRequest4_x + areaName3_dx, questRequest4_y + areaName3_dy, 400f, 100f), "Hard Lv3", "Teleport_AreaName");
			if (!qR_Select_flg[4])
			{
				GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			_ = GUI.Button(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
			GUI.Label(new Rect(questRequest5_x + areaName4_dx, questRequest5_y + areaName4_dy, 400f, 100f), "Expert Lv1", "Teleport_AreaName");
			if (!qR_Select_flg[5])
			{
				GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			_ = GUI.Button(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
			GUI.Label(new Rect(questRequest6_x + areaName5_dx, questRequest6_y + areaName5_dy, 400f, 100f), "Expert Lv2", "Teleport_AreaName");
			if (!qR_Select_flg[6])
			{
				GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
			}
			else
			{
				GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
			}
			_ = GUI.Button(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
			GUI.Label(new Rect(questRequest7_x + areaName6_dx, questRequest7_y + areaName6_dy, 400f, 100f), "Expert Lv3", "Teleport_AreaName");
			GUI.EndScrollView();
		}
	}

	/// <summary>
	/// Writes the chosen level to n_Enemy_LvSet_Manage on the cached Player_Manage, plays the end
	/// sound, spawns the particle at the player, closes the menu and resets the selection state.
	/// </summary>
	public virtual void Teleport_CtoC(ENEMY_LV_SYSTEM enemy_LvSet_src_copy)
	{
		((n_Enemy_LvSet_Manage)player_Manage_cash.GetComponent(typeof(n_Enemy_LvSet_Manage))).enemy_LvSet = enemy_LvSet_src_copy;
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.teleportEnd);
		Vector3 position = player.transform.position;
		// Raises the spawn point by 0.2 units; a player at y=1.0 gets the particle at y=1.2.
		position.y += 0.2f;
		_ = Instantiate(teleportParticle1, position, player.transform.rotation);
		// Called only from the Yes handler, which is drawn only while the menu is open, so this
		// toggle closes the menu.
		OnOffMenu_Teleport();
		int i = 0;
		i = 0;
		for (; i < qR_Select_flg.Length; i++)
		{
			qR_Select_flg[i] = false;
		}
		qR_ExComf_flg = false;
		// Clearing the lock here means it is held only for the duration of this call.
		btnLock_flg = false;
	}
}

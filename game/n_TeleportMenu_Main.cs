/*
 * Draws a teleport destination menu with Unity's immediate-mode GUI and carries out the chosen
 * teleport. OnOffMenu_Teleport flips the open state. OnGUI reads that state every frame and slides
 * a title bar and a scrollable list of up to seven destinations on or off screen, and keeps
 * drawing them for one second after closing so the slide-out can be seen. Picking a row highlights
 * it and shows a confirm box. Confirming locks the buttons and starts Teleport_CtoC, which writes
 * the spawn and scene names to components on the Player and Player_Manage objects, plays effects,
 * fades to white and loads a new level. Start must run before OnGUI or Update, because both read
 * the references it caches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Unity call this component's event methods in edit mode as well as in
/// play mode.
/// </summary>
[System.Serializable]
[ExecuteInEditMode]
public class n_TeleportMenu_Main : MonoBehaviour
{
	/// <summary>
	/// title_Teleport, disp_Teleport and disp_Cancel are indexed by lang_Set_No_copy. At their
	/// default length of two, the language number must be 0 or 1, or the label lookup throws
	/// IndexOutOfRangeException.
	/// </summary>
	public string[] title_Teleport = new string[2];
	
	public string[] disp_Teleport = new string[2];
	
	public string[] disp_Cancel = new string[2];
	
	public bool enter;
	
	public bool shopMenuMain_flg;
	
	/// <summary>
	/// Open state of the destination list. OnOffMenu_Teleport flips it, and OnGUI runs its
	/// interactive branch only while it is true.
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
	/// Time.time of the last frame the title was drawn open. The closing branch in OnGUI keeps
	/// drawing until one second past this value.
	/// </summary>
	public float homeMenuTitle_RemainingTime;

	/// <summary>
	/// SmoothDamp velocity for the title's y. It has to persist between frames because SmoothDamp
	/// reads and updates it on every call.
	/// </summary>
	public Vector3 verocityHomeMenuTitle = Vector3.zero;

	/// <summary>
	/// Start sets this to -10. Lower GUI.depth values draw above other OnGUI scripts.
	/// </summary>
	public int depth_gui;
	
	public GUISkin shopItemMenuSkin;
	
	public bool menuMain_copy_flg;
	
	public bool shopItemTitle_flg;
	
	public KGFMapSystem itsKGFMapSystem;
	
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
	
	public GameObject player_Manage_cash;
	
	public n_Menu_Main menu_Main_cash;

	public Vector2 questRequest_scrollPosition = Vector2.zero;

	/// <summary>
	/// Extra scrollable height added to the list content. For example, a view height of 400 with
	/// 200 here gives 600 px of content, which is 200 px of vertical scroll. With 0 there is
	/// nothing to scroll.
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
	/// SmoothDamp velocity for the list panel's x, kept between frames for the same reason as
	/// verocityHomeMenuTitle.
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
	/// Subtracted from the row background width to get the clickable button width. For example, a
	/// width of 500 with 60 here gives a 440-wide button, so the right end of each row does not
	/// react to clicks.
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
	/// Per-row highlight flags. A row click sets one of entries 0 to 7 and clears the other seven.
	/// The close button clears all ten.
	/// </summary>
	public bool[] qR_Select_flg = new bool[10];
	
	/// <summary>
	/// Index of the selected row, 0 to 6 from the row handlers, or -10 when nothing is selected. It
	/// is passed to Teleport_CtoC on confirm.
	/// </summary>
	public int qR_Select_No = -10;
	
	/// <summary>
	/// True while the confirm box is shown. It is only set together with a row index of 0 to 6, so
	/// confirming never passes -10 to Teleport_CtoC.
	/// </summary>
	public bool qR_ExComf_flg;
	
	public n_TeleportAble_PlayerManage teleportAble_PlayerManage;
	
	public float qR_Close_x;
	
	public float qR_Close_y;
	
	public float qR_Close_width;
	
	public float qR_Close_height;
	
	/// <summary>
	/// Time.time of the last frame the list was drawn open. It works the same way as
	/// homeMenuTitle_RemainingTime.
	/// </summary>
	public float qR_Mneu_RemainingTime;
	
	/// <summary>
	/// Maps each of the seven rows to a TeleportArea_TYPE. Its int value indexes both
	/// telepotable_Place_flg and teleportAreaData, so this array sets which destination appears in
	/// each row.
	/// </summary>
	public TeleportArea_TYPE[] areaName_ArrayNo = new TeleportArea_TYPE[7];
	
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
	/// Start reads n_Teleport_DataBase straight off this object, so it must be assigned in the
	/// inspector and must carry that component.
	/// </summary>
	public GameObject teleportDataBese_Prefab;
	
	public n_Teleport_DataBase teleportDataBese;
	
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
	
	public GameObject mainCamera_cash;
	
	public FadeInOut_White fadeInOut_White_cash;
	
	/// <summary>
	/// Written by Teleport_CtoC and read by SceneChange.
	/// </summary>
	public string next_SceneField_Name;
	
	public GameObject teleportParticle1;
	
	public GameObject teleportParticle2;
	
	/// <summary>
	/// Set once a teleport is confirmed. Nothing in this class clears it, so every button handler
	/// stays skipped until the level load replaces the scene.
	/// </summary>
	public bool btnLock_flg;
	
	public AudioSource pSE_AudioSource_cash;
	
	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	/// <summary>
	/// Language index used for every label lookup in OnGUI.
	/// </summary>
	private int lang_Set_No_copy;
	
	/// <summary>
	/// Lets other code switch the language. The new index shows on the next OnGUI pass because the
	/// labels read it every time.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}

	/// <summary>
	/// Reads the starting language from n_Language_Controll on the Player_Manage object. That
	/// object must exist, or GetComponent on the null result throws.
	/// </summary>
	public virtual void Init_Lang_Set()
	{
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	/// <summary>
	/// Caches the menu sound source and the sound table reached through n_SE_AudioSystem.pMenu_SE.
	/// Every button handler plays clips from these two, so this must run before any click.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)((Component)pSE_AudioSource_cash).GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	public virtual void Awake()
	{
		// Starts the title at -200, the same y the slide-out returns to, so the first open slides
		// it in from above.
		shopItemTitle_Gr_y = -200;
		questRequest_scrollPosition = Vector2.zero;
	}

	/// <summary>
	/// Caches the components that Update, OnGUI and the teleport read. If a tagged object is
	/// missing, FindGameObjectWithTag returns null and the GetComponent call on it throws here.
	/// </summary>
	public virtual void Start()
	{
		// The menu starts closed. Both RemainingTime fields start at 0, so during the first second
		// of play OnGUI runs its closing branches and moves the title and list toward their hidden
		// positions.
		shopMenuMain_flg = false;
		shopMenuMain_flg2 = false;
		depth_gui = -10;
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		Init_Lang_Set();
		teleportAble_PlayerManage = (n_TeleportAble_PlayerManage)player_Manage_cash.GetComponent(typeof(n_TeleportAble_PlayerManage));
		teleportDataBese = (n_Teleport_DataBase)teleportDataBese_Prefab.GetComponent(typeof(n_Teleport_DataBase));
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		fadeInOut_White_cash = (FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White));
		Cash_SE_AudioSystem();
	}

	/// <summary>
	/// Mirrors n_Menu_Main.menuMain_flg into menuMain_copy_flg each frame. This needs
	/// menu_Main_cash from Start.
	/// </summary>
	public virtual void Update()
	{
		menuMain_copy_flg = menu_Main_cash.menuMain_flg;
	}

	/// <summary>
	/// Toggles between open and closed, and each branch returns, so one call flips the state
	/// exactly once. Opening resets the scroll, shows this title and hides the title of
	/// n_Crystal_TopMenu on the same object. Closing does the reverse. The lookups at the top
	/// require the Player_Manage, Player, SingleJoystick and MainCamera tagged objects to exist, or
	/// GetComponent on a null result throws.
	/// </summary>
	public virtual void OnOffMenu_Teleport()
	{
		GameObject playerManage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main menuMain = (n_Menu_Main)playerManage.GetComponent(typeof(n_Menu_Main));
		n_HealthBar healthBar = (n_HealthBar)playerManage.GetComponent(typeof(n_HealthBar));
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal thirdPersonController = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));
		Joystick joystick = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera = (SpringFollowCamera)mainCamera.GetComponent(typeof(SpringFollowCamera));
		if (!shopMenuMain_flg2)
		{
			questRequest_scrollPosition = Vector2.zero;
			shopMenuMain_flg2 = true;
			shopItemTitle_flg = true;
			((n_Crystal_TopMenu)((Component)this).GetComponent(typeof(n_Crystal_TopMenu))).shopItemTitle_flg = false;
			return;
		}
		if (shopMenuMain_flg2)
		{
			shopMenuMain_flg2 = false;
			shopItemTitle_flg = false;
			((n_Crystal_TopMenu)((Component)this).GetComponent(typeof(n_Crystal_TopMenu))).shopItemTitle_flg = true;
			return;
		}
	}

	/// <summary>
	/// Draws the title, then the list, then the confirm box. The title and the list each have an
	/// open branch and a one-second closing branch.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.depth = depth_gui;
		GUI.skin = shopItemMenuSkin;
		GameObject player = null;
		n_ChangePlayerBattleMode changePlayerBattleMode = null;
		bool battleMode = default(bool);
		// Reads the player's battle-mode flag only when a Player-tagged object exists. With none,
		// the locals keep their null and false defaults.
		if (((UnityEngine.Object)GameObject.FindGameObjectWithTag("Player")) != null)
		{
			player = GameObject.FindGameObjectWithTag("Player");
			changePlayerBattleMode = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
			battleMode = changePlayerBattleMode.battleModePlayer_flg;
		}
		float dy = shopItemTitle_Gr_y;
		if (shopItemTitle_flg)
		{
			// Eases the title toward y = 3 with a 0.3 s smooth time and a speed cap of 1300 px/s,
			// starting from wherever the last frame left it.
			shopItemTitle_Gr_y = Mathf.SmoothDamp(dy, 3, ref verocityHomeMenuTitle.y, 0.3f, 1300);
			GUI.BeginGroup(new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));
			GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty);
			GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y, homeMenu_Title_width, homeMenu_Title_height), title_Teleport[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup();
			// Stamped on every open frame so the closing branch knows when closing began.
			homeMenuTitle_RemainingTime = Time.time;
		}
		else if (!(homeMenuTitle_RemainingTime + 1f <= Time.time))
		{
			// Closing branch for the title, entered until one second after the last open frame.
			// For example, if the title is closed at 10.0 s, it slides toward -200 and is drawn
			// until 11.0 s, then is no longer drawn.
			shopItemTitle_Gr_y = Mathf.SmoothDamp(dy, -200, ref verocityHomeMenuTitle.y, 0.3f, 1300);
			GUI.BeginGroup(new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));
			GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty);
			GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y, homeMenu_Title_width, homeMenu_Title_height), title_Teleport[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup();
		}
		float dx = questRequestDisp_x;
		if (shopMenuMain_flg2)
		{
			// Slides the list panel toward x = 16 with a faster 0.1 s smooth time.
			questRequestDisp_x = Mathf.SmoothDamp(dx, 16, ref verocity_qRDisp.x, 0.1f, 1300);
			// GUI.Button is evaluated before the lock check. While locked, the button still draws
			// and takes the click, but the handler is skipped.
			if (GUI.Button(new Rect(qR_Close_x, qR_Close_y, qR_Close_width, qR_Close_height), "X", "CloseButton_Style") && !btnLock_flg)
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				OnOffMenu_Teleport();
				// Clears all ten highlights and hides the confirm box, so reopening the list
				// starts with nothing selected.
				int slot = 0;
				for (slot = 0; slot < qR_Select_flg.Length; slot++)
				{
					qR_Select_flg[slot] = false;
				}
				qR_ExComf_flg = false;
			}
			GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty);
			// The content is 100 px narrower than the view, so it never needs horizontal
			// scrolling, and it is taller by qR_scrollPos_Height. BeginScrollView returns the
			// updated scroll position, which has to be stored back for scrolling to persist.
			questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0, 0, questRequestDisp_width - 100, questRequestDisp_height + qR_scrollPos_Height));

			
			// Each row is drawn only when telepotable_Place_flg is true at the area its
			// areaName_ArrayNo entry maps to. Rows have fixed positions, so a hidden row leaves a
			// gap instead of moving later rows up.
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[0]])
			{
				// The background texture shows the row's highlight state. It is drawn before the
				// transparent-labelled button so the button sits on top of it.
				if (!qR_Select_flg[0])
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				// Selecting a row clears every other highlight, records its index and shows the
				// confirm box. Clicking a different row just moves the selection.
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
					qR_Select_No = 0;
					qR_ExComf_flg = true;
				}
				// The area name comes from teleportAreaData at the same mapped index, in the
				// current language, inside a fixed 400 by 100 box.
				GUI.Label(new Rect(questRequest1_x + areaName0_dx, questRequest1_y + areaName0_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[0]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			
			}			
			
			
			// Rows 1 to 6 repeat the row-0 pattern, each with its own position fields, areaName
			// offsets and index.
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[1]])
			{
				if (!qR_Select_flg[1])
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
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
					qR_Select_No = 1;
					qR_ExComf_flg = true;
				}
				GUI.Label(new Rect(questRequest2_x + areaName1_dx, questRequest2_y + areaName1_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[1]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[2]])
			{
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
					qR_Select_No = 2;
					qR_ExComf_flg = true;
				}
				GUI.Label(new Rect(questRequest3_x + areaName2_dx, questRequest3_y + areaName2_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[2]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[3]])
			{
				if (!qR_Select_flg[3])
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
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
					qR_Select_No = 3;
					qR_ExComf_flg = true;
				}
				GUI.Label(new Rect(questRequest4_x + areaName3_dx, questRequest4_y + areaName3_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[3]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[4]])
			{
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
					qR_Select_No = 4;
					qR_ExComf_flg = true;
				}
				GUI.Label(new Rect(questRequest5_x + areaName4_dx, questRequest5_y + areaName4_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[4]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[5]])
			{
				if (!qR_Select_flg[5])
				{
					GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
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
					qR_Select_No = 5;
					qR_ExComf_flg = true;
				}
				GUI.Label(new Rect(questRequest6_x + areaName5_dx, questRequest6_y + areaName5_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[5]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[6]])
			{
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
					qR_Select_No = 6;
					qR_ExComf_flg = true;
				}
				GUI.Label(new Rect(questRequest7_x + areaName6_dx, questRequest7_y + areaName6_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[6]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}






			// Closes the scroll view opened above. BeginScrollView and EndScrollView have to pair
			// within the same OnGUI pass.
			GUI.EndScrollView();

			
			if (qR_ExComf_flg)
			{
				// Placed from the list panel's bottom-right corner plus the TelepoComf_Gr offsets,
				// so the confirm box follows the panel's slide.
				GUI.BeginGroup(new Rect(questRequestDisp_x + questRequestDisp_width + TelepoComf_Gr_x, questRequestDisp_y + questRequestDisp_height + TelepoComf_Gr_y, TelepoComf_Gr_width, TelepoComf_Gr_height));
				GUI.Box(new Rect(TelepoComf_BK_x, TelepoComf_BK_y, TelepoComf_BK_width, TelepoComf_BK_height), string.Empty);
				if (GUI.Button(new Rect(TelepoComf_Yes_x, TelepoComf_Yes_y, TelepoComf_Yes_width, TelepoComf_Yes_height), disp_Teleport[lang_Set_No_copy], "TeleportConfirm") && !btnLock_flg)
				{
					// The lock is set before the coroutine starts, so no later click can start a
					// second teleport, change the selection or close the menu.
					btnLock_flg = true;
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
					// The row index is passed by value, so the coroutine keeps the choice made at
					// confirm time.
					StartCoroutine(Teleport_CtoC(qR_Select_No));
				}
				// Cancel clears the selection, resets the index to -10 and hides the confirm box.
				// The list itself stays open.
				if (GUI.Button(new Rect(TelepoComf_No_x, TelepoComf_No_y, TelepoComf_No_width, TelepoComf_No_height), disp_Cancel[lang_Set_No_copy], "TeleportConfirm") && !btnLock_flg)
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
					qR_Select_No = -10;
					qR_ExComf_flg = false;
				}
				GUI.EndGroup();
			}
			// Stamped on every open frame for the list's one-second closing branch.
			qR_Mneu_RemainingTime = Time.time;
		}
		else if (!(qR_Mneu_RemainingTime + 1f <= Time.time))
		{
			// Closing branch for the list: it slides toward x = -600 for one second after closing.
			// Rows are drawn as in the open branch, but the button results are ignored, so clicks
			// do nothing, and the confirm box is not drawn.
			questRequestDisp_x = Mathf.SmoothDamp(dx, -600, ref verocity_qRDisp.x, 0.1f, 1300);
			GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty);
			questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0, 0, questRequestDisp_width - 100, questRequestDisp_height + qR_scrollPos_Height));

			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[0]])
			{
				if (!qR_Select_flg[0])
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				GUI.Button(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
				GUI.Label(new Rect(questRequest1_x + areaName0_dx, questRequest1_y + areaName0_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[0]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[1]])
			{
				if (!qR_Select_flg[1])
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				GUI.Button(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
				GUI.Label(new Rect(questRequest2_x + areaName1_dx, questRequest2_y + areaName1_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[1]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[2]])
			{
				if (!qR_Select_flg[2])
				{
					GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				GUI.Button(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
				GUI.Label(new Rect(questRequest3_x + areaName2_dx, questRequest3_y + areaName2_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[2]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[3]])
			{
				if (!qR_Select_flg[3])
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				GUI.Button(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
				GUI.Label(new Rect(questRequest4_x + areaName3_dx, questRequest4_y + areaName3_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[3]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[4]])
			{
				if (!qR_Select_flg[4])
				{
					GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				GUI.Button(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
				GUI.Label(new Rect(questRequest5_x + areaName4_dx, questRequest5_y + areaName4_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[4]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[5]])
			{
				if (!qR_Select_flg[5])
				{
					GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				GUI.Button(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
				GUI.Label(new Rect(questRequest6_x + areaName5_dx, questRequest6_y + areaName5_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[5]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}
			if (teleportAble_PlayerManage.telepotable_Place_flg[(int)areaName_ArrayNo[6]])
			{
				if (!qR_Select_flg[6])
				{
					GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				GUI.Button(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button");
				GUI.Label(new Rect(questRequest7_x + areaName6_dx, questRequest7_y + areaName6_dy, 400, 100), teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[6]].tAreaName[lang_Set_No_copy], "Teleport_AreaName");
			}






			// Pairs with the BeginScrollView of the closing branch.
			GUI.EndScrollView();
		}
	}

	/// <summary>
	/// Sets the enemy level setting on Player_Manage back to NORMAL. Teleport_CtoC calls this just
	/// before the fade, so the destination starts at NORMAL.
	/// </summary>
	public virtual void Reset_Enemy_LvSet()
	{
		n_Enemy_LvSet_Manage enemyLvSetManage = (n_Enemy_LvSet_Manage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Enemy_LvSet_Manage));
		enemyLvSetManage.enemy_LvSet = ENEMY_LV_SYSTEM.NORMAL;
	}

	/// <summary>
	/// Runs over about two seconds. It first writes the destination data to other components, shows
	/// the start effect and waits 1 s. It then resets the enemy level, starts the white fade and
	/// waits another 1 s. Last, it loads the level named by bgmReady_SceneName, while tSceneName
	/// only goes into next_SceneField_Name and charSeparate_SceneName.
	/// </summary>
	public virtual IEnumerator Teleport_CtoC(int qR_Select_No_copy)
	{
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		n_Scene_Field_Manage scene_Field_Manage_cash = (n_Scene_Field_Manage)player_cash.GetComponent(typeof(n_Scene_Field_Manage));
		// The spawn number and whiteFade_flg go on n_Scene_Field_Manage of the Player object. The
		// row index picks the area through areaName_ArrayNo, as in OnGUI.
		scene_Field_Manage_cash.SceneField_PlayerSpawn_No = teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[qR_Select_No_copy]].tSpawnNo;
		scene_Field_Manage_cash.whiteFade_flg = true;
		next_SceneField_Name = teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[qR_Select_No_copy]].tSceneName;
		((n_CharChange_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = next_SceneField_Name;
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.teleportStart);
		// The particle is spawned 0.2 above the player with the player's rotation. For example, a
		// player at y = 1.0 gives an effect at y = 1.2.
		float d_Height = 0.2f;
		Vector3 genePosition = player_cash.transform.position;
		genePosition.y += d_Height;
		Instantiate(teleportParticle1, genePosition, player_cash.transform.rotation);
		// The first second lets the start sound and effect play before the fade.
		yield return new WaitForSeconds(1f);
		Reset_Enemy_LvSet();
		fadeInOut_White_cash.fadeOut_White();
		// The second wait gives fadeOut_White time to run before the scene changes.
		yield return new WaitForSeconds(1f);
		string bgm_Ready_SceneName = teleportDataBese.teleportAreaData[(int)areaName_ArrayNo[qR_Select_No_copy]].bgmReady_SceneName;
		// Application.LoadLevel loads the named scene, and that scene replaces the current one.
		Application.LoadLevel(bgm_Ready_SceneName);
	}

	/// <summary>
	/// Loads the scene stored by Teleport_CtoC. Before any teleport has started,
	/// next_SceneField_Name holds only its inspector value.
	/// </summary>
	public virtual void SceneChange()
	{
		Application.LoadLevel(next_SceneField_Name);
	}

	public virtual void Main()
	{
	}
}

/*
 * Shows a full-screen tutorial page overlay that freezes the player's controls while it is up. A
 * caller passes a page array and count to PageInfo_Copy, which resets to page 0 and raises the
 * display flags. OnGUI then covers the screen with a box and draws the current page, and after a
 * one-second delay a Next button. Every PageDisp call closes the main menu if it is open, and the
 * first one freezes the controls. Pressing Next on the last page hides the overlay, restores the
 * controls and advances the tutorial counter.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class n_Page_DispChange : MonoBehaviour
{
	/// <summary>
	/// Serialized inspector values replace the default 900x550 group size.
	/// </summary>
	public n_Page_DispChange()
	{
		pageGr_width = 900f;
		pageGr_height = 550f;
		verocity_pageGr = Vector3.zero;
	}

	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	public virtual void Init_PageControll()
	{
		page_No = 0;
	}

	/// <summary>
	/// The counter found here is advanced once each page sequence is dismissed.
	/// </summary>
	public virtual void Cash_Tutorial_Controll()
	{
		tutorial_Controll_Prefab = GameObject.FindGameObjectWithTag("Tutorial_Controll");
		tutorial_Controll_Cnt_cash = (n_Tutorial_Controll_Cnt)tutorial_Controll_Prefab.GetComponent(typeof(n_Tutorial_Controll_Cnt));
	}

	/// <summary>
	/// menu_Main_cash must be set here because PageDisp reads it on every overlay frame.
	/// </summary>
	public virtual void Start()
	{
		Init_PageControll();
		Cash_Tutorial_Controll();
		Cash_SE_AudioSystem();
		menu_Main_cash = (n_Menu_Main)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Menu_Main));
	}

	/// <summary>
	/// Disables the map system and its camera. It then raises shopGuildMenu_copy_flg or
	/// pageDisp_flg on the menu, health bar, battle-mode switch, both third-person controllers,
	/// joystick, follow camera and attack trigger. Re_Freeze_Controll clears exactly this set, so a
	/// component added to one must be added to the other. Components are looked up anew on each
	/// call.
	/// </summary>
	public virtual void Freeze_Controll()
	{
		((Behaviour)(KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = false;
		((Behaviour)(Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled = false;
		GameObject playerManage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main n_Menu_Main_cash = (n_Menu_Main)playerManage.GetComponent(typeof(n_Menu_Main));
		n_HealthBar n_HealthBar_cash = (n_HealthBar)playerManage.GetComponent(typeof(n_HealthBar));
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode n_ChangePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal n_ThirdPersonController_normal_cash = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));
		ThirdPersonController thirdPersonController_cash = (ThirdPersonController)player.GetComponent(typeof(ThirdPersonController));
		n_AttackTrigger n_AttackTrigger_cash = (n_AttackTrigger)player.GetComponent(typeof(n_AttackTrigger));
		Joystick joystick_cash = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera sp_cash = (SpringFollowCamera)mainCamera.GetComponent(typeof(SpringFollowCamera));
		n_Menu_Main_cash.shopGuildMenu_copy_flg = true;
		n_HealthBar_cash.shopGuildMenu_copy_flg = true;
		n_ChangePlayerBattleMode_cash.shopGuildMenu_copy_flg = true;
		n_ThirdPersonController_normal_cash.pageDisp_flg = true;
		thirdPersonController_cash.pageDisp_flg = true;
		joystick_cash.shopGuildMenu_copy_flg = true;
		sp_cash.pageDisp_flg = true;
		n_AttackTrigger_cash.pageDisp_flg = true;
	}

	/// <summary>
	/// Mirrors Freeze_Controll, re-enabling the map and its camera and clearing the same flags.
	/// </summary>
	public virtual void Re_Freeze_Controll()
	{
		((Behaviour)(KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = true;
		((Behaviour)(Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled = true;
		GameObject playerManage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main n_Menu_Main_cash = (n_Menu_Main)playerManage.GetComponent(typeof(n_Menu_Main));
		n_HealthBar n_HealthBar_cash = (n_HealthBar)playerManage.GetComponent(typeof(n_HealthBar));
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode n_ChangePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal n_ThirdPersonController_normal_cash = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));
		ThirdPersonController thirdPersonController_cash = (ThirdPersonController)player.GetComponent(typeof(ThirdPersonController));
		n_AttackTrigger n_AttackTrigger_cash = (n_AttackTrigger)player.GetComponent(typeof(n_AttackTrigger));
		Joystick joystick_cash = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera sp_cash = (SpringFollowCamera)mainCamera.GetComponent(typeof(SpringFollowCamera));
		n_Menu_Main_cash.shopGuildMenu_copy_flg = false;
		n_HealthBar_cash.shopGuildMenu_copy_flg = false;
		n_ChangePlayerBattleMode_cash.shopGuildMenu_copy_flg = false;
		n_ThirdPersonController_normal_cash.pageDisp_flg = false;
		thirdPersonController_cash.pageDisp_flg = false;
		joystick_cash.shopGuildMenu_copy_flg = false;
		sp_cash.pageDisp_flg = false;
		n_AttackTrigger_cash.pageDisp_flg = false;
	}

	/// <summary>
	/// Keeps a reference to the caller's array. page_MaxCount must not exceed its length, because
	/// Next_Button advances page_No up to page_MaxCount-1 and PageDisp indexes the array with it. A
	/// call while the overlay is open restarts at page 0 and runs the freeze again.
	/// </summary>
	public virtual void PageInfo_Copy(Texture2D[] page_Array, int page_MaxCount)
	{
		page_Array_copy = page_Array;
		page_MaxCount_copy = page_MaxCount;
		page_No = 0;
		pageDisp_Controll_flg = true;
		pageDisp_flg_1st = true;
		pageDisp_1st_flg = true;
	}

	public virtual void PageDisp()
	{
		// The texture is drawn only while pageDisp_flg_1st is set; Next_Button clears it on close.
		if (pageDisp_flg_1st)
		{
			GUI.BeginGroup(new Rect(pageGr_x, pageGr_y, pageGr_width, pageGr_height));
			GUI.DrawTexture(new Rect(pageDisp_x, pageDisp_y, pageDisp_width, pageDisp_height), page_Array_copy[page_No]);
			GUI.EndGroup();
		}
		if (menu_Main_cash.menuMain_flg)
		{
			menu_Main_cash.Menu_OFF();
		}
		// This block runs once per PageInfo_Copy call: it freezes the controls and starts the
		// first delay before Next appears.
		if (pageDisp_1st_flg)
		{
			pageDisp_1st_flg = false;
			Freeze_Controll();
			StartCoroutine_Auto(WaitTime_NextBtn());
		}
	}

	/// <summary>
	/// Keeps Next hidden for one second after each page appears, so a page can't be skipped before
	/// it has been shown for that long.
	/// </summary>
	public virtual IEnumerator WaitTime_NextBtn()
	{
		yield return new WaitForSeconds(1f);
		nextBtn_flg = true;
	}

	public virtual void Next_Button()
	{
		if (GUI.Button(new Rect(nextBtn_x, nextBtn_y, nextBtn_width, nextBtn_height), string.Empty, "TeleportConfirm"))
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			// With a count of 2, a press on page 0 moves to page 1 and hides Next for another
			// second. A press on page 1 closes the overlay.
			if (page_No < page_MaxCount_copy - 1)
			{
				page_No++;
				nextBtn_flg = false;
				StartCoroutine_Auto(WaitTime_NextBtn());
			}
			else
			{
				pageDisp_Controll_flg = false;
				pageDisp_flg_1st = false;
				nextBtn_flg = false;
				Re_Freeze_Controll();
				tutorial_Controll_Cnt_cash.Tutorial_Count_UP();
			}
		}
		// The "Next" text is a separate label offset by string_dx and string_dy, drawn over the
		// button, whose own text is empty.
		GUI.Label(new Rect(nextBtn_x + string_dx, nextBtn_y + string_dy, nextBtn_width, nextBtn_height), "Next", "FreeBattle_NEXT");
	}

	public virtual void OnGUI()
	{
		// The skin is applied only when one is assigned.
		if (guiSkin)
		{
			GUI.skin = guiSkin;
		}
		// Lower depth values draw on top of other OnGUI scripts, so depth_gui decides whether the
		// overlay covers them.
		GUI.depth = depth_gui;
		if (pageDisp_Controll_flg)
		{
			// The full-screen box sits behind the page and covers the scene while the overlay is
			// up.
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
			PageDisp();
			if (nextBtn_flg)
			{
				Next_Button();
			}
		}
	}

	public virtual void Main()
	{
	}

	public int depth_gui;
	public GUISkin guiSkin;
	private bool pageDisp_Controll_flg;
	private bool pageDisp_flg_1st;
	private bool nextBtn_flg;
	private bool pageDisp_1st_flg;
	public Texture2D[] page_Array_copy;
	public int page_MaxCount_copy;
	private int page_No;
	public float pageGr_x;
	public float pageGr_y;
	public float pageGr_width;
	public float pageGr_height;
	private Vector3 verocity_pageGr;
	private float remainingTime_pageGr;
	public float pageDisp_x;
	public float pageDisp_y;
	public float pageDisp_width;
	public float pageDisp_height;
	public float nextBtn_x;
	public float nextBtn_y;
	public float nextBtn_width;
	public float nextBtn_height;
	public float string_dx;
	public float string_dy;
	public n_Menu_Main menu_Main_cash;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	public GameObject tutorial_Controll_Prefab;
	public n_Tutorial_Controll_Cnt tutorial_Controll_Cnt_cash;
}

/*
 * Runs the manual viewer, an OnGUI screen with a title, a back button and a page pager over the
 * textures of the tagged manual database. Awake caches the fader and the player-manager
 * components. Start caches the sound effects and the database, reads the page count, and may play
 * a white fade-in through SaveMenu_Open. buttonLock_flg gates the pager and back buttons. The back
 * button clears it and starts a fade-out coroutine that loads the Manual_Top scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class n_Manual_PageDispSystem : MonoBehaviour
{
	/// <summary>
	/// buttonLock_flg starts open, so the buttons work even when Start runs no fade-in. Serialized
	/// inspector values replace the 400x300 back-group size.
	/// </summary>
	public n_Manual_PageDispSystem()
	{
		buttonLock_flg = true;
		backGr_width = 400f;
		backGr_height = 300f;
	}

	/// <summary>
	/// Finds the AudioSource on the SE_AudioSystem-tagged object. On that same object it takes
	/// n_SE_AudioSystem, whose pMenu_SE object carries the n_pMenu_SE_DB clip set that the buttons
	/// play.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	/// <summary>
	/// Runs before Start, so charChange_PlayerManage_cash is ready when Start reads its flags.
	/// </summary>
	public virtual void Awake()
	{
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		fadeInOut_White_cash = (FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White));
		player_cash = GameObject.FindGameObjectWithTag("Player");
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		charInfo_cash = (n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo));
		player_Status_Manage_cash = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
		inventory_cash = (n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory));
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		charChange_PlayerManage_cash = (n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
	}

	/// <summary>
	/// Enables the save-scene camera and starts a white fade-in. While whiteFade_flg is true, the
	/// back button ignores presses. After 0.5 seconds the alpha and the flag are cleared.
	/// </summary>
	public virtual IEnumerator SaveMenu_Open()
	{
		((Camera)GameObject.FindGameObjectWithTag("Camera_SaveScene").GetComponent(typeof(Camera))).enabled = true;
		fadeInOut_White_cash.whiteFade_flg = true;
		fadeInOut_White_cash.fadeIn_White();
		buttonLock_flg = true;
		yield return new WaitForSeconds(0.5f);
		fadeInOut_White_cash.alpha = 0;
		fadeInOut_White_cash.whiteFade_flg = false;
	}

	public virtual void Start()
	{
		Cash_SE_AudioSystem();
		manualPage_DataBase_cash = (n_ManualPage_DataBase)GameObject.FindGameObjectWithTag("ManualPage_DB").GetComponent(typeof(n_ManualPage_DataBase));
		// pageCnt must stay in 0..maxPage_No-1 because OnGUI indexes the database with it. The
		// constructor makes three slots unless the inspector changes that.
		maxPage_No = manualPage_DataBase_cash.manualPage_DB.Length;
		// Either flag starts the same fade-in coroutine.
		if (charChange_PlayerManage_cash.Home_To_Save_flg)
		{
			StartCoroutine_Auto(SaveMenu_Open());
		}
		else if (charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg)
		{
			StartCoroutine_Auto(SaveMenu_Open());
		}
	}

	/// <summary>
	/// Fades out and waits two seconds in total, as two one-second waits. It then sets
	/// spawnTrigger_flg and writes -10 to SceneField_PlayerSpawn_No on both the player manager and
	/// the player before loading Manual_Top.
	/// </summary>
	public virtual IEnumerator Change_ManualTop_Scene()
	{
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(1f);
		charChange_PlayerManage_cash.spawnTrigger_flg = true;
		// Home_To_Save_flg is raised only when eachTitle_To_ManualTop_flg is not set.
		if (!charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg)
		{
			((n_CharChange_PlayerManage)charChange_PlayerManage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).Home_To_Save_flg = true;
		}
		((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
		Application.LoadLevel("Manual_Top");
	}

	/// <summary>
	/// The box and label coordinates are relative to the title group's origin.
	/// </summary>
	public virtual void Disp_ManualTitle()
	{
		GUI.BeginGroup(new Rect(TitleGr_x, TitleGr_y, TitleGr_width, TitleGr_height));
		GUI.Box(new Rect(TitleBK_x, TitleBK_y, TitleBK_width, TitleBK_height), string.Empty);
		GUI.Label(new Rect(TitleTxt_x, TitleTxt_y, TitleTxt_width, TitleTxt_height), disp_Title, "Manual_Title");
		GUI.EndGroup();
	}

	public virtual void Back_ManualTop()
	{
		GUI.BeginGroup(new Rect(backGr_x, backGr_y, backGr_width, backGr_height));
		// GUI.Button is evaluated first, so the button is drawn every frame. A press acts only
		// with no white fade running and the lock open. Clearing the lock stops a second press
		// from starting another scene change, and it also disables the pager.
		if (GUI.Button(new Rect(back_Btn_x, back_Btn_y, back_Btn_width, back_Btn_height), disp_Back, "ConfigBack") && (!fadeInOut_White_cash.whiteFade_flg && buttonLock_flg))
		{
			buttonLock_flg = false;
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			StartCoroutine_Auto(Change_ManualTop_Scene());
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// The pager wraps at both ends. With maxPage_No 3, "&lt;" on pageCnt 0 gives -1, which becomes
	/// 2, and "&gt;" on 2 gives 3, which becomes 0. The label shows pageCnt+1, as in "1/3".
	/// </summary>
	public virtual void PageNo_Controll()
	{
		GUI.BeginGroup(new Rect(itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));
		GUI.Box(new Rect(pageBk_x, pageBk_y, pageBk_width, pageBk_height), string.Empty);
		if (GUI.Button(new Rect(pageDown_x, pageDown_y, pageDown_width, pageDown_height), "<") && buttonLock_flg)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			pageCnt--;
			if (pageCnt < 0)
			{
				pageCnt = maxPage_No - 1;
			}
		}
		GUI.Label(new Rect(pageDisp_x, pageDisp_y, pageDisp_width, pageDisp_height), (pageCnt + 1).ToString() + "/" + maxPage_No.ToString(), "WareHouse_PageNo");
		if (GUI.Button(new Rect(pageUp_x, pageUp_y, pageUp_width, pageUp_height), ">") && buttonLock_flg)
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			pageCnt++;
			if (pageCnt >= maxPage_No)
			{
				pageCnt = 0;
			}
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// The skin is set first so every widget uses it. The page texture is drawn last, so it paints
	/// over anything beneath its rect.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = guiSkin_self;
		Disp_ManualTitle();
		Back_ManualTop();
		PageNo_Controll();
		GUI.DrawTexture(new Rect(pageTex_x, pageTex_y, pageTex_width, pageTex_height), manualPage_DataBase_cash.manualPage_DB[pageCnt]);
	}

	public virtual void Main()
	{
	}

	public string disp_Title;
	public string disp_Back;
	public int pageCnt;
	public int maxPage_No;
	public n_ManualPage_DataBase manualPage_DataBase_cash;
	public GUISkin guiSkin_self;
	private GameObject mainCamera_cash;
	private FadeInOut_White fadeInOut_White_cash;
	private GameObject player_cash;
	private GameObject player_Manage_cash;
	private n_CharInfo charInfo_cash;
	private n_Player_Status_Manage player_Status_Manage_cash;
	private n_Inventory inventory_cash;
	private n_QuestManage_Player questManage_Player_cash;
	public n_CharChange_PlayerManage charChange_PlayerManage_cash;
	public bool buttonLock_flg;
	public float TitleGr_x;
	public float TitleGr_y;
	public float TitleGr_width;
	public float TitleGr_height;
	public float TitleBK_x;
	public float TitleBK_y;
	public float TitleBK_width;
	public float TitleBK_height;
	public float TitleTxt_x;
	public float TitleTxt_y;
	public float TitleTxt_width;
	public float TitleTxt_height;
	public float backGr_x;
	public float backGr_y;
	public float backGr_width;
	public float backGr_height;
	public float back_Btn_x;
	public float back_Btn_y;
	public float back_Btn_width;
	public float back_Btn_height;
	public float itemsGr_x;
	public float itemsGr_y;
	public float itemsGr_width;
	public float itemsGr_height;
	public float pageBk_x;
	public float pageBk_y;
	public float pageBk_width;
	public float pageBk_height;
	public float pageDown_x;
	public float pageDown_y;
	public float pageDown_width;
	public float pageDown_height;
	public float pageDisp_x;
	public float pageDisp_y;
	public float pageDisp_width;
	public float pageDisp_height;
	public float pageUp_x;
	public float pageUp_y;
	public float pageUp_width;
	public float pageUp_height;
	public float pageTex_x;
	public float pageTex_y;
	public float pageTex_width;
	public float pageTex_height;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	public GUIStyle dummyStyle;
}

using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_FreeBattle_1st_New: MonoBehaviour {
	
	/// <summary>
	/// Every display string array here is indexed by lang_Set_No_copy, one entry per language. With
	/// the default length of 2, lang_Set_No_copy must stay at 0 or 1, or OnGUI throws
	/// IndexOutOfRangeException on its first label. Inspector data can change the array lengths.
	/// </summary>
	public	string[]	titleFB					 = new string[2];
	public	string[]	selectOpposition		 = new string[2];
	
	/// <summary>
	/// Labels for the opponent buttons. The plain entries are always shown. The _2nd and _3rd
	/// entries are shown only once the matching victory flag on n_FreeBattle_PlayerManage is true;
	/// until then the button shows "？ ？ ？" in the comfirmMaterial style instead.
	/// </summary>
	public	string[]	disp_Rifia				 = new string[2];
	public	string[]	disp_Rifia_2nd			 = new string[2];
	public	string[]	disp_Rifia_3rd			 = new string[2];
	public	string[]	disp_Arwin				 = new string[2];
	public	string[]	disp_Arwin_2nd			 = new string[2];
	public	string[]	disp_Arwin_3rd			 = new string[2];
	public	string[]	disp_Yulia				 = new string[2];
	public	string[]	disp_Yulia_2nd			 = new string[2];
	public	string[]	disp_Yulia_3rd			 = new string[2];
	public	string[]	disp_Shelia				 = new string[2];
	public	string[]	disp_Shelia_2nd			 = new string[2];
	public	string[]	disp_Shelia_3rd			 = new string[2];
	public	string[]	disp_Yumiru				 = new string[2];
	public	string[]	disp_Yumiru_2nd			 = new string[2];
	public	string[]	disp_Yumiru_3rd			 = new string[2];
	public	string[]	disp_Valdos				 = new string[2];
	public	string[]	disp_Reia				 = new string[2];
	public	string[]	disp_Kimera				 = new string[2];
	public	string[]	disp_CheiosDrgon		 = new string[2];
	public	string[]	disp_Arukere			 = new string[2];
	public	string[]	disp_Gurugvey			 = new string[2];
	public	string[]	disp_LesserDragoon		 = new string[2];
	public	string[]	disp_Volkeino			 = new string[2];
	public	string[]	disp_DarkBeastRainase	 = new string[2];
	public	string[]	disp_VanGuard			 = new string[2];
	public	string[]	disp_DoomRiot			 = new string[2];
	public	string[]	disp_Kairu				 = new string[2];
	public	string[]	disp_Kairu_2nd			 = new string[2];
	public	string[]	disp_Kairu_3rd			 = new string[2];
	public	string[]	disp_Yuifan				 = new string[2];
	public	string[]	disp_Yuifan_2nd			 = new string[2];
	public	string[]	disp_Yuifan_3rd			 = new string[2];
	public	string[]	disp_Mito				 = new string[2];
	
	/// <summary>
	/// Captions of the confirmation group's Yes (battle) and No (cancel) buttons, drawn only while
	/// an opponent is selected.
	/// </summary>
	public	string[]	disp_Battle				 = new string[2];
	public	string[]	disp_Cancel				 = new string[2];
	
	
	
	/// <summary>
	/// Master switch for OnGUI: nothing in OnGUI is drawn unless this is true. FBAfter_Return_FB1st
	/// sets it true, and Change_FreeBattle_1st clears it at the moment it raises
	/// freeBattle_Menu2nd_flg on the second-stage component.
	/// </summary>
	public	bool				freeBattle_Menu1st_flg = false;
	
	/// <summary>
	/// Applied to GUI.skin only when assigned. The named styles used below, such as
	/// "FreeBattle_EnemyButton", "CloseButton_Style" and "comfirmMaterial", are looked up in
	/// whatever skin is active.
	/// </summary>
	public	GUISkin				charChenge_GUISkin;
	public	float				charSelectBk_x		= 0;
	public	float				charSelectBk_y		= 0;
	public	float				charSelectBk_width	= 0;
	public	float				charSelectBk_height	= 0;
	
	public	float				chraSelectClose_x 		= 0;
	public	float				chraSelectClose_y 		= 0;
	public	float				chraSelectClose_width	= 0;
	public	float				chraSelectClose_height	= 0;
	
	/// <summary>
	/// Rectangle of the first button in the left column, in scroll-view content coordinates. Every
	/// other button reuses width and height and is offset by intervalHeight times its row, plus
	/// intervalWidth for the right column. For example, char1_y = 10 and intervalHeight = 60 put
	/// row 3 at y = 10 + 180 = 190.
	/// </summary>
	public	float				char1_x						= 0;
	public	float				char1_y						= 0;
	public	float				char1_width					= 0;
	public	float				char1_height				= 0;
	public	float				intervalHeight				= 0;
	public	float				intervalWidth				= 0;
	
	/// <summary>
	/// Viewport of the opponent scroll view. Its content rect is (questRequestDisp_width - 100)
	/// wide and (questRequestDisp_height + qR_scrollPos_Height) tall, so qR_scrollPos_Height alone
	/// sets how far the list can scroll. For example, 500 + 600 gives 600 units of vertical travel.
	/// </summary>
	public	float				questRequestDisp_x			= 0;
	public	float				questRequestDisp_y			= 0;
	public	float				questRequestDisp_width		= 0;
	public	float				questRequestDisp_height		= 0;
	public	Texture2D			animButtonBK_Texture		= null;
	
	/// <summary>
	/// Written back by GUI.BeginScrollView every OnGUI pass. Start may overwrite it from
	/// n_FreeBattle_Setting.questRequest_scrollPosition_copy or reset it to zero, depending on the
	/// return flags.
	/// </summary>
	public	Vector2				questRequest_scrollPosition	= Vector2.zero;
	public	float				qR_scrollPos_Height			= 0;
	
	
	public	Vector3				velocityQuestRequestDisp	= Vector3.zero;
	
	public	float				currentQuestRequestDisp_x	= -600;

	/// <summary>
	/// Selection highlight per button, indexed by the same number each button passes to
	/// SelectButton_OnlyTrue, which leaves at most one entry true. OnGUI reads indices 0 to 32, so
	/// the array must hold at least 33 entries.
	/// </summary>
	public	bool[]				buttonColor_CharSelect		 = new bool[35];
	
	/// <summary>
	/// Background drawn under a button: the Tru texture when that button's highlight flag is set,
	/// the Fal texture otherwise.
	/// </summary>
	public	Texture2D			qR_Bk_ButtonTru				= null;
	public	Texture2D			qR_Bk_ButtonFal				= null;
	
	private	n_HomeMenu_Main		homeMenu_Main_cash;
	
	public	Texture2D			nightSky_BK			= null;
	public	float				nightSky_BK_x 		= 0; 
	public	float				nightSky_BK_y 		= 0; 
	public	float				nightSky_BK_width 	= 0; 
	public	float				nightSky_BK_height 	= 0;
	
	public	float				homeMenu_Title_x	    = 0; 
	public	float				homeMenu_Title_y	    = 0; 
	public	float				homeMenu_Title_width    = 0; 
	public	float				homeMenu_Title_height   = 0;
	
	public	float				shopItemTitle_Gr_x	    = 0; 
	public	float				shopItemTitle_Gr_y	    = 0; 
	public	float				shopItemTitle_Gr_width  = 0; 
	public	float				shopItemTitle_Gr_height = 0;
	
	public	float				shopItemTitle_HB_x	     = 0; 
	public	float				shopItemTitle_HB_y	     = 0; 
	public	float				shopItemTitle_HB_width   = 0; 
	public	float				shopItemTitle_HB_height  = 0;
	
	/// <summary>
	/// SmoothDamp velocity for the title slide. Only the y component is used, and it has to live in
	/// a field because SmoothDamp carries it between calls.
	/// </summary>
	private	Vector3				verocityHomeMenuTitle = Vector3.zero;
	private	float				homeMenuTitle_RemainingTime = 0;
	

	private	GameObject			mainCamera_cash = null;
	private	FadeInOut_White		fadeInOut_White_cash = null;

	/// <summary>
	/// Music identifier passed to FadeOut_Music in Change_FreeBattle_1st_Return.
	/// </summary>
	public	SceneName_Type		sceneMusicName_Town			= SceneName_Type.None;
	
	private	GameObject			player_Manage_cash 			= null;
	private	n_FreeBattle_PlayerManage		freeBattle_PlayerManage_cash      	= null;
	private n_QuestManage_Player	questManage_Player_cash		= null;
	
	
	/// <summary>
	/// Index of the chosen opponent, or -10 for none. OnGUI draws the preview and confirmation only
	/// while it is &gt;= 0 and uses it directly as an index into free_Battle_EnemyDataBase. Every
	/// value a button assigns (0 to 32) must therefore be a valid entry in that list.
	/// </summary>
	public	int				boss_No	= -10;
	
	
	/// <summary>
	/// Rectangle of the opponent preview image. Only enemy2DTex_x changes at run time: it is parked
	/// at 1400 or 1900 and eased toward 658 by OnGUI.
	/// </summary>
	public	float				enemy2DTex_x	       = 0; 
	public	float				enemy2DTex_y	       = 0; 
	public	float				enemy2DTex_width       = 0; 
	public	float				enemy2DTex_height      = 0;
	/// <summary>
	/// SmoothDamp velocity for the preview slide; only x is used.
	/// </summary>
	private	Vector3				enemy2DTex   = Vector3.zero;
	
	/// <summary>
	/// Object whose n_FreeBattle_EnemyDataBase component Start copies into
	/// freeBattle_Enemy_DataBase. It must be assigned in the Inspector, or Start throws before the
	/// later caches are filled.
	/// </summary>
	public	GameObject					freeBattle_Enemy_DataBase_Prefab = null;
	public	n_FreeBattle_EnemyDataBase	freeBattle_Enemy_DataBase = null;
	
	/// <summary>
	/// Confirmation group rectangle. The BK, Yes and No rectangles below are relative to this
	/// group, because they are drawn between GUI.BeginGroup and GUI.EndGroup.
	/// </summary>
	public	float				comfirmBattleGr_x			= 0;
	public	float				comfirmBattleGr_y			= 0;
	public	float				comfirmBattleGr_width		= 0;
	public	float				comfirmBattleGr_height		= 0;
	
	public	float				comfirmBattleBK_x			= 0;
	public	float				comfirmBattleBK_y			= 0;
	public	float				comfirmBattleBK_width		= 0;
	public	float				comfirmBattleBK_height		= 0;
	
	public	float				comfirmBattle_Yes_x			= 0;
	public	float				comfirmBattle_Yes_y			= 0;
	public	float				comfirmBattle_Yes_width		= 0;
	public	float				comfirmBattle_Yes_height	= 0;
	
	public	float				comfirmBattle_No_x			= 0;
	public	float				comfirmBattle_No_y			= 0;
	public	float				comfirmBattle_No_width		= 0;
	public	float				comfirmBattle_No_height		= 0;
	
	private n_FreeBattle_2nd_New		freeBattle_2nd_cash = null;
	private	n_FreeBattle_Setting	freeBattle_Setting_cash	= null;
	
	public	float				oppositionSelect_x			= 0;
	public	float				oppositionSelect_y			= 0;
	public	float				oppositionSelect_width		= 0;
	public	float				oppositionSelect_height		= 0;

	private	GameObject			home_Menu_Camera1_cash   = null;
	private	Camera				camera_Main			= null;
	private	Camera				camera_Sub1			= null;
	
	/// <summary>
	/// Secondary value stored with boss_No by each unlocked button; it takes 0, 1 or 2. Battle
	/// copies it into n_FreeBattle_Setting.FB_CharDB_Collect_No_copy. Placeholder "？ ？ ？" buttons
	/// leave it unchanged.
	/// </summary>
	public	int					FB_CharDB_Collect_No	= 0;
	
	/// <summary>
	/// True while this menu accepts input. The close and Battle paths set it false before starting
	/// their coroutines, so repeated clicks during the fade start nothing more. Start sets it back
	/// to true.
	/// </summary>
	public	bool				buttonLock_flg			= true;
	
	/// <summary>
	/// Filled by Cash_SE_AudioSystem. Every button handler plays a sound through these, so they
	/// must be set before the first click.
	/// </summary>
	public AudioSource			pSE_AudioSource_cash	= null;
	public n_pMenu_SE_DB 		pMenu_SE_DB_cash		= null;

	/// <summary>
	/// Current language index used for every localized label; see the rule on the string arrays
	/// above.
	/// </summary>
	private	int					lang_Set_No_copy		= 0;

	/// <summary>
	/// Lets other components switch the language at run time; the next OnGUI pass picks the new
	/// index up.
	/// </summary>
	public virtual void  Language_Set_No_Change ( int  lang_Set_No ) {
		
		lang_Set_No_copy = lang_Set_No;

	}
	
	/// <summary>
	/// Reads the language index from n_Language_Controll on the object tagged "Player_Manage".
	/// FindGameObjectWithTag returns null when no object has the tag, and the chained call would
	/// then throw.
	/// </summary>
	public virtual void  Init_Lang_Set ()
	{
		lang_Set_No_copy = ((n_Language_Controll)    GameObject.FindGameObjectWithTag("Player_Manage").GetComponent (typeof(n_Language_Controll))).lang_Set_No;
	}
	
	
	
	/// <summary>
	/// Walks from the AudioSource on the "SE_AudioSystem" object to its n_SE_AudioSystem component,
	/// then to the object in its pMenu_SE field and that object's n_pMenu_SE_DB. The sound clips
	/// played later come from that database.
	/// </summary>
	public virtual void  Cash_SE_AudioSystem ()
	{
		pSE_AudioSource_cash	= (AudioSource) GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent (typeof(AudioSource));
		pMenu_SE_DB_cash		= (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent (typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent (typeof(n_pMenu_SE_DB));
	}
	


	/// <summary>
	/// Clears all highlights and moves the title and preview off their resting positions. OnGUI
	/// then eases the title from y = -200 down to 3 and the preview from x = 1400 toward 658, so
	/// both slide in when the menu first appears.
	/// </summary>
	public virtual void  Awake ()
	{
		Init_ButtonColor_CharSelect ();
		shopItemTitle_Gr_y	= -200;
		enemy2DTex_x		= 1400;
	}

	
	/// <summary>
	/// The order of steps matters. freeBattle_2nd_cash and freeBattle_Setting_cash must be cached
	/// before the enemy level and return-state lines below, and the language and sound caches must
	/// exist before FBAfter_Return_FB1st enables the menu.
	/// </summary>
	public virtual void  Start ()
	{
		buttonLock_flg		= true;
		
		mainCamera_cash			= GameObject.FindGameObjectWithTag("MainCamera");
		fadeInOut_White_cash	= (FadeInOut_White)mainCamera_cash.GetComponent(typeof( FadeInOut_White));
	
		player_Manage_cash			= GameObject.FindGameObjectWithTag("Player_Manage");
		freeBattle_PlayerManage_cash	= (n_FreeBattle_PlayerManage)player_Manage_cash.GetComponent (typeof(n_FreeBattle_PlayerManage));
		questManage_Player_cash		= (n_QuestManage_Player)player_Manage_cash.GetComponent (typeof(n_QuestManage_Player));
		
		
		
		freeBattle_Enemy_DataBase	=	(n_FreeBattle_EnemyDataBase)freeBattle_Enemy_DataBase_Prefab.GetComponent (typeof(n_FreeBattle_EnemyDataBase));
		
		
		
		freeBattle_2nd_cash	= (n_FreeBattle_2nd_New)this.GetComponent (typeof(n_FreeBattle_2nd_New));
		
		
		Init_Lang_Set();
		Cash_SE_AudioSystem ();
		freeBattle_Setting_cash	= (n_FreeBattle_Setting)player_Manage_cash.GetComponent (typeof(n_FreeBattle_Setting));
		
		
		// Default enemy level for the second stage. The return branch below may overwrite it with
		// the saved level.
		freeBattle_2nd_cash.enemyLv_No	= freeBattle_PlayerManage_cash.release_FBBossLv;
		
		// The return flag is consumed here by resetting it to false, so this restore path runs
		// once per return. Change_FreeBattle_1st_Return_New is what raises it before loading
		// another scene.
		if (freeBattle_Setting_cash.FBAfter_Return_FB1st_flg == true)
		{
			freeBattle_Setting_cash.FBAfter_Return_FB1st_flg	= false;
			// FB_Select_1st_flg asks for a fresh list with the scroll at the top. Otherwise the
			// previous scroll position, map, enemy level and BGM are copied back from
			// n_FreeBattle_Setting into this and the second-stage component.
			if (freeBattle_Setting_cash.FB_Select_1st_flg == true)
			{
				freeBattle_Setting_cash.FB_Select_1st_flg 		= false;
				Init_ScrollPosition ();
			}
			else
			{
				questRequest_scrollPosition				= freeBattle_Setting_cash.questRequest_scrollPosition_copy;
				freeBattle_2nd_cash.map_No				= freeBattle_Setting_cash.map_No_copy;
				
				// When a new boss level was released, the saved level is advanced by one and the
				// flag is cleared so the bump happens once. For example, a saved level of 2
				// becomes 3; without the flag it stays 2.
				if (freeBattle_PlayerManage_cash.release_FBBoss_NewLv_flg == true)
				{
					freeBattle_2nd_cash.enemyLv_No	= freeBattle_Setting_cash.enemyLv_No_copy + 1;
					freeBattle_PlayerManage_cash.release_FBBoss_NewLv_flg	= false;
				}
				else
				{
					freeBattle_2nd_cash.enemyLv_No	= freeBattle_Setting_cash.enemyLv_No_copy;
				}
				
				
				freeBattle_2nd_cash.bgm_No				= freeBattle_Setting_cash.bgm_No_copy;
			}

			// Clears the running flag on n_FreeBattle_Setting before the menu is brought up again.
			freeBattle_Setting_cash.FB_Running_flg	= false;
			
			// Unity's legacy coroutine start; FBAfter_Return_FB1st runs over the next frames while
			// Start returns at once.
			StartCoroutine_Auto(FBAfter_Return_FB1st());
		}
	}
	

	
	/// <summary>
	/// Scrolls the opponent list back to its top-left.
	/// </summary>
	public virtual void  Init_ScrollPosition (){
		

		
		questRequest_scrollPosition	= Vector2.zero;
	}
	/// <summary>
	/// Prepares the scene for the selection menu. It raises the menu flags on the player's menu,
	/// health bar, battle-mode, controller, joystick and follow-camera components, then hides the
	/// player's skinned meshes and enables the selection camera. Only after that does it turn on
	/// freeBattle_Menu1st_flg and fade in. All lookups are by tag, so each tagged object and
	/// component must exist, or the coroutine throws before the menu appears.
	/// </summary>
	public virtual IEnumerator  FBAfter_Return_FB1st (){
		
		int i = 0;
		GameObject[] playerBody_Parts = null;
		
		
		GameObject			playerManage_cash 				= null;
		n_Menu_Main			playerMenuMain_cash				= null;
		n_HealthBar			playerHealthBar_cash			= null;
		

		playerManage_cash			= GameObject.FindGameObjectWithTag("Player_Manage");
		playerMenuMain_cash			= (n_Menu_Main)playerManage_cash.GetComponent (typeof(n_Menu_Main));
		playerHealthBar_cash		= (n_HealthBar)playerManage_cash.GetComponent (typeof(n_HealthBar));
		
		
		GameObject						player_cash 					= null;
		n_ChangePlayerBattleMode		changePlayerBattleMode_cash		= null;
		n_ThirdPersonController_normal	thirdPersonController_normal_cash = null;
		
		player_cash					= GameObject.FindGameObjectWithTag("Player");
		changePlayerBattleMode_cash	= (n_ChangePlayerBattleMode)player_cash.GetComponent (typeof(n_ChangePlayerBattleMode));
		thirdPersonController_normal_cash	= (n_ThirdPersonController_normal)player_cash.GetComponent (typeof(n_ThirdPersonController_normal));
		
		
		
		Joystick		joystick_cash			= null;
		SpringFollowCamera	springFollowCamera_cash = null;
		joystick_cash					= (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent (typeof(Joystick));
		
		GameObject			mainCamera_cash			= null;
		mainCamera_cash		= GameObject.FindGameObjectWithTag("MainCamera");
		
		springFollowCamera_cash			= (SpringFollowCamera)mainCamera_cash.GetComponent (typeof(SpringFollowCamera));
		
		
		n_CharInfo			charInfo_cash			= null;
		charInfo_cash		= (n_CharInfo)player_cash.GetComponent (typeof(n_CharInfo));
		
		
		
    	playerMenuMain_cash.shopGuildMenu_copy_flg = true;
		playerHealthBar_cash.shopGuildMenu_copy_flg = true;   
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg = true;
		thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = true;
		joystick_cash.shopGuildMenu_copy_flg = true;
		springFollowCamera_cash.shopGuildMenu_copy_flg = true;
		// Every object tagged "PlayerBody" must carry a SkinnedMeshRenderer, because GetComponent
		// is used without a null check.
		playerBody_Parts	= GameObject.FindGameObjectsWithTag("PlayerBody");
		for (i=0; i<playerBody_Parts.Length;i++)
		playerBody_Parts[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
		
		// For Valdos, every object tagged "PlayerSword" is hidden. For other character types, only
		// the first one found is hidden, and only if one exists.
		if(charInfo_cash.charType == CharType.Valdos)
		{
			GameObject[] val_Swords = GameObject.FindGameObjectsWithTag("PlayerSword") as GameObject[];
			for (int j=0; j<val_Swords.Length;j++)
			val_Swords[j].GetComponent<SkinnedMeshRenderer>().enabled = false;
		} 
		else if (GameObject.FindGameObjectWithTag("PlayerSword")) 
		GameObject.FindGameObjectWithTag("PlayerSword").GetComponent<SkinnedMeshRenderer>().enabled = false;

		
		
		// Uses the legacy GameObject.camera shortcut. Change_FreeBattle_1st_Return_New disables
		// this same camera again.
		GameObject.FindGameObjectWithTag("FB_Select_Camera").camera.enabled = true;
		freeBattle_Menu1st_flg	= true;
		
		// While whiteFade_flg is true, OnGUI ignores the close and Cancel buttons and blocks
		// Battle from starting its transition. The 2.2 second wait keeps that block in place until
		// the fade-in finishes, after which alpha is zeroed and the flag cleared.
		fadeInOut_White_cash.whiteFade_flg	= true;
		fadeInOut_White_cash.fadeIn_White ();
		yield return new WaitForSeconds (2.2f);
		fadeInOut_White_cash.alpha	= 0;
		fadeInOut_White_cash.whiteFade_flg	= false;
	}
	
	
	//＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊//
	//　　　　　　　　　　　 初期化処理　　　　　　　　　　　　　　//
	//＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊//
	
	public virtual void  Init_ButtonColor_CharSelect (){
		
		int i = 0;
		
		for (i=0; i<buttonColor_CharSelect.Length; i++)
		buttonColor_CharSelect[i] = false;
	}
	
	
	/// <summary>
	/// Plays the select sound and sets only buttonColor_CharSelect[button_No] true. A button_No
	/// outside the array clears every entry without throwing, because the loop only compares
	/// indices. Moving enemy2DTex_x to 1900 restarts the preview slide from the right on every
	/// click; for example, a preview resting at 658 jumps to 1900 and eases back toward 658.
	/// </summary>
	public virtual void  SelectButton_OnlyTrue ( int  button_No  ){
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
		
		int i = 0;
		
		for(i=0;i<buttonColor_CharSelect.Length; i++)
					{
						if(i == button_No)
						{
							buttonColor_CharSelect[i]	= true;
						}
						else
						{
							buttonColor_CharSelect[i]	= false;
						}
					}
		

					
					enemy2DTex_x		= 1900;
	}
	
	
	
	/// <summary>
	/// Hands control to the second stage. After a white fade-out and a total wait of 3 seconds, it
	/// raises freeBattle_Menu2nd_flg and clears this menu's flag in the same step, so exactly one
	/// of the two menus draws. It then fades back in over 1.8 seconds. Nothing in this coroutine
	/// sets buttonLock_flg back to true.
	/// </summary>
	public virtual IEnumerator  Change_FreeBattle_1st (){
		
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds (1f);
		
		yield return new WaitForSeconds (2f);
		
		freeBattle_2nd_cash.freeBattle_Menu2nd_flg	= true;
		freeBattle_Menu1st_flg	= false;
		
		
		fadeInOut_White_cash.whiteFade_flg	= true;
		fadeInOut_White_cash.fadeIn_White ();
		yield return new WaitForSeconds (1.8f);
		fadeInOut_White_cash.alpha	= 0;
		fadeInOut_White_cash.whiteFade_flg	= false;
		
	}
	
	//＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊//
	//　　　　　　　　　　　 GUI処理　　　　　　　　　　　　　　　//
	//＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊//
	
	public virtual void  OnGUI (){
		
		
		// Compared against the victory flags, so each comparison is true only when that flag is
		// set.
		bool	flg	= true;

		
		
		if(charChenge_GUISkin)
		{
			GUI.skin = charChenge_GUISkin;
		}
		
		if(freeBattle_Menu1st_flg == true)
		{
			// The background uses nightSky_BK_x and nightSky_BK_y for its position, but its size
			// always follows the current screen.
			GUI.DrawTexture(new Rect(nightSky_BK_x, nightSky_BK_y, Screen.width, Screen.height), nightSky_BK);
			
			// Eases the title group from its current y toward 3, with a 0.3 second smooth time and
			// a speed cap of 1300. Starting from Awake's -200, it settles near 3 within about a
			// second.
			shopItemTitle_Gr_y		= Mathf.SmoothDamp (shopItemTitle_Gr_y,	3,
																ref verocityHomeMenuTitle.y,  0.3F,1300); 
			GUI.BeginGroup (new Rect (shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));
			GUI.Box (new Rect (shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty);
			GUI.Label (new Rect (homeMenu_Title_x, homeMenu_Title_y, homeMenu_Title_width, homeMenu_Title_height), titleFB[lang_Set_No_copy] ,"HomeMenu_Title");
			GUI.EndGroup ();	
			homeMenuTitle_RemainingTime	= Time.time;
			
			GUI.DrawTexture(new Rect(charSelectBk_x, charSelectBk_y, charSelectBk_width, charSelectBk_height), 
							 animButtonBK_Texture);
			
			// GUI.Button runs first and consumes the click. The fade and lock checks then decide
			// whether the click starts Change_FreeBattle_1st_Return_New, which the lock drop lets
			// happen once.
			if(GUI.Button(new Rect(chraSelectClose_x, chraSelectClose_y, chraSelectClose_width, chraSelectClose_height), "X" ,"CloseButton_Style") &&
					fadeInOut_White_cash.whiteFade_flg == false &&
					buttonLock_flg == true
				)
			{
				buttonLock_flg	= false;
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				StartCoroutine_Auto(Change_FreeBattle_1st_Return_New());
			}
			
			GUI.Label (new Rect (oppositionSelect_x, oppositionSelect_y, oppositionSelect_width, oppositionSelect_height),selectOpposition[lang_Set_No_copy] ,"OppositionSelect_Disp");
			

			
			// The content rect is 100 units narrower than the viewport and taller by
			// qR_scrollPos_Height. The button rectangles below are inside the scroll view, so they
			// are in content coordinates and move with the scroll.
			questRequest_scrollPosition = GUI.BeginScrollView( new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition,
							new Rect(0, 0,questRequestDisp_width-100, questRequestDisp_height + qR_scrollPos_Height ));
			
			// Each row follows the same pattern: a background texture picked by the highlight
			// flag, then a button over the same rectangle. Drawing order puts the button on top.
			// This first row (index 0) has no unlock condition.
			if(buttonColor_CharSelect[0] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// A click needs buttonLock_flg; it highlights index 0 and sets boss_No to 0, which
			// makes the preview block below appear on the next pass.
			if(GUI.Button(new Rect(char1_x,	char1_y, char1_width, char1_height), disp_Rifia[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (0);
					boss_No				= 0;
					FB_CharDB_Collect_No = 0;
				}
			
			if(buttonColor_CharSelect[1] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// Second tier of this opponent, shown only once the first victory flag is set. Its
			// index, boss_No and highlight all equal the row number, 1.
			if(freeBattle_PlayerManage_cash.enemyRifia_Victory_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight, char1_width, char1_height), disp_Rifia_2nd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					
					SelectButton_OnlyTrue (1);
					boss_No = 1;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				// A locked row can still be clicked: it highlights itself but sets boss_No to -10.
				// The else branch at the end of OnGUI then keeps the preview parked and hides the
				// confirmation, so a locked opponent can never be confirmed.
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight, char1_width,char1_height),"？ ？ ？" ,"comfirmMaterial") &&
					buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (1);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[2] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 2, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 2, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			
			// Third tier, gated by the second victory flag; it uses index 2 and
			// FB_CharDB_Collect_No 2.
			if(freeBattle_PlayerManage_cash.enemyRifia_Victory_flg[1] == flg)			
			{
				
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 2, char1_width, char1_height), disp_Rifia_3rd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					
					SelectButton_OnlyTrue (2);
					boss_No = 2;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 2, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&&
					buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (2);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[3] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 3, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 3, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// Here boss_No is set before SelectButton_OnlyTrue, unlike neighboring rows. The order
			// makes no difference, since that method only touches the highlights, the sound and
			// the preview x.
			if(GUI.Button(new Rect(char1_x, char1_y + intervalHeight * 3, char1_width, char1_height), disp_Arwin[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					boss_No		= 3;
					FB_CharDB_Collect_No = 0;
					SelectButton_OnlyTrue (3);
				}
				
			if(buttonColor_CharSelect[4] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 4, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 4, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// The same tiered pattern repeats for this opponent's rows 4 and 5, gated by its own
			// two victory flags.
			if(freeBattle_PlayerManage_cash.enemyArwin_Victory_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 4, char1_width, char1_height), disp_Arwin_2nd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (4);
					boss_No = 4;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 4, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&&
					buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (4);
					boss_No	= -10;
				}
			}
			
			
			
			if(buttonColor_CharSelect[5] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 5, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 5, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyArwin_Victory_flg[1] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight *5, char1_width, char1_height), disp_Arwin_3rd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (5);
					boss_No = 5;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 5, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (5);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[6] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 6, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 6, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(GUI.Button(new Rect(char1_x, char1_y + intervalHeight * 6, char1_width, char1_height), disp_Yulia[lang_Set_No_copy],"FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (6);
					boss_No = 6;
					FB_CharDB_Collect_No = 0;
				}
			
			if(buttonColor_CharSelect[7] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 7, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 7, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// This opponent's tiers read enemyYulia_Victiry_flg, a different spelling from the
			// other flag arrays, as declared on n_FreeBattle_PlayerManage.
			if(freeBattle_PlayerManage_cash.enemyYulia_Victiry_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 7, char1_width, char1_height), disp_Yulia_2nd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{	
					SelectButton_OnlyTrue (7);
					boss_No = 7;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 7, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (7);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[8] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 8, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 8, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyYulia_Victiry_flg[1] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 8, char1_width, char1_height), disp_Yulia_3rd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (8);
					boss_No = 8;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 8, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (8);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[9] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 9, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 9, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(GUI.Button(new Rect(char1_x, char1_y + intervalHeight * 9, char1_width, char1_height), disp_Shelia[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (9);
					boss_No = 9;
					FB_CharDB_Collect_No = 0;
				}
			
			if(buttonColor_CharSelect[10] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 10, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 10, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// The flag array used here is enemySheria_Victory_flg, while the labels are the
			// disp_Shelia entries.
			if(freeBattle_PlayerManage_cash.enemySheria_Victory_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 10, char1_width, char1_height), disp_Shelia_2nd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (10);
					boss_No = 10;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 10, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (10);
					boss_No	= -10;
				}
			}
				
			if(buttonColor_CharSelect[11] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 11, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 11, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemySheria_Victory_flg[1] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight *11, char1_width, char1_height), disp_Shelia_3rd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (11);
					boss_No = 11;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 11, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (11);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[12] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 12, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 12, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(GUI.Button(new Rect(char1_x, char1_y + intervalHeight * 12, char1_width, char1_height), disp_Yumiru[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (12);
					boss_No 	= 12;
					FB_CharDB_Collect_No = 0;
				}
			
			if(buttonColor_CharSelect[13] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 13, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 13, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// Rows 13 and 14 end the tiered opponents in the left column; the remaining left rows
			// have no unlock condition.
			if(freeBattle_PlayerManage_cash.enemyYumiru_Victory_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 13, char1_width, char1_height), disp_Yumiru_2nd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (13);
					boss_No = 13;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 13, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (13);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[14] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 14, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 14, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyYumiru_Victory_flg[1] == flg)			
			{
				if (GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 14, char1_width, char1_height), disp_Yumiru_3rd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (14);
					boss_No = 14;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x, char1_y + intervalHeight * 14, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (14);
					boss_No	= -10;
				}
			}
			
			
			// / ｂ１／
			if(buttonColor_CharSelect[30] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 15, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 15, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// Left column row 15 uses index 30, not 15, because indices 15 to 29 belong to the
			// right column. The button index therefore differs from its row here, and again for
			// row 16 below, which uses index 32.
			if(GUI.Button(new Rect(char1_x, char1_y + intervalHeight * 15, char1_width, char1_height), disp_Valdos[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (30);
					boss_No = 30;
					FB_CharDB_Collect_No = 0;
				}
				
			
			if(buttonColor_CharSelect[32] == true)
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 16, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x,	char1_y + intervalHeight * 16, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(GUI.Button(new Rect(char1_x, char1_y + intervalHeight * 16, char1_width, char1_height), disp_Reia[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (32);
					boss_No = 32;
					FB_CharDB_Collect_No = 0;
				}
				
			
			
			// / ｂ２／
			
			if(buttonColor_CharSelect[15] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 0, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 0, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			// The right column starts here at x + intervalWidth, with its row count restarting at
			// 0 and indices continuing from 15. Its rows 0 to 15 use indices 15 to 29 and then 31.
			if(GUI.Button(new Rect(char1_x + intervalWidth, char1_y + intervalHeight * 0, char1_width, char1_height), disp_Kimera[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (15);
					boss_No = 15;
					FB_CharDB_Collect_No = 0;
				}
				
			
			
			if(buttonColor_CharSelect[16] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 1, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 1, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// enemyMonster_Victory_flg entries 0 to 7 each unlock one right-column row, 1 to 8,
			// independently of one another. Unlocking one row does not require the row above it.
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 1, char1_width, char1_height), disp_CheiosDrgon[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (16);
					boss_No = 16;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 1, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (16);
					boss_No	= -10;
				}
			}
			
			
			
			if(buttonColor_CharSelect[17] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 2, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 2, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[1] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 2, char1_width, char1_height), disp_Arukere[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (17);
					boss_No = 17;
					FB_CharDB_Collect_No = 0;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 2, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (17);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[18] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 3, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 3, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[2] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 3, char1_width, char1_height), disp_Gurugvey[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (18);
					boss_No = 18;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 3, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (18);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[19] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 4, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 4, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[3] == flg)			
			{
				if (GUI.Button (new Rect(char1_x + intervalWidth, char1_y + intervalHeight * 4, char1_width, char1_height), disp_LesserDragoon[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (19);
					boss_No = 19;
					FB_CharDB_Collect_No = 0;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 4, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (19);
					boss_No	= -10;
				}
			}
			
			
			
			
			if(buttonColor_CharSelect[20] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 5, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 5, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[4] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 5, char1_width, char1_height), disp_Volkeino[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (20);
					boss_No = 20;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 5, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (20);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[21] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 6, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 6, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[5] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 6, char1_width, char1_height), disp_DarkBeastRainase[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (21);
					boss_No = 21;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 6, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (21);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[22] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 7, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 7, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[6] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 7, char1_width, char1_height), disp_VanGuard[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (22);
					boss_No = 22;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 7, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (22);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[23] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 8, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 8, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyMonster_Victory_flg[7] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 8, char1_width, char1_height), disp_DoomRiot[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (23);
					boss_No = 23;
					FB_CharDB_Collect_No = 0;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 8, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (23);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[24] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 9, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 9, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// This group repeats the three-tier pattern with enemyKailu_Victory_flg, which is
			// spelled differently from the disp_Kairu labels.
			if(GUI.Button(new Rect(char1_x + intervalWidth, char1_y + intervalHeight * 9, char1_width, char1_height), disp_Kairu[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (24);
					boss_No = 24;
					FB_CharDB_Collect_No = 0;
				}
				
			
			if(buttonColor_CharSelect[25] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 10, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 10, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyKailu_Victory_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 10, char1_width, char1_height), disp_Kairu_2nd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (25);
					boss_No = 25;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 10, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (25);
					boss_No	= -10;
				}
			}
			
			if(buttonColor_CharSelect[26] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 11, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 11, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyKailu_Victory_flg[1] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 11, char1_width, char1_height), disp_Kairu_3rd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (26);
					boss_No = 26;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 11, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (26);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[27] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 12, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 12, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// The last tiered group uses enemyYuifan_Victory_flg for rows 13 and 14.
			if(GUI.Button(new Rect(char1_x + intervalWidth, char1_y + intervalHeight * 12, char1_width, char1_height), disp_Yuifan[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (27);
					boss_No = 27;
					FB_CharDB_Collect_No = 0;
				}
				
			
			if(buttonColor_CharSelect[28] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 13, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 13, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyYuifan_Victory_flg[0] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 13, char1_width, char1_height), disp_Yuifan_2nd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (28);
					boss_No = 28;
					FB_CharDB_Collect_No = 1;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 13, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (28);
					boss_No	= -10;
				}
			}
				
			
			if(buttonColor_CharSelect[29] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 14, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 14, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			if(freeBattle_PlayerManage_cash.enemyYuifan_Victory_flg[1] == flg)			
			{
				if (GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 14, char1_width, char1_height), disp_Yuifan_3rd[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true) 
				{		
					SelectButton_OnlyTrue (29);
					boss_No = 29;
					FB_CharDB_Collect_No = 2;
				}
			}
			else
			{
				if(GUI.Button (new Rect (char1_x + intervalWidth, char1_y + intervalHeight * 14, char1_width,char1_height), "？ ？ ？","comfirmMaterial")&& buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (29);
					boss_No	= -10;
				}
			}
			
			
			if(buttonColor_CharSelect[31] == true)
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 15, char1_width, char1_height), 
								qR_Bk_ButtonTru);
			else
				GUI.DrawTexture(new Rect(char1_x + intervalWidth,	char1_y + intervalHeight * 15, char1_width, char1_height), 
								qR_Bk_ButtonFal);
			
			// The final right-column row uses index 31 and has no unlock condition.
			if(GUI.Button(new Rect(char1_x + intervalWidth, char1_y + intervalHeight * 15, char1_width, char1_height), disp_Mito[lang_Set_No_copy], "FreeBattle_EnemyButton") && buttonLock_flg == true)
				{
					SelectButton_OnlyTrue (31);
					boss_No = 31;
					FB_CharDB_Collect_No = 0;
				}

			GUI.EndScrollView();
			
			
			
			

				
			
			// An opponent is selected. The preview slides in and the confirmation group is drawn
			// on every pass until Cancel, a locked row or Battle changes the state.
			if(boss_No >= 0)
			{
				// Eases the preview toward x = 658 with a 0.1 second smooth time and a speed cap
				// of 1500. From 1900 it covers most of the 1242-unit distance within a few tenths
				// of a second.
				enemy2DTex_x			= Mathf.SmoothDamp (enemy2DTex_x, 658,
															ref enemy2DTex.x,   0.1F,1500); 
				// The opponent's texture comes from the database entry at boss_No, which ties
				// every button's boss_No to the order of that list.
				GUI.DrawTexture(new Rect(enemy2DTex_x, enemy2DTex_y, enemy2DTex_width, enemy2DTex_height), 
								freeBattle_Enemy_DataBase.free_Battle_EnemyDataBase[boss_No].FB_EnemyTexture);
				
				GUI.BeginGroup (new Rect (comfirmBattleGr_x, comfirmBattleGr_y, comfirmBattleGr_width, comfirmBattleGr_height));
				GUI.Box (new Rect (comfirmBattleBK_x, comfirmBattleBK_y, comfirmBattleBK_width, comfirmBattleBK_height), string.Empty);
					// The selection is copied into the second-stage component and
					// n_FreeBattle_Setting on every Battle click, even when the fade or lock check
					// below stops the transition from starting.
					if(GUI.Button (new Rect (comfirmBattle_Yes_x, comfirmBattle_Yes_y, comfirmBattle_Yes_width, comfirmBattle_Yes_height), disp_Battle[lang_Set_No_copy]))
					{
						 freeBattle_2nd_cash.boss_No_copy = boss_No;
						 freeBattle_Setting_cash.FB_CharDB_Collect_No_copy	= FB_CharDB_Collect_No;
						if(fadeInOut_White_cash.whiteFade_flg == false && buttonLock_flg == true)
						{
							// Dropping the lock first lets only this click start
							// Change_FreeBattle_1st. The second stage's buttonLock2nd_flg is
							// raised before that stage is shown.
							buttonLock_flg = false;
							pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
							freeBattle_2nd_cash.buttonLock2nd_flg = true;
							StartCoroutine_Auto(Change_FreeBattle_1st ());

							
						}
					}
					// Cancel checks only the fade flag, not buttonLock_flg. It plays the cancel
					// sound, parks the preview at 1400 and returns to the no-selection state.
					if(GUI.Button (new Rect (comfirmBattle_No_x, comfirmBattle_No_y, comfirmBattle_No_width, comfirmBattle_No_height), disp_Cancel[lang_Set_No_copy]) &&
						fadeInOut_White_cash.whiteFade_flg == false)
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
						enemy2DTex_x		= 1400;
						boss_No	= -10;
					}
				GUI.EndGroup(); 

			}
				else
				{
					// With nothing selected, the preview stays parked at x = 1400 and boss_No is
					// held at -10 on every pass.
					enemy2DTex_x		= 1400;
					boss_No	= -10;
				}
				
		}
	}
	
	/// <summary>
	/// Fades to white, waits 1 second, starts fading out the music named by sceneMusicName_Town
	/// through n_Scene_Field_MusicFadeInOut, then waits 2 more seconds. It fades back in over 2.2
	/// seconds, then clears alpha and the fade flag.
	/// </summary>
	public virtual IEnumerator  Change_FreeBattle_1st_Return (){
		
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds (1f);
		player_Manage_cash.GetComponent<n_Scene_Field_MusicFadeInOut>().FadeOut_Music(sceneMusicName_Town);
		yield return new WaitForSeconds (2f);
		fadeInOut_White_cash.whiteFade_flg	= true;
		fadeInOut_White_cash.fadeIn_White ();
		yield return new WaitForSeconds (2.2f);
		fadeInOut_White_cash.alpha	= 0;
		fadeInOut_White_cash.whiteFade_flg	= false;  
	
	}

	/// <summary>
	/// Leaves the menu and the scene. After a 1 second white fade-out, it raises
	/// FBAfter_Return_FB1st_flg so that Start, when it next runs with that flag, takes its restore
	/// path. It also sets both spawn numbers to -10, records "Home_Area_1" as
	/// charSeparate_SceneName, swaps back from the selection camera to the main camera, and loads
	/// "BGM_Ready_Meluvia".
	/// </summary>
	public virtual IEnumerator  Change_FreeBattle_1st_Return_New (){
		
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds (1f);
		
		player_Manage_cash.GetComponent<n_FreeBattle_Setting>().FBAfter_Return_FB1st_flg		= true;
		
		player_Manage_cash.GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
		// The same spawn value is written on both the "Player_Manage" object and the "Player"
		// object, so each must carry an n_Scene_Field_Manage component.
		GameObject.FindGameObjectWithTag("Player").GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
		GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_CharChange_PlayerManage>().charSeparate_SceneName		= "Home_Area_1";
			
		GameObject.FindGameObjectWithTag("FB_Select_Camera").camera.enabled = false;
		GameObject.FindGameObjectWithTag("MainCamera").camera.enabled = true;
		
		Application.LoadLevel("BGM_Ready_Meluvia");
		
	}
	public virtual void Main(){}
}

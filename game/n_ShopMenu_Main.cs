/*
 * Runs a shop counter that the player opens by standing in this object's trigger and pressing
 * Talk, then shows an immediate-mode GUI with Buy, Sell and Exit choices. The trigger callbacks
 * set enter, and OnGUI combines it with the player's battle-mode and menu state to decide what to
 * draw. The Talk and Exit buttons both run the OnOffMenu coroutine, which opens or closes
 * depending on shopMenuMain_flg2. Opening and closing flip shopItemMenu_copy_flg fields on the
 * player, camera and joystick components, swap the main camera for the shop camera, and hide or
 * show the player's meshes. Panels slide by SmoothDamp on their x positions, and
 * shopItemWindow_RemainingTime keeps slide-out panels drawn for one second after the menu closes.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class n_ShopMenu_Main : MonoBehaviour {
	/// <summary>
	/// Display strings indexed by lang_Set_No_copy; with the default two elements only language
	/// numbers 0 and 1 are valid, and a larger number throws IndexOutOfRangeException in OnGUI.
	/// </summary>
	public string[] disp_battleOff = new string[2];
	public string[] disp_CanTalk = new string[2];
	public string[] disp_MiaShop = new string[2];
	public string[] disp_BuyItem = new string[2];
	public string[] disp_SellItem = new string[2];
	public string[] disp_Exit = new string[2];
	
	/// <summary>
	/// Set when a shop session opens and cleared only after the two-second wait in the closing
	/// branch of OnOffMenu, so the Talk prompt stays hidden while the menu slides out.
	/// </summary>
	public bool shopMenuMain_flg = false;
	/// <summary>
	/// True while the Buy/Sell/Exit menu is live; OnOffMenu branches on it to choose open or close,
	/// and OnGUI draws the clickable menu only while it is set.
	/// </summary>
	public bool shopMenuMain_flg2 = false;
	public bool shopMenu_ItemBuy_flg = false;
	public bool shopMenu_ItemSell_flg = false;
	
	public GUISkin shopItemMenuSkin;
	public GUIStyle     Menu_OnOff_Style;
	public float Box_Width_Pos_x;
	public float Box_Height_Pos_y;
	public float Box_ScreenWidth_x = 600f;
	public float Box_ScreenHeight_y = 500f;

	/// <summary>
	/// Starts at -600; OnGUI damps it toward -0.6 while the menu is live and back to -600 during
	/// the slide-out.
	/// </summary>
	public float shopItemMenu_Gr_x = -600f;
	public float shopItemMenu_Gr_y;
	public float shopItemMenu_Gr_width;
	public float shopItemMenu_Gr_height;
	/// <summary>
	/// SmoothDamp keeps its running speed in the x component between frames; only x is used.
	/// </summary>
	private Vector3 velocityShopItemMenuGr = Vector3.zero;

	public	float	shopItemMenu_HB_x;
	public	float	shopItemMenu_HB_y;
	public	float	shopItemMenu_HB_width;
	public	float	shopItemMenu_HB_height;
	
	public float shopItemTitle_Gr_x;
	public float shopItemTitle_Gr_y;
	public float shopItemTitle_Gr_width;
	public float shopItemTitle_Gr_height;
	
	public	float	shopItemTitle_HB_x;
	public	float	shopItemTitle_HB_y;
	public	float	shopItemTitle_HB_width;
	public	float	shopItemTitle_HB_height;
	
	/// <summary>
	/// Starts at 1400; damped toward 810 while money is shown and toward 1600 after it is hidden.
	/// </summary>
	public float moneyDisplay_Gr_x = 1400f;
	public float moneyDisplay_Gr_y;
	public float moneyDisplay_Gr_width;
	public float moneyDisplay_Gr_height;
	private Vector3 velocityMoneyDisplayGr = Vector3.zero;
	
	public float menuMain_y = -70f;
	private Vector3  velocity = Vector3.zero;
	
	public n_Inventory inventory_cash;
	
	public int depth_gui;
	
	/// <summary>
	/// Set by OnTriggerEnter and cleared by OnTriggerExit for colliders tagged Player.
	/// </summary>
	private bool enter = false;
	
	public GUIStyle     nearDispTalk_Style;
	
	public Texture2D    money_Img;
	public GUIStyle     textStyle_Money;
	
	/// <summary>
	/// Mirror of n_Menu_Main.menuMain_flg refreshed in Update; the Talk prompt and battle message
	/// are suppressed while it is true.
	/// </summary>
	public bool menuMain_copy_flg = false;
	
	/// <summary>
	/// Time.time of the last frame the live menu was drawn; slide-out panels keep drawing while
	/// Time.time is below this plus one second. Example: last drawn at 10.0, slide-out drawn until
	/// 11.0.
	/// </summary>
	public float shopItemWindow_RemainingTime;
	
	public bool shopItemTitle_flg = false;
	public bool shopItemMoney_flg = false;
	
	public KGFMapSystem itsKGFMapSystem;
	
	/// <summary>
	/// Highlight state for the menu buttons; OnGUI redraws the chosen button with the On style.
	/// </summary>
	public bool selectBuy = false;
	public bool selectSell = false;
	public bool selectExit = false;
	
	public	float	batOff_MSG_Gr_x;
	public	float	batOff_MSG_Gr_y;
	public	float	batOff_MSG_Gr_width;
	public	float	batOff_MSG_Gr_height;
	public	float	batOff_MSG_BK_x;
	public	float	batOff_MSG_BK_y;
	public	float	batOff_MSG_BK_width;
	public	float	batOff_MSG_BK_height;
	public	float	batOff_MSG1_x;
	public	float	batOff_MSG1_y;
	public	float	batOff_MSG1_width;
	public	float	batOff_MSG1_height;
	public	float	batOff_MSG2_x;
	public	float	batOff_MSG2_y;
	public	float	batOff_MSG2_width;
	public	float	batOff_MSG2_height;
	
	/// <summary>
	/// While true, neither the Talk button nor the battle-mode message is drawn.
	/// </summary>
	public bool wingReturn_flg = false;
	
	private n_Voice_ItemShop_DB voice_ItemShop_DB_cash;
	
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	/// <summary>
	/// Index into every disp_ array; set from n_Language_Controll in Start or through
	/// Language_Set_No_Change.
	/// </summary>
	private int lang_Set_No_copy;
	
	public Camera camera_Main;
	public Camera camera_Sub1;
	
	public virtual void Language_Set_No_Change( int lang_Set_No ) {
		lang_Set_No_copy = lang_Set_No;
	}
	
	public virtual void Init_Lang_Set() {
		lang_Set_No_copy = GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_Language_Controll>().lang_Set_No;
	}
	
	/// <summary>
	/// Takes the AudioSource of the object tagged SE_AudioSystem and, through its
	/// n_SE_AudioSystem.pMenu_SE object, the n_pMenu_SE_DB that supplies menuSelect for the voice
	/// coroutines.
	/// </summary>
	public virtual void Cash_SE_AudioSystem() {
		pSE_AudioSource_cash =(AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent( typeof( AudioSource ) );
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent( typeof(n_SE_AudioSystem) )).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	
	/// <summary>
	/// Caches this object's own n_Inventory; OnGUI reads the displayed money from the Player_Manage
	/// object's n_Inventory instead.
	/// </summary>
	public virtual void Awake() {
		inventory_cash = (n_Inventory)this.GetComponent( typeof( n_Inventory ) );
	}
	
	/// <summary>
	/// Each tag looked up here must exist or the lookup throws; the shop camera starts disabled so
	/// the main camera renders until the menu opens.
	/// </summary>
	public virtual void Start () {
		voice_ItemShop_DB_cash = GameObject.FindGameObjectWithTag("VoiceEquipShop_DB").GetComponent<n_Voice_ItemShop_DB>();
		camera_Main = (Camera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera));
		camera_Sub1 = (Camera)GameObject.FindGameObjectWithTag("ShopItem_Camera").GetComponent(typeof(Camera));
		camera_Main.enabled = true;
		camera_Sub1.enabled = false;
		Init_Lang_Set();
		menuMain_y = -70f;
		shopMenuMain_flg = false;
		shopMenu_ItemBuy_flg = false;
		shopMenu_ItemSell_flg = false;
		shopMenuMain_flg2 = false;
		// Applied as GUI.depth in OnGUI; lower depths draw on top.
		depth_gui = 50;
		Cash_SE_AudioSystem();
		// The clerk's voice volume follows the player's voice slider, read once here.
		this.audio.volume = ((n_Config_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Config_PlayerManage))).voice_SliderValue_copy;
	}
	
	/// <summary>
	/// Copies the player's main-menu flag each frame, skipping the copy when no Player_Manage
	/// object exists.
	/// </summary>
	public virtual void Update () {
		if(GameObject.FindGameObjectWithTag("Player_Manage")){
			menuMain_copy_flg = ((n_Menu_Main)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof( n_Menu_Main ) )).menuMain_flg;
		}
	}
	
	/// <summary>
	/// All lookups happen before branching, so the player, joystick, main camera and Player_Manage
	/// objects must exist whether opening or closing.
	/// </summary>
	public virtual IEnumerator OnOffMenu() {
		int   i;
		GameObject[]  playerBody_Parts = GameObject.FindGameObjectsWithTag("PlayerBody");
		GameObject  playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main  playerMenuMain_cash =(n_Menu_Main)playerManage_cash.GetComponent( typeof( n_Menu_Main ) );
		n_HealthBar  playerHealthBar_cash =(n_HealthBar)playerManage_cash.GetComponent( typeof( n_HealthBar ) );
		GameObject  player_cash = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode  changePlayerBattleMode_cash =(n_ChangePlayerBattleMode)player_cash.GetComponent( typeof( n_ChangePlayerBattleMode ) );
		n_ThirdPersonController_normal  thirdPersonController_normal_cash =(n_ThirdPersonController_normal)player_cash.GetComponent( typeof( n_ThirdPersonController_normal ) );
		n_CharInfo charInfo_cash =(n_CharInfo)player_cash.GetComponent( typeof( n_CharInfo ) );
		GameObject[]  valdosSword_cash = new GameObject[2];
		int  j = 0;
		Joystick  joystick_cash =(Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent( typeof( Joystick ) );
		GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera   springFollowCamera_cash =(SpringFollowCamera)mainCamera_cash.GetComponent( typeof( SpringFollowCamera ) );
		// Opening: disables the map system, raises the shop flags here and on the player-side
		// components, hides the player's meshes, swaps to the shop camera and plays the greeting.
		if(!shopMenuMain_flg2){
				
			((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent( typeof( KGFMapSystem ) )).enabled = false;
			
			shopMenuMain_flg2 = true;
			shopMenuMain_flg = true;
			playerMenuMain_cash.shopItemMenu_copy_flg = true;
			playerHealthBar_cash.shopItemMenu_copy_flg = true;
			changePlayerBattleMode_cash.shopItemMenu_copy_flg = true;
			thirdPersonController_normal_cash.shopItemMenu_copy_flg = true;
			joystick_cash.shopItemMenu_copy_flg = true;
			springFollowCamera_cash.shopItemMenu_copy_flg = true;
			shopItemTitle_flg = true;
			shopItemMoney_flg = true;
			
			// Each PlayerBody object needs a SkinnedMeshRenderer, otherwise GetComponent returns
			// null and setting enabled throws.
			for(i = 0; i <  playerBody_Parts.Length; i++) {
				((SkinnedMeshRenderer)playerBody_Parts[i].GetComponent(typeof(SkinnedMeshRenderer))).enabled = false;
			}
			// For CharType.Valdos every PlayerSword object is hidden; for other types only the
			// first one found, if any.
			if(charInfo_cash.charType == CharType.Valdos){
				valdosSword_cash = GameObject.FindGameObjectsWithTag("PlayerSword");
				for(; j <  valdosSword_cash.Length; j++) {
					((SkinnedMeshRenderer)valdosSword_cash[j].GetComponent(typeof(SkinnedMeshRenderer))).enabled = false;
				}
			}else{
				if(GameObject.FindGameObjectWithTag("PlayerSword")){
					((SkinnedMeshRenderer)GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof(SkinnedMeshRenderer))).enabled = false;
				}
			}
			camera_Main.enabled = false;
			camera_Sub1.enabled = true;
			
			audio.clip = voice_ItemShop_DB_cash.voiceItemShop.vo_MayIHelpYou;
			audio.PlayOneShot(voice_ItemShop_DB_cash.voiceItemShop.vo_MayIHelpYou);
			
		}else if(shopMenuMain_flg2){
			
			// Closing: clearing shopMenuMain_flg2 and the money flag at once makes OnGUI start the
			// slide-out panels.
			shopMenuMain_flg2 = false;
			shopMenu_ItemBuy_flg = false;
			shopMenu_ItemSell_flg = false;
			
			shopItemMoney_flg = false;
			
			// The wait lets the panels slide before control returns; shopMenuMain_flg stays true
			// until then, which keeps the Talk button hidden so OnOffMenu cannot start again
			// mid-close.
			yield return new WaitForSeconds(2.0f);
			
			shopMenuMain_flg = false;
			playerMenuMain_cash.shopItemMenu_copy_flg = false;
			playerHealthBar_cash.shopItemMenu_copy_flg = false;
			changePlayerBattleMode_cash.shopItemMenu_copy_flg = false;
			thirdPersonController_normal_cash.shopItemMenu_copy_flg = false;
			joystick_cash.shopItemMenu_copy_flg = false;
			springFollowCamera_cash.shopItemMenu_copy_flg = false;
			shopItemTitle_flg = false;
			
			for(i = 0; i <  playerBody_Parts.Length; i++) {
				((SkinnedMeshRenderer)playerBody_Parts[i].GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			}
			if(charInfo_cash.charType == CharType.Valdos){
				valdosSword_cash = GameObject.FindGameObjectsWithTag("PlayerSword");
				for(; j <  valdosSword_cash.Length; j++) {
					((SkinnedMeshRenderer)valdosSword_cash[j].GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
				}
			}else{
				if(GameObject.FindGameObjectWithTag("PlayerSword")){
					((SkinnedMeshRenderer)GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
				}
			}
			camera_Main.enabled = true;
			camera_Sub1.enabled = false;
			
			((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent( typeof( KGFMapSystem ) )).enabled = true;
			// The re-enabled map system is cached, pointed at the Player again, and its mini-map
			// start coroutine and target set are rerun.
			itsKGFMapSystem = (KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem));
			itsKGFMapSystem.SetTarget(GameObject.FindGameObjectWithTag("Player"));
			StartCoroutine_Auto(((n_MiniMapSystem_AutoStart)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent( typeof( n_MiniMapSystem_AutoStart ) )).KGF_MapSystem_ONOFF());
			((n_KGF_Map_itsTarget_Set_Again)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent( typeof( n_KGF_Map_itsTarget_Set_Again ) )).KGFMap_Target_Set();
			
		}
	}
	
	/// <summary>
	/// Switches to buying; clearing shopMenuMain_flg2 makes OnGUI stop drawing the live menu and
	/// slide it out, while shopMenuMain_flg keeps the session open.
	/// </summary>
	public virtual void OnOffMenuBuy() {
		
		shopMenuMain_flg2 = false;
		shopMenu_ItemBuy_flg = true;
		shopMenu_ItemSell_flg = false;
		
	}
	
	/// <summary>
	/// Switches to selling; shopMenuMain_flg2 is left set, so the main menu stays on screen.
	/// </summary>
	public virtual void OnOffMenuSell() {
		
		shopMenu_ItemBuy_flg = false;
		shopMenu_ItemSell_flg = true;
		
	}
	
	public virtual IEnumerator Voice_SE_WhatDoYouWant() {
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
		yield return new WaitForSeconds(0.4f);
		audio.clip = voice_ItemShop_DB_cash.voiceItemShop.vo_WhatDoYouWant;
		audio.PlayOneShot(voice_ItemShop_DB_cash.voiceItemShop.vo_WhatDoYouWant);
		
	}
	
	/// <summary>
	/// Same timing as Voice_SE_WhatDoYouWant, with the selling line.
	/// </summary>
	public virtual IEnumerator Voice_SE_WhatDoYouSell() {
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
		yield return new WaitForSeconds(0.4f);
		audio.clip = voice_ItemShop_DB_cash.voiceItemShop.vo_WhatDoYouSell;
		audio.PlayOneShot(voice_ItemShop_DB_cash.voiceItemShop.vo_WhatDoYouSell);
		
	}
	
	/// <summary>
	/// Same timing as Voice_SE_WhatDoYouWant, with the farewell line.
	/// </summary>
	public virtual IEnumerator Voice_SE_SeeYouAgain() {
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
		yield return new WaitForSeconds(0.4f);
		audio.clip = voice_ItemShop_DB_cash.voiceItemShop.vo_SeeYouAgain;
		audio.PlayOneShot(voice_ItemShop_DB_cash.voiceItemShop.vo_SeeYouAgain);
		
	}
	
	/// <summary>
	/// Redraws every panel each GUI event from the flags; blocks are checked in order, so later
	/// panels draw over earlier ones.
	/// </summary>
	public virtual void OnGUI () {
		
		GUI.depth = depth_gui;
		
		if(shopItemMenuSkin)
			GUI.skin = shopItemMenuSkin;
		
		// Stays 0 when no Player_Manage object exists.
		int  currentMoney = 0;
		
		if(GameObject.FindGameObjectWithTag("Player_Manage")){
			currentMoney = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof( n_Inventory ) )).cash;
		}
		
		GameObject  player_cash = null;
		n_ChangePlayerBattleMode  changePlayerBattleMode_cash = null;
		// Stays false when no Player object exists, so the Talk button can still appear.
		bool battleModePlayer_flg = false;
		
		if (GameObject.FindGameObjectWithTag("Player")) {
			player_cash = GameObject.FindGameObjectWithTag("Player");
			changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
			battleModePlayer_flg = changePlayerBattleMode_cash.battleModePlayer_flg;
		}
		
		// Previous-frame positions, fed to SmoothDamp as the current value before the fields are
		// overwritten.
		float  shopItemMenu_Gr_copy_x = shopItemMenu_Gr_x;
		float  moneyDisplay_Gr_copy_x = moneyDisplay_Gr_x;
		
		
		// Talk appears only with the player inside the trigger, no shop session, the main menu
		// closed, out of battle mode and wingReturn_flg clear.
		if(enter && !shopMenuMain_flg && !menuMain_copy_flg && !battleModePlayer_flg && !wingReturn_flg){
			
			GUI.Box(new Rect(Screen.width / 2 - 130 , Screen.height - 120 -10,270,90),string.Empty);
			
			if(GUI.Button(new Rect(Screen.width / 2 - 130 , Screen.height - 120,260,80), "Talk", nearDispTalk_Style)) {
				
				StartCoroutine_Auto(OnOffMenu());
				
			}
			
		}else if(enter && !shopMenuMain_flg && !menuMain_copy_flg){
			
			// In battle mode the Talk button is replaced by the localized battle-off and can-talk
			// messages.
			if(battleModePlayer_flg && !wingReturn_flg){
				
				GUI.BeginGroup(new Rect(batOff_MSG_Gr_x,batOff_MSG_Gr_y,batOff_MSG_Gr_width,batOff_MSG_Gr_height));
				GUI.Box(new Rect(batOff_MSG_BK_x,batOff_MSG_BK_y,batOff_MSG_BK_width,batOff_MSG_BK_height),string.Empty);
				GUI.Label(new Rect(batOff_MSG1_x,batOff_MSG1_y,batOff_MSG1_width,batOff_MSG1_height), disp_battleOff[lang_Set_No_copy],"BattleModeOff_MSG");
				GUI.Label(new Rect(batOff_MSG2_x,batOff_MSG2_y,batOff_MSG2_width,batOff_MSG2_height), disp_CanTalk[lang_Set_No_copy],"BattleModeOff_MSG");
				GUI.EndGroup();
				
			}
			
		}
		
		if(shopItemTitle_flg){
			GUI.BeginGroup(new Rect(shopItemTitle_Gr_x,shopItemTitle_Gr_y,shopItemTitle_Gr_width,shopItemTitle_Gr_height));
			GUI.Box(new Rect(shopItemTitle_HB_x,shopItemTitle_HB_y,shopItemTitle_HB_width,shopItemTitle_HB_height),string.Empty);
			GUI.Label(new Rect(0,30,300,120), disp_MiaShop[lang_Set_No_copy],"ShopItem_Title");
			GUI.EndGroup();
		}
		
		if(shopItemMoney_flg){
			
			// SmoothDamp with 0.1 s smooth time and at most 1300 units per second, so the 590-unit
			// move from 1400 to 810 takes at least about 0.45 s.
			moneyDisplay_Gr_x = Mathf.SmoothDamp(moneyDisplay_Gr_copy_x,810.0f,ref velocityMoneyDisplayGr.x,0.1f,1300f);
			
			GUI.BeginGroup(new Rect(moneyDisplay_Gr_x,moneyDisplay_Gr_y,moneyDisplay_Gr_width,moneyDisplay_Gr_height));
			GUI.Box(new Rect(0,0,300,100),string.Empty);
			GUI.DrawTexture(new Rect(10,10,80,80), money_Img);
			GUI.Label(new Rect(130,30,150,50), currentMoney.ToString(), textStyle_Money);
			GUI.EndGroup();
			
		}
		
		// Keeps the money panel drawn for one second after the menu was last live, sliding it
		// toward 1600.
		if(shopItemWindow_RemainingTime + 1.0f > Time.time && !shopItemMoney_flg){
			
			moneyDisplay_Gr_x = Mathf.SmoothDamp(moneyDisplay_Gr_copy_x,1600.0f,ref velocityMoneyDisplayGr.x,0.1f,1300f);
			
			GUI.BeginGroup(new Rect(moneyDisplay_Gr_x,moneyDisplay_Gr_y,moneyDisplay_Gr_width,moneyDisplay_Gr_height));
			GUI.Box(new Rect(0,0,300,100),string.Empty);
			GUI.DrawTexture(new Rect(10,10,80,80), money_Img);
			GUI.Label(new Rect(130,30,150,50), currentMoney.ToString(), textStyle_Money);
			GUI.EndGroup();
			
		}
		
		if(shopMenuMain_flg2){
			
			// From -600 to -0.6 the move takes at least about 0.46 s at the 1300 cap.
			shopItemMenu_Gr_x = Mathf.SmoothDamp(shopItemMenu_Gr_copy_x,-0.6f,ref velocityShopItemMenuGr.x,0.1f,1300f);
			
			GUI.BeginGroup(new Rect(shopItemMenu_Gr_x,shopItemMenu_Gr_y,shopItemMenu_Gr_width,shopItemMenu_Gr_height));
			
			GUI.Box(new Rect(shopItemMenu_HB_x,shopItemMenu_HB_y,shopItemMenu_HB_width,shopItemMenu_HB_height),string.Empty);
			
			// Buy also clears n_Shop's inventory flags so the shop starts from its buy view.
			if( GUI.Button( new Rect( 30,80,300,80 ), disp_BuyItem[lang_Set_No_copy], "ShopItemMenu_Style_Normal")) {
				
				StartCoroutine_Auto(Voice_SE_WhatDoYouWant());
				
				OnOffMenuBuy();
				
				selectBuy = true;
				selectSell = false;
				selectExit = false;
				
				((n_Shop)this.GetComponent( typeof( n_Shop ) )).itemInvenItem_flg = false;
				((n_Shop)this.GetComponent( typeof( n_Shop ) )).itemInvenEquip_flg = false;
				
			}
			
			if( GUI.Button( new Rect( 30,190,300,80 ), disp_SellItem[lang_Set_No_copy], "ShopItemMenu_Style_Normal")) {
				
				StartCoroutine_Auto(Voice_SE_WhatDoYouSell());
				
				OnOffMenuSell();
															 
				selectBuy = false;
				selectSell = true;
				selectExit = false;
				
			}
			
			// Exit plays the farewell and runs OnOffMenu, which takes its closing branch because
			// shopMenuMain_flg2 is still true here.
			if( GUI.Button( new Rect( 30,300,300,80 ), disp_Exit[lang_Set_No_copy], "ShopItemMenu_Style_Normal")) {
				
				StartCoroutine_Auto(Voice_SE_SeeYouAgain());
				
				StartCoroutine_Auto(OnOffMenu());
				
				ButtonColorFlg_Init();
				
				((n_Shop)this.GetComponent( typeof( n_Shop ) )).itemInvenItem_flg = false;
				((n_Shop)this.GetComponent( typeof( n_Shop ) )).itemInvenEquip_flg = false;
				
			}
			
			// Drawn over the pressed button with the On style as a highlight; the return value is
			// ignored.
			if(selectBuy){
				GUI.Button( new Rect( 30,80,300,80 ), disp_BuyItem[lang_Set_No_copy], "ShopItemMenu_Style_On");
			}
			if(selectSell){
				GUI.Button( new Rect( 30,190,300,80 ), disp_SellItem[lang_Set_No_copy], "ShopItemMenu_Style_On");
			}
			
			GUI.EndGroup();
			
			// Refreshed every frame the live menu shows, so the one-second slide-out window counts
			// from the last live frame.
			shopItemWindow_RemainingTime = Time.time;
			
		}
		
		
		// Slide-out copy of the menu: buttons are drawn but their results ignored, and the
		// highlight flags are cleared each frame.
		if(!shopMenuMain_flg2 && shopItemWindow_RemainingTime + 1.0f > Time.time){
			
			shopItemMenu_Gr_x = Mathf.SmoothDamp(shopItemMenu_Gr_copy_x,-600.0f,ref velocityShopItemMenuGr.x,0.1f,1300f);
			
			GUI.BeginGroup(new Rect(shopItemMenu_Gr_x,shopItemMenu_Gr_y,shopItemMenu_Gr_width,shopItemMenu_Gr_height));
			
			GUI.Box(new Rect(shopItemMenu_HB_x,shopItemMenu_HB_y,shopItemMenu_HB_width,shopItemMenu_HB_height),string.Empty);
			
			GUI.Button( new Rect( 30,80,300,80 ), disp_BuyItem[lang_Set_No_copy], "ShopItemMenu_Style_Normal");
			GUI.Button( new Rect( 30,190,300,80 ), disp_SellItem[lang_Set_No_copy], "ShopItemMenu_Style_Normal");
			GUI.Button( new Rect( 30,300,300,80 ), disp_Exit[lang_Set_No_copy], "ShopItemMenu_Style_Normal");
			
			ButtonColorFlg_Init();
			
			GUI.EndGroup();
			
		}
		
	}
	
	/// <summary>
	/// Only colliders tagged Player change enter; other colliders are ignored.
	/// </summary>
	public virtual void OnTriggerEnter( Collider other ) {
		if(other.gameObject.tag == "Player")	enter = true;
	}
	
	public virtual void OnTriggerExit( Collider other ) {
		if(other.gameObject.tag == "Player")	enter = false;
	}
	
	/// <summary>
	/// Clears every button highlight; called on Exit and on each slide-out frame.
	/// </summary>
	public virtual void ButtonColorFlg_Init() {
		
		selectBuy = false;
		selectSell = false;
		selectExit = false;
		
	}
	
	public virtual void Main() { }
}

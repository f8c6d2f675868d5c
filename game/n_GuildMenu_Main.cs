/*
 * Runs a guild counter's talk menu. While the player is inside this object's trigger, OnGUI offers
 * a Talk button, which starts OnOffMenu. Opening the menu hides the player's body and swords,
 * switches to the guild camera, turns off the map system and sets a shopGuildMenu_copy_flg on
 * several player, input and camera components. OnGUI then slides in a title, a money panel and a
 * three-button panel, whose buttons play voice lines and toggle the quest accept and report
 * panels. Closing reverses all of this after a two-second delay, during which the panels slide
 * back out, timed by shopItemWindow_RemainingTime.
 */
using UnityEngine;
using System;
using System.Collections;


[ExecuteInEditMode]
[System.Serializable]
public class n_GuildMenu_Main : MonoBehaviour
{
	/// <summary>
	/// Each disp_ array is indexed by lang_Set_No_copy, so with two entries only language numbers 0
	/// and 1 can be shown without going out of range.
	/// </summary>
	public String[] disp_battleOff = new String[2];
	public String[] disp_CanTalk = new String[2];
	public String[] disp_Guild = new String[2];
	public String[] disp_TakeOn = new String[2];
	public String[] disp_Report = new String[2];
	public String[] disp_Exit = new String[2];
	/// <summary>
	/// True for the whole menu session, from opening until two seconds after closing. While true,
	/// the Talk button is hidden.
	/// </summary>
	public bool shopMenuMain_flg = false;
	/// <summary>
	/// True only while the three-button panel is shown. The quest panels and OnOffMenuBuy clear it,
	/// and OnOffMenu uses it alone to choose between opening and closing.
	/// </summary>
	public bool shopMenuMain_flg2 = false;
	public bool shopMenu_ItemBuy_flg = false;
	public bool shopMenu_ItemSell_flg = false;
	public GUISkin shopItemMenuSkin;
	public GUIStyle Menu_OnOff_Style;
	public float Box_Width_Pos_x = 0;
	public float Box_Height_Pos_y = 0;
	public float Box_ScreenWidth_x = 600;
	public float Box_ScreenHeight_y = 500;
	/// <summary>
	/// Starts at -600 so the button panel begins off the left edge. OnGUI eases it toward -0.60
	/// while shown and back to -600 while hiding.
	/// </summary>
	public float shopItemMenu_Gr_x = -600;
	public float shopItemMenu_Gr_y = 0;
	public float shopItemMenu_Gr_width = 0;
	public float shopItemMenu_Gr_height = 0;
	/// <summary>
	/// Only the x part is used. It carries Mathf.SmoothDamp's speed from one frame to the next for
	/// the button panel.
	/// </summary>
	Vector3 velocityShopItemMenuGr = Vector3.zero;
	public float shopItemMenu_HB_x = 0;
	public float shopItemMenu_HB_y = 0;
	public float shopItemMenu_HB_width = 0;
	public float shopItemMenu_HB_height = 0;
	public float shopItemTitle_Gr_x = 0;
	public float shopItemTitle_Gr_y = 0;
	public float shopItemTitle_Gr_width = 0;
	public float shopItemTitle_Gr_height = 0;
	public float shopItemTitle_HB_x = 0;
	public float shopItemTitle_HB_y = 0;
	public float shopItemTitle_HB_width = 0;
	public float shopItemTitle_HB_height = 0;
	/// <summary>
	/// Distance from the right screen edge to the money panel's left side. For example, with a
	/// 1920-wide screen, 1400 puts the panel at x 520. Sliding out targets -300, which puts it
	/// exactly its 300-pixel width past the edge.
	/// </summary>
	public float moneyDisplay_Gr_x = 1400;
	public float moneyDisplay_Gr_y = 10;
	public float moneyDisplay_Gr_width = 0;
	public float moneyDisplay_Gr_height = 0;
	Vector3 velocityMoneyDisplayGr = Vector3.zero;
	public float menuMain_y = 0;
	Vector3 velocity = Vector3.zero;
	public n_Inventory inventory_cash;
	public int depth_gui = 0;
	/// <summary>
	/// Set and cleared by the trigger callbacks at the end of the class. It gates both the Talk
	/// button and the battle-mode message.
	/// </summary>
	bool enter = false;
	public GUIStyle nearDispTalk_Style;
	public Texture2D money_Img;
	public GUIStyle textStyle_Money;
	/// <summary>
	/// Mirrored from n_Menu_Main in every Update, so the Talk button is hidden while the game's own
	/// main menu is open.
	/// </summary>
	public bool menuMain_copy_flg = false;
	/// <summary>
	/// Time.time stamped on every frame the button panel is drawn. For one second after the last
	/// stamp, OnGUI keeps drawing the slide-out animations.
	/// </summary>
	public float shopItemWindow_RemainingTime = 0;
	public bool shopItemTitle_flg = false;
	public bool shopItemMoney_flg = false;
	public bool charChange_flg = false;
	public KGFMapSystem itsKGFMapSystem;
	public bool questAccept_flg = false;
	/// <summary>
	/// Target distance from the right edge for the money panel while the menu is open. The value
	/// comes from the field's default or the Inspector.
	/// </summary>
	public float cash_Grx = 0;
	public bool questInform_flg = false;
	public n_Quest_Inform quest_Inform_cash;
	public GameObject player_Manage_cash;
	public n_Menu_Main menu_Main_cash;
	public n_Quest_Accept quest_Accept_cash;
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
	/// <summary>
	/// When true, both the Talk button and the battle-mode message are suppressed.
	/// </summary>
	public bool wingReturn_flg = false;
	GameObject alternateChar_System_Guild_Obj_cash;
	n_AlternateChar_System_Guild alternateChar_System_Guild_cash;
	n_Voice_Guild_DB voice_DB_cash;
	/// <summary>
	/// Index into voice_DB_cash.voiceGuild. It is re-read from the alternate-character system each
	/// time OnOffMenu runs, and the voice coroutines use it.
	/// </summary>
	public int voiceDB_No_cp;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	int lang_Set_No_copy;
	public Camera camera_Main;
	public Camera camera_Sub1;
	
	/// <summary>
	/// Lets other code push a new language index. The value must stay within the disp_ array
	/// bounds.
	/// </summary>
	public virtual void Language_Set_No_Change( int lang_Set_No )
	{
		lang_Set_No_copy = lang_Set_No;
	}
	
	public virtual void Init_Lang_Set()
	{
		// Takes the starting language from the n_Language_Controll on the object tagged
		// Player_Manage.
		lang_Set_No_copy = (( n_Language_Controll )GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof( n_Language_Controll ))).lang_Set_No;
	}
	
	public virtual void Cash_SE_AudioSystem()
	{
		// The SE audio source and the menu sound database both come from the object tagged
		// SE_AudioSystem. The database is found through that object's n_SE_AudioSystem.pMenu_SE.
		// The three Voice_SE coroutines need both references.
		pSE_AudioSource_cash = (AudioSource)( GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof( AudioSource )) );
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)( ( ( n_SE_AudioSystem )( pSE_AudioSource_cash).GetComponent(typeof( n_SE_AudioSystem ))) ).pMenu_SE.GetComponent(typeof( n_pMenu_SE_DB ));
	}
	
	public virtual void Awake()
	{
		// Holds this object's own n_Inventory. OnGUI instead reads the money shown from the
		// Player_Manage inventory.
		inventory_cash = (n_Inventory)( ( Component )this ).GetComponent(typeof( n_Inventory ));
	}
	
	public virtual void Start()
	{
		// The alternate-character system and the voice database must be found here, before the
		// first OnOffMenu, because every voice line is looked up through them.
		alternateChar_System_Guild_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Guild_cash = (n_AlternateChar_System_Guild)( alternateChar_System_Guild_Obj_cash.GetComponent(typeof( n_AlternateChar_System_Guild )) );
		voice_DB_cash = (n_Voice_Guild_DB)( GameObject.FindGameObjectWithTag("VoiceEquipShop_DB").GetComponent(typeof( n_Voice_Guild_DB )) );
		((Behaviour)(n_Quest_Accept)( ( Component )this ).GetComponent(typeof( n_Quest_Accept ))).enabled = true;
		// Starts with the main camera live and the guild camera off. OnOffMenu swaps them.
		camera_Main = (Camera)( GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof( Camera )) );
		camera_Sub1 = (Camera)( GameObject.FindGameObjectWithTag("Guild_female_Camera").GetComponent(typeof( Camera )) );
		( (Behaviour)camera_Main ).enabled = true;
		( (Behaviour)camera_Sub1 ).enabled = false;
		// Reads the language before the first OnGUI so the disp_ lookups have a valid index.
		Init_Lang_Set();
		menuMain_y = -70;
		shopMenuMain_flg = false;
		shopMenu_ItemBuy_flg = false;
		shopMenu_ItemSell_flg = false;
		shopMenuMain_flg2 = false;
		// Draw order for this component's GUI, applied through GUI.depth at the start of each
		// OnGUI.
		depth_gui = 50;
		quest_Inform_cash = (n_Quest_Inform)( ( Component )this ).GetComponent(typeof( n_Quest_Inform ));
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		menu_Main_cash = (n_Menu_Main)( player_Manage_cash.GetComponent(typeof( n_Menu_Main )) );
		quest_Accept_cash = (n_Quest_Accept)( ( Component )this ).GetComponent(typeof( n_Quest_Accept ));
		// The last line sets this object's voice volume from the player's voice slider setting.
		Cash_SE_AudioSystem();
		( (Component)this ).audio.volume = ( (n_Config_PlayerManage)( GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof( n_Config_PlayerManage )) ) ).voice_SliderValue_copy;
	}
	
	public virtual void Update()
	{
		// Copied every frame rather than read in OnGUI.
		menuMain_copy_flg = menu_Main_cash.menuMain_flg;
	}
	
	/// <summary>
	/// Toggles the menu. The first branch opens at once. The second hides the panels immediately,
	/// then waits two seconds before giving control back to the player and cameras.
	/// </summary>
	public virtual IEnumerator OnOffMenu()
	{
		int i = 0;
		GameObject[]  playerBody_Parts = (GameObject[])null;
		GameObject playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main playerMenuMain_cash = (n_Menu_Main)( playerManage_cash.GetComponent(typeof( n_Menu_Main )) );
		n_HealthBar playerHealthBar_cash = (n_HealthBar)( playerManage_cash.GetComponent(typeof( n_HealthBar )) );
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)( player_cash.GetComponent(typeof( n_ChangePlayerBattleMode )) );
		n_ThirdPersonController_normal thirdPersonController_normal_cash = (n_ThirdPersonController_normal)( player_cash.GetComponent(typeof( n_ThirdPersonController_normal )) );
		n_CharInfo charInfo_cash = (n_CharInfo)( player_cash.GetComponent(typeof( n_CharInfo )) );
		GameObject[]  val_Swords = new GameObject[2];
		int j = default(int);
		Joystick joystick_cash = (Joystick)( GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof( Joystick )) );
		GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera_cash = (SpringFollowCamera)( mainCamera_cash.GetComponent(typeof( SpringFollowCamera )) );
		// Read on every call, so a change in the alternate-character system's voiceDB_No takes
		// effect at the next open or close.
		voiceDB_No_cp = alternateChar_System_Guild_cash.voiceDB_No;
		
		// Opening: disables the map, raises the shared menu flags so the other components stand
		// down, and hides the player model.
		if( ! shopMenuMain_flg2 )
		{
			( (Behaviour)(KGFMapSystem)( GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof( KGFMapSystem )) ) ).enabled = false;
			shopMenuMain_flg2 = true;
			shopMenuMain_flg = true;
			playerMenuMain_cash.shopGuildMenu_copy_flg = true;
			playerHealthBar_cash.shopGuildMenu_copy_flg = true;
			changePlayerBattleMode_cash.shopGuildMenu_copy_flg = true;
			thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = true;
			joystick_cash.shopGuildMenu_copy_flg = true;
			springFollowCamera_cash.shopGuildMenu_copy_flg = true;
			shopItemTitle_flg = true;
			shopItemMoney_flg = true;
			// Every object tagged PlayerBody has its SkinnedMeshRenderer turned off so the guild
			// camera's view is clear.
			playerBody_Parts = (GameObject[])GameObject.FindGameObjectsWithTag("PlayerBody");
			i = 0;
			
			while( i < ((Array)playerBody_Parts).Length )
			{
				( (Renderer)(SkinnedMeshRenderer)( playerBody_Parts[i].GetComponent(typeof( SkinnedMeshRenderer )) ) ).enabled = false;
				i++;
			}
			
			// A Valdos character can carry several objects tagged PlayerSword, so all of them are
			// hidden. Other types hide at most the first one found, and only if it exists.
			if( charInfo_cash.charType == CharType.Valdos )
			{
				val_Swords = GameObject.FindGameObjectsWithTag("PlayerSword");
				
				while( j < ((Array)val_Swords).Length )
				{
					( (Renderer)(SkinnedMeshRenderer)( val_Swords[j].GetComponent(typeof( SkinnedMeshRenderer )) ) ).enabled = false;
					j++;
				}
				
			}
			else
			{
				if( ( GameObject.FindGameObjectWithTag("PlayerSword") != null ) )
				{
					( (Renderer)(SkinnedMeshRenderer)( GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof( SkinnedMeshRenderer )) ) ).enabled = false;
				}
				
			}
			
			( (Behaviour)camera_Main ).enabled = false;
			( (Behaviour)camera_Sub1 ).enabled = true;
			( (Component)this ).audio.clip = voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_Hellow;
			( (Component)this ).audio.PlayOneShot( voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_Hellow );
		}
		else
		{
			// Closing: clearing flg2 and shopItemMoney_flg first makes OnGUI start the slide-out
			// animations right away.
			if( shopMenuMain_flg2 )
			{
				shopMenuMain_flg2 = false;
				shopMenu_ItemBuy_flg = false;
				shopMenu_ItemSell_flg = false;
				shopItemMoney_flg = false;
				// Holds shopMenuMain_flg true for two seconds while the panels slide away (at
				// least about 0.46 s at 1300 px/s from -0.60 to -600), so the Talk button cannot
				// reappear and reopen the menu midway.
				yield return new WaitForSeconds(2.00f);
				shopMenuMain_flg = false;
				playerMenuMain_cash.shopGuildMenu_copy_flg = false;
				playerHealthBar_cash.shopGuildMenu_copy_flg = false;
				changePlayerBattleMode_cash.shopGuildMenu_copy_flg = false;
				thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = false;
				joystick_cash.shopGuildMenu_copy_flg = false;
				springFollowCamera_cash.shopGuildMenu_copy_flg = false;
				shopItemTitle_flg = false;
				// Restores the same renderers the opening branch hid, found again by tag.
				playerBody_Parts = (GameObject[])GameObject.FindGameObjectsWithTag("PlayerBody");
				i = 0;
				
				while( i < ((Array)playerBody_Parts).Length )
				{
					( (Renderer)(SkinnedMeshRenderer)( playerBody_Parts[i].GetComponent(typeof( SkinnedMeshRenderer )) ) ).enabled = true;
					i++;
				}
				
				if( charInfo_cash.charType == CharType.Valdos )
				{
					val_Swords = GameObject.FindGameObjectsWithTag("PlayerSword");
					
					while( j < ((Array)val_Swords).Length )
					{
						( (Renderer)(SkinnedMeshRenderer)( val_Swords[j].GetComponent(typeof( SkinnedMeshRenderer )) ) ).enabled = true;
						j++;
					}
					
				}
				else
				{
					if( ( GameObject.FindGameObjectWithTag("PlayerSword") != null ) )
					{
						( (Renderer)(SkinnedMeshRenderer)( GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof( SkinnedMeshRenderer )) ) ).enabled = true;
					}
					
				}
				
				( (Behaviour)camera_Main ).enabled = true;
				( (Behaviour)camera_Sub1 ).enabled = false;
				( (Behaviour)(KGFMapSystem)( GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof( KGFMapSystem )) ) ).enabled = true;
				// Re-enabling the map is not enough by itself. The target is set to the Player,
				// the minimap auto-start coroutine is run, and n_KGF_Map_itsTarget_Set_Again
				// re-applies the target.
				itsKGFMapSystem = (KGFMapSystem)( GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof( KGFMapSystem )) );
				itsKGFMapSystem.SetTarget( GameObject.FindGameObjectWithTag("Player") );
				StartCoroutine_Auto( ( (n_MiniMapSystem_AutoStart)( GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof( n_MiniMapSystem_AutoStart )) ) ).KGF_MapSystem_ONOFF() );
				( (n_KGF_Map_itsTarget_Set_Again)( GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof( n_KGF_Map_itsTarget_Set_Again )) ) ).KGFMap_Target_Set();
			}
			
		}
		
	}
	
	/// <summary>
	/// Hides the button panel and raises the buy flag. OnGUI reads the buy and sell flags only in
	/// its slide-out block, to draw the Item and Equip labels.
	/// </summary>
	public virtual void OnOffMenuBuy()
	{
		shopMenuMain_flg2 = false;
		shopMenu_ItemBuy_flg = true;
		shopMenu_ItemSell_flg = false;
	}
	
	public virtual void OnOffMenuSell()
	{
		shopMenu_ItemBuy_flg = false;
		shopMenu_ItemSell_flg = true;
	}
	
	/// <summary>
	/// Called from the Take On button. The first call opens the quest-accept panel and hides the
	/// button panel. The next call closes it and shows the button panel again.
	/// </summary>
	public virtual void OnOffMenu_QuestAccept()
	{
		if( ! questAccept_flg )
		{
			// Resets the scroll so the quest list opens at the top.
			quest_Accept_cash.questRequest_scrollPosition = Vector2.zero;
			questAccept_flg = true;
			( (n_Quest_Accept)( ( Component )this ).GetComponent(typeof( n_Quest_Accept )) ).questAccept_copy_flg = true;
			shopMenuMain_flg2 = false;
			( (n_Quest_Accept)( ( Component )this ).GetComponent(typeof( n_Quest_Accept )) ).qR_Select_No = -10;
		}
		else
		{
			questAccept_flg = false;
			( (n_Quest_Accept)( ( Component )this ).GetComponent(typeof( n_Quest_Accept )) ).questAccept_copy_flg = false;
			shopMenuMain_flg2 = true;
		}
		
	}
	
	/// <summary>
	/// Same toggle as OnOffMenu_QuestAccept, but for the quest report panel driven by
	/// n_Quest_Inform.
	/// </summary>
	public virtual void OnOffMenu_QuestInform()
	{
		if( ! questInform_flg )
		{
			quest_Inform_cash.questRequest_scrollPosition = Vector2.zero;
			questInform_flg = true;
			quest_Inform_cash.questInform_copy_flg = true;
			shopMenuMain_flg2 = false;
			( (n_Quest_Inform)( ( Component )this ).GetComponent(typeof( n_Quest_Inform )) ).qR_Select_No = -10;
		}
		else
		{
			questInform_flg = false;
			( (n_Quest_Inform)( ( Component )this ).GetComponent(typeof( n_Quest_Inform )) ).questInform_copy_flg = false;
			shopMenuMain_flg2 = true;
		}
		
	}
	
	public virtual IEnumerator Voice_SE_WhatWorkDoYouAccept()
	{
		pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
		yield return new WaitForSeconds(0.30f);
		( (Component)this ).audio.clip = voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_WhatWorkDoYouAccept;
		( (Component)this ).audio.PlayOneShot( voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_WhatWorkDoYouAccept );
	}
	
	public virtual IEnumerator Voice_SE_WhatWorkDoYouReport()
	{
		pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
		yield return new WaitForSeconds(0.30f);
		( (Component)this ).audio.clip = voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_WhatWorkDoYouReport;
		( (Component)this ).audio.PlayOneShot( voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_WhatWorkDoYouReport );
	}
	
	/// <summary>
	/// Uses the cancel sound instead of the decision sound. The Exit button starts it alongside
	/// OnOffMenu.
	/// </summary>
	public virtual IEnumerator Voice_SE_SeeYouAgain()
	{
		pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel );
		yield return new WaitForSeconds(0.30f);
		( (Component)this ).audio.clip = voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_SeeYouAgain;
		( (Component)this ).audio.PlayOneShot( voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_SeeYouAgain );
	}
	
	/// <summary>
	/// Runs every GUI event. Each panel's position is eased with SmoothDamp toward a target chosen
	/// by the current flags.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.depth = depth_gui;
		
		if( ( shopItemMenuSkin != null ) )
		{
			GUI.skin = shopItemMenuSkin;
		}
		
		// Money is read fresh on every call, so purchases and rewards show without any
		// notification.
		int player_CashNum = ( (n_Inventory)( GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof( n_Inventory )) ) ).cash;
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)( player_cash.GetComponent(typeof( n_ChangePlayerBattleMode )) );
		bool battleModeFlg = changePlayerBattleMode_cash.battleModePlayer_flg;
		// Positions are captured before any block below changes them, so each SmoothDamp step
		// starts from the previous event's value.
		float cashMenu_GrX_cp = shopItemMenu_Gr_x;
		float buyMenu_GrX_cp = moneyDisplay_Gr_x;
		
		// Talk is offered only if the player is in range, no menu session or main menu is open,
		// the player is not in battle mode and wingReturn_flg is off.
		if( enter && ! shopMenuMain_flg && ! menuMain_copy_flg && ! battleModeFlg && ! wingReturn_flg )
		{
			GUI.Box( new Rect(Screen.width / 2 - 130, Screen.height - 120 - 10, 270, 90), string.Empty );
			
			if( GUI.Button( new Rect(Screen.width / 2 - 130, Screen.height - 120, 260, 80), "Talk", nearDispTalk_Style ) )
			{
				StartCoroutine_Auto(OnOffMenu());
			}
			
		}
		else
		{
			// In range but in battle mode, a two-line message is shown instead of Talk.
			if( enter && ! shopMenuMain_flg && ! menuMain_copy_flg )
			{
				if( battleModeFlg && ! wingReturn_flg )
				{
					GUI.BeginGroup( new Rect(batOff_MSG_Gr_x, batOff_MSG_Gr_y, batOff_MSG_Gr_width, batOff_MSG_Gr_height) );
					GUI.Box( new Rect(batOff_MSG_BK_x, batOff_MSG_BK_y, batOff_MSG_BK_width, batOff_MSG_BK_height), string.Empty );
					GUI.Label( new Rect(batOff_MSG1_x, batOff_MSG1_y, batOff_MSG1_width, batOff_MSG1_height), disp_battleOff[lang_Set_No_copy], (GUIStyle)"BattleModeOff_MSG" );
					GUI.Label( new Rect(batOff_MSG2_x, batOff_MSG2_y, batOff_MSG2_width, batOff_MSG2_height), disp_CanTalk[lang_Set_No_copy], (GUIStyle)"BattleModeOff_MSG" );
					GUI.EndGroup();
				}
				
			}
			
		}
		
		// The title has no animation and appears or disappears with shopItemTitle_flg.
		if( shopItemTitle_flg )
		{
			GUI.BeginGroup( new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height) );
			GUI.Box( new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty );
			GUI.Label( new Rect(0, 30, 300, 120), disp_Guild[lang_Set_No_copy], (GUIStyle)"ShopItem_Title" );
			GUI.EndGroup();
		}
		
		if( shopItemMoney_flg )
		{
			// Eases toward cash_Grx with smoothTime 0.10 s and a 1300 px/s speed cap. The result
			// is stored back, so the next event continues from it.
			moneyDisplay_Gr_x = ( Mathf.SmoothDamp(buyMenu_GrX_cp, cash_Grx, ref velocityMoneyDisplayGr.x, 0.10f, 1300f) );
			GUI.BeginGroup( new Rect(Screen.width - moneyDisplay_Gr_x, moneyDisplay_Gr_y, moneyDisplay_Gr_width, moneyDisplay_Gr_height) );
			GUI.Box( new Rect(0, 0, 300, 100), string.Empty );
			GUI.DrawTexture( new Rect(10, 10, 80, 80), money_Img );
			GUI.Label( new Rect(130, 30, 150, 50), player_CashNum.ToString(), textStyle_Money );
			GUI.EndGroup();
		}
		
		// After the menu closes, shopItemMoney_flg is already false. For one second after the
		// button panel was last drawn, the money panel keeps being drawn while it slides to -300,
		// off the right edge.
		if( ! ( ( shopItemWindow_RemainingTime + 1.0f ) <= Time.time ) && ! shopItemMoney_flg )
		{
			moneyDisplay_Gr_x = ( Mathf.SmoothDamp(buyMenu_GrX_cp, -300f, ref velocityMoneyDisplayGr.x, 0.10f, 1300f) );
			GUI.BeginGroup( new Rect(Screen.width - moneyDisplay_Gr_x, moneyDisplay_Gr_y, moneyDisplay_Gr_width, moneyDisplay_Gr_height) );
			GUI.Box( new Rect(0, 0, 300, 100), string.Empty );
			GUI.DrawTexture( new Rect(10, 10, 80, 80), money_Img );
			GUI.Label( new Rect(130, 30, 150, 50), player_CashNum.ToString(), textStyle_Money );
			GUI.EndGroup();
		}
		
		if( shopMenuMain_flg2 )
		{
			// Slides the button panel in from -600 toward -0.60. At the 1300 px/s cap that takes
			// at least about 0.46 s.
			shopItemMenu_Gr_x = ( Mathf.SmoothDamp(cashMenu_GrX_cp, -0.60f, ref velocityShopItemMenuGr.x, 0.10f, 1300f) );
			GUI.BeginGroup( new Rect(shopItemMenu_Gr_x, shopItemMenu_Gr_y, shopItemMenu_Gr_width, shopItemMenu_Gr_height) );
			GUI.Box( new Rect(shopItemMenu_HB_x, shopItemMenu_HB_y, shopItemMenu_HB_width, shopItemMenu_HB_height), string.Empty );
			
			if( GUI.Button( new Rect(30, 0 + 80, 300, 80), disp_TakeOn[lang_Set_No_copy], (GUIStyle)"ShopItemMenu_Style_Normal" ) )
			{
				StartCoroutine_Auto(Voice_SE_WhatWorkDoYouAccept());
				OnOffMenu_QuestAccept();
			}
			
			if( GUI.Button( new Rect(30, 110 + 80, 300, 80), disp_Report[lang_Set_No_copy], (GUIStyle)"ShopItemMenu_Style_Normal" ) )
			{
				StartCoroutine_Auto(Voice_SE_WhatWorkDoYouReport());
				OnOffMenu_QuestInform();
			}
			
			// Exit starts the goodbye sound and the closing branch of OnOffMenu, because flg2 is
			// true here.
			if( GUI.Button( new Rect(30, 220 + 80, 300, 80), disp_Exit[lang_Set_No_copy], (GUIStyle)"ShopItemMenu_Style_Normal" ) )
			{
				StartCoroutine_Auto(Voice_SE_SeeYouAgain());
				StartCoroutine_Auto(OnOffMenu());
			}
			
			GUI.EndGroup();
			// Stamping here keeps the slide-out blocks idle while the panel is open. They start
			// only once stamping stops.
			shopItemWindow_RemainingTime = Time.time;
		}
		
		// Draws the same three buttons while the panel slides back to -600, with no action
		// attached. The block stops one second after the last stamp.
		if( ! shopMenuMain_flg2 && ! ( ( shopItemWindow_RemainingTime + 1.0f ) <= Time.time ) )
		{
			shopItemMenu_Gr_x = ( Mathf.SmoothDamp(cashMenu_GrX_cp, -600f, ref velocityShopItemMenuGr.x, 0.10f, 1300f) );
			GUI.BeginGroup( new Rect(shopItemMenu_Gr_x, shopItemMenu_Gr_y, shopItemMenu_Gr_width, shopItemMenu_Gr_height) );
			GUI.Box( new Rect(shopItemMenu_HB_x, shopItemMenu_HB_y, shopItemMenu_HB_width, shopItemMenu_HB_height), string.Empty );
			
			if( GUI.Button( new Rect(30, 0 + 80, 300, 80), disp_TakeOn[lang_Set_No_copy], (GUIStyle)"ShopItemMenu_Style_Normal" ) )
			{
			}
			
			if( GUI.Button( new Rect(30, 110 + 80, 300, 80), disp_Report[lang_Set_No_copy], (GUIStyle)"ShopItemMenu_Style_Normal" ) )
			{
			}
			
			if( GUI.Button( new Rect(30, 220 + 80, 300, 80), disp_Exit[lang_Set_No_copy], (GUIStyle)"ShopItemMenu_Style_Normal" ) )
			{
			}
			
			// The buy and sell flags add labels to the sliding panel.
			if( shopMenu_ItemBuy_flg )
			{
				GUI.Button( new Rect(200, 0, 192, 80), "Item", (GUIStyle)"ShopItemMenu_Style_Normal" );
			}
			
			if( shopMenu_ItemSell_flg )
			{
				GUI.Button( new Rect(400, 0, 192, 80), "Equip", (GUIStyle)"ShopItemMenu_Style_Normal" );
			}
			
			GUI.EndGroup();
		}
		
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		// Only an object tagged Player sets enter. Other colliders are ignored.
		if( other.gameObject.tag == "Player" )
		{
			enter = true;
		}
		
	}
	
	public virtual void OnTriggerExit( Collider other )
	{
		if( other.gameObject.tag == "Player" )
		{
			enter = false;
		}
		
	}
	
	public virtual void Main()
	{
	}
}

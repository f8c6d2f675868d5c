using UnityEngine;
using System.Collections;
[System.Serializable()]
[ExecuteInEditMode()]
public class n_ShopMenu_Main_EQ : MonoBehaviour {
	/* 現在の言語が１（日本語）のとき、このテキストが表示されます。*/
	public string[] disp_battleOff = new string[]{
	/*０: GUI表示 (現在の言語が０英語用)*/"Buki Locked", 
	/*1: GUI表示 (現在の言語が１日本語用)*/"Buki Locked"};
	/* 現在の言語が１（日本語）のとき、このテキストが表示されます。*/
	public string[] disp_CanTalk = new string[]{
	/*0: GUI表示 (現在の言語が０英語用)*/"You can't talk.", 
	/*1: GUI表示 (現在の言語が１日本語用)*/"You can't talk."};
	/* 現在の言語が１（日本語）のとき、このテキストが表示されます。*/
	public string[] disp_MiaShop = new string[]{
	/*0: GUI表示 (現在の言語が０英語用)*/"MIA SHOP", 
	/*1: GUI表示 (現在の言語が１日本語用)*/"魔石道具屋さん"};
	/* 現在の言語が１（日本語）のとき、このテキストが表示されます。*/
	public string[] disp_BuyItem = new string[]{
	/*0: GUI表示 (現在の言語が０英語用)*/"Buy Buki", 
	/*1: GUI表示 (現在の言語が１日本語用)*/"武器 購入"};
	/* 現在の言語が１（日本語）のとき、このテキストが表示されます。*/
	public string[] disp_SellItem = new string[]{
	/*0: GUI表示 (現在の言語が０英語用)*/"Sell Buki", 
	/*1: GUI表示 (現在の言語が１日本語用)*/"武器 売却"};
	/* 現在の言語が１（日本語）のとき、このテキストが表示されます。*/
	public string[] disp_Exit = new string[]{
	/*0: GUI表示 (現在の言語が０英語用)*/"Exit Shop", 
	/*1: GUI表示 (現在の言語が１日本語用)*/"ショップを閉じる"};
	/* 「詳しい説明」パネルのオンオフの切替フラグです。 
	 #true（真）のときパネルは表示され、#false（偽）の時パネルは表示されません。 
	 ----------------------- 
	 Flag Toggling GUI Panel ON/OFF 
	 #true: Itemized Popupbox will appear /#false: No appearance*/
	public bool shopMenuMain_flg;
	/* 「詳しい説明」パネルが既にオンになっているかを確認するフラグです。 
	 #true（真）のときパネルは表示され、#false（偽）の時パネルは表示されません。 
	 ----------------------- 
	 Flag Toggling GUI Panel ON/OFF 
	 #true(positive): Popupbox will appear /#false(cancel): No appearance*/
	public bool shopMenuMain_flg2;
	public bool shopMenu_ItemBuy_flg;
	public bool shopMenu_ItemSell_flg;
	public GUISkin shopItemMenuSkin;
	public GUIStyle Menu_OnOff_Style;
	/* ボックスの横幅 
	 --------------- 
	 Width of all Popup Box*/
	public float Box_Width_Pos_x;
	/* ボックスの縦幅 
	 --------------- 
	 Height of all Popup Box*/
	public float Box_Height_Pos_y;
	/* スクリーン横 
	 ----------- 
	 Screen Width*/
	public float Box_ScreenWidth_x = 600;
	/* スクリーン縦 
	 ----------- 
	 Screen Height*/
	public float Box_ScreenHeight_y = 500;
	/* ショップアイテムメニューの現在のX座標です。 
	 (スクリプトで画面に同一フレーム同一座標で表示出来ないため、アニメーションで移動させるための入物です。) 
	 ---------------------------------- 
	 X-coordinate */
	public float shopItemMenu_Gr_x = -600;
	/* ショップアイテムメニューの現在のY座標です。 
	 (スクリプトで画面に同一フレーム同一座標で表示出来ないため、アニメーションで移動させるための入物です。) 
	 ---------------------------------- 
	 Y-coordinate */
	public float shopItemMenu_Gr_y;
	/* ショップアイテムメニューの横幅です。 
	 ---------------------------------- 
	 Shop ItemMenu Width*/
	public float shopItemMenu_Gr_width;
	/* ショップアイテムメニューの縦幅です。 
	 ---------------------------------- 
	 Shop ItemMenu Height*/
	public float shopItemMenu_Gr_height;
	private Vector3 velocityShopItemMenuGr = Vector3.zero;
	/* ショップアイテムメニューのヒットボックスのX座標です。 
	 -------------------------------------- 
	 HitBox X*/
	public float shopItemMenu_HB_x;
	/* ショップアイテムメニューのヒットボックスのY座標です。 
	 -------------------------------------- 
	 HitBox Y*/
	public float shopItemMenu_HB_y;
	/* ショップアイテムメニューのヒットボックスの横幅です。 
	 -------------------------------------- 
	 HitBox Width*/
	public float shopItemMenu_HB_width;
	/* ショップアイテムメニューのヒットボックスの縦幅です。 
	 -------------------------------------- 
	 HitBox Height*/
	public float shopItemMenu_HB_height;
	/* ショップアイテムメニュー・タイトルの現在のX座標です。 
	 (スクリプトで画面に同一フレーム同一座標で表示出来ないため、アニメーションで移動させるための入物です。) 
	 ------------------------------ 
	 X-coordinate */
	public float shopItemTitle_Gr_x;
	/* ショップアイテムメニュー・タイトルの現在のY座標です。 
	 (スクリプトで画面に同一フレーム同一座標で表示出来ないため、アニメーションで移動させるための入物です。) 
	 ------------------------------ 
	 Y-coordinate */
	public float shopItemTitle_Gr_y;
	/* ショップアイテムメニュー・タイトルの横幅です。 
	 ---------------------------------- 
	 Shop Item Menu Title Width*/
	public float shopItemTitle_Gr_width;
	/* ショップアイテムメニュー・タイトルの縦幅です。 
	 ---------------------------------- 
	 Shop Item Menu Title Height*/
	public float shopItemTitle_Gr_height;
	/* ショップアイテムメニュー・タイトルのヒットボックスのX座標です。 
	 ------------------------------------------ 
	 HitBox X*/
	public float shopItemTitle_HB_x;
	/* ショップアイテムメニュー・タイトルのヒットボックスのY座標です。 
	 ------------------------------------------ 
	 HitBox Y*/
	public float shopItemTitle_HB_y;
	/* ショップアイテムメニュー・タイトルのヒットボックスの横幅です。 
	 ------------------------------------------ 
	 HitBox Width*/
	public float shopItemTitle_HB_width;
	/* ショップアイテムメニュー・タイトルのヒットボックスの縦幅です。 
	 ------------------------------------------ 
	 HitBox Height*/
	public float shopItemTitle_HB_height;
	/* ショップアイテムメニュー・お金所持数表示の現在のX座標です。 
	 (スクリプトで画面に同一フレーム同一座標で表示出来ないため、アニメーションで移動させるための入物です。) 
	 ----------------------------------------- 
	 X-coordinate */
	public float moneyDisplay_Gr_x = 1400;
	/* ショップアイテムメニュー・お金所持数表示の現在のY座標です。 
	 (スクリプトで画面に同一フレーム同一座標で表示出来ないため、アニメーションで移動させるための入物です。) 
	 ----------------------------------------- 
	 Y-coordinate */
	public float moneyDisplay_Gr_y;
	/* ショップアイテムメニュー・お金所持数表示の横幅です。 
	 ------------------------------ 
	 Width*/
	public float moneyDisplay_Gr_width;
	/* ショップアイテムメニュー・お金所持数表示の縦幅です。 
	 ------------------------------ 
	 Height*/
	public float moneyDisplay_Gr_height;
	private Vector3 velocityMoneyDisplayGr = Vector3.zero;
	/* menuMain_flgが!trueの場合表示される「エンターキーを押してって」ボタンのY座標です(移動アニメーション用)。 
	 ------------------------------------------ 
	 Destination Y (for Animation) */
	public float menuMain_y;
	/* 「エンターキーを押してって」ボタンの移動クエリです。 
	 --------------------------------------- 
	 Animation Destination*/
	private Vector3 velocity = Vector3.zero;
	public n_Inventory inventory_cash;
	public int depth_gui;
	/* ギルドの入口に入ったときに表示される「エンターキーを押してって」ボタンを表示するかどうかを決定するフラグです。 
	 -------------------------------------------------------- 
	 Flag of judging whether the GUI appear or not, in accordance with entrenting guild gate or not*/
	private bool enter;
	public GUIStyle nearDispTalk_Style;
	public Texture2D money_Img;
	public GUIStyle textStyle_Money;
	/* menuMain_flgを参照しているクリスの変数を、このスクリプトで参照するために引用しています。 
	 ------------------------------------------ 
	 Quotation of Reference Char's variables to reference these values in this script.*/
	public bool menuMain_copy_flg;
	/* このスクリプトの画面からショップアイテムウインドウのサブ構図に移行直後にタッチした際に、メインボタンに誤処理して処理が進まないトラブルを解消する為にタイマーを使用しています。 
	 ------------------------------------------ 
	 Using Timer, to solve the problem (mistakenly, sub-composition's touch button processed as main button) just after transition.*/
	public float shopItemWindow_RemainingTime;
	public bool shopItemTitle_flg;
	public bool shopItemMoney_flg;
	public KGFMapSystem itsKGFMapSystem;
	public bool selectBuy;
	public bool selectSell;
	public bool selectExit;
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
	public bool wingReturn_flg;
	private GameObject alternateChar_System_EquipShop_Obj_cash;
	private n_AlternateChar_System_EquipShop alternateChar_System_EquipShop_cash;
	private n_Voice_EquipShop_DB voice_EquipShop_DB_cash;
	/* SE用のAudioSourceをキャッシュしておくための変数です。 
	 -------------------------------- 
	 Store place for SE's AudioSource*/
	public AudioSource pSE_AudioSource_cash;
	/* n_pMenu_SE_DB.csをキャッシュしておくための入物です。 
	 ----------------------------- 
	 Cash for n_pMenu_SE_DB.cs*/
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	/* 実行中の言語判別の入物です。 
	 --------------------- 
	 Store place for Current Language determinaiont*/
	private int lang_Set_No_copy;
	public Camera camera_Main;
	public Camera camera_Sub1;
	public Camera camera_Sub2;
	public int voiceDB_No_cp;
	public virtual void  Language_Set_No_Change ( int lang_Set_No  )  {
		lang_Set_No_copy = lang_Set_No;
	}
	public virtual void  Init_Lang_Set ()  {
		lang_Set_No_copy = ( ( n_Language_Controll )GameObject.FindGameObjectWithTag ( "Player_Manage"  ) .GetComponent ( typeof( n_Language_Controll ) ) ).lang_Set_No;
	}
	public virtual void  Cash_SE_AudioSystem ()  {
		pSE_AudioSource_cash = ( AudioSource )GameObject.FindGameObjectWithTag ( "SE_AudioSystem"  ) .GetComponent ( typeof( AudioSource ) );
		pMenu_SE_DB_cash = ( ( n_pMenu_SE_DB )( ( n_SE_AudioSystem )pSE_AudioSource_cash.GetComponent ( typeof( n_SE_AudioSystem ) ) ).pMenu_SE.GetComponent ( typeof( n_pMenu_SE_DB ) ) );
	}
	public virtual void  Awake ()  {
		inventory_cash = ( n_Inventory ) this.GetComponent ( typeof( n_Inventory ) ) ;
	}
	public virtual void  Start ()  {
		alternateChar_System_EquipShop_Obj_cash = GameObject.FindGameObjectWithTag ( "AlternateChar_System_EquipShop"  ) ;
		alternateChar_System_EquipShop_cash = ( n_AlternateChar_System_EquipShop )alternateChar_System_EquipShop_Obj_cash.GetComponent ( typeof( n_AlternateChar_System_EquipShop ) );
		voice_EquipShop_DB_cash = ( n_Voice_EquipShop_DB )GameObject.FindGameObjectWithTag ( "VoiceEquipShop_DB"  ) .GetComponent ( typeof( n_Voice_EquipShop_DB ) );
		camera_Main = ( Camera )GameObject.FindGameObjectWithTag ( "MainCamera"  ) .GetComponent ( typeof( Camera ) );
		camera_Sub1 = ( Camera )GameObject.FindGameObjectWithTag ( "Armor_Compound_Shop_Boy_Camera"  ) .GetComponent ( typeof( Camera ) );
		camera_Sub2 = ( Camera )GameObject.FindGameObjectWithTag ( "EquipShop_SubChar_Camera"  ) .GetComponent ( typeof( Camera ) );
		camera_Main.enabled = ( true );
		camera_Sub1.enabled = ( false );
		camera_Sub2.enabled = ( false );
		// 実行中の言語判別の入物の初期化です。
		Init_Lang_Set ( ) ;
		// 「エンターキーを押してって」ボタンの初期Y座標を-70に設定しています。
		menuMain_y = ( - 70 );
		// ショップメニューが表示されていない様に初期化しています
		shopMenuMain_flg = ( false );
		shopMenu_ItemBuy_flg = ( false );
		shopMenu_ItemSell_flg = ( false );
		shopMenuMain_flg2 = ( false );
		// 武器屋にいる時、他GUI表示を隠して表示の優先権を武器屋に押し上げる
		depth_gui = 50;
		// SE用のAudioSourceをキャッシュしています。
		Cash_SE_AudioSystem ( ) ;
		// 音量の大きさを設定せずに再生すると最大音量になってしまうので、現在の音量を設定しています。
		this.audio.volume = ( ( n_Config_PlayerManage )GameObject.FindGameObjectWithTag ( "Player_Manage"  ) .GetComponent ( typeof( n_Config_PlayerManage ) ) ).voice_SliderValue_copy;
	}
	public virtual void  Update ()  {
		// menuMain_flg（メインメニューGUIが画面に表示されているときtrueを返すフラグ）を参照している、クリス用のスクリプトを参照しています
		if  ( ( ( ( Object )GameObject.FindGameObjectWithTag ( "Player_Manage"  )  )  )  )		menuMain_copy_flg = ( ( n_Menu_Main )GameObject.FindGameObjectWithTag ( "Player_Manage"  ) .GetComponent ( typeof( n_Menu_Main ) ) ).menuMain_flg;
	}
	/*　ショップメニューとゲームシーンの切り替え用のコルーチンです。
	----------------------------------------
	Coroutine Method for Switching Scene */
	public virtual IEnumerator  OnOffMenu ()  {
		int i = 0;
		// プレイヤーキャラクターが保有している体の各パーツを返す
		GameObject[] playerBody_Parts = GameObject.FindGameObjectsWithTag ( "PlayerBody"  ) ;
		// プレイヤーステータス/メニューを返す
		GameObject playerManage_cash = GameObject.FindGameObjectWithTag ( "Player_Manage"  ) ;
		n_Menu_Main playerMenuMain_cash = ( n_Menu_Main )playerManage_cash.GetComponent ( typeof( n_Menu_Main ) );
		n_HealthBar playerHealthBar_cash = ( n_HealthBar )playerManage_cash.GetComponent ( typeof( n_HealthBar ) );
		// プレイヤーキャラクター/クリス、ヴァルドス
		GameObject player_cash = GameObject.FindGameObjectWithTag ( "Player"  ) ;
		n_ChangePlayerBattleMode changePlayerBattleMode_cash = ( n_ChangePlayerBattleMode )player_cash.GetComponent ( typeof( n_ChangePlayerBattleMode ) );
		n_ThirdPersonController_normal thirdPersonController_normal_cash = ( n_ThirdPersonController_normal )player_cash.GetComponent ( typeof( n_ThirdPersonController_normal ) );
		n_CharInfo charInfo_cash = ( n_CharInfo )player_cash.GetComponent ( typeof( n_CharInfo ) );
		GameObject[] val_Swords = new GameObject[( 2 )];
		int j = default(int);
		// ジョイスティックからの信号を受け取れなくするための命令を、シングルジョイスティックに送信しています。
		Joystick joystick_cash = ( Joystick )GameObject.FindGameObjectWithTag ( "SingleJoystick"  ) .GetComponent ( typeof( Joystick ) );
		// カメラのスクリプトの参照を取得
		GameObject mainCamera_cash = GameObject.FindGameObjectWithTag ( "MainCamera"  ) ;
		SpringFollowCamera springFollowCamera_cash = ( SpringFollowCamera )mainCamera_cash.GetComponent ( typeof( SpringFollowCamera ) );
		voiceDB_No_cp = alternateChar_System_EquipShop_cash.voiceDB_No;
		if  ( !shopMenuMain_flg2 )		 {
			(  ( KGFMapSystem )GameObject.FindGameObjectWithTag ( "KGFMap_System"  ) .GetComponent ( typeof( KGFMapSystem ) )  ).enabled = false;
			shopMenuMain_flg2 = true;
			shopMenuMain_flg = true;
			playerMenuMain_cash.shopItemMenu_copy_flg = ( true );
			playerHealthBar_cash.shopItemMenu_copy_flg = ( true );
			changePlayerBattleMode_cash.shopItemMenu_copy_flg = ( true );
			thirdPersonController_normal_cash.shopItemMenu_copy_flg = ( true );
			joystick_cash.shopItemMenu_copy_flg = ( true );
			springFollowCamera_cash.shopItemMenu_copy_flg = ( true );
			shopItemTitle_flg = ( true );
			shopItemMoney_flg = ( true );/* ここでキャラクターのモデルがON・OFFされます*/
			for ( i  = 0; i < playerBody_Parts.Length; i ++ )			( ( SkinnedMeshRenderer )playerBody_Parts[( i )].GetComponent ( typeof( SkinnedMeshRenderer ) ) ).enabled = false;
			if  ( charInfo_cash.charType == CharType.Valdos )			 {
				val_Swords = GameObject.FindGameObjectsWithTag ( "PlayerSword"  ) ;
				for ( j  = 0; j < val_Swords.Length; j ++ )				( ( SkinnedMeshRenderer )val_Swords[( j )].GetComponent ( typeof( SkinnedMeshRenderer ) ) ).enabled = false;
			}
			else			 {
				if  ( ( ( Object )GameObject.FindGameObjectWithTag ( "PlayerSword"  )  )  )				( ( SkinnedMeshRenderer )GameObject.FindGameObjectWithTag ( "PlayerSword"  ) .GetComponent ( typeof( SkinnedMeshRenderer ) ) ).enabled = false;
			}
			camera_Main.enabled = ( false );
			if  ( alternateChar_System_EquipShop_cash.EqShopMain_flg )			camera_Sub1.enabled = ( true );
			else			 {
				if  ( alternateChar_System_EquipShop_cash.EqShopSub_flg )				camera_Sub2.enabled = ( true );
			}
			this.audio.clip = voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_MayIHelpYou;
			this.audio.PlayOneShot ( voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_MayIHelpYou ) ;
		}
		else {
			if  ( shopMenuMain_flg2 )			 {
				shopMenuMain_flg2 = false;
				shopMenu_ItemBuy_flg = false;
				shopMenu_ItemSell_flg = false;
				shopItemMoney_flg = false;
				yield return new WaitForSeconds( 2 );
				shopMenuMain_flg = false;
				playerMenuMain_cash.shopItemMenu_copy_flg = ( false );
				playerHealthBar_cash.shopItemMenu_copy_flg = ( false );
				changePlayerBattleMode_cash.shopItemMenu_copy_flg = ( false );
				thirdPersonController_normal_cash.shopItemMenu_copy_flg = ( false );
				joystick_cash.shopItemMenu_copy_flg = ( false );
				springFollowCamera_cash.shopItemMenu_copy_flg = ( false );
				shopItemTitle_flg = ( false );
				for ( i  = 0; i < playerBody_Parts.Length; i ++ )				( ( SkinnedMeshRenderer )playerBody_Parts[( i )].GetComponent ( typeof( SkinnedMeshRenderer ) ) ).enabled = true;
				if  ( charInfo_cash.charType == CharType.Valdos )				 {
					val_Swords = GameObject.FindGameObjectsWithTag ( "PlayerSword"  ) ;
					for ( j  = 0; j < val_Swords.Length; j ++ )					( ( SkinnedMeshRenderer )val_Swords[( j )].GetComponent ( typeof( SkinnedMeshRenderer ) ) ).enabled = true;
				}
				else				 {
					if  ( ( ( Object )GameObject.FindGameObjectWithTag ( "PlayerSword"  )  )  )					( ( SkinnedMeshRenderer )GameObject.FindGameObjectWithTag ( "PlayerSword"  ) .GetComponent ( typeof( SkinnedMeshRenderer ) ) ).enabled = true;
				}
				camera_Main.enabled = ( true );
				camera_Sub1.enabled = ( false );
				camera_Sub2.enabled = ( false );
				(  ( KGFMapSystem )GameObject.FindGameObjectWithTag ( "KGFMap_System"  ) .GetComponent ( typeof( KGFMapSystem ) )  ).enabled = true;
				itsKGFMapSystem = ( KGFMapSystem )GameObject.FindGameObjectWithTag ( "KGFMap_System"  ) .GetComponent ( typeof( KGFMapSystem ) );
				itsKGFMapSystem.SetTarget( GameObject.FindGameObjectWithTag("Player") );
				StartCoroutine_Auto ((( n_MiniMapSystem_AutoStart )GameObject.FindGameObjectWithTag ( "KGFMap_System_Camera"  ) .GetComponent ( typeof( n_MiniMapSystem_AutoStart ) )).KGF_MapSystem_ONOFF() ) ;
				( ( n_KGF_Map_itsTarget_Set_Again )GameObject.FindGameObjectWithTag ( "KGFMap_System"  ) .GetComponent ( typeof( n_KGF_Map_itsTarget_Set_Again ) ) ).KGFMap_Target_Set ( ) ;
			}
		}
	}
	public virtual void  OnOffMenuBuy ()  {
		shopMenuMain_flg2 = false;
		shopMenu_ItemBuy_flg = true;
		shopMenu_ItemSell_flg = false;
	}
	public virtual void  OnOffMenuSell ()  {
		shopMenu_ItemBuy_flg = false;
		shopMenu_ItemSell_flg = true;
	}
	public virtual IEnumerator  Voice_SE_WhatDoYouWant ()  {
		pSE_AudioSource_cash.PlayOneShot ( pMenu_SE_DB_cash.menuSelect ) ;
		yield return new WaitForSeconds( 0.40f );
		this.audio.clip = voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_WhatDoYouWant;
		this.audio.PlayOneShot ( voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_WhatDoYouWant ) ;
	}
	public virtual IEnumerator  Voice_SE_WhatDoYouSell ()  {
		pSE_AudioSource_cash.PlayOneShot ( pMenu_SE_DB_cash.menuSelect ) ;
		yield return new WaitForSeconds( 0.40f );
		this.audio.clip = voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_WhatDoYouSell;
		this.audio.PlayOneShot ( voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_WhatDoYouSell ) ;
	}
	public virtual IEnumerator  Voice_SE_SeeYouAgain ()  {
		pSE_AudioSource_cash.PlayOneShot ( pMenu_SE_DB_cash.menuSelect ) ;
		yield return new WaitForSeconds( 0.40f );
		this.audio.clip = voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_SeeYouAgain;
		this.audio.PlayOneShot ( voice_EquipShop_DB_cash.voiceEquipShop[( voiceDB_No_cp )].vo_SeeYouAgain ) ;
	}
	public virtual void  OnGUI ()  {
	GUI.depth = depth_gui;
		if  ( (((Object)shopItemMenuSkin)!=null) )		GUI.skin = shopItemMenuSkin;
		var money = ( ( n_Inventory )( ( GameObject )GameObject.FindGameObjectWithTag ( "Player_Manage"  ) ).GetComponent ( typeof( n_Inventory ) ) ).cash;
		var player_cash = ( GameObject )GameObject.FindGameObjectWithTag ( "Player"  ) ;
		n_ChangePlayerBattleMode changePlayerBattleMode_cash = ( n_ChangePlayerBattleMode )player_cash.GetComponent ( typeof( n_ChangePlayerBattleMode ) );
		bool battleModePlayer_flg = changePlayerBattleMode_cash.battleModePlayer_flg;
		var shopItemMenu_Gr_x_start = ( float )this.shopItemMenu_Gr_x;
		var moneyDisplay_Gr_x_start = ( float )this.moneyDisplay_Gr_x;
		if  ( enter && !shopMenuMain_flg && !menuMain_copy_flg && !battleModePlayer_flg && !wingReturn_flg )		 {
			GUI.Box ( new Rect ( ( int )( int.Parse(Screen.width.ToString()) / 2 - ( int )( int.Parse(int.Parse(130.ToString()).ToString()) ) ), ( int )( int.Parse(Screen.height.ToString()) - 120 - 10 ), ( int )( int.Parse(int.Parse(270.ToString()).ToString()) ), ( int )( int.Parse(int.Parse(90.ToString()).ToString()) ) ), string.Empty ) ;
			if  ( GUI.Button ( new Rect ( ( int )( int.Parse(Screen.width.ToString()) / 2 - ( int )( int.Parse(int.Parse(130.ToString()).ToString()) ) ), ( int )( int.Parse(Screen.height.ToString()) - 120 ), ( int )( int.Parse(int.Parse(260.ToString()).ToString()) ), ( int )( int.Parse(int.Parse(80.ToString()).ToString()) ) ), "Talk"  , nearDispTalk_Style ) )			StartCoroutine_Auto ( OnOffMenu() ) ;
		}
		else {
			if  ( enter && !shopMenuMain_flg && !menuMain_copy_flg )			 {
				if  ( battleModePlayer_flg && !wingReturn_flg )				 {
					GUI.BeginGroup ( new Rect ( ( float )batOff_MSG_Gr_x, ( float )batOff_MSG_Gr_y, ( float )batOff_MSG_Gr_width, ( float )batOff_MSG_Gr_height ) ) ;
					GUI.Box ( new Rect ( ( float )batOff_MSG_BK_x, ( float )batOff_MSG_BK_y, ( float )batOff_MSG_BK_width, ( float )batOff_MSG_BK_height ), string.Empty ) ;
					GUI.Label ( new Rect ( ( float )batOff_MSG1_x, ( float )batOff_MSG1_y, ( float )batOff_MSG1_width, ( float )batOff_MSG1_height ), disp_battleOff[lang_Set_No_copy].ToString() , "BattleModeOff_MSG" ) ;
					GUI.Label ( new Rect ( ( float )batOff_MSG2_x, ( float )batOff_MSG2_y, ( float )batOff_MSG2_width, ( float )batOff_MSG2_height ), disp_CanTalk[lang_Set_No_copy].ToString() , "BattleModeOff_MSG" ) ;
					GUI.EndGroup (  ) ;
				}
			}
		}
		if  ( shopItemTitle_flg )		 {
			GUI.BeginGroup ( new Rect ( ( float )shopItemTitle_Gr_x, ( float )shopItemTitle_Gr_y, ( float )shopItemTitle_Gr_width, ( float )shopItemTitle_Gr_height ) ) ;
			GUI.Box ( new Rect ( ( float )shopItemTitle_HB_x, ( float )shopItemTitle_HB_y, ( float )shopItemTitle_HB_width, ( float )shopItemTitle_HB_height ), string.Empty ) ;
			GUI.Label ( new Rect ( ( float )int.Parse(0.ToString()), ( float )30, ( float )int.Parse(300.ToString()), ( float )int.Parse(120.ToString()) ), disp_MiaShop[lang_Set_No_copy].ToString() , "ShopItem_Title" ) ;
			GUI.EndGroup (  ) ;
		}
		if  ( shopItemMoney_flg )		 {
			moneyDisplay_Gr_x = ( float )Mathf.SmoothDamp ( moneyDisplay_Gr_x_start, ( float )810, ref velocityMoneyDisplayGr.x, 0.10f, 1300 ) ;
			GUI.BeginGroup ( new Rect ( ( float )moneyDisplay_Gr_x, ( float )moneyDisplay_Gr_y, ( float )moneyDisplay_Gr_width, ( float )moneyDisplay_Gr_height ) ) ;
			GUI.Box ( new Rect ( ( float )int.Parse(0.ToString()), ( float )int.Parse(0.ToString()), ( float )int.Parse(300.ToString()), ( float )int.Parse(100.ToString()) ), string.Empty ) ;
			GUI.DrawTexture ( new Rect ( ( float )int.Parse(10.ToString()), ( float )int.Parse(10.ToString()), ( float )80, ( float )80 ), ( Texture )money_Img) ;
			GUI.Label ( new Rect ( ( float )int.Parse(130.ToString()), ( float )30, ( float )int.Parse(150.ToString()), ( float )int.Parse(50.ToString()) ), money.ToString() , textStyle_Money ) ;
			GUI.EndGroup (  ) ;
		}
		if  ( !( ( shopItemWindow_RemainingTime + 1.00f ) <= Time.time ) )		{
			if  ( !shopItemMoney_flg )			 {
				moneyDisplay_Gr_x = ( float )Mathf.SmoothDamp ( moneyDisplay_Gr_x_start, ( float )1600, ref velocityMoneyDisplayGr.x, 0.10f, 1300 ) ;
				GUI.BeginGroup ( new Rect ( ( float )moneyDisplay_Gr_x, ( float )moneyDisplay_Gr_y, ( float )moneyDisplay_Gr_width, ( float )moneyDisplay_Gr_height ) ) ;
				GUI.Box ( new Rect ( ( float )int.Parse(0.ToString()), ( float )int.Parse(0.ToString()), ( float )int.Parse(300.ToString()), ( float )int.Parse(100.ToString()) ), string.Empty ) ;
				GUI.DrawTexture ( new Rect ( ( float )int.Parse(10.ToString()), ( float )int.Parse(10.ToString()), ( float )80, ( float )80 ), ( Texture )money_Img) ;
				GUI.Label ( new Rect ( ( float )int.Parse(130.ToString()), ( float )30, ( float )int.Parse(150.ToString()), ( float )int.Parse(50.ToString()) ), money.ToString() , textStyle_Money ) ;
				GUI.EndGroup (  ) ;
			}
		}
		if  ( shopMenuMain_flg2 )		 {
			shopItemMenu_Gr_x = ( float )Mathf.SmoothDamp ( shopItemMenu_Gr_x_start, -0.60f, ref velocityShopItemMenuGr.x, 0.10f, 1300 ) ;
			GUI.BeginGroup ( new Rect ( ( float )shopItemMenu_Gr_x, ( float )shopItemMenu_Gr_y, ( float )shopItemMenu_Gr_width, ( float )shopItemMenu_Gr_height ) ) ;
			GUI.Box ( new Rect ( ( float )shopItemMenu_HB_x, ( float )shopItemMenu_HB_y, ( float )shopItemMenu_HB_width, ( float )shopItemMenu_HB_height ), string.Empty ) ;
			if  ( GUI.Button ( new Rect ( ( float )30, ( float )80, ( float )300, ( float )int.Parse(80.ToString()) ), disp_BuyItem[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_Normal" ) )			 {
				StartCoroutine_Auto ( Voice_SE_WhatDoYouWant() ) ;
				OnOffMenuBuy (  ) ;
				selectBuy = true;
				selectSell = false;
				selectExit = false;
				(  ( n_Shop_EQ )GetComponent ( typeof( n_Shop_EQ ) )  ).itemInvenItem_flg = false;
				(  ( n_Shop_EQ )GetComponent ( typeof( n_Shop_EQ ) )  ).itemInvenEquip_flg = false;
			}
			if  ( GUI.Button ( new Rect ( ( float )30, ( float )190, ( float )300, ( float )int.Parse(80.ToString()) ), disp_SellItem[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_Normal" ) )			 {
				StartCoroutine_Auto ( Voice_SE_WhatDoYouSell() ) ;
				OnOffMenuSell (  ) ;
				selectBuy = false;
				selectSell = true;
				selectExit = false;
			}
			if  ( GUI.Button ( new Rect ( ( float )30, ( float )300, ( float )300, ( float )int.Parse(80.ToString()) ), disp_Exit[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_Normal" ) )			 {
				StartCoroutine_Auto ( Voice_SE_SeeYouAgain() ) ;
				StartCoroutine_Auto ( OnOffMenu() ) ;
				ButtonColorFlg_Init (  ) ;
				(  ( n_Shop_EQ )GetComponent ( typeof( n_Shop_EQ ) )  ).itemInvenItem_flg = false;
				(  ( n_Shop_EQ )GetComponent ( typeof( n_Shop_EQ ) )  ).itemInvenEquip_flg = false;
			}
			if  ( selectBuy )			GUI.Button ( new Rect ( ( float )30, ( float )80, ( float )300, ( float )int.Parse(80.ToString()) ), disp_BuyItem[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_On" ) ;
			if  ( selectSell )			GUI.Button ( new Rect ( ( float )30, ( float )190, ( float )300, ( float )int.Parse(80.ToString()) ), disp_SellItem[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_On" ) ;
			GUI.EndGroup (  ) ;
			shopItemWindow_RemainingTime = Time.time;
		}
		if  ( !shopMenuMain_flg2 && !( ( shopItemWindow_RemainingTime + 1.00f ) <= Time.time ) )		 {
			shopItemMenu_Gr_x = ( float )Mathf.SmoothDamp ( shopItemMenu_Gr_x_start, ( float )-600, ref velocityShopItemMenuGr.x, 0.10f, 1300 ) ;
			GUI.BeginGroup ( new Rect ( ( float )shopItemMenu_Gr_x, ( float )shopItemMenu_Gr_y, ( float )shopItemMenu_Gr_width, ( float )shopItemMenu_Gr_height ) ) ;
			GUI.Box ( new Rect ( ( float )shopItemMenu_HB_x, ( float )shopItemMenu_HB_y, ( float )shopItemMenu_HB_width, ( float )shopItemMenu_HB_height ), string.Empty ) ;
			GUI.Button ( new Rect ( ( float )30, ( float )80, ( float )300, ( float )int.Parse(80.ToString()) ), disp_BuyItem[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_Normal" ) ;
			GUI.Button ( new Rect ( ( float )30, ( float )190, ( float )300, ( float )int.Parse(80.ToString()) ), disp_SellItem[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_Normal" ) ;
			GUI.Button ( new Rect ( ( float )30, ( float )300, ( float )300, ( float )int.Parse(80.ToString()) ), disp_Exit[lang_Set_No_copy].ToString() , "ShopItemMenu_Style_Normal" ) ;
			ButtonColorFlg_Init (  ) ;
			GUI.EndGroup (  ) ;
		}
	}
	public virtual void  OnTriggerEnter ( Collider other  )  {
	if  ( other.gameObject.tag == "Player" )	 {
		enter = true;
	}
	}
	public virtual void  OnTriggerExit ( Collider other  )  {
	if  ( other.gameObject.tag == "Player" )	 {
		enter = false;
	}
	}
	public virtual void  ButtonColorFlg_Init ()  {
		selectBuy = false;
		selectSell = false;
		selectExit = false;
	}
	public virtual void  Main ()  {
	}
}

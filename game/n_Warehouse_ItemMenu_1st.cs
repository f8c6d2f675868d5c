/*
 * Draws a warehouse menu with Unity's immediate-mode GUI. It has a title panel that slides down
 * from above and a base menu that slides in from the left, each shown while its bool flag is set
 * and eased with SmoothDamp. After its flag clears, each panel stays on screen for one second so
 * it can slide back out. The base menu opens an item or equipment sub-panel with deposit and
 * withdraw buttons. Pressing one of those sets compItem_1st_flg on the matching sibling component,
 * clears this menu's flags and starts a coroutine that plays a decision sound and then a voice
 * line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

[Serializable]
public class n_Warehouse_ItemMenu_1st : MonoBehaviour {

	/// <summary>
	/// Each label array holds one string per language, indexed by lang_Set_No_copy, so that index
	/// must be 0 or 1 for these two-element defaults.
	/// </summary>
	public string[] title_WareHouse = new string[2];
	public string[] tidy_Items = new string[2];
	public string[] tidy_Equip = new string[2];
	public string[] disp_Cancel = new string[2];
	public string[] disp_Leave = new string[2];
	public string[] disp_Draw = new string[2];

	//他のスクリプトのキャッシュ
		public n_HomeMenu_Main  homeMenu_Main_cash;
		/// <summary>
		/// Sibling components on this GameObject, fetched in Start; OnGUI hands control to one of
		/// them by setting its compItem_1st_flg.
		/// </summary>
		public n_Warehouse_ItemTakeOut    warehouse_ItemTakeOut_cash;
		public n_Warehouse_EquipTakeOut  warehouse_EquipTakeOut_cash;
		public n_Warehouse_ItemLeave    warehouse_ItemLeave_cash;
		public n_Warehouse_EquipLeave   warehouse_EquipLeave_cash;

	//他のスクリプトの変数
		public  bool     warehouse_Menu1st_flg;
		//--------------------------
		public  bool    whLeftTitle_flg;
		/// <summary>
		/// OnGUI keeps these two exclusive: choosing one clears the other, and both clear on cancel
		/// or when a deposit/withdraw button is pressed.
		/// </summary>
		public  bool    itemOrderMenu_flg;
		public  bool    equipOrderMenu_flg;

	public  GUISkin  guiSkin_self;

	//------------------------------------------ 倉　　 庫　　　表示枠　 ＆　説　　明--------
	public  float   whLeft_Title_Gr_x;
	public  float   whLeft_Title_Gr_y;
	public  float   whLeft_Title_Gr_width;
	public  float   whLeft_Title_Gr_height;
	public  float   whLeft_Title_BK_x;
	public  float   whLeft_Title_BK_y;
	public  float   whLeft_Title_BK_width;
	public  float   whLeft_Title_BK_height;
	public  float   whLeft_Title_x;
	public  float   whLeft_Title_y;
	public  float   whLeft_Title_width;
	public  float   whLeft_Title_height;
	/// <summary>
	/// Only the y component is used, as SmoothDamp's velocity for the title; it must persist
	/// between calls for the easing to stay continuous.
	/// </summary>
	public  Vector3 velocityWhLeft_Title_Gr;
	/// <summary>
	/// Time.time of the last call in which the title was shown; the slide-out branch draws while
	/// less than one second has passed since.
	/// </summary>
	public  float    whLeft_Title_RemainingTime;

	//---------------------------------------　倉　庫：１　枠　　＆　　メ　　ニ　　ュ　　ー-------
	public  float   whMenu1st_Gr_x;
	public  float   whMenu1st_Gr_y;
	public  float   whMenu1st_Gr_width;
	public  float   whMenu1st_Gr_height;
	public  float   whMenu1st_BK_x;
	public  float   whMenu1st_BK_y;
	public  float   whMenu1st_BK_width;
	public  float   whMenu1st_BK_height;

	public  float   whMenu1st_OrderItem_x;
	public  float   whMenu1st_OrderItem_y;
	public  float   whMenu1st_OrderItem_width;
	public  float   whMenu1st_OrderItem_height;

	public  float   whMenu1st_OrderEqu_x;
	public  float   whMenu1st_OrderEqu_y;
	public  float   whMenu1st_OrderEqu_width;
	public  float   whMenu1st_OrderEqu_height;

	public  float   whMenu1st_Cancel_x;
	public  float   whMenu1st_Cancel_y;
	public  float   whMenu1st_Cancel_width;
	public  float   whMenu1st_Cancel_height;

	/// <summary>
	/// Only x is used, as the base menu's SmoothDamp velocity.
	/// </summary>
	public  Vector3    velocityWhMenu1st_Gr;
	/// <summary>
	/// Same role as whLeft_Title_RemainingTime, for the base menu.
	/// </summary>
	public  float      whMenu1st_RemainingTime;

	//-------------------------------アイテ ム　オー ダー　メニュー　　表示　エリア----------
	public  float 	itemOrderMneu_Gr_x;
	public  float 	itemOrderMneu_Gr_y;
	public  float 	itemOrderMneu_Gr_width;
	public  float 	itemOrderMneu_Gr_height;

	//-------------------------------装　備　オー ダー　メニュー　　表示　エリア----------
	public  float 	equipOrderMenu_Gr_x;
	public  float 	equipOrderMenu_Gr_y;
	public  float 	equipOrderMenu_Gr_width;
	public  float 	equipOrderMenu_Gr_height;
	//--------------------------------共通オーダー　メニュー　背景　エリア----------------------
	public  float 	orderMneu_BK_x;
	public  float 	orderMneu_BK_y;
	public  float 	orderMneu_BK_width;
	public  float 	orderMneu_BK_height;
	//-----------------------------預　け　る　ボタンエリア-----------------
	public  float 	leave_x;
	public  float 	leave_y;
	public  float 	leave_width;
	public  float 	leave_height;
	//-----------------------------引き出す　ボタンエリア-----------------
	public  float 	takeOut_x;
	public  float 	takeOut_y;
	public  float 	takeOut_width;
	public  float 	takeOut_height;

	//Sound
		private  GameObject alternateChar_System_Home_Obj_cash;
		private  n_AlternateChar_System_Home alternateChar_System_Home_cash;
		private  n_Voice_Home_DB  voice_DB_cash;
			/// <summary>
			/// Copied each call from the alternate character system while the base menu is shown;
			/// the voice coroutines use it to index voiceHome.
			/// </summary>
			public  int    voiceDB_No_cp;

		public AudioSource pSE_AudioSource_cash;//audio.PlayOneShotでSE再生用
			public n_pMenu_SE_DB pMenu_SE_DB_cash;
				
	//値
		private  int lang_Set_No_copy;



	/// <summary>
	/// Starts both panels at their hidden targets (title y -200, menu x -600), so their first
	/// SmoothDamp eases in from off screen.
	/// </summary>
	void Awake(){
	//----------GUI-----------------
	whLeft_Title_Gr_y = -200;
	whMenu1st_Gr_x = -600;

	}
	void Start () {

	//------キャッシュ-------
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash    = (n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));

		voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));

		homeMenu_Main_cash = (n_HomeMenu_Main)GetComponent(typeof(n_HomeMenu_Main));
		
		warehouse_ItemTakeOut_cash = (n_Warehouse_ItemTakeOut)GetComponent(typeof(n_Warehouse_ItemTakeOut));
		warehouse_EquipTakeOut_cash = (n_Warehouse_EquipTakeOut)GetComponent(typeof(n_Warehouse_EquipTakeOut));
		warehouse_ItemLeave_cash = (n_Warehouse_ItemLeave)GetComponent(typeof(n_Warehouse_ItemLeave));
		warehouse_EquipLeave_cash = (n_Warehouse_EquipLeave)GetComponent(typeof(n_Warehouse_EquipLeave));

		Init_Lang_Set();

		Cash_SE_AudioSystem();

	}



	/// <summary>
	/// Lets other code switch language at runtime; the labels change on the next OnGUI call.
	/// </summary>
	public  virtual void  Language_Set_No_Change(int lang_Set_No){
		lang_Set_No_copy = lang_Set_No;
	}
	public  virtual void  Init_Lang_Set(){
		// Reads the current language index from the n_Language_Controll on the Player_Manage
		// object.
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	public  virtual void  Cash_SE_AudioSystem(){

		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		// The menu sound database is reached through the n_SE_AudioSystem beside the shared
		// AudioSource, via its pMenu_SE object.
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)(pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem)) as n_SE_AudioSystem).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	/// <summary>
	/// Plays the decision sound at once on the shared source, waits 0.2 s, then plays the deposit
	/// voice on this GameObject's own AudioSource.
	/// </summary>
	public  virtual IEnumerator Voice_SE_WhatDoYouDeposit(){
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		yield return new WaitForSeconds(0.2f);

		audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouDeposit;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_WhatDoYouDeposit);

	}
	/// <summary>
	/// Same sequence as the deposit coroutine, but with the withdraw voice line.
	/// </summary>
	public  virtual IEnumerator Voice_SE_WhatItemsDoYouDraw(){
		
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		yield return new WaitForSeconds(0.2f);

		audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].WhatItemsDoYouDraw;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].WhatItemsDoYouDraw);

	}


	public  virtual void OnGUI(){
	if(guiSkin_self){  GUI.skin = guiSkin_self;  }

	//GUIの表示座標を変数化
	var mm_Gr_x_cp     = whMenu1st_Gr_x;
	// Holds the title's y position, the value the title SmoothDamp starts from.
	var mm_BK_x_cp     = whLeft_Title_Gr_y;

	//----------倉庫タイトル エリア-------
	if(whLeftTitle_flg){
	// Eases y toward 3 with a 0.3 s smooth time, capped at 1300 units per second.
	whLeft_Title_Gr_y = Mathf.SmoothDamp(mm_BK_x_cp, 3, ref velocityWhLeft_Title_Gr.y, 0.3f, 1300);
	GUI.BeginGroup(new Rect(whLeft_Title_Gr_x, whLeft_Title_Gr_y,whLeft_Title_Gr_width, whLeft_Title_Gr_height));
	GUI.Box(new Rect(whLeft_Title_BK_x, whLeft_Title_BK_y,whLeft_Title_BK_width, whLeft_Title_BK_height), "");
	GUI.Label(new Rect(whLeft_Title_x, whLeft_Title_y, whLeft_Title_width,whLeft_Title_height),title_WareHouse[lang_Set_No_copy], "HomeMenu_Title");
	GUI.EndGroup();
	whLeft_Title_RemainingTime = Time.time;
	}else if(whLeft_Title_RemainingTime + 1 > Time.time){
	whLeft_Title_Gr_y = Mathf.SmoothDamp(mm_BK_x_cp, -200, ref velocityWhLeft_Title_Gr.y, 0.3f, 1300);
	GUI.BeginGroup(new Rect(whLeft_Title_Gr_x, whLeft_Title_Gr_y,whLeft_Title_Gr_width, whLeft_Title_Gr_height));
	GUI.Box(new Rect(whLeft_Title_BK_x, whLeft_Title_BK_y,whLeft_Title_BK_width, whLeft_Title_BK_height), "");
	GUI.Label(new Rect(whLeft_Title_x, whLeft_Title_y, whLeft_Title_width,whLeft_Title_height),title_WareHouse[lang_Set_No_copy], "HomeMenu_Title");
	GUI.EndGroup();
	}
	//---------倉　庫：ベースメニュー--------
	if(warehouse_Menu1st_flg){
	// Eases x toward 37.17 with a 0.1 s smooth time, capped at 2700 units per second.
	whMenu1st_Gr_x = Mathf.SmoothDamp(mm_Gr_x_cp, 37.17f, ref velocityWhMenu1st_Gr.x, 0.1f, 2700);

	GUI.BeginGroup(new Rect(whMenu1st_Gr_x, whMenu1st_Gr_y,whMenu1st_Gr_width, whMenu1st_Gr_height));
		GUI.Box(new Rect(whMenu1st_BK_x, whMenu1st_BK_y,whMenu1st_BK_width, whMenu1st_BK_height), "");
		// The decision sound plays only when items were not already selected, so pressing the
		// button again is silent.
		if(GUI.Button(new Rect(whMenu1st_OrderItem_x, whMenu1st_OrderItem_y,whMenu1st_OrderItem_width, whMenu1st_OrderItem_height),tidy_Items[lang_Set_No_copy],  "comfirmMaterial")){
			if(!itemOrderMenu_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);	}
			itemOrderMenu_flg = true;
			equipOrderMenu_flg = false;
			}
		if(GUI.Button(new Rect(whMenu1st_OrderEqu_x, whMenu1st_OrderEqu_y,whMenu1st_OrderEqu_width, whMenu1st_OrderEqu_height),tidy_Equip[lang_Set_No_copy], "comfirmMaterial")){
			if(!equipOrderMenu_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);	}
			equipOrderMenu_flg = true;
			itemOrderMenu_flg = false;
			}
			
		// Cancel plays the cancel sound, starts the home menu's warehouse on/off coroutine and
		// closes any open sub-panel.
		if(GUI.Button(new Rect(whMenu1st_Cancel_x, whMenu1st_Cancel_y,whMenu1st_Cancel_width, whMenu1st_Cancel_height),disp_Cancel[lang_Set_No_copy], "comfirmMaterial")){
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
			StartCoroutine(homeMenu_Main_cash.OnOffMenu_WarehouseMenu());
			itemOrderMenu_flg = false;
			equipOrderMenu_flg = false;
			}
			
		// Draws the selected button again on top in the highlighted style; its return value is
		// ignored.
		if(itemOrderMenu_flg)GUI.Button(new Rect(whMenu1st_OrderItem_x, whMenu1st_OrderItem_y,whMenu1st_OrderItem_width, whMenu1st_OrderItem_height),tidy_Items[lang_Set_No_copy],  "comfirmMaterial_Color");
		if(equipOrderMenu_flg)GUI.Button(new Rect(whMenu1st_OrderEqu_x, whMenu1st_OrderEqu_y,whMenu1st_OrderEqu_width, whMenu1st_OrderEqu_height), tidy_Equip[lang_Set_No_copy], "comfirmMaterial_Color");
	GUI.EndGroup();

	// Refreshed on each call while the menu is open, so a voice coroutine started here reads the
	// current character's index.
	voiceDB_No_cp  = alternateChar_System_Home_cash.voiceDB_No;

	if(itemOrderMenu_flg){
	// The sub-panel group is opened after the base group ends, so its rectangle is in screen
	// coordinates, not relative to the base menu.
	GUI.BeginGroup(new Rect(itemOrderMneu_Gr_x, itemOrderMneu_Gr_y, itemOrderMneu_Gr_width, itemOrderMneu_Gr_height));
		GUI.Box(new Rect(orderMneu_BK_x, orderMneu_BK_y,orderMneu_BK_width, orderMneu_BK_height), "");

		if(GUI.Button(new Rect(leave_x, leave_y,leave_width, leave_height),disp_Leave[lang_Set_No_copy],  "comfirmMaterial")){
			// Sets the deposit component's flag and clears warehouse_Menu1st_flg, so on the next
			// call the base menu takes its slide-out branch.
			warehouse_ItemLeave_cash.compItem_1st_flg = true;
			warehouse_Menu1st_flg = false;
			itemOrderMenu_flg = false;
			equipOrderMenu_flg = false;

			//SE
			StartCoroutine(Voice_SE_WhatDoYouDeposit());
			}

		if(GUI.Button(new Rect(takeOut_x, takeOut_y,takeOut_width, takeOut_height),disp_Draw[lang_Set_No_copy],  "comfirmMaterial")){
			// Same handover as deposit, but to the item withdraw component with the withdraw
			// voice.
			warehouse_ItemTakeOut_cash.compItem_1st_flg = true;
			warehouse_Menu1st_flg = false;
			itemOrderMenu_flg = false;
			equipOrderMenu_flg = false;
			//ヴォイス再生
			//SE
			StartCoroutine(Voice_SE_WhatItemsDoYouDraw());
			}


	GUI.EndGroup();
	}
	if(equipOrderMenu_flg){
	// Mirrors the item sub-panel, but hands control to the equipment deposit and withdraw
	// components.
	GUI.BeginGroup(new Rect(equipOrderMenu_Gr_x, equipOrderMenu_Gr_y, equipOrderMenu_Gr_width, equipOrderMenu_Gr_height));
		GUI.Box(new Rect(orderMneu_BK_x, orderMneu_BK_y,orderMneu_BK_width, orderMneu_BK_height), "");

		if(GUI.Button(new Rect(leave_x, leave_y,leave_width, leave_height),disp_Leave[lang_Set_No_copy],  "comfirmMaterial")){
			warehouse_EquipLeave_cash.compItem_1st_flg = true;
			warehouse_Menu1st_flg = false;
			itemOrderMenu_flg = false;
			equipOrderMenu_flg = false;
			
			//SE
			StartCoroutine(Voice_SE_WhatDoYouDeposit());
			}

		if(GUI.Button(new Rect(takeOut_x, takeOut_y,takeOut_width, takeOut_height),disp_Draw[lang_Set_No_copy],  "comfirmMaterial")){
			warehouse_EquipTakeOut_cash.compItem_1st_flg = true;
			warehouse_Menu1st_flg = false;
			itemOrderMenu_flg = false;
			equipOrderMenu_flg = false;
			
			//ヴォイス再生
			//SE
			StartCoroutine(Voice_SE_WhatItemsDoYouDraw());
			}

	GUI.EndGroup();
	}		
		//hideTimeを更新しておく
		whMenu1st_RemainingTime = Time.time;
	//ベースメニュー--表示しない----
	}else if(whMenu1st_RemainingTime + 1 > Time.time){
	whMenu1st_Gr_x = Mathf.SmoothDamp(mm_Gr_x_cp, -600, ref velocityWhMenu1st_Gr.x, 0.1f, 2700);	
	GUI.BeginGroup(new Rect(whMenu1st_Gr_x, whMenu1st_Gr_y,whMenu1st_Gr_width, whMenu1st_Gr_height));
		GUI.Box(new Rect(whMenu1st_BK_x, whMenu1st_BK_y,whMenu1st_BK_width, whMenu1st_BK_height), "");
		GUI.Button(new Rect(whMenu1st_OrderItem_x, whMenu1st_OrderItem_y,whMenu1st_OrderItem_width, whMenu1st_OrderItem_height),tidy_Items[lang_Set_No_copy],  "comfirmMaterial");
		GUI.Button(new Rect(whMenu1st_OrderEqu_x, whMenu1st_OrderEqu_y,whMenu1st_OrderEqu_width, whMenu1st_OrderEqu_height),tidy_Equip[lang_Set_No_copy], "comfirmMaterial");
		GUI.Button(new Rect(whMenu1st_Cancel_x, whMenu1st_Cancel_y,whMenu1st_Cancel_width, whMenu1st_Cancel_height),disp_Cancel[lang_Set_No_copy], "comfirmMaterial");
	GUI.EndGroup();
	}

	}

	/// <summary>
	/// Empty; it does nothing when called.
	/// </summary>
	public  virtual void Main () {
	}


}

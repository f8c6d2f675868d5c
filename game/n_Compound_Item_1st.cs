/*
 * Draws the first step of an item-compounding menu with Unity's immediate-mode GUI: a title bar
 * that slides down, a panel that slides in from the left with four tabbed pages of sixteen item
 * buttons, a detail area for the selected item, and a three-button confirmation box. Item IDs come
 * from itemShopSlot and are looked up in the n_ItemData table cached in Start, after
 * Zero_itemShopSlot has cut the visible stock by quest rank. Selecting a slot makes SlotProcess
 * copy the item and material IDs into the temp fields. Confirming copies them into
 * n_Compound_Item_2nd and n_Compound_Item_4th and hands control on through their flags. Panel and
 * title are shown while compItem_1st_flg and compItemTitle_flg are true, flags this class only
 * ever clears; clearing one starts a one-second slide-out.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class n_Compound_Item_1st : MonoBehaviour {
	/// <summary>
	/// Each localized text array holds one string per language and is indexed by lang_Set_No_copy,
	/// so with two entries the language number must be 0 or 1 unless the Inspector resizes the
	/// array.
	/// </summary>
	public string[] titleItemComposition = new string[2];

	public string[] UseOwnItems = new string[2];
	public string[] UseWareHouse = new string[2];
	public string[] Cancel = new string[2];
	
	/// <summary>
	/// Label printed before the half price in the detail area.
	/// </summary>
	public string[] disp_SellingPrice = new string[2];
	
	/// <summary>
	/// While true the panel is live and slides toward x 10.57. Once false it is drawn for one more
	/// second while sliding off to x -1000.
	/// </summary>
	public bool	compItem_1st_flg;
	
	/// <summary>
	/// Item IDs per slot, used as indices into dataItem.usableItem. The 64 entries form four pages
	/// of 16, and ID 0 marks a slot that cannot be compounded.
	/// </summary>
	public int[]	itemShopSlot = new int[64];
	
	
	public n_CompoundSel_Menu compoundSel_Menu_cash;
	public n_HomeMenu_Main homeMenu_Main_cash;
	
	public n_Compound_Item_2nd compound_item_2nd_cash;
	public n_Compound_Item_4th compound_item_4th_cash;
	
	public GameObject player_Manage_cash;
	public n_QuestManage_Player questManage_Player_cash;
	
	public float compItem1st_Gr_x;
	public float compItem1st_Gr_y;
	public float compItem1st_Gr_width;
	public float compItem1st_Gr_height;

	/// <summary>
	/// SmoothDamp velocity kept between OnGUI calls so the slide eases smoothly; only its x
	/// component is used.
	/// </summary>
	private Vector3 verocity_CompItem1st_Gr = Vector3.zero;
	
	
	public float itemSkelBlack_x;
	public float itemSkelBlack_y;
	public float itemSkelBlack_width;
	public float itemSkelBlack_height;

	public float itemsGr_x;
	public float itemsGr_y;
	public float itemsGr_width;
	public float itemsGr_height;
	
	public GUIStyle pageTabStyle;
	public GUIStyle pageTabStyle_ON;
	
	/// <summary>
	/// Exactly one page flag is true at a time, because every place that sets one clears the other
	/// three.
	/// </summary>
	public bool itemPage1_flg;
	public bool itemPage2_flg;
	public bool itemPage3_flg;
	public bool itemPage4_flg;
	
	public float tabs_x;
	public float tabs_y;
	
	public n_ItemData dataItem;
	
	public float items_x;
	public float items_y;
	
	/// <summary>
	/// Parallel to itemShopSlot. CancelItemSlot_ONflg keeps at most one entry true, and that entry
	/// is the slot shown in the detail area.
	/// </summary>
	public bool[] selectShopItem_flg = new bool[64];
	private int select;
	public Texture2D currentSelectItem_Tex;
		
	public float selectTypeClose_x;
	public float selectTypeClose_y;
	public float selectTypeClose_width;
	public float selectTypeClose_height;
	
	public GUISkin guiSkin_self;
	
	public Texture2D selItem_BKTex;
	public float selItem_BKTex_x;
	public float selItem_BKTex_y;
	public float selItem_BKTex_width;
	public float selItem_BKTex_height;
	
	public float selItem_ExName_x;
	public float selItem_ExName_y;
	public float selItem_ExName_width;
	public float selItem_ExName_height;

	public float selItem_ExTex_x;
	public float selItem_ExTex_y;
	public float selItem_ExTex_width;
	public float selItem_ExTex_height;
	
	public float selItem_ExVal_x;
	public float selItem_ExVal_y;
	public float selItem_ExVal_width;
	public float selItem_ExVal_height;
	
	public float selItem_ExDesci_x;
	public float selItem_ExDesci_y;
	public float selItem_ExDesci_width;
	public float selItem_ExDesci_height;
	
	public float selItem_ExYes_x;
	public float selItem_ExYes_y;
	public float selItem_ExYes_width;
	public float selItem_ExYes_height;
	
	public float selItem_ExNo_x;
	public float selItem_ExNo_y;
	public float selItem_ExNo_width;
	public float selItem_ExNo_height;
	
	/// <summary>
	/// Time the panel was last drawn open; OnGUI keeps drawing the slide-out until one second past
	/// this.
	/// </summary>
	public float compItem_Menu1st_RemainingTime;
	
	public bool	compItemTitle_flg;
	
	public float compItemTitle_Gr_x;
	public float compItemTitle_Gr_y;
	public float compItemTitle_Gr_width;
	public float compItemTitle_Gr_height;
	
	public float compItemTitle_BK_x;
	public float compItemTitle_BK_y;
	public float compItemTitle_BK_width;
	public float compItemTitle_BK_height;

	public float compItemTitle_x;
	public float compItemTitle_y;
	public float compItemTitle_width;
	public float compItemTitle_height;

	/// <summary>
	/// SmoothDamp velocity for the title bar; only y is used.
	/// </summary>
	public Vector3 verocityCompItemTitle = Vector3.zero;
	public float compItemTitle_RemainingTime;
	
	/// <summary>
	/// Shows the confirmation box. SlotProcess sets it again on every call while a slot above ID 0
	/// is selected, so hiding it also needs the selection cleared.
	/// </summary>
	public bool	confirmMaterial_flg;
	
	public float confirmMaterial_BK_x;
	public float confirmMaterial_BK_y;
	public float confirmMaterial_BK_width;
	public float confirmMaterial_BK_height;
	
	public float confirmMaterial_Yes_x;
	public float confirmMaterial_Yes_y;
	public float confirmMaterial_Yes_width;
	public float confirmMaterial_Yes_height;
	
	public float confirmMatlSHouse_Y_x;
	public float confirmMatlSHouse_Y_y;
	public float confirmMatlSHouse_Y_width;
	public float confirmMatlSHouse_Y_height;
	
	public float confirmMaterial_No_x;
	public float confirmMaterial_No_y;
	public float confirmMaterial_No_width;
	public float confirmMaterial_No_height;

	/// <summary>
	/// Filled by SlotProcess from the selected slot and copied to the next compounding steps when a
	/// confirmation button is pressed.
	/// </summary>
	public int temp_compItemID;
	public int temp_compMatl0_ID;
	public int temp_compMatl1_ID;
	public int temp_compMatl2_ID;
	
	/// <summary>
	/// Vertical gap between the three description boxes in the detail area.
	/// </summary>
	public float kaigou_Dist = 29;
	// Alternate Character
	GameObject 						alternateChar_System_Home_Obj_cash;
	n_AlternateChar_System_Home		alternateChar_System_Home_cash;
	n_Voice_Home_DB					voice_DB_cash;
	/// <summary>
	/// Index into voice_DB_cash.voiceHome, refreshed from the alternate-character system each frame
	/// the confirmation box is open.
	/// </summary>
	public int						voiceDB_No_cp;
	
	public AudioSource				pSE_AudioSource_cash;
	public n_pMenu_SE_DB 			pMenu_SE_DB_cash;
	
	/// <summary>
	/// Language number used for every localized string drawn here.
	/// </summary>
	private int						lang_Set_No_copy;
	
	/// <summary>
	/// Lets another component switch the language at runtime without a new tag lookup.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}
	
	public virtual void Init_Lang_Set()
	{
		// Reads the starting language from the n_Language_Controll on the object tagged
		// Player_Manage.
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash 	= ((AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource)));
		// Follows the n_SE_AudioSystem on the SE audio object to its pMenu_SE object to reach the
		// clip table used for menu sounds.
		pMenu_SE_DB_cash 		= ((n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)));
	}
	
	/// <summary>
	/// Places the panel at x -1000 and the title at y -200, so the first open slides in from off
	/// screen. Starts on page 1.
	/// </summary>
	public virtual void Awake ()
	{
		compItem1st_Gr_x = -1000;
		compItemTitle_Gr_y = -200;
		itemPage1_flg = true;
		itemPage2_flg = false;
		itemPage3_flg = false;
		itemPage4_flg = false;
	}
	
	/// <summary>
	/// Each tag lookup returns null when no object has that tag, and the GetComponent call that
	/// follows then throws, stopping the rest of Start.
	/// </summary>
	public virtual void Start () 
	{
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash = (n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));
		voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));
		
		compoundSel_Menu_cash = (n_CompoundSel_Menu)GetComponent(typeof(n_CompoundSel_Menu));
		
		// The item table is reached through the database object referenced by the player's
		// n_Inventory.
		dataItem = (n_ItemData)((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database.GetComponent(typeof(n_ItemData));
		homeMenu_Main_cash = (n_HomeMenu_Main)GetComponent(typeof(n_HomeMenu_Main));

		compound_item_2nd_cash = (n_Compound_Item_2nd)GetComponent(typeof(n_Compound_Item_2nd));
		compound_item_4th_cash = (n_Compound_Item_4th)GetComponent(typeof(n_Compound_Item_4th));

		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		// Must be cached before Zero_itemShopSlot runs, since that method reads quest_RankLv.
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		
		Zero_itemShopSlot();
		Cash_SE_AudioSystem();
		Init_Lang_Set();
	}
	
	/// <summary>
	/// Trims the stock by quest rank by zeroing every slot from a rank-based count up to the end.
	/// For example, rank 3 sets the count to 8, so slots 8 to 63 become ID 0 and only the first 8
	/// buttons on page 1 keep their items.
	/// </summary>
	public virtual void Zero_itemShopSlot()
	{
		// Ranks 1 to 7 replace this default. Any other rank below 8, such as 0, keeps 64 and so
		// zeroes nothing.
		var itemShopSlot_maxMum = itemShopSlot.Length;
		
		if (questManage_Player_cash.quest_RankLv==1) {
			itemShopSlot_maxMum = 2;
		} else if (questManage_Player_cash.quest_RankLv==2) {
			itemShopSlot_maxMum = 5;
		} else if  (questManage_Player_cash.quest_RankLv==3) {
			itemShopSlot_maxMum = 8;
		} else if  (questManage_Player_cash.quest_RankLv==4) {
			itemShopSlot_maxMum = 11;
		} else if  (questManage_Player_cash.quest_RankLv==5) {
			itemShopSlot_maxMum = 15;
		} else if  (questManage_Player_cash.quest_RankLv==6) {
			itemShopSlot_maxMum = 19;
		} else if  (questManage_Player_cash.quest_RankLv==7) {
			itemShopSlot_maxMum = 20;
		}
		// At rank 8 or higher all 64 slots keep their items.
		if (questManage_Player_cash.quest_RankLv<8) {
			for(var n = 0; n < itemShopSlot.Length; n++){
				// This inner loop leaves n at the array length, so the outer loop's increment ends
				// it after one pass.
				for (n = itemShopSlot_maxMum; n < itemShopSlot.Length; n++) {
					itemShopSlot[n] = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Clears every selection, so SlotProcess finds nothing selected and stops drawing details and
	/// re-raising the confirmation box.
	/// </summary>
	public virtual void InitSelectItem()
	{
		for(var n = 0; n < selectShopItem_flg.Length; n++){
			selectShopItem_flg[n] = false;
		}
	}
	
	/// <summary>
	/// Keeps the single-selection rule by clearing every flag except id; the flag for id itself is
	/// left as it is.
	/// </summary>
	public virtual void CancelItemSlot_ONflg (int id) 
	{
		for(var n = 0; n < selectShopItem_flg.Length; n++){
			if(n != id){
				selectShopItem_flg[n] = false;
			}
		}
	}
	
	
	/// <summary>
	/// Draws one page as a 4x4 grid of 80-pixel buttons spaced 100 pixels apart, relative to the
	/// enclosing items group. Button k maps to slot start_num + k, at column k % 4 and row k / 4.
	/// For example, start_num 16 and k 5 give slot 21 at items_x + 100, items_y + 100. start_num
	/// must stay at or below 48 so all indices fit the 64 slots.
	/// </summary>
	public virtual void ItemButton_Set16(int start_num, n_ItemData dataItem) 
	{
		bool ItemCheck = true;
		
		// Clicking plays the select sound only when the slot was not already selected. It then
		// records the slot, sets its flag and clears all others.
		if (GUI.Button(new Rect(items_x, items_y, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 0]].icon)) {
			if (selectShopItem_flg[start_num + 0])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 0;
			selectShopItem_flg[start_num + 0] = true;
			CancelItemSlot_ONflg(start_num + 0);
		}
		
		// The highlight texture is drawn over the button that holds the current selection.
		if (selectShopItem_flg[start_num + 0] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x, items_y, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 100, items_y, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 1]].icon)) {
			if (selectShopItem_flg[start_num + 1])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 1;
			selectShopItem_flg[start_num + 1] = true;
			CancelItemSlot_ONflg(start_num + 1);
		}
		
		if (selectShopItem_flg[start_num + 1] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 100, items_y, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 200, items_y, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 2]].icon)) {
			if (selectShopItem_flg[start_num + 2])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 2;
			selectShopItem_flg[start_num + 2] = true;
			CancelItemSlot_ONflg(start_num + 2);
		}
		
		if (selectShopItem_flg[start_num + 2] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 200, items_y, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 300, items_y, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 3]].icon)) {
			if (selectShopItem_flg[start_num + 3])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 3;
			selectShopItem_flg[start_num + 3] = true;
			CancelItemSlot_ONflg(start_num + 3);
		}
		
		if (selectShopItem_flg[start_num + 3] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 300, items_y, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x, items_y + 100, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 4]].icon)) {
			if (selectShopItem_flg[start_num + 4])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 4;
			selectShopItem_flg[start_num + 4] = true;
			CancelItemSlot_ONflg(start_num + 4);
		}
		
		if (selectShopItem_flg[start_num + 4] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x, items_y + 100, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 100, items_y + 100, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 5]].icon)) {
			if (selectShopItem_flg[start_num + 5])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 5;
			selectShopItem_flg[start_num + 5] = true;
			CancelItemSlot_ONflg(start_num + 5);
		}
		
		if (selectShopItem_flg[start_num + 5] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 100, items_y + 100, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 200, items_y + 100, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 6]].icon)) {
			if (selectShopItem_flg[start_num + 6])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 6;
			selectShopItem_flg[start_num + 6] = true;
			CancelItemSlot_ONflg(start_num + 6);
		}
		
		if (selectShopItem_flg[start_num + 6] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 200, items_y + 100, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 300, items_y + 100, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 7]].icon)) {
			if (selectShopItem_flg[start_num + 7])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 7;
			selectShopItem_flg[start_num + 7] = true;
			CancelItemSlot_ONflg(start_num + 7);
		}
		
		if (selectShopItem_flg[start_num + 7] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 300, items_y + 100, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x, items_y + 200, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 8]].icon)) {
			if (selectShopItem_flg[start_num + 8])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 8;
			selectShopItem_flg[start_num + 8] = true;
			CancelItemSlot_ONflg(start_num + 8);
		}
		
		if (selectShopItem_flg[start_num + 8] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x, items_y + 200, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 100, items_y + 200, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 9]].icon)) {
			if (selectShopItem_flg[start_num + 9])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 9;
			selectShopItem_flg[start_num + 9] = true;
			CancelItemSlot_ONflg(start_num + 9);
		}
		
		if (selectShopItem_flg[start_num + 9] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 100, items_y + 200, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 200, items_y + 200, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 10]].icon)) {
			if (selectShopItem_flg[start_num + 10])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 10;
			selectShopItem_flg[start_num + 10] = true;
			CancelItemSlot_ONflg(start_num + 10);
		}
		
		if (selectShopItem_flg[start_num + 10] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 200, items_y + 200, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 300, items_y + 200, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 11]].icon)) {
			if (selectShopItem_flg[start_num + 11])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 11;
			selectShopItem_flg[start_num + 11] = true;
			CancelItemSlot_ONflg(start_num + 11);
		}
		
		if (selectShopItem_flg[start_num + 11] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 300, items_y + 200, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x, items_y + 300, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 12]].icon)) {
			if (selectShopItem_flg[start_num + 12])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 12;
			selectShopItem_flg[start_num + 12] = true;
			CancelItemSlot_ONflg(start_num + 12);
		}
		
		if (selectShopItem_flg[start_num + 12] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x, items_y + 300, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 100, items_y + 300, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 13]].icon)) {
			if (selectShopItem_flg[start_num + 13])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 13;
			selectShopItem_flg[start_num + 13] = true;
			CancelItemSlot_ONflg(start_num + 13);
		}
		
		if (selectShopItem_flg[start_num + 13] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 100, items_y + 300, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 200, items_y + 300, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 14]].icon)) {
			if (selectShopItem_flg[start_num + 14])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 14;
			selectShopItem_flg[start_num + 14] = true;
			CancelItemSlot_ONflg(start_num + 14);
		}
		
		if (selectShopItem_flg[start_num + 14] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 200, items_y + 300, 80, 80), currentSelectItem_Tex);
		}

		if (GUI.Button(new Rect(items_x + 300, items_y + 300, 80, 80), dataItem.usableItem[itemShopSlot[start_num + 15]].icon)) {
			if (selectShopItem_flg[start_num + 15])
			{
			} else {pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);}
			
			select = start_num + 15;
			selectShopItem_flg[start_num + 15] = true;
			CancelItemSlot_ONflg(start_num + 15);
		}
		
		if (selectShopItem_flg[start_num + 15] == ItemCheck) {
			GUI.DrawTexture(new Rect(items_x + 300, items_y + 300, 80, 80), currentSelectItem_Tex);
		}
	}
	
	/// <summary>
	/// Draws the detail area for the selected slot, inside the panel group but outside the items
	/// group. Runs on every OnGUI call while the panel is open.
	/// </summary>
	public virtual void SlotProcess(n_ItemData dataItem)
	{
		bool selItem_BKTex_ONflg = true;
		
		GUI.DrawTexture(new Rect(selItem_BKTex_x, selItem_BKTex_y, selItem_BKTex_width, selItem_BKTex_height), selItem_BKTex);
			
		// Stops at the first set flag, which by the single-selection rule is the only one.
		for(var n = 0; n < selectShopItem_flg.Length; n++){
			if(selectShopItem_flg[n] == selItem_BKTex_ONflg){
				GUI.Label(new Rect(selItem_ExName_x, selItem_ExName_y, selItem_ExName_width, selItem_ExName_height), dataItem.usableItem[itemShopSlot[n]].itemName[lang_Set_No_copy], "CompItem_Name");
				GUI.DrawTexture(new Rect(selItem_ExTex_x, selItem_ExTex_y, selItem_ExTex_width, selItem_ExTex_height), dataItem.usableItem[itemShopSlot[n]].icon);
				if (itemShopSlot[n] != 0) {
					// Shown only for real items (ID not 0) as half the item's price, for example
					// 150 for a price of 300.
					GUI.Label(new Rect(selItem_ExVal_x, selItem_ExVal_y, selItem_ExVal_width, selItem_ExVal_height), disp_SellingPrice[lang_Set_No_copy] + "  " + dataItem.usableItem[itemShopSlot[n]].price/2, "CompItem_Descript");
				}
				GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[itemShopSlot[n]].description[lang_Set_No_copy], "CompItem_Descript");
				// The second and third descriptions sit kaigou_Dist and twice kaigou_Dist below
				// the first, so 29 and 58 pixels with the default value.
				GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y + kaigou_Dist, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[itemShopSlot[n]].description_2[lang_Set_No_copy], "CompItem_Descript");
				GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y + kaigou_Dist*2, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[itemShopSlot[n]].description_3[lang_Set_No_copy], "CompItem_Descript");
				
				temp_compItemID = itemShopSlot[n];
				// Reads the first three material entries, so every item's material_ID array needs
				// at least three elements.
				temp_compMatl0_ID = dataItem.usableItem[itemShopSlot[n]].material_ID[0];
				temp_compMatl1_ID = dataItem.usableItem[itemShopSlot[n]].material_ID[1];
				temp_compMatl2_ID = dataItem.usableItem[itemShopSlot[n]].material_ID[2];
				
				// Slot ID 0 never opens the confirmation box, so zeroed slots can be selected but
				// not compounded.
				if (itemShopSlot[n] > 0) {
					confirmMaterial_flg = true;
				} else {
					confirmMaterial_flg = false;
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Plays the decision sound, waits 0.2 seconds, then plays the current character's voice line
	/// on this object's own AudioSource. voiceDB_No_cp is read after the wait.
	/// </summary>
	public virtual IEnumerator Voice_SE_AreYouRight()
	{
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		yield return new WaitForSeconds(0.2f);
		
		
		audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_AreYouRight;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_AreYouRight);
	}
	
	//--[Design]----------------------------
	
	public virtual void OnGUI () 
	{
		// The named styles used below, such as CompItem_Name and comfirmMaterial, are looked up in
		// whichever skin is active.
		if (guiSkin_self){GUI.skin = guiSkin_self;}
		
		// The positions are copied before damping so each SmoothDamp call starts from last call's
		// result.
		var compItem1st_x_cash = compItem1st_Gr_x;
		var compItemTitle_y_cash = compItemTitle_Gr_y;
		
		if (compItemTitle_flg) {
			// Title eases toward y 3 over about 0.3 seconds at up to 1300 pixels per second. The
			// timestamp below is refreshed while it is shown.
			compItemTitle_Gr_y = Mathf.SmoothDamp(compItemTitle_y_cash, 3, ref verocityCompItemTitle.y, 0.30f, 1300);
			GUI.BeginGroup (new Rect (compItemTitle_Gr_x, compItemTitle_Gr_y, compItemTitle_Gr_width, compItemTitle_Gr_height));
			GUI.Box(new Rect(compItemTitle_BK_x, compItemTitle_BK_y, compItemTitle_BK_width, compItemTitle_BK_height), "");
			GUI.Label(new Rect(compItemTitle_x, compItemTitle_y, compItemTitle_width, compItemTitle_height), titleItemComposition[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup ();	
			
			compItemTitle_RemainingTime = Time.time;
			
		} else if (!(compItemTitle_RemainingTime + 1.00f <= Time.time)){
			compItemTitle_Gr_y = Mathf.SmoothDamp(compItemTitle_y_cash, -200, ref verocityCompItemTitle.y, 0.30f, 1300);
			GUI.BeginGroup (new Rect (compItemTitle_Gr_x, compItemTitle_Gr_y, compItemTitle_Gr_width, compItemTitle_Gr_height));
			GUI.Box(new Rect(compItemTitle_BK_x, compItemTitle_BK_y, compItemTitle_BK_width, compItemTitle_BK_height), "");
			GUI.Label(new Rect(compItemTitle_x, compItemTitle_y, compItemTitle_width, compItemTitle_height), titleItemComposition[lang_Set_No_copy], "HomeMenu_Title");
			GUI.EndGroup ();	
		}

	
		if (compItem_1st_flg) {
			
			compItem1st_Gr_x = Mathf.SmoothDamp(compItem1st_x_cash, 10.57f, ref verocity_CompItem1st_Gr.x, 0.10f, 2700);
			GUI.BeginGroup (new Rect (compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));
					
				GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), "");
							
				// Close button: plays the cancel sound, turns this step and the title off, and
				// sets the flags on n_CompoundSel_Menu and n_HomeMenu_Main. It also resets to page
				// 1 and drops the selection so the next open starts clean.
				if (GUI.Button(new Rect(selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style")) {
					
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					compItem_1st_flg 					= false;
					compoundSel_Menu_cash.compItem_1st_copy_flg 	= false;
					
					compItemTitle_flg = false;
					
					compoundSel_Menu_cash.compoundSelMenu_copy_flg = true;
					homeMenu_Main_cash.shopItemTitle_flg = true;
					
					
					itemPage1_flg = true;
					itemPage2_flg = false;
					itemPage3_flg = false;
					itemPage4_flg = false;
					
					InitSelectItem();
					
					confirmMaterial_flg = false;
				}
				
				GUI.BeginGroup (new Rect (itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));
				
				
				// Tab clicks switch the page and play the tab sound only when the page actually
				// changes.
				if (GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle)) {
					if (!itemPage1_flg)	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
					itemPage1_flg = true;
					itemPage2_flg = false;
					itemPage3_flg = false;
					itemPage4_flg = false;
				}
				
				if (GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle)) {
					if (!itemPage2_flg)	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
					itemPage1_flg = false;
					itemPage2_flg = true;
					itemPage3_flg = false;
					itemPage4_flg = false;
				}
				
				if (GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle)) {
					if (!itemPage3_flg)	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
					itemPage1_flg = false;
					itemPage2_flg = false;
					itemPage3_flg = true;
					itemPage4_flg = false;
				}
				
				if (GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle)) {
					if (!itemPage4_flg)	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
					itemPage1_flg = false;
					itemPage2_flg = false;
					itemPage3_flg = false;
					itemPage4_flg = true;
				}

				// An extra button in the ON style is drawn over the active tab to mark it.
				if (itemPage1_flg) {
					GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
				}
				
				if (itemPage2_flg) {
					GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
				}
				
				if (itemPage3_flg) {
					GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
				}
				
				if (itemPage4_flg) {
					GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);
				}
	
	
				// Each page shows a block of 16 slots: page 1 starts at 0, page 2 at 16, page 3 at
				// 32, page 4 at 48.
				if (itemPage1_flg) ItemButton_Set16(0, dataItem);
				if (itemPage2_flg) ItemButton_Set16(16, dataItem);
				if (itemPage3_flg) ItemButton_Set16(32, dataItem);
				if (itemPage4_flg) ItemButton_Set16(48, dataItem);
				
				GUI.EndGroup ();
				
				// Called after the items group closes, so the detail rectangles are measured from
				// the sliding panel.
				SlotProcess(dataItem);
			GUI.EndGroup ();
			
			// The confirmation box is drawn after both groups close, so its rectangles are in
			// screen coordinates and it does not slide with the panel.
			if (confirmMaterial_flg) {
				// The voice index is taken before the buttons so the coroutine they start plays
				// the current character's line.
				voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
				
				GUI.Box(new Rect(confirmMaterial_BK_x, confirmMaterial_BK_y, confirmMaterial_BK_width, confirmMaterial_BK_height), "");
				
				// Own-items and warehouse confirmations do the same hand-off and differ only in
				// which of the two source flags on n_Compound_Item_2nd is set. Both close this
				// panel, which then slides out.
				if (GUI.Button(new Rect(confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height), UseOwnItems[lang_Set_No_copy], "comfirmMaterial")) {
					StartCoroutine_Auto (Voice_SE_AreYouRight());
					
					
					compound_item_2nd_cash.compItem_2nd_flg = true;
					
					compound_item_2nd_cash.compItemID = temp_compItemID;
					// Only the item ID goes to n_Compound_Item_4th; the material IDs go to
					// n_Compound_Item_2nd alone.
					compound_item_4th_cash.compItemID = temp_compItemID;
					compound_item_2nd_cash.compMatl0_ID = temp_compMatl0_ID;
					compound_item_2nd_cash.compMatl1_ID = temp_compMatl1_ID;
					compound_item_2nd_cash.compMatl2_ID = temp_compMatl2_ID;
					compound_item_2nd_cash.comp_WithItem_flg	= true;
					compound_item_2nd_cash.comp_Warehouse_flg	= false;
			
					compItem_1st_flg	= false;
					
					confirmMaterial_flg = false;
				}
				
				if (GUI.Button(new Rect(confirmMatlSHouse_Y_x, confirmMatlSHouse_Y_y, confirmMatlSHouse_Y_width, confirmMatlSHouse_Y_height), UseWareHouse[lang_Set_No_copy], "comfirmMaterial")) {
					StartCoroutine_Auto (Voice_SE_AreYouRight());
					
					compound_item_2nd_cash.compItem_2nd_flg = true;
					
					compound_item_2nd_cash.compItemID = temp_compItemID;
					compound_item_4th_cash.compItemID = temp_compItemID;
					compound_item_2nd_cash.compMatl0_ID = temp_compMatl0_ID;
					compound_item_2nd_cash.compMatl1_ID = temp_compMatl1_ID;
					compound_item_2nd_cash.compMatl2_ID = temp_compMatl2_ID;
					compound_item_2nd_cash.comp_WithItem_flg	= false;
					compound_item_2nd_cash.comp_Warehouse_flg	= true;
					
					compItem_1st_flg	= false;
					
					confirmMaterial_flg = false;
				}
				
				// Cancel must clear the selection as well as the flag; otherwise SlotProcess would
				// set confirmMaterial_flg again on its next call.
				if (GUI.Button(new Rect(confirmMaterial_No_x, confirmMaterial_No_y, confirmMaterial_No_width, confirmMaterial_No_height), Cancel[lang_Set_No_copy], "comfirmMaterial")) {
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					confirmMaterial_flg = false;
					
					InitSelectItem();
				}
			}	
			// Refreshed on every open call, so the slide-out below lasts one second from the last
			// frame the panel was open.
			compItem_Menu1st_RemainingTime = Time.time;	
		} else if (!(compItem_Menu1st_RemainingTime + 1.00f <= Time.time)){
			// Slide-out copy of the panel. Close and tab button results are ignored, and neither
			// SlotProcess nor the confirmation box runs, but the item grid is still drawn through
			// ItemButton_Set16.
			compItem1st_Gr_x = Mathf.SmoothDamp(compItem1st_x_cash, -1000, ref verocity_CompItem1st_Gr.x, 0.10f, 2700);
			
			GUI.BeginGroup (new Rect (compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));
					
				GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), "");
				
				GUI.Button(new Rect(selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style");
				
				
				GUI.BeginGroup (new Rect (itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));
				
				GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle);
				
				GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle);
				
				GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle);
				
				GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle);
				
				if (itemPage1_flg) {
					GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
				}
				
				if (itemPage2_flg) {
					GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
				}
				
				if (itemPage3_flg) {
					GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
				}
				
				if (itemPage4_flg) {
					GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);
				}
	
	
				if (itemPage1_flg) ItemButton_Set16(0, dataItem);
				if (itemPage2_flg) ItemButton_Set16(16, dataItem);
				if (itemPage3_flg) ItemButton_Set16(32, dataItem);
				if (itemPage4_flg) ItemButton_Set16(48, dataItem);
				
				GUI.EndGroup ();
			GUI.EndGroup ();
		}
	}
}

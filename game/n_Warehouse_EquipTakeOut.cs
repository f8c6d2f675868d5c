/*
 * Shows a sliding window in which the player picks equipment from a warehouse grid of 16 slots per
 * page and moves the chosen stack into the equipment inventory. OnGUI drives everything. While
 * compItem_1st_flg is set, it slides the panel in, draws the page of slots through
 * ItemButton_Set16, and lets SlotProcess show details of the selected slot and decide whether the
 * confirm buttons appear. Confirming calls AddItem to move the stack, then AutoSortItem to close
 * the gap it left. Start has to cache the warehouse, inventory, item database, sound and voice
 * components before any of this runs, because every drawing method reads them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Warehouse_EquipTakeOut : MonoBehaviour
{
	/***** Window Text *****/
	public string[] To_StockItem = new string[2];
	public string[] OwnItemFull = new string[2];
	public string[] disp_Cancel = new string[2];
	public string[] disp_SellingPrice = new string[2];
	
	/// <summary>
	/// Opens the panel while true. The close button sets it back to false, and OnGUI then plays the
	/// slide-out animation.
	/// </summary>
	public bool compItem_1st_flg;
	
	/***** Inventory Slot *****/
	public int[] itemShopSlot = new int[64];
	
	/// <summary>
	/// Zero-based page number from 0 to 7. The first slot shown on a page is pageCnt * 16.
	/// </summary>
	public int pageCnt;
	/// <summary>
	/// Whether the inventory has no room for the selected item. SlotProcess sets it through
	/// JudgeFull_WithItem, and OnGUI uses it to choose between the stock button and the
	/// full-inventory button.
	/// </summary>
	public bool full_WithItem_flag;
	
	/***** Cash *****/
	public GameObject player_Manage_cash;
	public n_Warehouse_Item_Data warehouse_Item_Data_cash;
	public n_Warehouse_ItemMenu_1st warehouse_ItemMenu_1st_cash;
	
	public n_Inventory_Equip inventory_cash;
	public n_ItemData dataItem;
	
	/***** Coordinate *****/
	public float pageBk_x, pageBk_y, pageBk_width, pageBk_height;
	public float pageDown_x, pageDown_y, pageDown_width, pageDown_height;
	public float pageDisp_x, pageDisp_y, pageDisp_width, pageDisp_height;
	public float pageUp_x, pageUp_y, pageUp_width, pageUp_height;
	
	public float compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height;
	/// <summary>
	/// SmoothDamp keeps the horizontal slide speed in the x component between frames, so the same
	/// vector carries the motion through both the slide-in and the slide-out.
	/// </summary>
	Vector3 verocity_CompItem1st_Gr = Vector3.zero;
	
	public float itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height;
	public float itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height;
	
	/***** Tabbed Button Style *****/
	public GUIStyle pageTabStyle;
	public GUIStyle pageTabStyle_ON;
	
	public bool itemPage1_flg;
	public bool itemPage2_flg;
	public bool itemPage3_flg;
	public bool itemPage4_flg;
	
	public float tabs_x;
	public float tabs_y;
	
	public float items_x;
	public float items_y;
	
	/// <summary>
	/// One selection flag per warehouse slot. Start resizes it to the warehouse slot count, which
	/// replaces this initial size of 64. CancelItemSlot_ONflg keeps at most one flag true.
	/// </summary>
	public bool[] selectShopItem_flg = new bool[64];
	/// <summary>
	/// Index of the warehouse slot clicked last. AddItem reads and clears this slot, so it has to
	/// be set by a click before the stock button can be pressed.
	/// </summary>
	int select;
	
	public Texture2D currentSelectItem_Tex;

	/***** Select Type Close Button Parameter *****/
	public float selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height;

	/***** GUI Skin (self set) *****/
	public GUISkin guiSkin_self;
	
	/* The Selected Item Explantion Parameter */
	public Texture2D selItem_BKTex;
	public float selItem_BKTex_x, selItem_BKTex_y, selItem_BKTex_width, selItem_BKTex_height;
	public float selItem_ExName_x, selItem_ExName_y, selItem_ExName_width, selItem_ExName_height;
	public float selItem_ExTex_x, selItem_ExTex_y, selItem_ExTex_width, selItem_ExTex_height;
	public float selItem_ExVal_x, selItem_ExVal_y, selItem_ExVal_width, selItem_ExVal_height;
	public float selItem_ExDesci_x, selItem_ExDesci_y, selItem_ExDesci_width, selItem_ExDesci_height;
	
	public float selItem_ExYes_x, selItem_ExYes_y, selItem_ExYes_width, selItem_ExYes_height;
	public float selItem_ExNo_x, selItem_ExNo_y, selItem_ExNo_width, selItem_ExNo_height;
	/// <summary>
	/// Holds the last Time.time at which the panel was open. The slide-out branch draws for one
	/// second after that moment.
	/// </summary>
	public float compItem_Menu1st_RemainingTime;
	
	/* Complete Title Component */
	public bool compItemTitle_flg;
	public float compItemTitle_Gr_x, compItemTitle_Gr_y, compItemTitle_Gr_width, compItemTitle_Gr_height;
	public float compItemTitle_BK_x, compItemTitle_BK_y, compItemTitle_BK_width, compItemTitle_BK_height;
	public float compItemTitle_x, compItemTitle_y, compItemTitle_width, compItemTitle_height;
	public Vector3 verocityCompItemTitle = Vector3.zero;
	public float compItemTitle_RemainingTime;
	
	/// <summary>
	/// Set by SlotProcess whenever a selected slot holds an item, and it shows the confirm buttons.
	/// SlotProcess sets it again on every frame, so the buttons can only hide it for good by also
	/// clearing the selection.
	/// </summary>
	public bool confirmMaterial_flg;
	public float confirmMaterial_BK_x, confirmMaterial_BK_y, confirmMaterial_BK_width, confirmMaterial_BK_height;
	public float confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height;
	public float confirmMatlSHouse_Y_x, confirmMatlSHouse_Y_y, confirmMatlSHouse_Y_width, confirmMatlSHouse_Y_height;
	public float confirmMaterial_No_x, confirmMaterial_No_y, confirmMaterial_No_width, confirmMaterial_No_height;
	
	/***** Kaigou Parameter *****/
	public float kaigou_Dist = 30;
	
	GameObject alternateChar_System_Home_Obj_cash;
	n_AlternateChar_System_Home alternateChar_System_Home_cash;
	n_Voice_Home_DB voice_DB_cash;
	/// <summary>
	/// Copy of the voice index read from the alternate character system when a voice is played. It
	/// picks the entry in voiceHome.
	/// </summary>
	public int voiceDB_No_cp;
	
	/***** SE *****/
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	/* Language */
	int lang_Set_No_copy;
	
	/***** language setting change *****/
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		// Lets outside code switch the language. Strings are looked up again with the new index on
		// the next OnGUI pass.
		lang_Set_No_copy = lang_Set_No;
	}
	
	/***** language setting init *****/
	public virtual void Init_Lang_Set()
	{
		// Reads the starting language index from the n_Language_Controll component on the object
		// tagged Player_Manage.
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	
	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		// Caches the SE audio source, then follows its n_SE_AudioSystem component to the menu
		// sound database that supplies the select, cancel and decision clips.
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	
	public virtual void Awake()
	{
		// Puts the panel 1000 units off the left edge so the first slide-in starts out of view.
		// The title offset is set to -200 for the same reason.
		compItem1st_Gr_x = -1000;
		compItemTitle_Gr_y = -200;
		
		// Every time the component wakes, the page view starts on the first page.
		pageCnt = 0;
	}
	
	public virtual void Start() {
	/***** 初期処理 *****/
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash = (n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));
		voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));
		
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		warehouse_Item_Data_cash = (n_Warehouse_Item_Data)player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data));
		// Sizes the selection flags to match the warehouse so that each slot index lines up with
		// one flag.
		selectShopItem_flg = new bool[warehouse_Item_Data_cash.wh_equipSlot.Length];
		warehouse_ItemMenu_1st_cash = (n_Warehouse_ItemMenu_1st)GetComponent(typeof(n_Warehouse_ItemMenu_1st));
		
		inventory_cash = (n_Inventory_Equip)player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		// The item database comes from the database object referenced by the n_Inventory
		// component. Icons, names, prices and descriptions are all read from its equipment array,
		// indexed by item id.
		dataItem = (n_ItemData)((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database.GetComponent(typeof(n_ItemData));
		
		/***** SE *****/
		Cash_SE_AudioSystem();
		
		/* language set */
		Init_Lang_Set();
	}

	public virtual void InitSelectItem()
	{
		// Clears every selection. Once SlotProcess finds no selected slot, it stops turning the
		// confirm buttons back on.
		for (int i=0; i < selectShopItem_flg.Length; i++) {
			selectShopItem_flg[i] = false;
		}
	}

	public virtual void CancelItemSlot_ONflg(int id)
	{
		// Clears every flag except the one at id. After a click, the clicked slot is the only one
		// selected.
		for (int i=0; i < selectShopItem_flg.Length; i++) {
			if (i != id) {
				selectShopItem_flg[i] = false;
			}
		}
	}

	/***** slot = warehouse(wh_equipSlot[]) *****/
	public virtual void ItemButton_Set16(int start_num, n_ItemData dataItem)
	{	
		// Draws a 4 by 4 grid of 80-unit buttons, spaced 100 apart, for warehouse slots start_num
		// to start_num + 15. On the last page (pageCnt 7) start_num is 112, so index 127 is read,
		// which means the warehouse arrays need at least 128 entries. Slot id 0 still indexes
		// equipment[0] for its icon.
		if (GUI.Button (new Rect(items_x, items_y, 80, 80), dataItem.equipment[warehouse_Item_Data_cash.wh_equipSlot[start_num ]].icon)) {
			// The select sound plays only when the slot was not already selected. Clicking the
			// selected slot again changes nothing audible.
			if (selectShopItem_flg[start_num ] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num ;
			selectShopItem_flg[start_num ] = true;
			// The clicked flag is set before the others are cleared, and CancelItemSlot_ONflg
			// skips the clicked index, so exactly one flag stays true.
			CancelItemSlot_ONflg(start_num );
		}
		// The highlight texture is drawn after the button so it appears on top of the icon.
		if (selectShopItem_flg[start_num ] == true) {
			GUI.DrawTexture (new Rect (items_x, items_y, 80, 80), currentSelectItem_Tex);
		}
		// The quantity label sits at an offset of 65, 55 inside the cell, near the lower-right
		// corner, and is shown only when the count is positive.
		if (warehouse_Item_Data_cash.wh_equipQuantity[start_num ] > 0) {
			GUI.Label (new Rect(items_x+65, items_y+55, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity[start_num ].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+100, items_y, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +1]].icon)) {
			if (selectShopItem_flg[start_num +1] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +1;
			selectShopItem_flg[start_num +1] = true;
			CancelItemSlot_ONflg(start_num +1);
		}
		if (selectShopItem_flg[start_num +1] == true) {
			GUI.DrawTexture (new Rect (items_x+100, items_y, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +1] > 0) {
			GUI.Label (new Rect(items_x+65+100, items_y+55, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +1].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+200, items_y, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +2]].icon)) {
			if (selectShopItem_flg[start_num +2] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +2;
			selectShopItem_flg[start_num +2] = true;
			CancelItemSlot_ONflg(start_num +2);
		}
		if (selectShopItem_flg[start_num +2] == true) {
			GUI.DrawTexture (new Rect (items_x+200, items_y, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +2] > 0) {
			GUI.Label (new Rect(items_x+65+200, items_y+55, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +2].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+300, items_y, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +3]].icon)) {
			if (selectShopItem_flg[start_num +3] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +3;
			selectShopItem_flg[start_num +3] = true;
			CancelItemSlot_ONflg(start_num +3);
		}
		if (selectShopItem_flg[start_num +3] == true) {
			GUI.DrawTexture (new Rect (items_x+300, items_y, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +3] > 0) {
			GUI.Label (new Rect(items_x+65+300, items_y+55, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity[start_num +3].ToString(), "itemQuantityStyle");
		}
		
		// -----------------    Next Line    -------------------
		if (GUI.Button (new Rect (items_x, items_y+100, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +4]].icon)) {
			// The second row repeats the first one 100 units lower and covers slots start_num + 4
			// to + 7.
			if (selectShopItem_flg[start_num +4] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +4;
			selectShopItem_flg[start_num +4] = true;
			CancelItemSlot_ONflg(start_num +4);
		}
		if (selectShopItem_flg[start_num +4] == true) {
			GUI.DrawTexture (new Rect (items_x, items_y+100, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +4] > 0) {
			GUI.Label (new Rect(items_x+65, items_y+55+100, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +4].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+100, items_y+100, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +5]].icon)) {
			if (selectShopItem_flg[start_num +5] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +5;
			selectShopItem_flg[start_num +5] = true;
			CancelItemSlot_ONflg(start_num +5);
		}
		if (selectShopItem_flg[start_num +5] == true) {
			GUI.DrawTexture (new Rect (items_x+100, items_y+100, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +5] > 0) {
			GUI.Label (new Rect(items_x+65+100, items_y+55+100, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +5].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+200, items_y+100, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +6]].icon)) {
			if (selectShopItem_flg[start_num +6] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +6;
			selectShopItem_flg[start_num +6] = true;
			CancelItemSlot_ONflg(start_num +6);
		}
		if (selectShopItem_flg[start_num +6] == true) {
			GUI.DrawTexture (new Rect (items_x+200, items_y+100, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +6] > 0) {
			GUI.Label (new Rect(items_x+65+200, items_y+55+100, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +6].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+300, items_y+100, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +7]].icon)) {
			if (selectShopItem_flg[start_num +7] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +7;
			selectShopItem_flg[start_num +7] = true;
			CancelItemSlot_ONflg(start_num +7);
		}
		if (selectShopItem_flg[start_num +7] == true) {
			GUI.DrawTexture (new Rect (items_x+300, items_y+100, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +7] > 0) {
			GUI.Label (new Rect(items_x+65+300, items_y+55+100, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +7].ToString(), "itemQuantityStyle");
		}
		
		// -----------------    Next Line    -------------------
		if (GUI.Button (new Rect (items_x, items_y+200, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +8]].icon)) {
			// The third row is 200 units down and covers slots start_num + 8 to + 11.
			if (selectShopItem_flg[start_num +8] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +8;
			selectShopItem_flg[start_num +8] = true;
			CancelItemSlot_ONflg(start_num +8);
		}
		if (selectShopItem_flg[start_num +8] == true) {
			GUI.DrawTexture (new Rect (items_x, items_y+200, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +8] > 0) {
			GUI.Label (new Rect(items_x+65, items_y+55+200, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +8].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+100, items_y+200, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +9]].icon)) {
			if (selectShopItem_flg[start_num +9] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +9;
			selectShopItem_flg[start_num +9] = true;
			CancelItemSlot_ONflg(start_num +9);
		}
		if (selectShopItem_flg[start_num +9] == true) {
			GUI.DrawTexture (new Rect (items_x+100, items_y+200, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +9] > 0) {
			GUI.Label (new Rect(items_x+65+100, items_y+55+200, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +9].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+200, items_y+200, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +10]].icon)) {
			if (selectShopItem_flg[start_num +10] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +10;
			selectShopItem_flg[start_num +10] = true;
			CancelItemSlot_ONflg(start_num +10);
		}
		if (selectShopItem_flg[start_num +10] == true) {
			GUI.DrawTexture (new Rect (items_x+200, items_y+200, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +10] > 0) {
			GUI.Label (new Rect(items_x+65+200, items_y+55+200, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +10].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+300, items_y+200, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +11]].icon)) {
			if (selectShopItem_flg[start_num +11] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +11;
			selectShopItem_flg[start_num +11] = true;
			CancelItemSlot_ONflg(start_num +11);
		}
		if (selectShopItem_flg[start_num +11] == true) {
			GUI.DrawTexture (new Rect (items_x+300, items_y+200, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +11] > 0) {
			GUI.Label (new Rect(items_x+65+300, items_y+55+200, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity[start_num +11].ToString(), "itemQuantityStyle");
		}
		
		// -----------------    Next Line    -------------------
		if (GUI.Button (new Rect (items_x, items_y+300, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +12]].icon)) {
			// The fourth row is 300 units down and covers slots start_num + 12 to + 15.
			if (selectShopItem_flg[start_num +12] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +12;
			selectShopItem_flg[start_num +12] = true;
			CancelItemSlot_ONflg(start_num +12);
		}
		if (selectShopItem_flg[start_num +12] == true) {
			GUI.DrawTexture (new Rect (items_x, items_y+300, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +12] > 0) {
			GUI.Label (new Rect(items_x+65, items_y+55+300, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +12].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+100, items_y+300, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +13]].icon)) {
			if (selectShopItem_flg[start_num +13] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +13;
			selectShopItem_flg[start_num +13] = true;
			CancelItemSlot_ONflg(start_num +13);
		}
		if (selectShopItem_flg[start_num +13] == true) {
			GUI.DrawTexture (new Rect (items_x+100, items_y+300, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +13] > 0) {
			GUI.Label (new Rect(items_x+65+100, items_y+55+300, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +13].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+200, items_y+300, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +14]].icon)) {
			if (selectShopItem_flg[start_num +14] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +14;
			selectShopItem_flg[start_num +14] = true;
			CancelItemSlot_ONflg(start_num +14);
		}
		if (selectShopItem_flg[start_num +14] == true) {
			GUI.DrawTexture (new Rect (items_x+200, items_y+300, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +14] > 0) {
			GUI.Label (new Rect(items_x+65+200, items_y+55+300, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity [start_num +14].ToString(), "itemQuantityStyle");
		}
		if (GUI.Button (new Rect (items_x+300, items_y+300, 80, 80), dataItem.equipment [warehouse_Item_Data_cash.wh_equipSlot [start_num +15]].icon)) {
			if (selectShopItem_flg[start_num +15] == false) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num +15;
			selectShopItem_flg[start_num +15] = true;
			CancelItemSlot_ONflg(start_num +15);
		}
		if (selectShopItem_flg[start_num +15] == true) {
			GUI.DrawTexture (new Rect (items_x+300, items_y+300, 80, 80), currentSelectItem_Tex);
		}
		if (warehouse_Item_Data_cash.wh_equipQuantity [start_num +15] > 0) {
			// The last cell is column 300, row 300, so its label lands at items_x + 365, items_y +
			// 355.
			GUI.Label (new Rect(items_x+65+300, items_y+55+300, 40, 40), warehouse_Item_Data_cash.wh_equipQuantity[start_num +15].ToString(), "itemQuantityStyle");
		}
	}
	
	public virtual bool JudgeFull_WithItem(int id)
	{
		// Works out whether an item with this id can go into the inventory. The scan stops at the
		// first slot holding the id or the first empty slot, in that order, which is the same
		// order AddItem uses. For example, with equipSlot [3, 0, …] and id 7, index 0 matches
		// neither, index 1 is empty, and the result is false.
		bool isFull = false;
		int i = 0;
		
		while (i < inventory_cash.equipSlot.Length) {
			if (inventory_cash.equipSlot[i] == id) {
				// A matching stack under 999 can still take more. A stack of exactly 999 counts as
				// full, and the scan does not look past it for another stack.
				if (inventory_cash.equipQuantity[i] < 999) {
					isFull = false;
					break;
				}
				else {
					isFull = true;
					break;
				}
			}
			else if (inventory_cash.equipSlot[i] == 0) {
				// An empty slot reached before any match means a new stack can be opened there.
				isFull = false;
				break;
			}
			++i;
			// If every slot is occupied by other ids and none matches, the inventory is full.
			if (i >= inventory_cash.equipSlot.Length) {
				isFull = true;
				break;
			}
		}
		
		return isFull;
	}
	
	public virtual void SlotProcess(n_ItemData dataItem)
	{
		// Fills the detail panel for the first selected slot only, then leaves the loop. When
		// nothing is selected, only the background texture is drawn, and confirmMaterial_flg keeps
		// whatever value it already had.
		GUI.DrawTexture(new Rect(selItem_BKTex_x, selItem_BKTex_y, selItem_BKTex_width, selItem_BKTex_height), selItem_BKTex);
		
		// This walks all warehouse slots, not only the current page, so a selection made on
		// another page is still described.
		for (int j=0; j < selectShopItem_flg.Length; j++) {
			if (selectShopItem_flg[j] == true) {
				
				/***** アイテム説明 *****/
				GUI.Label (new Rect (selItem_ExName_x, selItem_ExName_y, selItem_ExName_width, selItem_ExName_height), dataItem.equipment[warehouse_Item_Data_cash.wh_equipSlot[j]].itemName[lang_Set_No_copy], "CompItem_Name");
				
				GUI.DrawTexture (new Rect(selItem_ExTex_x, selItem_ExTex_y, selItem_ExTex_width, selItem_ExTex_height), dataItem.equipment[warehouse_Item_Data_cash.wh_equipSlot[j]].icon);
				
				/***** 売却値の説明表示 *****/
				if (warehouse_Item_Data_cash.wh_equipSlot[j] != 0) {
					// The selling price is shown as half of the database price, for example 500 is
					// shown as 250. Empty slots (id 0) get no price line.
					GUI.Label (new Rect (selItem_ExVal_x, selItem_ExVal_y, selItem_ExVal_width, selItem_ExVal_height), disp_SellingPrice[lang_Set_No_copy]+ "  " + (dataItem.equipment[warehouse_Item_Data_cash.wh_equipSlot[j]].price / 2).ToString (), "CompItem_Descript");
				}
				
				// The three description lines are stacked kaigou_Dist apart, 30 units by default,
				// all in the same width and height.
				GUI.Box (new Rect (selItem_ExDesci_x, selItem_ExDesci_y, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.equipment[warehouse_Item_Data_cash.wh_equipSlot[j]].description[lang_Set_No_copy], "CompItem_Descript");
				GUI.Box (new Rect (selItem_ExDesci_x, (selItem_ExDesci_y + kaigou_Dist), selItem_ExDesci_width, selItem_ExDesci_height), dataItem.equipment[warehouse_Item_Data_cash.wh_equipSlot[j]].description_2[lang_Set_No_copy], "CompItem_Descript");
				GUI.Box (new Rect (selItem_ExDesci_x, (selItem_ExDesci_y + (kaigou_Dist*2)), selItem_ExDesci_width, selItem_ExDesci_height), dataItem.equipment[warehouse_Item_Data_cash.wh_equipSlot[j]].description_3[lang_Set_No_copy], "CompItem_Descript");
				
				// Any positive id opens the confirm dialog and computes the full flag for it. An
				// empty slot closes the dialog and clears the flag.
				if (warehouse_Item_Data_cash.wh_equipSlot[j] > 0) {
					confirmMaterial_flg = true;
					full_WithItem_flag = JudgeFull_WithItem(warehouse_Item_Data_cash.wh_equipSlot[j]);
				}
				else {
					confirmMaterial_flg = false;
					full_WithItem_flag = false;
				}
				// Stops after the first selected slot. CancelItemSlot_ONflg normally leaves only
				// one anyway.
				break;
			}
		}
	}
	
	public virtual bool AddItem(int id, int quan)
	{	
		// Moves quan of item id from warehouse slot select into the inventory, and returns true
		// only when nothing could be moved. The inventory scan stops at the first stack with the
		// same id or the first empty slot. quantityControl ends the loop once either case has been
		// handled.
		bool isFull = false;
		bool quantityControl = false;
		int remainingQuantity;
		int tempQuantity;
		int i = 0;
		
		while (i < inventory_cash.equipSlot.Length && quantityControl == false) {
			//アイテムが存在した場合
			if (inventory_cash.equipSlot[i] == id) {
				// The whole amount fits under the 999 cap, so the warehouse slot is emptied
				// completely, both its id and its quantity.
				if (inventory_cash.equipQuantity[i] + quan < 999) {
					inventory_cash.equipQuantity[i] += quan;
					quantityControl = true;
					/***** warehouse slot control *****/
					warehouse_Item_Data_cash.wh_equipSlot[select] = 0;
					warehouse_Item_Data_cash.wh_equipQuantity[select] = 0;
				}
				else if (inventory_cash.equipQuantity[i] + quan >= 999) {
					// Fills the stack up to 999 and leaves the rest in the warehouse. For example,
					// a stack of 990 plus 20 gives remainingQuantity 9, the stack becomes 999, and
					// the warehouse keeps 20 - 9 = 11.
					remainingQuantity = (999 - inventory_cash.equipQuantity[i]);
					if (remainingQuantity > 0) {
						inventory_cash.equipQuantity[i] += remainingQuantity;
						quantityControl = true;
						/***** warehouse slot control *****/
						warehouse_Item_Data_cash.wh_equipQuantity[select] -= remainingQuantity;
					}
					else {  // inventory slot = 999
						// The stack is already at 999, so nothing moves and the warehouse slot is
						// left as it is.
						isFull = true;
						quantityControl = true;
					}
				}
			}
			/***** アイテムが存在しなかった場合 *****/
			
			else if (inventory_cash.equipSlot[i] == 0) {
				// Opens a new inventory stack. Amounts over 999 are split. For example, 1200 puts
				// 999 into the inventory and leaves 201 in the warehouse slot, which keeps its id.
				tempQuantity = quan;
				if (tempQuantity > 999) {
					remainingQuantity = (tempQuantity - 999);
					inventory_cash.equipSlot[i] =id;
					inventory_cash.equipQuantity[i] = 999;
					// The warehouse quantity is overwritten with the remainder, not reduced by it.
					// This gives the same result here because quan came from that slot.
					warehouse_Item_Data_cash.wh_equipQuantity[select] = remainingQuantity;
					quantityControl = true;
				}
				else {
					remainingQuantity = tempQuantity;
					inventory_cash.equipSlot[i] = id;
					inventory_cash.equipQuantity[i] = remainingQuantity;
					/***** warehouse slot control *****/
					warehouse_Item_Data_cash.wh_equipSlot[select] = 0;
					warehouse_Item_Data_cash.wh_equipQuantity[select] = 0;
					quantityControl = true;
				}
			}
			/***** full ? *****/
			else {
				// Slot i holds some other item, so the scan moves on. Reaching the end sets
				// isFull, and the while condition then ends the loop.
				++i;
				if (i >= inventory_cash.equipSlot.Length) {
					isFull = true;
					Debug.Log("Full");
				}
			}
		}
		return isFull;
	}
	
	/* 手に入れたアイテムは常に整理されるため、その直し */
	public virtual void AutoSortItem()
	{
		// Compacts the warehouse arrays by moving each item to the earliest empty index while
		// keeping the order of the items. For example, ids [0, 5, 0, 7] become [5, 0, 0, 7] and
		// then [5, 7, 0, 0]. Ids and quantities are moved together, so the two arrays stay paired.
		int i = 0;
		int j = 0;
		bool completedSort = false;
		
		while (i < warehouse_Item_Data_cash.wh_equipSlot.Length) {
			if (warehouse_Item_Data_cash.wh_equipSlot[i] == 0) {
				j = i + 1;
				while (j < warehouse_Item_Data_cash.wh_equipSlot.Length && completedSort == false) {
					if (warehouse_Item_Data_cash.wh_equipSlot[j] > 0) {
						// Pulls the first occupied slot after i into the empty slot i and zeroes
						// the slot it came from.
						warehouse_Item_Data_cash.wh_equipSlot[i] = warehouse_Item_Data_cash.wh_equipSlot[j];
						warehouse_Item_Data_cash.wh_equipQuantity[i] = warehouse_Item_Data_cash.wh_equipQuantity[j];
						warehouse_Item_Data_cash.wh_equipSlot[j] = 0;
						warehouse_Item_Data_cash.wh_equipQuantity[j] = 0;
						
						completedSort = true;
					}
					++j;
				}
				// Reset so the next empty index starts its own search. Without the reset, the
				// inner loop would stop filling after the first move.
				completedSort = false;
				++i;
			}
			else {
				++i;
			}
		}
	}
	
	public virtual IEnumerator Voice_SE_HereItIs()
	{
		/***** SE 決定 *****/
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		
		// The decision sound plays at once, and the clerk voice follows 0.2 seconds later, so the
		// two clips do not start together.
		yield return new WaitForSeconds(0.2f);
		voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
		// The voice clip is chosen by the index currently held by the alternate character system
		// and played on this object's own audio source.
		audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_HereItIs;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_HereItIs);
	}
	
	/***** 画面表示 *****/
	public virtual void OnGUI()
	{
		/* GUI Skinの設定 */
		if (guiSkin_self) GUI.skin = guiSkin_self;
		
		/***** バックグラウンド用 *****/
		float tempGr_x = compItem1st_Gr_x;
		
		// Open branch. It draws the live panel, and button clicks here change state.
		if (compItem_1st_flg == true) {
			// Eases the panel toward x = 10.57 with a smoothing time of 0.1 seconds and a speed
			// limit of 2700 per second, starting from the position of the last frame.
			compItem1st_Gr_x = Mathf.SmoothDamp (tempGr_x, 10.57f, ref verocity_CompItem1st_Gr.x, 0.1f, 2700);
			
			GUI.BeginGroup(new Rect(compItem1st_Gr_x,compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));
			
			/***** itemSkel BK *****/
			GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), string.Empty);
			
			/***** TypecloseButton *****/
			if (GUI.Button (new Rect (selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style"))
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				
				// Closing hands control back to the first warehouse menu and resets the page, the
				// selection and the dialog. The slide-out then starts on the following frames.
				compItem_1st_flg = false;
				
				warehouse_ItemMenu_1st_cash.warehouse_Menu1st_flg = true;
				
				pageCnt = 0;
				
				InitSelectItem();
				
				confirmMaterial_flg = false;
			}
			
			/* Boxコンポーネント(スロットの背景 ) */
			GUI.Box(new Rect(pageBk_x, pageBk_y, pageBk_width, pageBk_height), string.Empty);
			
			GUI.BeginGroup (new Rect (itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));
			
			/***** ページ切り替え処理 *****/
			if (GUI.Button(new Rect(pageDown_x, pageDown_y, pageDown_width, pageDown_height), "<")) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
				--pageCnt;
				if (pageCnt < 0) {
					// Page numbers wrap around, so going back from the first page goes to the
					// eighth. The label shows pageCnt + 1 out of 8.
					pageCnt = 7;
				}
			}
			
			/***** 数表示 *****/
			GUI.Label(new Rect(pageDisp_x, pageDisp_y, pageDisp_width, pageDisp_height), (pageCnt+1).ToString() + " / " + "8", "WareHouse_PageNo");
			
			if (GUI.Button(new Rect(pageUp_x, pageUp_y, pageUp_width, pageUp_height), ">")) {
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
				++pageCnt;
				if (pageCnt > 7) {
					// Going forward past the eighth page wraps to the first. The grid below then
					// starts at slot pageCnt * 16.
					pageCnt = 0;
				}
			}
			
			/***** slot = warehouse(wh_equipSlot[]) *****/
			ItemButton_Set16(pageCnt*16, dataItem);
			
			GUI.EndGroup();
			
			// ------------------ 
			/***** Slot process *****/
			SlotProcess(dataItem);
			// ------------------ 
			GUI.EndGroup();
			
			
			/***** Select Material Confirm *****/
			if (confirmMaterial_flg == true) {
				/* BK */
				GUI.Box(new Rect(confirmMaterial_BK_x, confirmMaterial_BK_y, confirmMaterial_BK_width, confirmMaterial_BK_height), string.Empty);
				
				// With room in the inventory, the confirm button moves the stack. Without room,
				// the same button position shows the full message and only dismisses the dialog.
				if (full_WithItem_flag == false) { 
					if (GUI.Button(new Rect(confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height), To_StockItem[lang_Set_No_copy],
					               "comfirmMaterial"))
					{
						StartCoroutine(Voice_SE_HereItIs());
						
						// Passes the whole quantity of the selected warehouse slot. Partial moves
						// are possible only because AddItem caps stacks at 999.
						AddItem(warehouse_Item_Data_cash.wh_equipSlot[select], warehouse_Item_Data_cash.wh_equipQuantity[select]);  /* id, 個数 */
						// Sorting has to come after AddItem, because AddItem clears or reduces the
						// slot by the select index, and sorting shifts indexes.
						AutoSortItem();
						
						// Clearing the selection stops SlotProcess from turning the dialog back on
						// in the next frame.
						InitSelectItem();
						
						confirmMaterial_flg = false;
					}
				}
				else {
					if (GUI.Button(new Rect(confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height), OwnItemFull[lang_Set_No_copy],
					               "comfirmMaterial_Full"))
					{
						// Dismissing the full message also clears the selection, for the same
						// reason as the cancel button below.
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
						confirmMaterial_flg = false;
						full_WithItem_flag = false;
						InitSelectItem();
					}
				}
				if (GUI.Button(new Rect(confirmMaterial_No_x, confirmMaterial_No_y, confirmMaterial_No_width, confirmMaterial_No_height), disp_Cancel[lang_Set_No_copy],
				               "comfirmMaterial"))
				{
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					confirmMaterial_flg = false;
					full_WithItem_flag = false;
					InitSelectItem();
				}
			}

		// Stored on every open frame, so the one-second slide-out window is measured from the
		// frame the panel closed.
		compItem_Menu1st_RemainingTime = Time.time;
		}
		else {
			// For one second after closing, the panel is drawn sliding back toward x = -1000.
			// After that, nothing is drawn.
			if (compItem_Menu1st_RemainingTime + 1.0f > Time.time) {
				// The slide-out draws the same layout, but the results of the buttons are ignored,
				// so it can be seen without being used.
				compItem1st_Gr_x = Mathf.SmoothDamp (tempGr_x, -1000, ref verocity_CompItem1st_Gr.x, 0.1f, 2700);
				GUI.BeginGroup(new Rect(compItem1st_Gr_x,compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));
				
				/***** フレーム用 *****/
				/* Boxコンポーネント(アイテム欄全体の背景 ) */
				GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), string.Empty);
				
				/***** Closeボタンのデザイン *****/
				GUI.Button(new Rect(selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style");
				
				/* Boxコンポーネント(スロットの背景 ) */
				GUI.Box(new Rect(pageBk_x, pageBk_y, pageBk_width, pageBk_height), string.Empty);
				
				// The inner group matches the open branch so the slots keep their places while the
				// panel moves.
				GUI.BeginGroup (new Rect (itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));
				/***** ページ 切り替え処理 *****/
				GUI.Button(new Rect(pageDown_x, pageDown_y, pageDown_width, pageDown_height), "<");
				
				/***** 数表示 *****/
				GUI.Label(new Rect(pageDisp_x, pageDisp_y, pageDisp_width, pageDisp_height), (pageCnt+1).ToString() + " / " + "8", "WareHouse_PageNo");
				
				// ItemButton_Set16 below still runs its click handling here, so a slot clicked
				// during the slide-out can still change the selection.
				GUI.Button(new Rect(pageUp_x, pageUp_y, pageUp_width, pageUp_height), ">");
				
				/***** slot = warehouse(wh_equipSlot[]) *****/
				ItemButton_Set16(pageCnt*16, dataItem);
				
				GUI.EndGroup();
				
				GUI.EndGroup();
			}
		}
	}
	
	/***** メイン処理 *****/
	public virtual void	Main() {}
}

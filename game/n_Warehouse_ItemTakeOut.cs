using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Warehouse_ItemTakeOut : MonoBehaviour
{
		/// <summary>
		/// Each display string array is indexed by lang_Set_No_copy, so its length must exceed
		/// every language number in use; with the default length of 2, only numbers 0 and 1 can be
		/// shown.
		/// </summary>
		public string[] To_StockItem = new string[2];	// 倉庫に預けます！
		public string[] OwnItemFull = new string[2];	// 現在の所持品にこれ以上
		public string[] disp_Cancel = new string[2];
		public string[] disp_SellingPrice = new string[2];	// 売却値段

		/// <summary>
		/// While true, OnGUI slides the panel in and acts on its buttons. While false, the panel
		/// slides back out for one second with its buttons ignored, and after that it is not drawn.
		/// </summary>
		public bool compItem_1st_flg;
		public int[] itemShopSlot = new int[64];
		/// <summary>
		/// Current page, kept in 0..7 by the page buttons. Each page shows the 16 warehouse slots
		/// from pageCnt * 16, so page 7 reads slots 112 to 127 of every warehouse array and of
		/// selectShopItem_flg.
		/// </summary>
		public int pageCnt;

		/// <summary>
		/// Result of JudgeFull_WithItem for the selected slot, recomputed each frame by
		/// SlotProcess. It switches the confirm button between the take-out text and the
		/// full-inventory text.
		/// </summary>
		public bool full_WithItem_flag;

		/// <summary>
		/// The four cached references below are filled by Start and then read every frame by OnGUI
		/// and the methods it calls.
		/// </summary>
		public GameObject player_Manage_cash;	// 楔
		public n_Warehouse_Item_Data warehouse_Item_Data_cash;	// 楔
		public n_Warehouse_ItemMenu_1st warehouse_ItemMenu_1st_cash;		// 楔
		public n_Inventory inventory_cash;				// 楔
		public n_ItemData dataItem;

		// ページボタン
		public float pageBk_x;
		public float pageBk_y;
		public float pageBk_width;
		public float pageBk_height;

		/// <summary>
		/// The down, number and up rectangles are drawn inside the itemsGr group, so they are
		/// measured from that group's corner. pageBk is drawn in the outer sliding group.
		/// </summary>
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

		// 商品選択メニュー１階層目
		public float compItem1st_Gr_x;
		public float compItem1st_Gr_y;
		public float compItem1st_Gr_width;
		public float compItem1st_Gr_height;

		/// <summary>
		/// SmoothDamp velocity for compItem1st_Gr_x. Only the x component is used, and it carries
		/// over between calls so the slide eases in and out instead of jumping.
		/// </summary>
		private Vector3 verocity_CompItem1st_Gr = Vector3.zero;

		/// <summary>
		/// Plain background box drawn first in the sliding group, behind the close button and the
		/// item grid.
		/// </summary>
		public float itemSkelBlack_x;
		public float itemSkelBlack_y;
		public float itemSkelBlack_width;
		public float itemSkelBlack_height;

		/// <summary>
		/// Inner group holding the page buttons and the 4x4 item grid, placed relative to the
		/// sliding panel group.
		/// </summary>
		public float itemsGr_x;
		public float itemsGr_y;
		public float itemsGr_width;
		public float itemsGr_height;

		public GUIStyle pageTabStyle;
		public GUIStyle pageTabStyle_ON;
		public bool itemPage1_flg;
		public bool itemPage2_flg;
		public bool itemPage3_flg;
		public bool itemPage4_flg;
		public float tabs_x;
		public float tabs_y;

		/// <summary>
		/// Top-left corner of the 4x4 grid inside the itemsGr group. Cells are 80x80 and set 100
		/// apart in both directions.
		/// </summary>
		public float items_x;
		public float items_y;

		/// <summary>
		/// One selection flag per warehouse slot index. A click leaves exactly one flag set, and
		/// InitSelectItem clears them all. Start grows this array when the warehouse has more
		/// slots.
		/// </summary>
		public bool[] selectShopItem_flg = new bool[64];

		/// <summary>
		/// Index of the warehouse slot last clicked in the grid. AddItem and the take-out button
		/// read it. InitSelectItem does not reset it, so it keeps the old index after the flags are
		/// cleared.
		/// </summary>
		private int select;

		//-- トグルで使用するテクスチャ
		public Texture2D currentSelectItem_Tex;


		// 選択済みのアイテム選択ツールを閉じる
		public float selectTypeClose_x;
		/// <summary>
		/// Close button at the top of the sliding panel. Clicking it hands control back to the
		/// first-level warehouse menu.
		/// </summary>
		public float selectTypeClose_y;
		public float selectTypeClose_width;
		public float selectTypeClose_height;

		public GUISkin guiSkin_self;	// ユーザー定義スキン

		// 選択中の装備の背景
		public Texture2D selItem_BKTex;
		/// <summary>
		/// Background and detail rectangles for the selected item. SlotProcess draws them inside
		/// the sliding panel group, after the grid group has closed.
		/// </summary>
		public float selItem_BKTex_x;
		public float selItem_BKTex_y;
		public float selItem_BKTex_width;
		public float selItem_BKTex_height;

		// 選択中の装備表示の装備名
		public float selItem_ExName_x;
		public float selItem_ExName_y;
		public float selItem_ExName_width;
		public float selItem_ExName_height;

		// 商品選択画面表示の装備欄テクスチャ
		public float selItem_ExTex_x;
		public float selItem_ExTex_y;
		public float selItem_ExTex_width;
		public float selItem_ExTex_height;

		// 下の装備選択での装備価格表示欄
		public float selItem_ExVal_x;
		public float selItem_ExVal_y;
		public float selItem_ExVal_width;
		public float selItem_ExVal_height;

		// 装備選択での装備製作価格表示
		public float selItem_ExDesci_x;
		public float selItem_ExDesci_y;
		public float selItem_ExDesci_width;
		public float selItem_ExDesci_height;

		// 装備製作数量のＹｅｓボタン
		public float selItem_ExYes_x;
		public float selItem_ExYes_y;
		public float selItem_ExYes_width;
		public float selItem_ExYes_height;

		// 装備製作数量のＮｏボタン
		public float selItem_ExNo_x;
		public float selItem_ExNo_y;
		public float selItem_ExNo_width;
		public float selItem_ExNo_height;

		/// <summary>
		/// Time.time stamped on every open frame. When the panel closes, the slide-out is drawn
		/// until one second after the last stamp.
		/// </summary>
		public float compItem_Menu1st_RemainingTime;

		// 装備製作いくつ？
		public bool compItemTitle_flg;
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
		public Vector3 verocityCompItemTitle = Vector3.zero;

		public float compItemTitle_RemainingTime;

		/// <summary>
		/// Shows the confirmation panel. SlotProcess sets it from the selected slot each frame, and
		/// the panel's buttons and the close button clear it.
		/// </summary>
		public bool confirmMaterial_flg;

		public float confirmMaterial_BK_x;
		public float confirmMaterial_BK_y;
		public float confirmMaterial_BK_width;
		public float confirmMaterial_BK_height;

		/// <summary>
		/// The confirmation panel is drawn after the sliding group ends, so these rectangles use
		/// screen coordinates and do not move with the slide.
		/// </summary>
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

		// 文言の回行間距離
		public float kaigou_Dist = 29;

// 声（EquipShop）の楔
private GameObject alternateChar_System_Home_Obj_cash;
/// <summary>
/// Source of voiceDB_No. It is read each time the take-out voice plays, so a change of character
/// takes effect on the next take-out.
/// </summary>
private n_AlternateChar_System_Home alternateChar_System_Home_cash;
private n_Voice_Home_DB voice_DB_cash;
/// <summary>
/// Voice index copied from the alternate character system just before the take-out voice clip is
/// picked.
/// </summary>
public int voiceDB_No_cp;

// SE関係
public AudioSource pSE_AudioSource_cash;
public n_pMenu_SE_DB pMenu_SE_DB_cash;

/// <summary>
/// Language number used to index every multilingual string drawn here. Init_Lang_Set and
/// Language_Set_No_Change set it.
/// </summary>
private int lang_Set_No_copy;

	public void Language_Set_No_Change(int lang_Set_No)
	{
		// Lets the language controller push a new language number without this component searching
		// the scene again.
		lang_Set_No_copy = lang_Set_No;
	}

	public void Init_Lang_Set()
	{
		// Reads the current language number from the n_Language_Controll on the object tagged
		// Player_Manage. Start calls it once.
		lang_Set_No_copy = GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_Language_Controll>().lang_Set_No;
	}

	// 単独アジャスト専用
	public void Awake() {
		// Starts the panel 1000 units to the left, off screen, so the first open slides it in
		// toward x = 10.57.
		compItem1st_Gr_x = -1000;

		compItemTitle_Gr_y = -200;
		// Every session opens on the first page. The close button also resets pageCnt to 0.
		pageCnt = 0;
	}

	// 単独用
	public void Start()
	{
		// Start needs objects tagged AlternateChar_System_EquipShop, VoiceGuild_DB, Player_Manage
		// and SE_AudioSystem in the scene. If a tag finds nothing, the chained GetComponent call
		// throws.
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash = alternateChar_System_Home_Obj_cash.GetComponent<n_AlternateChar_System_Home>();
		voice_DB_cash = GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent<n_Voice_Home_DB>();

		// キャッシュ作成
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		warehouse_Item_Data_cash = player_Manage_cash.GetComponent<n_Warehouse_Item_Data>();		// 倉庫のデーターベースキャッシク
		// Grows the selection flags to one per warehouse slot so every grid index has a flag. The
		// array is never shrunk, so it can stay longer than the warehouse.
		if(selectShopItem_flg.Length < warehouse_Item_Data_cash.wh_itemSlot.Length)
			selectShopItem_flg = new bool[warehouse_Item_Data_cash.wh_itemSlot.Length];
		warehouse_ItemMenu_1st_cash = GetComponent<n_Warehouse_ItemMenu_1st>();		// 倉庫の１段目メニューキャッシク
		inventory_cash = player_Manage_cash.GetComponent<n_Inventory>();				// インベントリーデーターベースキャッシク
		// The item catalogue is reached through the inventory's database object. usableItem in it
		// is indexed by item id to get the icon, names, descriptions and price.
		dataItem = GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_Inventory>().database.GetComponent<n_ItemData>();

		// SE関係のキャッシュ
		Cash_SE_AudioSystem();

		Init_Lang_Set();
	}

	// SE関係のキャッシュ
	public void Cash_SE_AudioSystem() {
		// The shared SE AudioSource also carries n_SE_AudioSystem, whose pMenu_SE object holds the
		// menu clips used here: select, cancel and decision.
		pSE_AudioSource_cash = GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent<AudioSource>();
		pMenu_SE_DB_cash = pSE_AudioSource_cash.GetComponent<n_SE_AudioSystem>().pMenu_SE.GetComponent<n_pMenu_SE_DB>();
	}

	public void InitSelectItem() {
				// Clears every selection flag. SlotProcess then finds no selected slot and leaves
				// the details and confirmation state as they last were.
				int i;
				for(i = 0; i < selectShopItem_flg.Length;i++)
				if(selectShopItem_flg[i]) selectShopItem_flg[i] = false;
	}

	public void CancelItemSlot_ONflg(int id)
	{
				// Clears every flag except id. Callers set id's flag first, so the clicked slot
				// ends as the only selected one.
				int i;
				for(i = 0; i < selectShopItem_flg.Length;i++)
				if(i !=id ) selectShopItem_flg[i] = false;
	}

	// 商品購入表示・第一階層　アイテムをボタン化するメソッド
	public void ItemButton_Set16(int start_num, n_ItemData dataItem)
	{

		// Draws 16 cells for slots start_num..start_num+15 in rows of four. The cell for offset k
		// sits at column k % 4 and row k / 4, each step 100 units. For example, start_num 16 puts
		// slot 22 at (items_x+200, items_y+100). An empty slot, id 0, shows usableItem[0]'s icon.
		if(GUI.Button (new Rect (items_x, items_y, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num]].icon)) {
			// The select sound plays only when the clicked cell was not already selected, so
			// clicking the highlighted cell again is silent.
			if(!selectShopItem_flg[start_num]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			// Records the clicked slot for AddItem, marks it, then clears all other flags so only
			// this slot stays highlighted.
			select = start_num;selectShopItem_flg[start_num] = true;CancelItemSlot_ONflg(start_num);
										}
		// The highlight texture is drawn over the button after it, so it sits on top of the icon.
		if(selectShopItem_flg[start_num])
		GUI.DrawTexture(new Rect (items_x, items_y, 80, 80), currentSelectItem_Tex);
		// The count is drawn near the cell's lower-right corner, offset (65, 55), and only when
		// the quantity is positive.
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num] > 0)
		GUI.Label (new Rect (items_x + 65 , items_y + 55 , 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 100, items_y, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num+1]].icon)) {
			if(!selectShopItem_flg[start_num + 1]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 1;selectShopItem_flg[start_num + 1] = true;CancelItemSlot_ONflg(start_num + 1);
										}
		if(selectShopItem_flg[start_num + 1])
		GUI.DrawTexture(new Rect (items_x + 100, items_y, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 1] > 0)
			GUI.Label (new Rect (items_x + 65  + 100, items_y + 55 , 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 1].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 200, items_y, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 2]].icon)) {
			if(!selectShopItem_flg[start_num + 2]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 2;selectShopItem_flg[start_num + 2] = true;CancelItemSlot_ONflg(start_num + 2);
										}
		if(selectShopItem_flg[start_num + 2])
		GUI.DrawTexture(new Rect (items_x + 200, items_y, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 2] > 0)
			GUI.Label (new Rect (items_x + 65  + 200, items_y + 55 , 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 2].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 300, items_y, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 3]].icon)) {
			if(!selectShopItem_flg[start_num + 3]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 3;selectShopItem_flg[start_num + 3] = true;CancelItemSlot_ONflg(start_num + 3);
										}
		if(selectShopItem_flg[start_num + 3])
		GUI.DrawTexture(new Rect (items_x + 300, items_y, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 3] > 0)
			GUI.Label (new Rect (items_x + 65  + 300, items_y + 55 , 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 3].ToString (), "itemQuantityStyle");

		// Second row: the same pattern moved down 100 units for offsets 4 to 7. Rows three and
		// four follow at +200 and +300.
		if(GUI.Button (new Rect (items_x, items_y + 100, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 4]].icon)) {
			if(!selectShopItem_flg[start_num + 4]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 4;selectShopItem_flg[start_num + 4] = true;CancelItemSlot_ONflg(start_num + 4);
										}
		if(selectShopItem_flg[start_num + 4])
		GUI.DrawTexture(new Rect (items_x, items_y + 100, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 4] > 0)
			GUI.Label (new Rect (items_x + 65 , items_y + 55 + 100, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 4].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 100, items_y + 100, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 5]].icon)) {
			if(!selectShopItem_flg[start_num + 5]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 5;selectShopItem_flg[start_num + 5] = true;CancelItemSlot_ONflg(start_num + 5);
										}
		if(selectShopItem_flg[start_num + 5])
		GUI.DrawTexture(new Rect (items_x + 100, items_y + 100, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 5] > 0)
			GUI.Label (new Rect (items_x + 65  + 100, items_y + 55 + 100, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 5].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 200, items_y + 100, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 6]].icon)) {
			if(!selectShopItem_flg[start_num + 6]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 6;selectShopItem_flg[start_num + 6] = true;CancelItemSlot_ONflg(start_num + 6);
										}
		if(selectShopItem_flg[start_num + 6])
		GUI.DrawTexture(new Rect (items_x + 200, items_y + 100, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 6] > 0)
			GUI.Label (new Rect (items_x + 65  + 200, items_y + 55 + 100, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 6].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 300, items_y + 100, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 7]].icon)) {
			if(!selectShopItem_flg[start_num + 7]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 7;selectShopItem_flg[start_num + 7] = true;CancelItemSlot_ONflg(start_num + 7);
										}
		if(selectShopItem_flg[start_num + 7])
		GUI.DrawTexture(new Rect (items_x + 300, items_y + 100, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 7] > 0)
			GUI.Label (new Rect (items_x + 65  + 300, items_y + 55 + 100, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 7].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x, items_y + 200, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 8]].icon)) {
			if(!selectShopItem_flg[start_num + 8]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 8;selectShopItem_flg[start_num + 8] = true;CancelItemSlot_ONflg(start_num + 8);
										}
		if(selectShopItem_flg[start_num + 8])
		GUI.DrawTexture(new Rect (items_x, items_y + 200, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 8] > 0)
			GUI.Label (new Rect (items_x + 65 , items_y + 55 + 200, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 8].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 100, items_y + 200, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 9]].icon)) {
			if(!selectShopItem_flg[start_num + 9]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 9;selectShopItem_flg[start_num + 9] = true;CancelItemSlot_ONflg(start_num + 9);
										}
		if(selectShopItem_flg[start_num + 9])
		GUI.DrawTexture(new Rect (items_x + 100, items_y + 200, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 9] > 0)
			GUI.Label (new Rect (items_x + 65  + 100, items_y + 55 + 200, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 9].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 200, items_y + 200, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 10]].icon)) {
			if(!selectShopItem_flg[start_num + 10]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 10;selectShopItem_flg[start_num + 10] = true;CancelItemSlot_ONflg(start_num + 10);
										}
		if(selectShopItem_flg[start_num + 10])
		GUI.DrawTexture(new Rect (items_x + 200, items_y + 200, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 10] > 0)
			GUI.Label (new Rect (items_x + 65  + 200, items_y + 55 + 200, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 10].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 300, items_y + 200, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 11]].icon)) {
			if(!selectShopItem_flg[start_num + 11]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 11;selectShopItem_flg[start_num + 11] = true;CancelItemSlot_ONflg(start_num + 11);
										}
		if(selectShopItem_flg[start_num + 11])
		GUI.DrawTexture(new Rect (items_x + 300, items_y + 200, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 11] > 0)
			GUI.Label (new Rect (items_x + 65  + 300, items_y + 55 + 200, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 11].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x, items_y + 300, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 12]].icon)) {
			if(!selectShopItem_flg[start_num + 12]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 12;selectShopItem_flg[start_num + 12] = true;CancelItemSlot_ONflg(start_num + 12);
										}
		if(selectShopItem_flg[start_num + 12])
		GUI.DrawTexture(new Rect (items_x, items_y + 300, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 12] > 0)
			GUI.Label (new Rect (items_x + 65 , items_y + 55 + 300, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 12].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 100, items_y + 300, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 13]].icon)) {
			if(!selectShopItem_flg[start_num + 13]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 13;selectShopItem_flg[start_num + 13] = true;CancelItemSlot_ONflg(start_num + 13);
										}
		if(selectShopItem_flg[start_num + 13])
		GUI.DrawTexture(new Rect (items_x + 100, items_y + 300, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 13] > 0)
			GUI.Label (new Rect (items_x + 65  + 100, items_y + 55 + 300, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 13].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 200, items_y + 300, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 14]].icon)) {
			if(!selectShopItem_flg[start_num + 14]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 14;selectShopItem_flg[start_num + 14] = true;CancelItemSlot_ONflg(start_num + 14);
										}
		if(selectShopItem_flg[start_num + 14])
		GUI.DrawTexture(new Rect (items_x + 200, items_y + 300, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 14] > 0)
			GUI.Label (new Rect (items_x + 65  + 200, items_y + 55 + 300, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 14].ToString (), "itemQuantityStyle");

		if(GUI.Button (new Rect (items_x + 300, items_y + 300, 80, 80), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[start_num + 15]].icon)) {
			if(!selectShopItem_flg[start_num + 15]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			select = start_num + 15;selectShopItem_flg[start_num + 15] = true;CancelItemSlot_ONflg(start_num + 15);
										}
		if(selectShopItem_flg[start_num + 15])
		GUI.DrawTexture(new Rect (items_x + 300, items_y + 300, 80, 80), currentSelectItem_Tex);
		if(warehouse_Item_Data_cash.wh_itemQuantity[start_num + 15] > 0)
			GUI.Label (new Rect (items_x + 65  + 300, items_y + 55 + 300, 40, 40), warehouse_Item_Data_cash.wh_itemQuantity[start_num + 15].ToString (), "itemQuantityStyle");
	}

	public bool JudgeFull_WithItem(int id)
	{
		// Checks whether taking item id out would find no room. It scans the inventory in slot
		// order and stops at the first slot that decides the answer.
		bool full_WithItem_flag_self = false;

		for (int y = 0; y < inventory_cash.itemSlot.Length; ++y){
				// The first matching stack decides: below 999 there is room (false), and at 999 or
				// more it counts as full (true).
				if(inventory_cash.itemSlot[y] == id){
						if(inventory_cash.itemQuantity[y] < 999){
								return false;
						}else{
								return full_WithItem_flag_self = true;
				}
			}else if(inventory_cash.itemSlot[y] != id) // 一致しない場合。
			{
					// An empty slot met before any match means a new stack can be opened, so the
					// answer is false. A matching stack after that empty slot is never checked.
					if(inventory_cash.itemSlot[y] == 0)
					{
					return false;
					}else{

						// Only when the last slot is occupied by some other item, with no match
						// and no empty slot before it, is the inventory full. For example, slots
						// [5, 7] and id 9 give true.
						if(y+1 >= inventory_cash.itemSlot.Length){
								return full_WithItem_flag_self = true;
						}
					}
			}
		}
		// Reached only when the inventory has no slots, which counts as not full.
		return false;
	}

	// 今アイテム
	public void SlotProcess(n_ItemData dataItem) {
		// SlotProcess draws the details of the first selected slot and sets the confirmation state
		// from it.
		bool isChecked = true;

		// The detail background is drawn every frame, even when no slot is selected.
		GUI.DrawTexture (new Rect (selItem_BKTex_x, selItem_BKTex_y, selItem_BKTex_width, selItem_BKTex_height), selItem_BKTex);


				int j;
				// Finds the first selected flag. The break at the end of the body means at most
				// one slot's details are drawn and judged per frame.
				for(j = 0; j < selectShopItem_flg.Length;j++)
				if(selectShopItem_flg[j]==isChecked){
				// Name, icon and descriptions come from the catalogue entry for the slot's item
				// id, in the current language.
				GUI.Label (new Rect (selItem_ExName_x, selItem_ExName_y, selItem_ExName_width, selItem_ExName_height), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[j]].itemName[lang_Set_No_copy], "CompItem_Name");
				GUI.DrawTexture (new Rect (selItem_ExTex_x, selItem_ExTex_y, selItem_ExTex_width, selItem_ExTex_height), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[j]].icon);
				// The selling price is shown only for a real item. It is half of the catalogue
				// price, so an entry priced 120 shows 60.
				if(warehouse_Item_Data_cash.wh_itemSlot[j] != 0)
				GUI.Label (new Rect (selItem_ExVal_x, selItem_ExVal_y, selItem_ExVal_width, selItem_ExVal_height), disp_SellingPrice[lang_Set_No_copy] + "  " + (dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[j]].price / 2).ToString (), "CompItem_Descript");
				GUI.Box (new Rect (selItem_ExDesci_x, selItem_ExDesci_y, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[j]].description[lang_Set_No_copy], "CompItem_Descript");
				// The second and third description lines are stacked one and two kaigou_Dist steps
				// below the first.
				GUI.Box (new Rect (selItem_ExDesci_x, selItem_ExDesci_y + kaigou_Dist, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[j]].description_2[lang_Set_No_copy], "CompItem_Descript");
				GUI.Box (new Rect (selItem_ExDesci_x, selItem_ExDesci_y + kaigou_Dist * 2, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[warehouse_Item_Data_cash.wh_itemSlot[j]].description_3[lang_Set_No_copy], "CompItem_Descript");

		// A real item opens the confirmation panel and refreshes the full check each frame. An
		// empty slot hides the panel, so selecting an empty cell offers no take-out.
		if(warehouse_Item_Data_cash.wh_itemSlot[j] > 0)
		{
				confirmMaterial_flg = true;
				full_WithItem_flag = JudgeFull_WithItem(warehouse_Item_Data_cash.wh_itemSlot[j]);
		}else{
				confirmMaterial_flg = false;
				full_WithItem_flag = false;
		}

		break;
	}
}

	/// <summary>
	/// Moves quan units of item id from warehouse slot select into the carried inventory, capped at
	/// 999 per stack. It returns true when nothing could be placed. The loop stops as soon as one
	/// slot has handled the request (handled).
	/// </summary>
	public bool AddItem (int id, int quan)
	{
		// full reports that nothing could be placed. handled ends the scan once one inventory slot
		// has dealt with the request.
		bool full = false;
		bool handled = false;
		int myquan = 0;
		int extraItems = 0;

		// Slots are visited in order, so whichever comes first decides the outcome. An empty slot
		// before a matching stack gets a new stack instead of the stack being topped up.
		for (int i = 0; i < (inventory_cash.itemSlot.Length) && handled == false; i++) {
			// 一致するアイテムありで、ストッ可能数を超えない場合
			if (inventory_cash.itemSlot[i] == id) {
				// If the sum stays below 999, the whole quantity joins the stack and the warehouse
				// slot is emptied. For example, 500 + 300 gives a stack of 800 and an empty
				// warehouse slot.
				if (inventory_cash.itemQuantity[i] + quan < 999) {
					inventory_cash.itemQuantity[i] = inventory_cash.itemQuantity[i] + quan;
					handled = true;
				// 一致するアイテムにスっトしても、ストッ可能数を超えない場合
				warehouse_Item_Data_cash.wh_itemSlot[select] = 0;
				warehouse_Item_Data_cash.wh_itemQuantity[select] = 0;
				// アイテムの数量が、所持数量の限界を超えている場合の処理
				} else if (inventory_cash.itemQuantity[i] + quan >= 999) {
					// Otherwise only the room left moves across. For example, a stack of 900 with
					// 300 taken gives myquan 99, a stack of 999, and 201 left in the warehouse
					// slot.
					myquan = 999 - inventory_cash.itemQuantity[i];

					if (myquan > 0) {
						inventory_cash.itemQuantity[i] = inventory_cash.itemQuantity[i] + myquan;
						handled = true;
						warehouse_Item_Data_cash.wh_itemQuantity[select] = warehouse_Item_Data_cash.wh_itemQuantity[select] - myquan;
					} else {
						// The stack is already at 999 or more, so nothing moves and the call
						// reports full.
						full = true;
						handled = true;
					}
				}
			// 未所持アイテムがあった場合。
			} else if (inventory_cash.itemSlot[i] == 0) {
				// An empty inventory slot starts a new stack of the item.
				extraItems = quan;
				// スっト数値が所持数量を超えていた場合の余りアイテム数の処理
				if (extraItems > 999) {
					// More than 999 fills the new stack to 999 and leaves the remainder in the
					// warehouse slot. For example, 1200 leaves 201 behind with its id unchanged.
					myquan = extraItems - 999;
					inventory_cash.itemSlot[i] = id;
					inventory_cash.itemQuantity[i] = 999;
					warehouse_Item_Data_cash.wh_itemQuantity[select] = myquan;
					handled = true;
				} else {
					// Up to 999 moves across whole, and the warehouse slot is cleared, both id and
					// quantity.
					myquan = extraItems;
					inventory_cash.itemSlot[i] = id;
					inventory_cash.itemQuantity[i] = myquan;
					warehouse_Item_Data_cash.wh_itemSlot[select] = 0;
					warehouse_Item_Data_cash.wh_itemQuantity[select] = 0;
					handled = true;
				}
			// 一致するアイテムが無い場合。
			} else {
					// A slot holding a different item is skipped. Only when this is the last slot
					// with nothing handled does the call report full.
					if(i + 1 >= inventory_cash.itemSlot.Length){
						full = true;
						print("Full");
						 // プレイヤーが使用するアイテムポーチが満タンです。
					}
			}
		}
		// OnGUI ignores this value and relies on JudgeFull_WithItem having hidden the take-out
		// button when the inventory is full.
		return full;
	}

	/// <summary>
	/// Closes gaps in the warehouse while keeping item order. Each empty slot takes the next
	/// occupied slot after it, and that slot is then cleared. For example, ids [3,0,0,5,0,7] become
	/// [3,5,7,0,0,0], with the quantities moving alongside.
	/// </summary>
	public void AutoSortItem()
	{ // 空欄を埋める。
		int i;
		int y;
		bool purchased = false;
		for(i=0; i < warehouse_Item_Data_cash.wh_itemSlot.Length; i=i+1){
		if(warehouse_Item_Data_cash.wh_itemSlot[i] == 0){
			y = i + 1;
			while(y < warehouse_Item_Data_cash.wh_itemSlot.Length && purchased == false){
			// Only positive ids count as occupied and are moved. Others are stepped over like
			// empty slots.
			if(warehouse_Item_Data_cash.wh_itemSlot[y] > 0){
				warehouse_Item_Data_cash.wh_itemSlot[i] = warehouse_Item_Data_cash.wh_itemSlot[y];
				warehouse_Item_Data_cash.wh_itemQuantity[i] = warehouse_Item_Data_cash.wh_itemQuantity[y];
				warehouse_Item_Data_cash.wh_itemSlot[y] = 0;
				warehouse_Item_Data_cash.wh_itemQuantity[y] = 0;
				purchased = true;
			}else{
				y++;
			}
			}
			// Resets the found marker so the next empty slot searches again.
			purchased = false;

		}
		}
	}

// 声
public IEnumerator Voice_SE_HereItIs() { // さあ出てこい！

       // SE
       pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);

       // The decision sound plays at once, and the character's voice follows 0.2 seconds later.
       yield return new WaitForSeconds(0.2f);

       // The voice index is read when the voice plays, not when the coroutine starts.
       voiceDB_No_cp = this.alternateChar_System_Home_cash.voiceDB_No;
       // The voice plays through this GameObject's own AudioSource, separate from the shared SE
       // source, so it does not cut off menu sounds.
       audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_HereItIs;
       audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_HereItIs); // さあ出てこい！
}
//-----------

	// 単独用
	public void OnGUI () {

		// The custom skin supplies the named styles used below. Without it, GUI.skin is left as it
		// is.
		if (guiSkin_self)
		GUI.skin = guiSkin_self;

		// The panel's current x is the starting point for this call's SmoothDamp step toward the
		// open or closed position.
		float compItem1st_Gr_x_move =  compItem1st_Gr_x;

	if(compItem_1st_flg)
{
		// Moves the panel toward x = 10.57 with a smoothing time of 0.1 seconds and speed capped
		// at 2700 units per second. Coming from -1000, it arrives in a few tenths of a second.
		compItem1st_Gr_x = Mathf.SmoothDamp (compItem1st_Gr_x_move, 10.57f, ref verocity_CompItem1st_Gr.x, 0.1f, 2700);
		GUI.BeginGroup (new Rect (compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));

		GUI.Box (new Rect (itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height),"");

				// Close: plays the cancel sound, hands control back to the first-level warehouse
				// menu, returns to page 1, and clears the selection and the confirmation panel.
				if(GUI.Button (new Rect (selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

					compItem_1st_flg = false;
					warehouse_ItemMenu_1st_cash.warehouse_Menu1st_flg = true;
					pageCnt = 0;
					InitSelectItem();
					confirmMaterial_flg = false;
				}

		GUI.Box (new Rect (pageBk_x, pageBk_y, pageBk_width, pageBk_height), "");		// ページボタン
		GUI.BeginGroup (new Rect (itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));		// アイテムボタンぐループ

				// The page buttons wrap at both ends: going down from page 1 shows page 8, and
				// going up from page 8 shows page 1. There are always eight pages, whatever the
				// warehouse length.
				if(GUI.Button (new Rect (pageDown_x, pageDown_y, pageDown_width, pageDown_height), "<")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					pageCnt--;
										if(pageCnt < 0)	pageCnt = 7;
				}
		GUI.Label (new Rect (pageDisp_x, pageDisp_y, pageDisp_width, pageDisp_height), (pageCnt + 1).ToString () + " / " + "8", "WareHouse_PageNo");
				if(GUI.Button (new Rect (pageUp_x, pageUp_y, pageUp_width, pageUp_height), ">")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					pageCnt++;
					if(pageCnt > 7)	pageCnt = 0;
				}

		// The first slot of the page is pageCnt * 16, so page 3 (pageCnt 2) shows slots 32 to 47.
		ItemButton_Set16 (pageCnt * 16, dataItem);

		GUI.EndGroup ();

		// The details are drawn after the grid group closes, so their rectangles are measured from
		// the sliding panel group.
		SlotProcess(dataItem);

		// お買い上げ数量確認ツール
		GUI.EndGroup ();
		// The confirmation panel is drawn after both groups end, so it stays fixed on screen while
		// the panel slides.
		if(confirmMaterial_flg){
		GUI.Box (new Rect (confirmMaterial_BK_x, confirmMaterial_BK_y, confirmMaterial_BK_width, confirmMaterial_BK_height), "");

		if(!full_WithItem_flag){
				// Take-out: starts the sound and voice, moves the selected slot into the
				// inventory, then compacts the warehouse.
				if(GUI.Button (new Rect (confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height), To_StockItem[lang_Set_No_copy], "comfirmMaterial")){

				StartCoroutine(Voice_SE_HereItIs ());

					AddItem (warehouse_Item_Data_cash.wh_itemSlot[select], warehouse_Item_Data_cash.wh_itemQuantity[select]);
					// Compaction shifts items to lower slot indices, and the flags are per index.
					// Clearing them afterwards keeps a different item from showing as selected.
					AutoSortItem();

				InitSelectItem();
				confirmMaterial_flg = false;
				}
		}else{
				// When the inventory is full, this button only acknowledges it and clears the
				// selection. Nothing is moved.
				if(GUI.Button (new Rect (confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height), OwnItemFull[lang_Set_No_copy], "comfirmMaterial_Full")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					confirmMaterial_flg = false;
					full_WithItem_flag = false;
					InitSelectItem();
				}
		}
				// Cancel hides the panel and clears the selection. The selected slot stays in the
				// warehouse.
				if(GUI.Button (new Rect (confirmMaterial_No_x, confirmMaterial_No_y, confirmMaterial_No_width, confirmMaterial_No_height), disp_Cancel[lang_Set_No_copy], "comfirmMaterial")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					confirmMaterial_flg = false;
					full_WithItem_flag = false;
					InitSelectItem();
				}
		}
                    // Stamping the time on every open frame means the one-second slide-out window
                    // starts from the last frame the panel was open.
                    compItem_Menu1st_RemainingTime = Time.time;
} else {

		// For one second after closing, the panel is drawn sliding back to -1000. Its close and
		// page buttons are drawn, but their clicks are ignored. The confirmation panel and details
		// are not drawn.
		if(!((compItem_Menu1st_RemainingTime + 1.0f) <= Time.time)) {
		compItem1st_Gr_x = Mathf.SmoothDamp (compItem1st_Gr_x_move, -1000, ref verocity_CompItem1st_Gr.x, 0.1f, 2700);
		GUI.BeginGroup (new Rect (compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));

		GUI.Box (new Rect (itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height),"");

				GUI.Button (new Rect (selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style");

		GUI.Box (new Rect(pageBk_x, pageBk_y, pageBk_width, pageBk_height), "");		// ページボタン
		GUI.BeginGroup (new Rect(itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));		// アイテムボタンぐループ

					GUI.Button (new Rect (pageDown_x, pageDown_y, pageDown_width, pageDown_height), "<");

		GUI.Label (new Rect (pageDisp_x, pageDisp_y, pageDisp_width, pageDisp_height), (pageCnt + 1).ToString () + " / " + "8", "WareHouse_PageNo");
					GUI.Button (new Rect (pageUp_x, pageUp_y, pageUp_width, pageUp_height), ">");

		// The grid is drawn with the live ItemButton_Set16 during the slide-out, so clicking a
		// cell in that second still changes the selection.
		ItemButton_Set16 (pageCnt * 16, dataItem);
		GUI.EndGroup ();

		GUI.EndGroup ();

		}
}

	}
}

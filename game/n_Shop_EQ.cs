/*
 * Runs an equipment shop screen with Unity's immediate-mode GUI: buying equipment from a list of
 * shop cells, and selling usable items or equipment from the player's two inventories. Update
 * copies the open, buy and sell flags from the sibling n_ShopMenu_Main_EQ each frame. OnGUI draws
 * panels that glide in with Mathf.SmoothDamp and keep gliding out for one second after they close.
 * A click on a grid icon stores its index in select and opens a confirm window. Confirming starts
 * ShopBuy or ShopSell, which change cash and inventory at once and play a thank-you voice 0.4 s
 * later.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// The component holds the whole shop screen's state: layout numbers set in the Inspector, the
/// open-window flags that OnGUI branches on, per-page tab flags, and 64-entry selection arrays
/// covering four pages of sixteen cells each.
/// </summary>
[System.Serializable]
public class n_Shop_EQ : MonoBehaviour
{
/// <summary>
/// Replaces the cached language index. OnGUI reads it on its next call to pick each localized text
/// entry, so the new language shows from then on.
/// </summary>
public virtual void Language_Set_No_Change(int lang_Set_No)
	{
	lang_Set_No_copy = lang_Set_No;
	}
/// <summary>
/// Copies the current language index from the n_Language_Controll on the Player_Manage object;
/// Start calls this last. Every localized label indexes a two-entry array with this value, so with
/// the default array sizes it has to be 0 or 1.
/// </summary>
public virtual void Init_Lang_Set()
	{
	var player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
	//Init language
	lang_Set_No_copy = ((n_Language_Controll)player_Manage_cash.GetComponent(typeof(n_Language_Controll))).lang_Set_No;

	}
/// <summary>
/// Caches the menu sound source and sound table once, from Start. Every button handler then plays
/// clips through pSE_AudioSource_cash without searching the scene.
/// </summary>
public virtual void Cash_SE_AudioSystem()
	{
	var SE_AudioSystem_cash = GameObject.FindGameObjectWithTag("SE_AudioSystem");
	pSE_AudioSource_cash = (AudioSource)SE_AudioSystem_cash.GetComponent(typeof(AudioSource));
	// The sound table is two hops away: the SE_AudioSystem object's n_SE_AudioSystem exposes
	// pMenu_SE, and the n_pMenu_SE_DB on that object holds the menuCancel, menuSelect, pageTab and
	// registerShop clips used below.
	pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)SE_AudioSystem_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));

	}
/// <summary>
/// Each localized text array holds one entry per language and is indexed by lang_Set_No_copy. The
/// entries come from the Inspector, because nothing in this class fills them.
/// </summary>
public string[] disp_SellingPrice = new string[2];
public string[] selectKind = new string[2];
public string[] dispItem = new string[2];
public string[] dispEquip = new string[2];
public string[] dispSell = new string[2];
public string[] dispCancel = new string[2];
public string[] dispBuy = new string[2];
public string[] dispPrice = new string[2];
/// <summary>
/// ShopBuy copies one of these two texts into buyErrorLog: the first when cash is too low, the
/// second when AddEquipment reports that the equipment does not fit.
/// </summary>
public string[] buyErrorLog_Money = new string[2];
public string[] buyErrorLog_FullItem = new string[2];
/// <summary>
/// The erMsg rectangles place the error window. The Gr values give the group, and the BK, Title and
/// Btn values are relative to that group because GUI.BeginGroup shifts the origin.
/// </summary>
public float erMsgGr_x;
public float erMsgGr_y;
public float erMsgGr_width;
public float erMsgGr_height;
public float erMsgBK_x;
public float erMsgBK_y;
public float erMsgBK_width;
public float erMsgBK_height;
public float erMsgTitle_x;
public float erMsgTitle_y;
public float erMsgTitle_width;
public float erMsgTitle_height;
public float erMsgBtn_x;
public float erMsgBtn_y;
public float erMsgBtn_width;
public float erMsgBtn_height;
/// <summary>
/// Item ids for the buy grid, one per cell. Id 0 makes ShopBuy return at once, and
/// Zero_itemShopSlot writes 0 into cells above the player's rank limit. Each page reads sixteen
/// consecutive indexes starting at 0, 16, 32 or 48.
/// </summary>
public int[] itemShopSlot = new int[8];
public GameObject database;
/// <summary>
/// Sibling menu component, cached in Start. OnGUI calls its ButtonColorFlg_Init when the sell type
/// window closes; the flag writes go through fresh GetComponent calls on the same component.
/// </summary>
public n_ShopMenu_Main_EQ shopMenu_Main_cash;
/// <summary>
/// Copy of shopMenuMain_flg taken by Update every frame. OnGUI draws nothing while it is false.
/// </summary>
public bool menu;
	public bool test_flg;
public bool shopMain;
/// <summary>
/// Buy mode, copied from shopMenu_ItemBuy_flg, but only while menu is true. While the shop is
/// closed it keeps its last value.
/// </summary>
public bool shopItem;
/// <summary>
/// Sell mode, copied from shopMenu_ItemSell_flg. It is true only while the Item/Equip choice window
/// is up, because choosing a type clears that flag in the main menu.
/// </summary>
public bool itemInven;
/// <summary>
/// These two flags select which inventory the sell grid shows. The type buttons set them as an
/// exclusive pair and the close buttons clear both. ShopSell, the grid drawing and the highlight
/// helpers all branch on them.
/// </summary>
public bool itemInvenItem_flg;
public bool itemInvenEquip_flg;
/// <summary>
/// Sell confirm window open. A sell grid click sets it; Sell, Cancel or the grid's close button
/// clear it. While it is true the sell type window is not drawn.
/// </summary>
public bool sellwindow;
/// <summary>
/// Buy confirm window open. Any buy grid click sets it; Buy, Cancel or the buy panel's close button
/// clear it.
/// </summary>
public bool buywindow;
/// <summary>
/// Shows the error window. It also hides the whole buy panel, including its slide-out, until OK is
/// pressed.
/// </summary>
public bool buyerror;
/// <summary>
/// Default text only. ShopBuy overwrites it with the localized entry before it sets buyerror.
/// </summary>
public string buyErrorLog = "Not Enough Cash";
/// <summary>
/// Index of the last clicked cell across all four pages. For example, the third icon on page 2
/// gives 16 + 2 = 18. The buy and sell grids share it, and the confirm buttons read it to pick the
/// slot and the price.
/// </summary>
private int select;
public bool enter;
public bool menuMain_copy_flg;

	//Layer_1
public float itemGroup_x = -800;
public float itemGroup_y;
public float itemGroup_width;
public float itemGroup_height;
public float itemSkelBlack_x;
public float itemSkelBlack_y;
public float itemSkelBlack_width;
public float itemSkelBlack_height;

	//Layer_2
public float tabs_x;
public float tabs_y;
public GUIStyle pageTabStyle;
public GUIStyle pageTabStyle_ON;
/// <summary>
/// After Awake and after each tab click, exactly one buy page flag is true. The tab handlers keep
/// this by setting all four flags together.
/// </summary>
public bool itemPage1_flg;
public bool itemPage2_flg = false;
public bool itemPage3_flg = false;
public bool itemPage4_flg = false;

	//Layer_2_Child
public float itemsTabsGr_x;
public float itemsTabsGr_y;
public float itemsTabsGr_w;
public float itemsTabsGr_h;

/// <summary>
/// SmoothDamp keeps the buy panel's speed in the x field of this vector between OnGUI calls.
/// </summary>
public Vector3 velocity_current_ItemGroup = Vector3.zero;

	//Layer_3
public float items_x;
public float items_y;
/// <summary>
/// Highlight state of the buy grid's 64 cells. CancelItemSlot_ONflg keeps at most one of them true,
/// and SlotProcess describes the first true one.
/// </summary>
public bool[] selectShopItem_flg = new bool[64];
public GUIStyle itemsNameStyle;
public GUIStyle itemsDescriptionStyle;
/// <summary>
/// Overlay drawn on top of the selected cell, in both the buy grid and the sell grid.
/// </summary>
public Texture2D currentSelectItem_Tex;
/// <summary>
/// Time of the last OnGUI call that drew the open buy panel. The slide-out branch keeps drawing the
/// panel while Time.time is below this value plus one second.
/// </summary>
public float item_GroupMenu_RemainingTime;
public float selectBuyItemInform_x;
public float selectBuyItemInform_y;
public float selectBuyItemInformDiscri_x;
public float selectBuyItemInformDiscri_y;
public float selectBuyItemInformDiscri_width;
public float selectBuyItemInformDiscri_height;
public float selectBuyItemPrice_x;
public float selectBuyItemPrice_y;
public float selectBuyItemPrice_width;
public float selectBuyItemPrice_height;
public GUIStyle selectBuyItemPriceStyle;

	//Layer_3_Child
public float itemBuyCloseButton_x;
public float itemBuyCloseButton_y;
public float itemBuyCloseButton_width;
public float itemBuyCloseButton_height;
public GUIStyle itemBuyCloseButton_Style;

	//Layer_4(GroupMenu_Buy)
public float buywindowGr_x;
public float buywindowGr_y;
public float buywindowGr_width;
public float buywindowGr_height;

	//Layer_5
public float buywindow_x;
public float buywindow_y;
public float buywindow_width;
public float buywindow_height;

public float buyCell_x;
public float buyCell_y;
public float buyCell_width;
public float buyCell_height;

public float cancelCell_x;
public float cancelCell_y;
public float cancelCell_width;
public float cancelCell_height;
public GUIStyle buyCanselStyle;
	//Layer_4(GroupMenu_SellType)
public float selectSellTypeGr_x;
public float selectSellTypeGr_y;
public float selectSellTypeGr_width;
public float selectSellTypeGr_height;

	//Layer_5
public float selectSellTypeBK_x;
public float selectSellTypeBK_y;
public float selectSellTypeBK_width;
public float selectSellTypeBK_height;

public float selectItemSell_Cell_x;
public float selectItemSell_Cell_y;
public float selectItemSell_Cell_width;
public float selectItemSell_Cell_height;

public float selectEquipSell_Cell_x;
public float selectEquipSell_Cell_y;
public float selectEquipSell_Cell_width;
public float selectEquipSell_Cell_height;

public float selectSellTypeTitle_x;
public float selectSellTypeTitle_y;
public float selectSellTypeTitle_width;
public float selectSellTypeTitle_height;

public float selectTypeClose_x;
public float selectTypeClose_y;
public float selectTypeClose_width;
public float selectTypeClose_height;
public GUISkin closeButtonGUISkin;

	//Layer_6
public float currentSelectSellTypeGr_x;
/// <summary>
/// Velocity state for the sell type window's SmoothDamp. The slide-in and slide-out calls share it,
/// so a reversal starts from the current speed.
/// </summary>
public Vector3 velocitySelectSellTypeGr = Vector3.zero;
/// <summary>
/// Time of the last OnGUI call that drew the open sell type window; it sets the window's one-second
/// slide-out the same way item_GroupMenu_RemainingTime does for the buy panel.
/// </summary>
public float selectSellType_RemainingTime;

	//Layer_1
public float p_current_ItemGroup_x;
/// <summary>
/// Velocity state for the sell grid panel's SmoothDamp, shared by its moves in and out.
/// </summary>
public Vector3 p_velocity_current_ItemGroup = Vector3.zero;
/// <summary>
/// Sell grid panel x. Awake parks it at 1300, the same value the slide-out aims for, and an open
/// panel heads for 641.2.
/// </summary>
public float p_itemGroup_x;
public float p_itemGroup_y;
public float p_itemGroup_width;
public float p_itemGroup_height;
public float p_itemSkelBlack_x;
public float p_itemSkelBlack_y;
public float p_itemSkelBlack_width;
public float p_itemSkelBlack_height;

	//Layer_2_Child
public float p_itemsTabsGr_x;
public float p_itemsTabsGr_y;
public float p_itemsTabsGr_w;
public float p_itemsTabsGr_h;

public float p_tabs_x;
public float p_tabs_y;
public float p_tabs_width;
public float p_tabs_height;
/// <summary>
/// Page flags for the usable-item sell grid; the e_ flags below do the same job for equipment. Each
/// type button turns the other set fully off, so OnGUI can test p_ or e_ with a plain OR.
/// </summary>
public bool p_itemPage1_flg;
public bool p_itemPage2_flg = false;
public bool p_itemPage3_flg = false;
public bool p_itemPage4_flg = false;

/// <summary>
/// Selection state of the usable-item sell grid's 64 cells. The true index is the itemSlot entry
/// that SlotProcess_SellItem describes.
/// </summary>
public bool[] p_DrawBigItemImg_flg = new bool[64];
public float p_items_x;
public float p_items_y;
public GUIStyle itemQuantityStyle;

	//Laye_4(GroupMenu_Sell)
public float sellItemGroup_RemainingTime;
public float selectBuyItemInform_Gr_x;
public float selectBuyItemInform_Gr_y;
public float selectBuyItemInform_Gr_width;
public float selectBuyItemInform_Gr_height;

public float p_itemSellCloseButton_x;
public float p_itemSellCloseButton_y;
public float p_itemSellCloseButton_width;
public float p_itemSellCloseButton_height;

	//Layer_5
public float sellwindowGr_x;
public float sellwindowGr_y;
public float sellwindowGr_width;
public float sellwindowGr_height;

	//Layer_6
public float sellwindow_x;
public float sellwindow_y;
public float sellwindow_width;
public float sellwindow_height;

public float sellCell_x;
public float sellCell_y;
public float sellCell_width;
public float sellCell_height;

public float cancelSellCell_x;
public float cancelSellCell_y;
public float cancelSellCell_width;
public float cancelSellCell_height;

public bool e_itemPage1_flg;
public bool e_itemPage2_flg = false;
public bool e_itemPage3_flg = false;
public bool e_itemPage4_flg = false;
/// <summary>
/// Selection state of the equipment sell grid, kept apart from p_DrawBigItemImg_flg.
/// CancelItemSlot_ONflg_SellItem clears only the array of the active type.
/// </summary>
public bool[] e_DiscriptEquip_flg = new bool[64];

/// <summary>
/// Vertical step between the three description lines. With the default 37, the lines sit 10, 47 and
/// 84 below the top of the description box.
/// </summary>
public float kaigou_Dist = 37f;

public GameObject player_Manage_cash;
public n_QuestManage_Player questManage_Player_cash;
/// <summary>
/// Cached in Start. Its voiceDB_No picks the voiceEquipShop entry whose vo_ThankYou clip both
/// coroutines play.
/// </summary>
private GameObject alternateChar_System_EquipShop_Obj_cash;
private n_AlternateChar_System_EquipShop alternateChar_System_EquipShop_cash;
private n_Voice_EquipShop_DB voice_EquipShop_DB_cash;
/// <summary>
/// Last voice entry index read from the alternate character system. It is refreshed on every sale
/// or purchase just before the clip plays.
/// </summary>
public int voiceDB_No_cp;

public AudioSource pSE_AudioSource_cash;
public n_pMenu_SE_DB pMenu_SE_DB_cash;
/// <summary>
/// Language index used for every localized array lookup. Init_Lang_Set and Language_Set_No_Change
/// set it.
/// </summary>
public int lang_Set_No_copy;


/// <summary>
/// Sets the starting panel positions and page choices before any OnGUI call. Each x here equals the
/// matching slide-out target, so closed panels start off screen and the first opening glides in
/// from there.
/// </summary>
public virtual void  Awake ()
	{
	itemPage1_flg = true;
	itemPage2_flg = false;
	itemPage3_flg = false;
	itemPage4_flg = false;
	// This overrides the field's inline -800, so the Inspector value of itemGroup_x has no effect
	// at start.
	itemGroup_x = -700;
	selectSellTypeGr_x = -600;
	p_itemGroup_x = 1300;
	p_itemPage1_flg = true;
	p_itemPage2_flg = false;
	p_itemPage3_flg = false;
	p_itemPage4_flg = false;
	e_itemPage1_flg = true;
	e_itemPage2_flg = false;
	e_itemPage3_flg = false;
	e_itemPage4_flg = false;
	}
	
/// <summary>
/// Caches the scene objects the shop uses, found by tag. Order matters here:
/// questManage_Player_cash must be set before Zero_itemShopSlot reads the rank, and the sound
/// caches must exist before any button handler runs.
/// </summary>
public virtual void  Start ()
	{
	alternateChar_System_EquipShop_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
	alternateChar_System_EquipShop_cash = (n_AlternateChar_System_EquipShop) alternateChar_System_EquipShop_Obj_cash.GetComponent(typeof(n_AlternateChar_System_EquipShop));
	voice_EquipShop_DB_cash = (n_Voice_EquipShop_DB)GameObject.FindGameObjectWithTag("VoiceEquipShop_DB").GetComponent(typeof(n_Voice_EquipShop_DB));
	shopMenu_Main_cash = (n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ));
	// The item database comes from the player's n_Inventory, so the shop reads the same item table
	// the inventory uses.
	database = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database;
	player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
	questManage_Player_cash = (n_QuestManage_Player) player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
	Zero_itemShopSlot();
	Cash_SE_AudioSystem();
	Init_Lang_Set();
	}
	
/// <summary>
/// Hides shop stock above the player's quest rank by zeroing those cells, which ShopBuy then treats
/// as empty. Rank 1 keeps 3 cells, rank 2 keeps 6, rank 3 keeps 9, rank 4 keeps 12, rank 5 keeps
/// 16, rank 6 keeps 20 and rank 7 keeps 24. For example, rank 3 with 30 cells zeroes indexes 9 to
/// 29.
/// </summary>
public virtual void  Zero_itemShopSlot ()
	{
	// Starting at the full length means an unlisted rank below 8, such as 0, clears nothing. A
	// limit at or past the array length also leaves the loop empty.
	var itemQuantity_Val = itemShopSlot.Length;
	
		//Quest Rank Power
	if (questManage_Player_cash.quest_RankLv == 1) {
		itemQuantity_Val = 3;
		}
	else 
	if (questManage_Player_cash.quest_RankLv == 2) {
		itemQuantity_Val = 6;
		}
	else 
	if (questManage_Player_cash.quest_RankLv == 3) {
		itemQuantity_Val = 9;
		}
	else 
	if (questManage_Player_cash.quest_RankLv == 4) {
		itemQuantity_Val = 12;
		}
	else 
	if (questManage_Player_cash.quest_RankLv == 5) {
		itemQuantity_Val = 16;
		}
	else 
	if (questManage_Player_cash.quest_RankLv == 6) {
		itemQuantity_Val = 20;
		}
	else 
	if (questManage_Player_cash.quest_RankLv == 7) {
		itemQuantity_Val = 24;
		}

	// Only ranks below 8 reach the loop, so any rank from 8 up keeps the full list.
	if (questManage_Player_cash.quest_RankLv < 8) {
		for (var p = itemQuantity_Val; p < itemShopSlot.Length; p++) {
			itemShopSlot[p] = 0;
			}
		}
	}

/// <summary>
/// Polls the shop menu state once per frame. OnGUI can run several times per frame, and this way
/// all of those calls see the same flags.
/// </summary>
public virtual void  Update ()
	{
	menuMain_copy_flg = ((n_Menu_Main)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Menu_Main))).menuMain_flg;
	menu = ((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenuMain_flg;
	// Buy and sell modes refresh only while the shop is open; while it is closed they keep their
	// last values.
	if (menu) {
		shopItem = ((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemBuy_flg;	//Buy
		itemInven = ((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemSell_flg;	//Sell
		}
	}

/// <summary>
/// Buys one piece of equipment from a shop cell. Everything up to the wait runs inside the
/// StartCoroutine call: the empty-id check, the cash check, adding the item, taking the price and
/// playing the register sound. The thank-you voice plays 0.4 s later.
/// </summary>
public virtual IEnumerator  ShopBuy ( int id ,   int slot ,   int price ,   n_ItemData dataItem  )
	{
	// Id 0 marks an empty or rank-locked cell. The routine ends with no sound and no change.
	if (id == 0) {
		yield break;
		}
		
	var nInventory_copy = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)));
	var inventory_Equip_cash = (n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip));
	// The comparison is strict, so cash equal to the price is enough; for example, 100 cash buys a
	// 100 item and leaves 0. Too little cash sets the localized money message and the error flag,
	// and stops before the inventory is touched.
	if (nInventory_copy.cash < price) {
		buyErrorLog = buyErrorLog_Money[lang_Set_No_copy];
		buyerror = true;
		//SE Play
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
		yield break;
		}
		
	bool full;
	// The item is added before any money is taken. If AddEquipment returns true (no room), the
	// purchase stops with the full-inventory message and cash stays unchanged. This add only
	// happens in buy mode, which is also the only mode that draws the buy window.
	if (shopItem) {
		full = inventory_Equip_cash.AddEquipment(id, 1);
		if (full) {
			buyErrorLog = buyErrorLog_FullItem[lang_Set_No_copy];
			buyerror = true;
			//SE Play
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
			yield break;
			}
		}
		
	((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).cash -= price;
	//SE Play
	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.registerShop);

	// Only the voice waits here, so it starts 0.4 s after the register sound.
	yield return new WaitForSeconds(0.4f);
	//Voice
	voiceDB_No_cp = alternateChar_System_EquipShop_cash.voiceDB_No;
	// The voice entry is chosen at play time from voiceDB_No. The clip is set on this object's
	// AudioSource and played once through it.
	audio.clip = voice_EquipShop_DB_cash.voiceEquipShop[voiceDB_No_cp].vo_ThankYou;
	audio.PlayOneShot(voice_EquipShop_DB_cash.voiceEquipShop[voiceDB_No_cp].vo_ThankYou);
	}

/// <summary>
/// Sells one unit from the player's item or equipment slot at the price the caller passes; OnGUI
/// passes half the database price. The whole inventory and money change happens before the first
/// yield, and the voice follows 0.4 s later.
/// </summary>
public virtual IEnumerator  ShopSell ( int id ,   int slot ,   int price ,   n_ItemData dataItem  )
	{
	if (id == 0) {
		yield break;
		}
		
	// The type flags are exclusive, so at most one branch runs. For example, a quantity of 1 and a
	// price of 62 leave 0 units: the slot id and count are cleared, AutoSortItem runs, and 62 is
	// added.
	if (itemInvenItem_flg) {
		((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity[slot]--;
		
		var itemQuantity_copy = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity;
		// At zero or below, the slot is emptied and the inventory re-sorted, so the grid can show
		// shifted contents on the next GUI event.
		if (itemQuantity_copy[slot] <= 0) {
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemSlot[slot] = 0;
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity[slot] = 0;
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).AutoSortItem();
			}
		((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).Add_Money(price);
		}
	// Same steps for equipment, through n_Inventory_Equip and AutoSortEquipment. The money still
	// goes through n_Inventory.Add_Money.
	if (itemInvenEquip_flg) {
		((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity[slot]--;
		
		var equipQuantity_copy = ((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity;
		if (equipQuantity_copy[slot] <= 0) {
			((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipSlot[slot] = 0;
			((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity[slot] = 0;
			((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).AutoSortEquipment();
			}	
		((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).Add_Money(price);
		}

	//SE Play
	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.registerShop);
	// The register sound plays whichever branch ran, and the voice waits 0.4 s after it.
	yield return new WaitForSeconds(0.4f);
	//Voice
	voiceDB_No_cp = alternateChar_System_EquipShop_cash.voiceDB_No;
	audio.clip = voice_EquipShop_DB_cash.voiceEquipShop[voiceDB_No_cp].vo_ThankYou;
	audio.PlayOneShot(voice_EquipShop_DB_cash.voiceEquipShop[voiceDB_No_cp].vo_ThankYou);
	}

/// <summary>
/// Draws the shop in layers on each GUI event: sell type window, sell grid, sell confirm, buy grid,
/// buy confirm, then error window, with later ones on top. Each sliding panel has an open branch
/// that moves toward its on-screen x and records the time. It also has a closing branch that moves
/// it back off screen for one second, with tabs and close buttons that do nothing.
/// </summary>
public virtual void  OnGUI ()
{
if (menu) {
// The inventory arrays, cash and database component are fetched fresh on every GUI event, so the
// grids show a sale as soon as it happens.
n_ItemData dataItem = (n_ItemData)database.GetComponent(typeof(n_ItemData));
var itemQuantity = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity;
var equipQuantity = ((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity;
var cash = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).cash;
var itemSlot = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemSlot;
var equipSlot = ((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipSlot;

// Custom style names used below, such as CloseButton_Style and BuyErrorMsg, are looked up in
// GUI.skin. That is why the skin is set first whenever one is assigned.
if (closeButtonGUISkin)
	GUI.skin = closeButtonGUISkin;

	//Group2_SellType
	currentSelectSellTypeGr_x = selectSellTypeGr_x;
	// The sell type window is open while sell mode is on and no sell confirm is showing.
	// SmoothDamp moves x toward 370.4 with a smoothTime of 0.05 and at most 2800 units per second.
	// From -600, the 970.4 distance therefore takes at least about 0.35 s.
	if (menu && itemInven && !sellwindow) {
		selectSellTypeGr_x = Mathf.SmoothDamp(currentSelectSellTypeGr_x, 370.4f, ref velocitySelectSellTypeGr.x, 0.05f, 2800);
		GUI.BeginGroup (new Rect (selectSellTypeGr_x, selectSellTypeGr_y, selectSellTypeGr_width, selectSellTypeGr_height));
		GUI.Box (new Rect (selectSellTypeBK_x, selectSellTypeBK_y, selectSellTypeBK_width, selectSellTypeBK_height), "");	//Background window
		
			//Close Button
		if (GUI.Button (new Rect (selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style")) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemSell_flg = false;
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenuMain_flg2 = true;
			// Closing clears the main menu's sell flag, sets its shopMenuMain_flg2 and clears both
			// type flags. ButtonColorFlg_Init then resets the main menu's button colors.
			itemInvenItem_flg = false;
			itemInvenEquip_flg = false;

			shopMenu_Main_cash.ButtonColorFlg_Init();
			}
		// The title is drawn with buyCanselStyle; selectKind holds the localized prompt.
		GUI.Label (new Rect (selectSellTypeTitle_x, selectSellTypeTitle_y, selectSellTypeTitle_width, selectSellTypeTitle_height), selectKind[lang_Set_No_copy], buyCanselStyle);
		
		// Choosing Item activates the usable-item grid. It also clears sell mode, so this window
		// slides out over the next frames. The page flags reset to item page 1 with every
		// equipment page off, which lets the later p_/e_ ORs in OnGUI pick the right page.
		if (GUI.Button (new Rect (selectItemSell_Cell_x, selectItemSell_Cell_y, selectItemSell_Cell_width, selectItemSell_Cell_height), dispItem[lang_Set_No_copy])) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

			itemInvenItem_flg = true;
			itemInvenEquip_flg = false;
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemSell_flg = false;
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenuMain_flg2 = false;
							   
			p_itemPage1_flg = true;
			p_itemPage2_flg = false;
			p_itemPage3_flg = false;
			p_itemPage4_flg = false;
			e_itemPage1_flg = false;
			e_itemPage2_flg = false;
			e_itemPage3_flg = false;
			e_itemPage4_flg = false;
			}
		// Choosing Equip mirrors the Item button: the equipment grid becomes active, every item
		// page flag goes off and equipment page 1 goes on.
		if (GUI.Button (new Rect (selectEquipSell_Cell_x, selectEquipSell_Cell_y, selectEquipSell_Cell_width, selectEquipSell_Cell_height), dispEquip[lang_Set_No_copy])) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

			itemInvenItem_flg = false;
			itemInvenEquip_flg = true;
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemSell_flg = false;
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenuMain_flg2 = false;

			p_itemPage1_flg = false;
			p_itemPage2_flg = false;
			p_itemPage3_flg = false;
			p_itemPage4_flg = false;
			e_itemPage1_flg = true;
			e_itemPage2_flg = false;
			e_itemPage3_flg = false;
			e_itemPage4_flg = false;
			}
		GUI.EndGroup ();
		// This is refreshed on every open frame, so the slide-out below lasts one second from the
		// last open frame.
		selectSellType_RemainingTime = Time.time;
	}
	// Slide-out branch, which runs while Time.time is below the stored time plus one second. For
	// example, with the time stored at 10.0, the window is drawn until Time.time reaches 11.0,
	// heading for -600. Its buttons have empty bodies, so a click during the exit does nothing.
	if (menu && !itemInven && !sellwindow && !( ( selectSellType_RemainingTime + 1.000000f ) <= Time.time ) ) { //OutSoon
		selectSellTypeGr_x = Mathf.SmoothDamp(currentSelectSellTypeGr_x, -600f, ref velocitySelectSellTypeGr.x, 0.05f, 2800);
		GUI.BeginGroup (new Rect (selectSellTypeGr_x, selectSellTypeGr_y, selectSellTypeGr_width, selectSellTypeGr_height));
		GUI.Box (new Rect (selectSellTypeBK_x, selectSellTypeBK_y, selectSellTypeBK_width, selectSellTypeBK_height), "");	//Background window
			
				//Close Button
		if (GUI.Button (new Rect (selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style")) {
			}
		GUI.Label (new Rect (selectSellTypeTitle_x, selectSellTypeTitle_y, selectSellTypeTitle_width, selectSellTypeTitle_height), selectKind[lang_Set_No_copy], buyCanselStyle);
			
		if (GUI.Button (new Rect (selectItemSell_Cell_x, selectItemSell_Cell_y, selectItemSell_Cell_width, selectItemSell_Cell_height), dispItem[lang_Set_No_copy])) {
			}
		if (GUI.Button (new Rect (selectEquipSell_Cell_x, selectEquipSell_Cell_y, selectEquipSell_Cell_width, selectEquipSell_Cell_height), dispEquip[lang_Set_No_copy])) {
			}

		GUI.EndGroup ();
	}
	
	
	//Group2_SellItem
	var current_p_itemGroup_x = p_itemGroup_x;
	// The sell grid is open while either type flag is set. From 1300 to 641.2 is 658.8 units; at
	// most 2700 units per second with a smoothTime of 0.1, the move takes at least about 0.24 s.
	if (menu && (itemInvenItem_flg || itemInvenEquip_flg)) {
		p_itemGroup_x = Mathf.SmoothDamp(current_p_itemGroup_x, 641.2f, ref p_velocity_current_ItemGroup.x, 0.1f, 2700);
		GUI.BeginGroup (new Rect (p_itemGroup_x, p_itemGroup_y, p_itemGroup_width, p_itemGroup_height));
		GUI.Box (new Rect (p_itemSkelBlack_x, p_itemSkelBlack_y, p_itemSkelBlack_width, p_itemSkelBlack_height),"");
		
		// Tabs and cells are drawn inside a nested group. The p_tabs and p_items values are
		// therefore relative to that group, while the close button below is relative to the outer
		// group.
		GUI.BeginGroup (new Rect (p_itemsTabsGr_x, p_itemsTabsGr_y, p_itemsTabsGr_w, p_itemsTabsGr_h));
		// Each tab is 80 by 64 and sits 100 further right than the one before. A click acts on the
		// p_ or e_ set, depending on the active type, and plays the tab sound only when that page
		// was not already on.
		if (GUI.Button (new Rect (p_tabs_x, p_tabs_y, 80, 64), "Page1", pageTabStyle)){
			if (itemInvenItem_flg == true) {
				if(!p_itemPage1_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				p_itemPage1_flg = true;
				p_itemPage2_flg = false;
				p_itemPage3_flg = false;
				p_itemPage4_flg = false;
				}
			else {
				if(!e_itemPage1_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				e_itemPage1_flg = true;
				e_itemPage2_flg = false;
				e_itemPage3_flg = false;
				e_itemPage4_flg = false;
				}
			}
		if (GUI.Button (new Rect(p_tabs_x + 100, p_tabs_y, 80, 64), "Page2", pageTabStyle)){
			if (itemInvenItem_flg == true) {
				if(!p_itemPage2_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				p_itemPage1_flg = false;
				p_itemPage2_flg = true;
				p_itemPage3_flg = false;
				p_itemPage4_flg = false;
				}
			else {
				if(!e_itemPage2_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				e_itemPage1_flg = false;
				e_itemPage2_flg = true;
				e_itemPage3_flg = false;
				e_itemPage4_flg = false;
				}
			}
		if (GUI.Button (new Rect(p_tabs_x + 200, p_tabs_y, 80, 64), "Page3", pageTabStyle)){
			if (itemInvenItem_flg == true) {
				if(!p_itemPage3_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				p_itemPage1_flg = false;
				p_itemPage2_flg = false;
				p_itemPage3_flg = true;
				p_itemPage4_flg = false;
				}
			else {
				if(!e_itemPage3_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				e_itemPage1_flg = false;
				e_itemPage2_flg = false;
				e_itemPage3_flg = true;
				e_itemPage4_flg = false;
				}
			}
		if (GUI.Button (new Rect(p_tabs_x + 300, p_tabs_y, 80, 64), "Page4", pageTabStyle)){

			if (itemInvenItem_flg == true) {
				if(!p_itemPage4_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				p_itemPage1_flg = false;
				p_itemPage2_flg = false;
				p_itemPage3_flg = false;
				p_itemPage4_flg = true;
				}
			else {
				if(!e_itemPage4_flg){ pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);}
				e_itemPage1_flg = false;
				e_itemPage2_flg = false;
				e_itemPage3_flg = false;
				e_itemPage4_flg = true;
				}
			}
			
		// The selected tab is drawn a second time on top in pageTabStyle_ON. While the grid is
		// open only one flag set has any page on, because each type button clears the other set.
		if (p_itemPage1_flg == true || e_itemPage1_flg == true) 
		GUI.Button (new Rect (p_tabs_x, p_tabs_y, 80, 64), "Page1", pageTabStyle_ON);
		if (p_itemPage2_flg == true || e_itemPage2_flg == true) 
		GUI.Button (new Rect (p_tabs_x + 100, p_tabs_y, 80, 64), "Page2", pageTabStyle_ON);
		if (p_itemPage3_flg == true || e_itemPage3_flg == true) 
		GUI.Button (new Rect (p_tabs_x + 200, p_tabs_y, 80, 64), "Page3", pageTabStyle_ON);
		if (p_itemPage4_flg == true || e_itemPage4_flg == true) 
		GUI.Button (new Rect (p_tabs_x + 300, p_tabs_y, 80, 64), "Page4", pageTabStyle_ON);

		// Each page of sixteen cells starts at offset 0, 16, 32 or 48. The offset indexes itemSlot
		// or equipSlot, and the matching selection array.
		if (p_itemPage1_flg == true || e_itemPage1_flg == true) 	//i=0
			ItemButton_Set16_SellItem(0, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
		if (p_itemPage2_flg == true || e_itemPage2_flg == true) 	//i=16
			ItemButton_Set16_SellItem(16, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
		if (p_itemPage3_flg == true || e_itemPage3_flg == true) 	//i=32
			ItemButton_Set16_SellItem(32, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
		if (p_itemPage4_flg == true || e_itemPage4_flg == true) 	//i=48
			ItemButton_Set16_SellItem(48, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);


		GUI.EndGroup ();
		
		
		// The grid's close button plays the cancel sound, sets shopMenuMain_flg2, clears both type
		// flags and the sell confirm window, and puts both page sets back to page 1.
		if (GUI.Button (new Rect (p_itemSellCloseButton_x, p_itemSellCloseButton_y, p_itemSellCloseButton_width, p_itemSellCloseButton_height),"X", "CloseButton_Style")){
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

			//アクション１
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemBuy_flg = false;
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenuMain_flg2 = true;
			itemInvenItem_flg = false;
			itemInvenEquip_flg = false;
			sellwindow = false;
			//アクション２
			p_itemPage1_flg = true;
			p_itemPage2_flg = false;
			p_itemPage3_flg = false;
			p_itemPage4_flg = false;
			e_itemPage1_flg = true;
			e_itemPage2_flg = false;
			e_itemPage3_flg = false;
			e_itemPage4_flg = false;
			
			//アクション３
			CancelItemSlot_ONflg_ALL_SellItem();
			}
		GUI.EndGroup ();
		// Recorded on every open frame, which gives the one-second slide-out below.
		sellItemGroup_RemainingTime = Time.time;
		}
		
		//Sec
	if (menu && !itemInvenItem_flg && !itemInvenEquip_flg && !( ( sellItemGroup_RemainingTime + 1.000000f ) <= Time.time ) ) {
		// Slide-out toward 1300, with tabs and a close button that do nothing. Only the p_ page
		// flags choose the page drawn here. With both type flags off, the cells come from the
		// equipment branch of ItemButton_Set16_SellItem.
		p_itemGroup_x = Mathf.SmoothDamp(current_p_itemGroup_x, 1300f, ref p_velocity_current_ItemGroup.x, 0.1f, 2700);
		GUI.BeginGroup (new Rect (p_itemGroup_x, p_itemGroup_y, p_itemGroup_width, p_itemGroup_height));
		GUI.Box (new Rect (p_itemSkelBlack_x, p_itemSkelBlack_y, p_itemSkelBlack_width, p_itemSkelBlack_height),"");
		
		GUI.BeginGroup (new Rect (p_itemsTabsGr_x, p_itemsTabsGr_y, p_itemsTabsGr_w, p_itemsTabsGr_h));
		if (GUI.Button (new Rect (p_tabs_x, p_tabs_y, 80, 64), "Page1", pageTabStyle)){
			}
		if (GUI.Button (new Rect (p_tabs_x + 100, p_tabs_y, 80, 64), "Page2", pageTabStyle)){
			}
		if (GUI.Button (new Rect (p_tabs_x + 200, p_tabs_y, 80, 64), "Page3", pageTabStyle)){
			}
		if (GUI.Button (new Rect (p_tabs_x + 300, p_tabs_y, 80, 64), "Page4", pageTabStyle)){
			}
			
		if (p_itemPage1_flg == true || e_itemPage1_flg == true) 
		GUI.Button (new Rect (p_tabs_x, p_tabs_y, 80, 64), "Page1", pageTabStyle_ON);
		if (p_itemPage2_flg == true || e_itemPage2_flg == true) 
		GUI.Button (new Rect (p_tabs_x + 100, p_tabs_y, 80, 64), "Page2", pageTabStyle_ON);
		if (p_itemPage3_flg == true || e_itemPage3_flg == true) 
		GUI.Button (new Rect (p_tabs_x + 200, p_tabs_y, 80, 64), "Page3", pageTabStyle_ON);
		if (p_itemPage4_flg == true || e_itemPage4_flg == true) 
		GUI.Button (new Rect (p_tabs_x + 300, p_tabs_y, 80, 64), "Page4", pageTabStyle_ON);

		if (p_itemPage1_flg == true) 	//i=0
			ItemButton_Set16_SellItem(0, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
		if (p_itemPage2_flg == true) 	//i=16
			ItemButton_Set16_SellItem(16, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
		if (p_itemPage3_flg == true) 	//i=32
			ItemButton_Set16_SellItem(32, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);			
		if (p_itemPage4_flg == true) 	//i=48
			ItemButton_Set16_SellItem(48, dataItem, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
			
		GUI.EndGroup ();
		
		
		if (GUI.Button (new Rect (p_itemSellCloseButton_x, p_itemSellCloseButton_y, p_itemSellCloseButton_width, p_itemSellCloseButton_height),"X", "CloseButton_Style")){
			}
		GUI.EndGroup ();
		}
		
			//GroupMenu_SellItem
	if (menu && sellwindow) {
		// The sell confirm window is drawn only while sellwindow is set, and only for the active
		// type. The price passed to ShopSell is half the database price using integer division, so
		// 125 becomes 62, the same figure SlotProcess_SellItem shows.
		if (itemInvenItem_flg) {
			GUI.BeginGroup (new Rect (sellwindowGr_x, sellwindowGr_y, sellwindowGr_width, sellwindowGr_height));
			GUI.Box (new Rect (sellwindow_x, sellwindow_y, sellwindow_width, sellwindow_height),"");

			GUI.BeginGroup (new Rect (selectBuyItemInform_Gr_x, selectBuyItemInform_Gr_y, selectBuyItemInform_Gr_width, selectBuyItemInform_Gr_height));
			// The description block has its own group, so the selectBuyItemInform offsets, which
			// the buy window also uses, are measured from that group.
			SlotProcess_SellItem(dataItem);
			GUI.EndGroup ();
	
			GUI.Box (new Rect(sellCell_x, sellCell_y, sellCell_width, sellCell_height), "");
			if (GUI.Button (new Rect(sellCell_x, sellCell_y, sellCell_width, sellCell_height), dispSell[lang_Set_No_copy])){
				// StartCoroutine runs ShopSell up to its wait immediately, so the sale is finished
				// before sellwindow is cleared. select picks the cell, and itemSlot[select] gives
				// the item id.
				StartCoroutine(ShopSell(itemSlot[select], select, dataItem.usableItem[itemSlot[select]].price/2, dataItem));
				sellwindow = false;
				}

			GUI.Box (new Rect (cancelSellCell_x, cancelSellCell_y, cancelSellCell_width, cancelSellCell_height),"");
			// Cancel only closes the confirm window; the cell stays highlighted.
			if (GUI.Button (new Rect (cancelSellCell_x, cancelSellCell_y, cancelSellCell_width, cancelSellCell_height),dispCancel[lang_Set_No_copy])){
				//se
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				sellwindow = false;
				}
			GUI.EndGroup ();
		}

		if (itemInvenEquip_flg) {
			GUI.BeginGroup (new Rect (sellwindowGr_x, sellwindowGr_y, sellwindowGr_width, sellwindowGr_height));
			GUI.Box (new Rect (sellwindow_x, sellwindow_y, sellwindow_width, sellwindow_height),"");
	
			GUI.BeginGroup (new Rect (selectBuyItemInform_Gr_x, selectBuyItemInform_Gr_y, selectBuyItemInform_Gr_width, selectBuyItemInform_Gr_height));
			SlotProcess_SellItem(dataItem);
			GUI.EndGroup ();
			
			GUI.Box (new Rect(sellCell_x, sellCell_y, sellCell_width, sellCell_height), "");
			if (GUI.Button (new Rect(sellCell_x, sellCell_y, sellCell_width, sellCell_height), dispSell[lang_Set_No_copy])){
				// An equipment sale uses equipSlot and the equipment table, again at half price.
				StartCoroutine(ShopSell(equipSlot[select], select, dataItem.equipment[equipSlot[select]].price/2, dataItem));
				sellwindow = false;
				}

			GUI.Box (new Rect (cancelSellCell_x, cancelSellCell_y, cancelSellCell_width, cancelSellCell_height),"");
			if (GUI.Button (new Rect (cancelSellCell_x, cancelSellCell_y, cancelSellCell_width, cancelSellCell_height),dispCancel[lang_Set_No_copy])){
				//se
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				sellwindow = false;
				}
			GUI.EndGroup ();
		}
	}

		//Group1
	var current_itemGroup_x = itemGroup_x;
	// The buy grid is open in buy mode unless the error window is up. It heads for 10.57 with a
	// smoothTime of 0.1 and at most 1300 units per second, so the 710.57 trip from -700 takes at
	// least about 0.55 s.
	if (menu && shopItem && !buyerror) {
		itemGroup_x = Mathf.SmoothDamp(current_itemGroup_x, 10.57f, ref velocity_current_ItemGroup.x, 0.1f, 1300);
		GUI.BeginGroup (new Rect (itemGroup_x, itemGroup_y, itemGroup_width, itemGroup_height));
		GUI.Box (new Rect (itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height),"");
		
		GUI.BeginGroup (new Rect (itemsTabsGr_x, itemsTabsGr_y, itemsTabsGr_w, itemsTabsGr_h));
		
		// The buy tabs use the same layout as the sell tabs, 100 apart. Each plays the tab sound
		// only when it switches to a different page.
		if (GUI.Button (new Rect (tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle)){
			if(!itemPage1_flg){
				//se
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
				}
			itemPage1_flg = true;
			itemPage2_flg = false;
			itemPage3_flg = false;
			itemPage4_flg = false;
			}
		if (GUI.Button (new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle)){
			if(!itemPage2_flg){
				//se
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
				}
			itemPage1_flg = false;
			itemPage2_flg = true;
			itemPage3_flg = false;
			itemPage4_flg = false;
			}
		if (GUI.Button (new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle)){
			if(!itemPage3_flg){
				//se
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
				}
			itemPage1_flg = false;
			itemPage2_flg = false;
			itemPage3_flg = true;
			itemPage4_flg = false;
			}
		if (GUI.Button (new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle)){
			if(!itemPage4_flg){
				//se
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
				}
			itemPage1_flg = false;
			itemPage2_flg = false;
			itemPage3_flg = false;
			itemPage4_flg = true;
			}
			
		// The current page's tab is highlighted by drawing it again in the ON style.
		if (itemPage1_flg == true) 
		GUI.Button (new Rect (tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
		if (itemPage2_flg == true) 
		GUI.Button (new Rect (tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
		if (itemPage3_flg == true) 
		GUI.Button (new Rect (tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
		if (itemPage4_flg == true) 
		GUI.Button (new Rect (tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);

		// Each page draws sixteen cells starting at offset 0, 16, 32 or 48 of itemShopSlot.
		if (itemPage1_flg == true) 	//i=0
			ItemButton_Set16(0, dataItem);
		if (itemPage2_flg == true) 	//i=16
			ItemButton_Set16(16, dataItem);
		if (itemPage3_flg == true) 	//i=32
			ItemButton_Set16(32, dataItem);
		if (itemPage4_flg == true) 	//i=48
			ItemButton_Set16(48, dataItem);

		GUI.EndGroup ();
		
		// Closing the buy grid plays the cancel sound, clears the main menu's buy flag, sets
		// shopMenuMain_flg2, resets to page 1, clears every cell highlight and shuts the confirm
		// window.
		if (GUI.Button (new Rect (itemBuyCloseButton_x, itemBuyCloseButton_y, itemBuyCloseButton_width, itemBuyCloseButton_height),"X", "CloseButton_Style")){
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemBuy_flg = false;
			((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenuMain_flg2 = true;
			itemPage1_flg = true;
			itemPage2_flg = false;
			itemPage3_flg = false;
			itemPage4_flg = false;
			CancelItemSlot_ONflg_ALL();
			buywindow = false;
		}
		GUI.EndGroup ();
		// While buyerror hides this panel, neither branch runs, so itemGroup_x stays where it was.
		// When OK is pressed, the panel reappears in the same place.
		item_GroupMenu_RemainingTime = Time.time;
	}
		//Sec
	if (menu && !shopItem && !buyerror && !( ( item_GroupMenu_RemainingTime + 1.000000f ) <= Time.time ) ) { //OutSoon
		// Slide-out toward -700 for one second after buy mode ends. The tab and close buttons do
		// nothing, but the cells are still drawn through ItemButton_Set16.
		itemGroup_x = Mathf.SmoothDamp(current_itemGroup_x, -700f, ref velocity_current_ItemGroup.x, 0.1f, 1300);
		GUI.BeginGroup (new Rect (itemGroup_x, itemGroup_y, itemGroup_width, itemGroup_height));
		GUI.Box (new Rect (itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height),"");
		
		GUI.BeginGroup (new Rect (itemsTabsGr_x, itemsTabsGr_y, itemsTabsGr_w, itemsTabsGr_h));
		if (GUI.Button (new Rect (tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle)){
			}
		if (GUI.Button (new Rect (tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle)){
			}
		if (GUI.Button (new Rect (tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle)){
			}
		if (GUI.Button (new Rect (tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle)){
			}
		
		if (itemPage1_flg == true) 
		GUI.Button (new Rect (tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
		if (itemPage2_flg == true) 
		GUI.Button (new Rect (tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
		if (itemPage3_flg == true) 
		GUI.Button (new Rect (tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
		if (itemPage4_flg == true) 
		GUI.Button (new Rect (tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);
		
		if (itemPage1_flg == true) 	//i=0
			ItemButton_Set16(0, dataItem);
		if (itemPage2_flg == true) 	//i=16
			ItemButton_Set16(16, dataItem);
		if (itemPage3_flg == true) 	//i=32
			ItemButton_Set16(32, dataItem);
		if (itemPage4_flg == true) 	//i=48
			ItemButton_Set16(48, dataItem);

		GUI.EndGroup ();
		
		// An empty box is drawn under the close button, in this closing branch only.
		GUI.Box (new Rect (itemBuyCloseButton_x, itemBuyCloseButton_y, itemBuyCloseButton_width, itemBuyCloseButton_height),"");
		if (GUI.Button (new Rect (itemBuyCloseButton_x, itemBuyCloseButton_y, itemBuyCloseButton_width, itemBuyCloseButton_height),"X", "CloseButton_Style")){
		}
		GUI.EndGroup ();
		}
		
		//GroupMenu_Buy
	if (menu && buywindow && shopItem) {
		// The buy confirm window is drawn only in buy mode. SlotProcess fills in the name, price
		// and description of the highlighted cell.
		GUI.BeginGroup (new Rect (buywindowGr_x, buywindowGr_y, buywindowGr_width, buywindowGr_height));
		GUI.Box (new Rect (buywindow_x, buywindow_y, buywindow_width, buywindow_height),"");
		SlotProcess(dataItem);

		GUI.Box (new Rect(buyCell_x, buyCell_y, buyCell_width, buyCell_height), "");
		if (GUI.Button (new Rect(buyCell_x, buyCell_y, buyCell_width, buyCell_height), dispBuy[lang_Set_No_copy])){
			// Buys at the full database price of the cell's equipment id; if the cell holds 0,
			// ShopBuy returns before any check. The window closes whether the purchase then
			// succeeds or sets buyerror.
			StartCoroutine(ShopBuy(itemShopSlot[select], select, dataItem.equipment[itemShopSlot[select]].price,dataItem));		//(E)itemUSE:equip
			buywindow = false;
			}

		GUI.Box (new Rect (cancelCell_x, cancelCell_y, cancelCell_width, cancelCell_height),"");
		if (GUI.Button (new Rect (cancelCell_x, cancelCell_y, cancelCell_width, cancelCell_height),dispCancel[lang_Set_No_copy])){
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

			buywindow = false;
			}
		GUI.EndGroup ();
		}

		//error window
	if (buyerror) {
		// The error window is drawn last, so it sits above every other panel. Its text is whatever
		// ShopBuy stored in buyErrorLog.
		GUI.BeginGroup (new Rect (erMsgGr_x, erMsgGr_y, erMsgGr_width, erMsgGr_height));
		GUI.Box (new Rect (erMsgBK_x, erMsgBK_y, erMsgBK_width, erMsgBK_height), "");
		GUI.Label(new Rect(erMsgTitle_x, erMsgTitle_y, erMsgTitle_width, erMsgTitle_height), buyErrorLog, "BuyErrorMsg");
		// OK only clears buyerror, after which the buy panel shows again.
		if (GUI.Button(new Rect (erMsgBtn_x, erMsgBtn_y, erMsgBtn_width, erMsgBtn_height),"OK")) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

			buyerror = false; 
			}
		GUI.EndGroup ();
	}
}
}

/// <summary>
/// Outside buy mode, this clears the main menu's buy flag and the sell confirm, buy confirm and
/// error flags. In buy mode it changes nothing.
/// </summary>
public virtual void  OnOffMenu ()
{
if (shopItem == false) {
	((n_ShopMenu_Main_EQ)GetComponent(typeof(n_ShopMenu_Main_EQ))).shopMenu_ItemBuy_flg = false;
	sellwindow = false;
	buywindow = false;
	buyerror = false;
	}
}

/// <summary>
/// Draws one buy page as a 4 by 4 grid of 80-unit icon buttons, 100 apart. Cell k sits in column k
/// mod 4 and row k / 4, so cell 6 is at items_x + 200, items_y + 100. A click stores the index in
/// select, opens the confirm window, highlights the cell and clears the others. The select sound
/// plays only if the cell was not already highlighted.
/// </summary>
public virtual void  ItemButton_Set16 ( int start_num , n_ItemData dataItem  )
{
var flg_ON = true;
	// The icon comes from the equipment table at the cell's item id, so a cell holding 0 shows the
	// icon of equipment entry 0.
	if (GUI.Button(new Rect(items_x, items_y,80, 80), dataItem.equipment[itemShopSlot[start_num]].icon)) {
		if (selectShopItem_flg[start_num] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num;
		buywindow = true;
		selectShopItem_flg[start_num] = true;
		CancelItemSlot_ONflg(start_num);
		}
	// The highlight overlay is drawn after the button, so it appears on top of the icon.
	if (selectShopItem_flg[start_num] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x, items_y, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 100, items_y,80, 80), dataItem.equipment[itemShopSlot[start_num + 1]].icon)) {
		if (selectShopItem_flg[start_num + 1] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 1;
		buywindow = true;
		selectShopItem_flg[start_num + 1] = true;
		CancelItemSlot_ONflg(start_num + 1);
		}
	if (selectShopItem_flg[start_num + 1] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 100, items_y, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 200, items_y,80, 80), dataItem.equipment[itemShopSlot[start_num + 2]].icon)) {
		if (selectShopItem_flg[start_num + 2] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 2;
		buywindow = true;
		selectShopItem_flg[start_num + 2] = true;
		CancelItemSlot_ONflg(start_num + 2);
		}
	if (selectShopItem_flg[start_num + 2] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 200, items_y, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 300, items_y,80, 80), dataItem.equipment[itemShopSlot[start_num + 3]].icon)) {
		if (selectShopItem_flg[start_num + 3] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 3;
		buywindow = true;
		selectShopItem_flg[start_num + 3] = true;
		CancelItemSlot_ONflg(start_num + 3);
		}
	if (selectShopItem_flg[start_num + 3] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 300, items_y, 80, 80), currentSelectItem_Tex);
		}	//ICON2

	// Second row: y grows by 80 + 20 per row, and the same click handling repeats for cells 4 to
	// 7.
	if (GUI.Button(new Rect(items_x, items_y + (80 + 20),80, 80), dataItem.equipment[itemShopSlot[start_num + 4]].icon)) {
		if (selectShopItem_flg[start_num + 4] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 4;
		buywindow = true;
		selectShopItem_flg[start_num + 4] = true;
		CancelItemSlot_ONflg(start_num + 4);
		}
	if (selectShopItem_flg[start_num + 4] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x, items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 100, items_y + (80 + 20),80, 80), dataItem.equipment[itemShopSlot[start_num + 5]].icon)) {
		if (selectShopItem_flg[start_num + 5] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 5;
		buywindow = true;
		selectShopItem_flg[start_num + 5] = true;
		CancelItemSlot_ONflg(start_num + 5);
		}
	if (selectShopItem_flg[start_num + 5] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 100, items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 200, items_y + (80 + 20),80, 80), dataItem.equipment[itemShopSlot[start_num + 6]].icon)) {
		if (selectShopItem_flg[start_num + 6] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 6;
		buywindow = true;
		selectShopItem_flg[start_num + 6] = true;
		CancelItemSlot_ONflg(start_num + 6);
		}
	if (selectShopItem_flg[start_num + 6] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 200, items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 300, items_y + (80 + 20),80, 80), dataItem.equipment[itemShopSlot[start_num + 7]].icon)) {
		if (selectShopItem_flg[start_num + 7] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 7;
		buywindow = true;
		selectShopItem_flg[start_num + 7] = true;
		CancelItemSlot_ONflg(start_num + 7);
		}
	if (selectShopItem_flg[start_num + 7] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 300, items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
		}	//ICON3

	// Third row, cells 8 to 11, at items_y + 200.
	if (GUI.Button(new Rect(items_x, items_y + (80 + 20)*2,80, 80), dataItem.equipment[itemShopSlot[start_num + 8]].icon)) {
		if (selectShopItem_flg[start_num + 8] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 8;
		buywindow = true;
		selectShopItem_flg[start_num + 8] = true;
		CancelItemSlot_ONflg(start_num + 8);
		}
	if (selectShopItem_flg[start_num + 8] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x, items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
		}
		
	if (GUI.Button(new Rect(items_x + 100, items_y + (80 + 20)*2,80, 80), dataItem.equipment[itemShopSlot[start_num + 9]].icon)) {
		if (selectShopItem_flg[start_num + 9] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 9;
		buywindow = true;
		selectShopItem_flg[start_num + 9] = true;
		CancelItemSlot_ONflg(start_num + 9);
		}
	if (selectShopItem_flg[start_num + 9] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 100, items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 200, items_y + (80 + 20)*2,80, 80), dataItem.equipment[itemShopSlot[start_num + 10]].icon)) {
		if (selectShopItem_flg[start_num + 10] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 10;
		buywindow = true;
		selectShopItem_flg[start_num + 10] = true;
		CancelItemSlot_ONflg(start_num + 10);
		}
	if (selectShopItem_flg[start_num + 10] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 200, items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 300, items_y + (80 + 20)*2,80, 80), dataItem.equipment[itemShopSlot[start_num + 11]].icon)) {
		if (selectShopItem_flg[start_num + 11] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 11;
		buywindow = true;
		selectShopItem_flg[start_num + 11] = true;
		CancelItemSlot_ONflg(start_num + 11);
		}
	if (selectShopItem_flg[start_num + 11] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 300, items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
		}	//ICON4

	// Fourth row, cells 12 to 15, at items_y + 300.
	if (GUI.Button(new Rect(items_x, items_y + (80 + 20)*3,80, 80), dataItem.equipment[itemShopSlot[start_num + 12]].icon)) {
		if (selectShopItem_flg[start_num + 12] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 12;
		buywindow = true;
		selectShopItem_flg[start_num + 12] = true;
		CancelItemSlot_ONflg(start_num + 12);
		}
	if (selectShopItem_flg[start_num + 12] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x, items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 100, items_y + (80 + 20)*3,80, 80), dataItem.equipment[itemShopSlot[start_num + 13]].icon)) {
		if (selectShopItem_flg[start_num + 13] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 13;
		buywindow = true;
		selectShopItem_flg[start_num + 13] = true;
		CancelItemSlot_ONflg(start_num + 13);
		}
	if (selectShopItem_flg[start_num + 13] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 100, items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 200, items_y + (80 + 20)*3,80, 80), dataItem.equipment[itemShopSlot[start_num + 14]].icon)) {
		if (selectShopItem_flg[start_num + 14] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 14;
		buywindow = true;
		selectShopItem_flg[start_num + 14] = true;
		CancelItemSlot_ONflg(start_num + 14);
		}
	if (selectShopItem_flg[start_num + 14] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 200, items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
		}

	if (GUI.Button(new Rect(items_x + 300, items_y + (80 + 20)*3,80, 80), dataItem.equipment[itemShopSlot[start_num + 15]].icon)) {
		if (selectShopItem_flg[start_num + 15] == false) {
			//se
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
		select = start_num + 15;
		buywindow = true;
		selectShopItem_flg[start_num + 15] = true;
		CancelItemSlot_ONflg(start_num + 15);
		}
	if (selectShopItem_flg[start_num + 15] == flg_ON) {	//--i to be UnderBar
		GUI.DrawTexture(new Rect(items_x + 300, items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
		}	//ICON5

}

/// <summary>
/// Fills the buy confirm window from the first highlighted cell. CancelItemSlot_ONflg leaves at
/// most one, so that is the clicked cell. With no highlight it draws nothing.
/// </summary>
public virtual void  SlotProcess ( n_ItemData dataItem  )
{
var i = 0;
var flg_ON = true;

for (i = 0; i < selectShopItem_flg.Length; i++) {
	if (selectShopItem_flg[i]==flg_ON) {
		GUI.Label (new Rect (selectBuyItemInform_x, selectBuyItemInform_y, 250, 50), dataItem.equipment[itemShopSlot[i]].itemName[lang_Set_No_copy], itemsNameStyle);
		// The buy window shows the full database price, while the sell window halves it.
		GUI.Label(new Rect(selectBuyItemPrice_x, selectBuyItemPrice_y, selectBuyItemPrice_width, selectBuyItemPrice_height), dispPrice[lang_Set_No_copy]+"  "+dataItem.equipment[itemShopSlot[i]].price.ToString(), selectBuyItemPriceStyle);
		GUI.Box (new Rect (selectBuyItemInformDiscri_x, selectBuyItemInformDiscri_y, selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height),"");
		GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + 10.0f, selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.equipment[itemShopSlot[i]].description[lang_Set_No_copy], itemsDescriptionStyle);
		// The three description lines step down by kaigou_Dist; with the default they sit at 10,
		// 10 + 37 and 10 + 74.
		GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + (10.0f + kaigou_Dist), selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.equipment[itemShopSlot[i]].description_2[lang_Set_No_copy], itemsDescriptionStyle);
		GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + (10.0f + kaigou_Dist * 2), selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.equipment[itemShopSlot[i]].description_3[lang_Set_No_copy], itemsDescriptionStyle);
		break;
	}
}
}

/// <summary>
/// Turns off every buy highlight except id, which keeps the single-selection rule SlotProcess
/// relies on. An id outside 0 to 63 clears them all.
/// </summary>
public virtual void  CancelItemSlot_ONflg ( int id )
{
	for(var i = 0; i < selectShopItem_flg.Length; i++){
		if(i != id)
		 selectShopItem_flg[i] = false;
	}
}

/// <summary>
/// Clears every buy highlight; the buy panel's close button calls it.
/// </summary>
public virtual void  CancelItemSlot_ONflg_ALL ()
{
	for(var i = 0; i < selectShopItem_flg.Length; i++){
		 selectShopItem_flg[i] = false;
	}
}

//SellItem
public virtual void  ItemButton_Set16_SellItem ( int start_num , n_ItemData dataItem , int[] itemQuantity , int[] equipQuantity , int cash , int[] itemSlot , int[] equipSlot  )
{
// Draws one sell page as the same 4 by 4 grid. For each cell, itemInvenItem_flg chooses between
// the usable-item view (itemSlot, usableItem, p_DrawBigItemImg_flg) and the equipment view
// (equipSlot, equipment, e_DiscriptEquip_flg).
var flg_ON = true;
	// First cell: a click stores the index, highlights only this cell in the active array and
	// opens the sell confirm window.
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x, p_items_y,80, 80), dataItem.usableItem[itemSlot[start_num]].icon)) {
				if (p_DrawBigItemImg_flg[start_num] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num] = true;
				CancelItemSlot_ONflg_SellItem(start_num);
				select = start_num;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y, 80, 80), currentSelectItem_Tex);
				}
			// The count is drawn at +65, +55 from the cell's corner, near the icon's bottom right.
			// It appears only when the count is above zero, so empty slots show no number.
			if (itemQuantity[start_num] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55, 40, 40), itemQuantity[start_num].ToString(), itemQuantityStyle);
				}
	}
	else {
			// Equipment view of the same cell, used when the item flag is off.
			if (GUI.Button(new Rect(p_items_x, p_items_y,80, 80), dataItem.equipment[equipSlot[start_num]].icon)) {
				if (e_DiscriptEquip_flg[start_num] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num] = true;
				CancelItemSlot_ONflg_SellItem(start_num);
				select = start_num;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55, 40, 40), equipQuantity[start_num].ToString(), itemQuantityStyle);
				}
	}
	
	//Second
	if (itemInvenItem_flg == flg_ON) {
			// Second cell, 100 to the right; its quantity label moves by the same 100.
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y,80, 80), dataItem.usableItem[itemSlot[start_num+1]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 1] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 1] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 1);
				select = start_num + 1;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 1] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num+1] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + 55, 40, 40), itemQuantity[start_num+1].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y,80, 80), dataItem.equipment[equipSlot[start_num + 1]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 1] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 1] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 1);
				select = start_num + 1;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 1] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 1] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + 55, 40, 40), equipQuantity[start_num + 1].ToString(), itemQuantityStyle);
				}
	}
	
	//Third
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y,80, 80), dataItem.usableItem[itemSlot[start_num + 2]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 2] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 2] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 2);
				select = start_num + 2;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 2] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num+2] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + 55, 40, 40), itemQuantity[start_num+2].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y,80, 80), dataItem.equipment[equipSlot[start_num + 2]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 2] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 2] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 2);
				select = start_num + 2;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 2] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 2] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + 55, 40, 40), equipQuantity[start_num + 2].ToString(), itemQuantityStyle);
				}
	}
	
	//Fourth
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y,80, 80), dataItem.usableItem[itemSlot[start_num + 3]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 3] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 3] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 3);
				select = start_num + 3;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 3] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num+3] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + 55, 40, 40), itemQuantity[start_num+3].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y,80, 80), dataItem.equipment[equipSlot[start_num + 3]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 3] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 3] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 3);
				select = start_num + 3;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 3] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 3] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + 55, 40, 40), equipQuantity[start_num + 3].ToString(), itemQuantityStyle);
				}
	}

	if (itemInvenItem_flg == flg_ON) {
			// Second row: cells 4 to 7 sit 100 lower, and their quantity labels move down with
			// them.
			if (GUI.Button(new Rect(p_items_x, p_items_y + (80 + 20),80, 80), dataItem.usableItem[itemSlot[start_num + 4]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 4] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 4] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 4);
				select = start_num + 4;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 4] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 4] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55 + (80 + 20), 40, 40), itemQuantity[start_num + 4].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x, p_items_y + (80 + 20),80, 80), dataItem.equipment[equipSlot[start_num + 4]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 4] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 4] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 4);
				select = start_num + 4;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 4] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 4] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55 + (80 + 20), 40, 40), equipQuantity[start_num + 4].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20),80, 80), dataItem.usableItem[itemSlot[start_num + 5]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 5] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 5] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 5);
				select = start_num + 5;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 5] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 5] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + (55 + (80 + 20)), 40, 40), itemQuantity[start_num + 5].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20),80, 80), dataItem.equipment[equipSlot[start_num + 5]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 5] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 5] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 5);
				select = start_num + 5;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 5] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 5] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + (55 + (80 + 20)), 40, 40), equipQuantity[start_num + 5].ToString(), itemQuantityStyle);
				}
	}

	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20),80, 80), dataItem.usableItem[itemSlot[start_num + 6]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 6] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 6] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 6);
				select = start_num + 6;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 6] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 6] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + (55 + (80 + 20)), 40, 40), itemQuantity[start_num + 6].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20),80, 80), dataItem.equipment[equipSlot[start_num + 6]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 6] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 6] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 6);
				select = start_num + 6;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 6] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 6] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + (55 + (80 + 20)), 40, 40), equipQuantity[start_num + 6].ToString(), itemQuantityStyle);
				}
	}

	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20),80, 80), dataItem.usableItem[itemSlot[start_num + 7]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 7] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 7] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 7);
				select = start_num + 7;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 7] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 7] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + (55 + (80 + 20)), 40, 40), itemQuantity[start_num + 7].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20),80, 80), dataItem.equipment[equipSlot[start_num + 7]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 7] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 7] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 7);
				select = start_num + 7;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 7] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20), 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 7] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + (55 + (80 + 20)), 40, 40), equipQuantity[start_num + 7].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			// Third row, cells 8 to 11, 200 below the first row.
			if (GUI.Button(new Rect(p_items_x, p_items_y + (80 + 20)*2,80, 80), dataItem.usableItem[itemSlot[start_num + 8]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 8] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 8] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 8);
				select = start_num + 8;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 8] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 8] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55 + (80 + 20)*2, 40, 40), itemQuantity[start_num + 8].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x, p_items_y + (80 + 20)*2,80, 80), dataItem.equipment[equipSlot[start_num + 8]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 8] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 8] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 8);
				select = start_num + 8;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 8] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 8] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55 + (80 + 20)*2, 40, 40), equipQuantity[start_num + 8].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*2,80, 80), dataItem.usableItem[itemSlot[start_num + 9]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 9] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 9] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 9);
				select = start_num + 9;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 9] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 9] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + 55 + (80 + 20)*2, 40, 40), itemQuantity[start_num + 9].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*2,80, 80), dataItem.equipment[equipSlot[start_num + 9]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 9] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 9] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 9);
				select = start_num + 9;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 9] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 9] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + 55 + (80 + 20)*2, 40, 40), equipQuantity[start_num + 9].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*2,80, 80), dataItem.usableItem[itemSlot[start_num + 10]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 10] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 10] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 10);
				select = start_num + 10;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 10] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 10] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + 55 + (80 + 20)*2, 40, 40), itemQuantity[start_num + 10].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*2,80, 80), dataItem.equipment[equipSlot[start_num + 10]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 10] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 10] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 10);
				select = start_num + 10;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 10] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 10] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + 55 + (80 + 20)*2, 40, 40), equipQuantity[start_num + 10].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*2,80, 80), dataItem.usableItem[itemSlot[start_num + 11]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 11] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 11] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 11);
				select = start_num + 11;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 11] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 11] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + 55 + (80 + 20)*2, 40, 40), itemQuantity[start_num + 11].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*2,80, 80), dataItem.equipment[equipSlot[start_num + 11]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 11] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 11] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 11);
				select = start_num + 11;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 11] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*2, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 11] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + 55 + (80 + 20)*2, 40, 40), equipQuantity[start_num + 11].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			// Fourth row, cells 12 to 15, 300 below the first row.
			if (GUI.Button(new Rect(p_items_x, p_items_y + (80 + 20)*3,80, 80), dataItem.usableItem[itemSlot[start_num + 12]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 12] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 12] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 12);
				select = start_num + 12;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 12] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 12] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55 + (80 + 20)*3, 40, 40), itemQuantity[start_num + 12].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x, p_items_y + (80 + 20)*3,80, 80), dataItem.equipment[equipSlot[start_num + 12]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 12] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 12] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 12);
				select = start_num + 12;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 12] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x, p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 12] > 0) {
				GUI.Label (new Rect (p_items_x + 65, p_items_y + 55 + (80 + 20)*3, 40, 40), equipQuantity[start_num + 12].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*3,80, 80), dataItem.usableItem[itemSlot[start_num + 13]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 13] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 13] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 13);
				select = start_num + 13;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 13] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 13] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + 55 + (80 + 20)*3, 40, 40), itemQuantity[start_num + 13].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*3,80, 80), dataItem.equipment[equipSlot[start_num + 13]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 13] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 13] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 13);
				select = start_num + 13;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 13] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20), p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 13] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)), p_items_y + 55 + (80 + 20)*3, 40, 40), equipQuantity[start_num + 13].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*3,80, 80), dataItem.usableItem[itemSlot[start_num + 14]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 14] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 14] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 14);
				select = start_num + 14;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 14] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 14] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + 55 + (80 + 20)*3, 40, 40), itemQuantity[start_num + 14].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*3,80, 80), dataItem.equipment[equipSlot[start_num + 14]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 14] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 14] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 14);
				select = start_num + 14;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 14] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*2, p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 14] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*2), p_items_y + 55 + (80 + 20)*3, 40, 40), equipQuantity[start_num + 14].ToString(), itemQuantityStyle);
				}
	}
	
	if (itemInvenItem_flg == flg_ON) {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*3,80, 80), dataItem.usableItem[itemSlot[start_num + 15]].icon)) {
				if (p_DrawBigItemImg_flg[start_num + 15] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				p_DrawBigItemImg_flg[start_num + 15] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 15);
				select = start_num + 15;
				sellwindow = true;
				}
			if (p_DrawBigItemImg_flg[start_num + 15] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (itemQuantity[start_num + 15] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + 55 + (80 + 20)*3, 40, 40), itemQuantity[start_num + 15].ToString(), itemQuantityStyle);
				}
	}
	else {
			if (GUI.Button(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*3,80, 80), dataItem.equipment[equipSlot[start_num + 15]].icon)) {
				if (e_DiscriptEquip_flg[start_num + 15] == false) {
					//se
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
				e_DiscriptEquip_flg[start_num + 15] = true;
				CancelItemSlot_ONflg_SellItem(start_num + 15);
				select = start_num + 15;
				sellwindow = true;
				}
			if (e_DiscriptEquip_flg[start_num + 15] == flg_ON) {	//--i to be UnderBar
				GUI.DrawTexture(new Rect(p_items_x + (80 + 20)*3, p_items_y + (80 + 20)*3, 80, 80), currentSelectItem_Tex);
				}
			if (equipQuantity[start_num + 15] > 0) {
				GUI.Label (new Rect (p_items_x + (65 + (80 + 20)*3), p_items_y + 55 + (80 + 20)*3, 40, 40), equipQuantity[start_num + 15].ToString(), itemQuantityStyle);
				}
	}
}

/// <summary>
/// Clears every sell highlight except id, but only in the active type's array, so the other type's
/// highlight stays.
/// </summary>
public virtual void  CancelItemSlot_ONflg_SellItem ( int id )
{
	if (itemInvenItem_flg) {
		for(var i = 0; i < p_DrawBigItemImg_flg.Length; i++){
			if(i != id)
			 p_DrawBigItemImg_flg[i] = false;
		}
	} else {
		for(var i = 0; i < e_DiscriptEquip_flg.Length; i++){
			if(i != id)
			 e_DiscriptEquip_flg[i] = false;
		}		
	}
}

/// <summary>
/// Clears the highlights of each type whose flag is set at the time of the call. With both flags
/// off, nothing is cleared.
/// </summary>
public virtual void  CancelItemSlot_ONflg_ALL_SellItem ()
{
	if (itemInvenItem_flg) {
		for(var i = 0; i < p_DrawBigItemImg_flg.Length; i++){
			 p_DrawBigItemImg_flg[i] = false;
		}
	}
	if (itemInvenEquip_flg) {
		for(var i = 0; i < e_DiscriptEquip_flg.Length; i++){
			 e_DiscriptEquip_flg[i] = false;
		}
	}
}

/// <summary>
/// Fills the sell confirm window from the first highlighted cell of the active type. It shows half
/// the database price, which is the amount ShopSell receives.
/// </summary>
public virtual void  SlotProcess_SellItem ( n_ItemData dataItem  )
{
var flg_ON = true;

// The slot arrays are read fresh, so a slot that ShopSell just emptied and re-sorted is described
// as it is now.
var itemSlot = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemSlot;
var equipSlot = ((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipSlot;

var i = 0;
if (itemInvenItem_flg) {
	for (i = 0; i < p_DrawBigItemImg_flg.Length; i++) {
		if (p_DrawBigItemImg_flg[i] == flg_ON) {
			//Title
			GUI.Label (new Rect (selectBuyItemInform_x, selectBuyItemInform_y, 250, 50), dataItem.usableItem[itemSlot[i]].itemName[lang_Set_No_copy], itemsNameStyle);
			
			//Adjust--------------------------
			var adjust_SellingPrice = dataItem.usableItem[itemSlot[i]].price/2;
			
			// Integer division rounds down: a price of 125 shows 62, and a price of 1 shows 0.
			GUI.Label(new Rect(selectBuyItemPrice_x, selectBuyItemPrice_y, selectBuyItemPrice_width, selectBuyItemPrice_height), disp_SellingPrice[lang_Set_No_copy]+"  "+adjust_SellingPrice.ToString(), selectBuyItemPriceStyle);		//->(E)
			//The end-------------------------

			GUI.Box (new Rect (selectBuyItemInformDiscri_x, selectBuyItemInformDiscri_y, selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height),"");
			GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + 10.0f, selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.usableItem[itemSlot[i]].description[lang_Set_No_copy], itemsDescriptionStyle);
			GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + (10.0f + kaigou_Dist), selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.usableItem[itemSlot[i]].description_2[lang_Set_No_copy], itemsDescriptionStyle);
			GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + (10.0f + kaigou_Dist * 2), selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.usableItem[itemSlot[i]].description_3[lang_Set_No_copy], itemsDescriptionStyle);
			break;
			}
		}
	}
	// The equipment branch mirrors the item branch, using equipSlot and the equipment table.
	if (itemInvenEquip_flg) {
	for (i = 0; i < e_DiscriptEquip_flg.Length; i++) {
		if (e_DiscriptEquip_flg[i] == flg_ON) {
			//Title
			GUI.Label (new Rect (selectBuyItemInform_x, selectBuyItemInform_y, 250, 50), dataItem.equipment[equipSlot[i]].itemName[lang_Set_No_copy], itemsNameStyle);
			
			//Adjust--------------------------
			var adjust_SellingPrice = dataItem.equipment[equipSlot[i]].price/2;
			
			GUI.Label(new Rect(selectBuyItemPrice_x, selectBuyItemPrice_y, selectBuyItemPrice_width, selectBuyItemPrice_height), disp_SellingPrice[lang_Set_No_copy]+"  "+adjust_SellingPrice.ToString(), selectBuyItemPriceStyle);		//->(E)
			//The end-------------------------

			GUI.Box (new Rect (selectBuyItemInformDiscri_x, selectBuyItemInformDiscri_y, selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height),"");
			GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + 10.0f, selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.equipment[equipSlot[i]].description[lang_Set_No_copy], itemsDescriptionStyle);
			GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + (10.0f + kaigou_Dist), selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.equipment[equipSlot[i]].description_2[lang_Set_No_copy], itemsDescriptionStyle);
			GUI.Box (new Rect (selectBuyItemInformDiscri_x + 10.0f, selectBuyItemInformDiscri_y + (10.0f + kaigou_Dist * 2), selectBuyItemInformDiscri_width, selectBuyItemInformDiscri_height), dataItem.equipment[equipSlot[i]].description_3[lang_Set_No_copy], itemsDescriptionStyle);
			break;
			}
		}
	}
}
}

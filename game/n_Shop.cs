/*
 * Runs an item shop screen on Unity's immediate-mode GUI, with a buy list of shop stock, a sell
 * list over the player's items or equipment, confirm popups and an error popup. Update copies the
 * open and mode flags from the n_ShopMenu_Main on the same object. OnGUI reads those copies on
 * each call and draws every open panel, sliding it in with Mathf.SmoothDamp; for one second after
 * a panel closes it draws a copy whose buttons do nothing as it slides back out. Clicking a cell
 * stores its index in select and opens a confirm window. Confirming starts ShopBuy or ShopSell as
 * a coroutine, which change the inventory components on the object tagged Player_Manage and play
 * shop sounds. Start must run before the menu is drawn, because it caches the database, sound and
 * quest references that OnGUI and Zero_itemShopSlot depend on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Unity serializes the public fields, so most layout numbers, styles and text tables come from the
/// scene or prefab rather than from code; the exceptions are the values the constructor and Awake
/// set. The drawing code reads every field again on each OnGUI call, so a value changed at runtime
/// shows on the next GUI pass.
/// </summary>
[Serializable]
public class n_Shop : MonoBehaviour
{
	public string[] disp_SellingPrice; //売却時ポップアップで使う、「売値  」本体の値段も追加する。言語数は2（0が日本語で1が英語）

	public string[] selectKind; //品物そのものか、装備か選択するときに使う。言語数は2

	/// <summary>
	/// dispItem, dispEquip, dispSell, dispCancel, dispBuy and dispPrice are captions read as
	/// array[lang_Set_No_copy]. The constructor gives each of them 2 entries, so at those sizes the
	/// language index must be 0 or 1, or the lookup throws IndexOutOfRangeException.
	/// </summary>
	public string[] dispItem;

	public string[] dispEquip;

	public string[] dispSell;

	public string[] dispCancel;

	public string[] dispBuy;

	public string[] dispPrice;

	public string[] buyErrorLog_Money; //ショップメニューにエラー表示する文章。所持金が足らない時。言語数は2（0が日本語で1が英語）

	public string[] buyErrorLog_FullItem; //ショップメニューにエラー表示する文章。持ち物が全て埋まっている時。言語数は2（0が日本語で1が英語）

	public float erMsgGr_x; //ショップメニューにエラー表示するグループ

	public float erMsgGr_y; //ショップメニューにエラー表示するグループ

	public float erMsgGr_width; //ショップメニューにエラー表示するグループ

	public float erMsgGr_height; //ショップメニューにエラー表示するグループ

	/// <summary>
	/// The BK, Title and Btn rects are drawn inside GUI.BeginGroup with the erMsgGr rect, so their
	/// x and y count from the group's top-left corner, not from the screen.
	/// </summary>
	public float erMsgBK_x; //ショップメニューにエラー表示するブラックボックス

	public float erMsgBK_y; //ショップメニューにエラー表示するブラックボックス

	public float erMsgBK_width; //ショップメニューにエラー表示するブラックボックス

	public float erMsgBK_height; //ショップメニューにエラー表示するブラックボックス

	public float erMsgTitle_x; //ショップメニューにエラー表示する文章

	public float erMsgTitle_y; //ショップメニューにエラー表示する文章

	public float erMsgTitle_width; //ショップメニューにエラー表示する文章

	public float erMsgTitle_height; //ショップメニューにエラー表示する文章

	public float erMsgBtn_x; //ショップメニューにエラー表示するボタン

	public float erMsgBtn_y; //ショップメニューにエラー表示するボタン

	public float erMsgBtn_width; //ショップメニューにエラー表示するボタン

	public float erMsgBtn_height; //ショップメニューにエラー表示するボタン

	/// <summary>
	/// Each entry is an id into n_ItemData.usableItem, laid out cell by cell with 16 cells per
	/// page: entry 21 is the sixth cell of the second page. ShopBuy returns at once for id 0, and
	/// Zero_itemShopSlot writes 0 into the entries beyond the player's quest rank.
	/// </summary>
	public int[] itemShopSlot; //ショップで取り扱う品物の# （発売順）

	/// <summary>
	/// Assigned in Start from the n_Inventory on the Player_Manage object. OnGUI fetches its
	/// n_ItemData component on every call, so the menu must not be drawn before Start has run.
	/// </summary>
	public GameObject database;

	/// <summary>
	/// Cached in Start. Within this class only the close button of the sell-type popup calls
	/// through it, for ButtonColorFlg_Init; every other use fetches n_ShopMenu_Main again with
	/// GetComponent.
	/// </summary>
	public n_ShopMenu_Main shopMenu_Main_cash;

	/// <summary>
	/// Copied from n_ShopMenu_Main.shopMenuMain_flg on each Update. When it is false OnGUI draws
	/// nothing at all, the error popup included.
	/// </summary>
	public bool menu; //ショップメインメニュー表示フラグ

	public bool test_flg; //テスト用

	public bool shopMain; //ショップメインメニュー表示中フラグ

	/// <summary>
	/// Mirrors n_ShopMenu_Main.shopMenu_ItemBuy_flg. ShopBuy adds the bought item to the inventory
	/// only while this is set, and both buy confirm drawing and the buy list depend on it.
	/// </summary>
	public bool shopItem; //ショップで売っているアイテム表示中フラグ

	/// <summary>
	/// Mirrors shopMenu_ItemSell_flg. It drives only the item-or-equipment choice popup. Picking
	/// either option clears the source flag, so on the next Update this falls back to false and the
	/// popup slides out while the sell list slides in.
	/// </summary>
	public bool itemInven; //ショップで手持ちアイテムを売却中フラグ

	/// <summary>
	/// These are the two sell modes. The choice buttons set one of them and clear the other, and
	/// both close buttons clear both. ItemButton_Set16_SellItem and CancelItemSlot_ONflg_SellItem
	/// test only itemInvenItem_flg and treat false as equipment mode.
	/// </summary>
	public bool itemInvenItem_flg; //手持ち品物を売却する時

	public bool itemInvenEquip_flg; //手持ち装備品を売却する時

	/// <summary>
	/// Set by a click on a sell-list cell. While it is true, neither the sell-type popup nor its
	/// exit slide is drawn. The sell and cancel buttons of the window clear it.
	/// </summary>
	public bool sellwindow; //売る時のポップアップ。イエスかノーかを選ばないと閉じない

	public bool buywindow; //買う時のポップアップ。イエスかノーかを選ばないと閉じない

	/// <summary>
	/// Raised by ShopBuy. While it is true, both the open and exit branches of the buy list are
	/// skipped and the error popup is drawn instead. Pressing OK clears it, and the buy list
	/// reappears if shopItem is still set.
	/// </summary>
	public bool buyerror; //ショップで鑑賞するときに、お金が足りない、持ち物が満杯などで買えない時にエラー表示させるポップアップ

	/// <summary>
	/// The text the error popup shows. Before raising buyerror, ShopBuy overwrites it with
	/// buyErrorLog_Money or buyErrorLog_FullItem for the current language.
	/// </summary>
	public string buyErrorLog; //ポップアップに表示させる文章

	public bool enter; //Enterキーの連続入力防止

	/// <summary>
	/// Index of the last clicked cell, shared by both lists. The buy path reads it as an index into
	/// itemShopSlot. The sell path reads it as an index into itemSlot or equipSlot. Each confirm
	/// button acts on whatever value the most recent click left here.
	/// </summary>
	private int select; //クリックされたアイテムの指定用

	/// <summary>
	/// Copy of n_Menu_Main.menuMain_flg, refreshed on each Update from the Player_Manage object.
	/// </summary>
	public bool menuMain_copy_flg;

	/// <summary>
	/// Current x of the buy list group. OnGUI moves it toward 10.57 while the list is open, and
	/// toward -700 for a second after it closes. Awake starts it at -700.
	/// </summary>
	public float itemGroup_x; //商品リストの一時退避アニメ（ｘ座標）アニメ用。

	public float itemGroup_y; //商品リストの一時退避アニメ（ｙ座標）アニメ用。

	public float itemGroup_width; //商品リストの一時退避アニメ（横幅）アニメ用。

	public float itemGroup_height; //商品リストの一時退避アニメ（縦幅）アニメ用。

	public float itemSkelBlack_x; //商品リストの背景。

	public float itemSkelBlack_y; //商品リストの背景。

	public float itemSkelBlack_width; //商品リストの背景。

	public float itemSkelBlack_height; //商品リストの背景。

	public float tabs_x;

	public float tabs_y;

	/// <summary>
	/// pageTabStyle draws the four plain tab buttons in both lists. pageTabStyle_ON is drawn a
	/// second time over the active tab, so that tab looks selected.
	/// </summary>
	public GUIStyle pageTabStyle;

	public GUIStyle pageTabStyle_ON;

	public bool itemPage1_flg; //アイテムページ１を表示中かを判断するフラグ

	public bool itemPage2_flg; //アイテムページ２を表示中かを判断するフラグ

	public bool itemPage3_flg; //アイテムページ３を表示中かを判断するフラグ

	public bool itemPage4_flg; //アイテムページ４を表示中かを判断するフラグ

	public float itemsTabsGr_x;

	public float itemsTabsGr_y;

	public float itemsTabsGr_w;

	public float itemsTabsGr_h;

	/// <summary>
	/// SmoothDamp velocity state for the buy list slide. Only its x component is passed by ref.
	/// Because it carries over between calls, reversing direction mid-slide continues smoothly
	/// instead of restarting from rest.
	/// </summary>
	public Vector3 velocity_current_ItemGroup;

	public float items_x;

	public float items_y;

	/// <summary>
	/// One highlight flag per shop cell; 4 pages of 16 make the 64 entries. Clicking cell k sets
	/// entry k, and CancelItemSlot_ONflg clears the rest, so after a click exactly one is true.
	/// SlotProcess shows the first true entry.
	/// </summary>
	public bool[] selectShopItem_flg = new bool[64];

	public GUIStyle itemsNameStyle;

	public GUIStyle itemsDescriptionStyle;

	/// <summary>
	/// Overlay texture drawn with GUI.DrawTexture over the highlighted cell in both lists. It is
	/// drawn after the cell button, so it sits on top of the icon.
	/// </summary>
	public Texture2D currentSelectItem_Tex;

	/// <summary>
	/// Time.time stamp refreshed on each OnGUI call while the buy list is open. The exit branch
	/// draws the list sliding away for as long as Time.time is below this stamp plus one second.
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

	public float itemBuyCloseButton_x;

	public float itemBuyCloseButton_y;

	public float itemBuyCloseButton_width;

	public float itemBuyCloseButton_height;

	public GUIStyle itemBuyCloseButton_Style;

	public float buywindowGr_x;

	public float buywindowGr_y;

	public float buywindowGr_width;

	public float buywindowGr_height;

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

	public float selectSellTypeGr_x; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

	public float selectSellTypeGr_y; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

	public float selectSellTypeGr_width; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

	public float selectSellTypeGr_height; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

	public float selectSellTypeBK_x; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

	public float selectSellTypeBK_y; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

	public float selectSellTypeBK_width; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

	public float selectSellTypeBK_height; //手持ち品物を売る前に出てくる、物か装備品かを選択するためのポップアップ表示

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

	/// <summary>
	/// Start value for the sell-type popup slide on this call. It is copied from selectSellTypeGr_x
	/// before either branch runs, so both SmoothDamp calls begin from the x left by the previous
	/// call.
	/// </summary>
	public float currentSelectSellTypeGr_x; //x座標が変わって動く挙動を作るとき用の変数

	public Vector3 velocitySelectSellTypeGr;

	/// <summary>
	/// The same one-second exit stamp as item_GroupMenu_RemainingTime, used for the
	/// item-or-equipment choice popup.
	/// </summary>
	public float selectSellType_RemainingTime;

	public float p_current_ItemGroup_x;

	public Vector3 p_velocity_current_ItemGroup;

	/// <summary>
	/// Current x of the sell list group. Awake starts it at 1300. OnGUI moves it toward 641.2 while
	/// a sell mode is active and back toward 1300 afterwards.
	/// </summary>
	public float p_itemGroup_x; //商品リストの一時退避アニメ（ｘ座標）アニメ用。

	public float p_itemGroup_y; //商品リストの一時退避アニメ（ｙ座標）アニメ用。

	public float p_itemGroup_width; //商品リストの一時退避アニメ（横幅）アニメ用。

	public float p_itemGroup_height; //商品リストの一時退避アニメ（縦幅）アニメ用。

	public float p_itemSkelBlack_x; //商品リストの背景。

	public float p_itemSkelBlack_y; //商品リストの背景。

	public float p_itemSkelBlack_width; //商品リストの背景。

	public float p_itemSkelBlack_height; //商品リストの背景。

	public float p_itemsTabsGr_x; //白いゲージタブを表示しているグループ

	public float p_itemsTabsGr_y; //白いゲージタブを表示しているグループ

	public float p_itemsTabsGr_w; //白いゲージタブを表示しているグループ

	public float p_itemsTabsGr_h; //白いゲージタブを表示しているグループ

	public float p_tabs_x;

	public float p_tabs_y;

	public float p_tabs_width;

	public float p_tabs_height;

	public bool p_itemPage1_flg; //アイテムページ１を表示中かを判断するフラグ

	public bool p_itemPage2_flg; //アイテムページ２を表示中かを判断するフラグ

	public bool p_itemPage3_flg; //アイテムページ３を表示中かを判断するフラグ

	public bool p_itemPage4_flg; //アイテムページ４を表示中かを判断するフラグ

	/// <summary>
	/// One highlight flag per inventory item cell, 64 entries for 4 pages of 16.
	/// CancelItemSlot_ONflg_SellItem keeps only the clicked one, and SlotProcess_SellItem shows the
	/// first true one.
	/// </summary>
	public bool[] p_DrawBigItemImg_flg = new bool[64];

	public float p_items_x;

	public float p_items_y;

	public GUIStyle itemQuantityStyle;

	/// <summary>
	/// One-second exit stamp for the sell list, refreshed on each call while either sell mode is
	/// active.
	/// </summary>
	public float sellItemGroup_RemainingTime;

	public float selectBuyItemInform_Gr_x;

	public float selectBuyItemInform_Gr_y;

	public float selectBuyItemInform_Gr_width;

	public float selectBuyItemInform_Gr_height;

	public float p_itemSellCloseButton_x;

	public float p_itemSellCloseButton_y;

	public float p_itemSellCloseButton_width;

	public float p_itemSellCloseButton_height;

	public float sellwindowGr_x;

	public float sellwindowGr_y;

	public float sellwindowGr_width;

	public float sellwindowGr_height;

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

	public bool e_itemPage2_flg;

	public bool e_itemPage3_flg;

	public bool e_itemPage4_flg;

	/// <summary>
	/// Highlight flags for equipment cells. They work the same way as p_DrawBigItemImg_flg and are
	/// used when itemInvenItem_flg is false.
	/// </summary>
	public bool[] e_DiscriptEquip_flg = new bool[64];

	public GameObject player_Manage_cash;

	public n_QuestManage_Player questManage_Player_cash;

	/// <summary>
	/// Found in Start by the VoiceEquipShop_DB tag. ShopBuy and ShopSell play its vo_ThankYou clip
	/// half a second after a sale.
	/// </summary>
	private n_Voice_ItemShop_DB voice_ItemShop_DB_cash;

	/// <summary>
	/// Vertical step between the three description boxes in SlotProcess and SlotProcess_SellItem.
	/// With the default 30, the boxes start at 10, 40 and 70 below selectBuyItemInformDiscri_y.
	/// </summary>
	public float kaigou_Dist = 30f;

	public AudioSource pSE_AudioSource_cash;

	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	/// <summary>
	/// Language index used for every text array lookup in this class. Init_Lang_Set fills it in
	/// Start, and Language_Set_No_Change can replace it later.
	/// </summary>
	public int lang_Set_No_copy;

	/// <summary>
	/// Sets defaults before Unity deserializes the component; serialized public values then replace
	/// them. Awake later sets itemGroup_x to -700, so the -800 here never reaches a drawn frame.
	/// </summary>
	public n_Shop()
	{
		this.disp_SellingPrice = new string[2];
		this.selectKind = new string[2];
		this.dispItem = new string[2];
		this.dispEquip = new string[2];
		this.dispSell = new string[2];
		this.dispCancel = new string[2];
		this.dispBuy = new string[2];
		this.dispPrice = new string[2];
		this.buyErrorLog_Money = new string[2];
		this.buyErrorLog_FullItem = new string[2];
		// ItemButton_Set16 reads entries start_num through start_num+15, so the array must reach
		// that far for each page that is drawn; all four pages need 64 entries. At runtime the
		// serialized length is the one that counts.
		this.itemShopSlot = new int[8];
		// Default message text; ShopBuy replaces it with a localized message before showing the
		// error popup.
		this.buyErrorLog = "Not Enough Cash";
		this.itemGroup_x = -800f;
		this.velocity_current_ItemGroup = Vector3.zero;
		this.velocitySelectSellTypeGr = Vector3.zero;
		this.p_velocity_current_ItemGroup = Vector3.zero;
	}

	/// <summary>
	/// Replaces the language index at once. Text lookups are not cached, so the next OnGUI call
	/// draws every label in the new language.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		this.lang_Set_No_copy = lang_Set_No;
	}

	/// <summary>
	/// Reads the current index from the n_Language_Controll on the Player_Manage object. Start
	/// calls it last, after the other references are found.
	/// </summary>
	public virtual void Init_Lang_Set()
	{
		this.lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	/// <summary>
	/// Caches the AudioSource on the object tagged SE_AudioSystem, then follows its
	/// n_SE_AudioSystem component's pMenu_SE object to the n_pMenu_SE_DB that holds the menu clips.
	/// Every PlayOneShot in this class goes through these two references, so this has to run before
	/// any shop button can be clicked.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{
		this.pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		this.pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)this.pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	/// <summary>
	/// Puts each panel at its hidden start x and selects page 1 in the buy list and in both sell
	/// page sets, so the first open slides in from that x and shows page 1.
	/// </summary>
	public virtual void Awake()
	{
		this.itemPage1_flg = true;
		this.itemPage2_flg = false;
		this.itemPage3_flg = false;
		this.itemPage4_flg = false;
		this.itemGroup_x = -700f;
		this.selectSellTypeGr_x = -600f;
		this.p_itemGroup_x = 1300f;
		this.p_itemPage1_flg = true;
		this.p_itemPage2_flg = false;
		this.p_itemPage3_flg = false;
		this.p_itemPage4_flg = false;
		this.e_itemPage1_flg = true;
		this.e_itemPage2_flg = false;
		this.e_itemPage3_flg = false;
		this.e_itemPage4_flg = false;
	}

	/// <summary>
	/// Gathers references from tagged objects, then runs the setup steps that depend on them.
	/// Zero_itemShopSlot reads questManage_Player_cash, so it must come after that field is
	/// assigned.
	/// </summary>
	public virtual void Start()
	{
		this.shopMenu_Main_cash = (n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main));
		this.voice_ItemShop_DB_cash = (n_Voice_ItemShop_DB)GameObject.FindGameObjectWithTag("VoiceEquipShop_DB").GetComponent(typeof(n_Voice_ItemShop_DB));
		this.database = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database;
		this.player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		this.questManage_Player_cash = (n_QuestManage_Player)this.player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		this.Zero_itemShopSlot();
		this.Cash_SE_AudioSystem();
		this.Init_Lang_Set();
	}

	/// <summary>
	/// Trims the shop stock by quest rank. Ranks 1 to 7 keep a fixed number of leading entries and
	/// write 0 into the rest. Rank 3 keeps 23, so with a 64-entry array entries 23 to 63 become 0
	/// and those cells show id 0. Start calls it once, so a later rank change takes effect only if
	/// this is called again.
	/// </summary>
	public virtual void Zero_itemShopSlot()
	{
		int keepCount = this.itemShopSlot.Length;
		// Ranks 1 to 7 keep 4, 13, 23, 30, 35, 41 and 47 entries. Any other rank leaves keepCount
		// at the array length.
		if (this.questManage_Player_cash.quest_RankLv == 1)
		{
			keepCount = 4;
		}
		else if (this.questManage_Player_cash.quest_RankLv == 2)
		{
			keepCount = 13;
		}
		else if (this.questManage_Player_cash.quest_RankLv == 3)
		{
			keepCount = 23;
		}
		else if (this.questManage_Player_cash.quest_RankLv == 4)
		{
			keepCount = 30;
		}
		else if (this.questManage_Player_cash.quest_RankLv == 5)
		{
			keepCount = 35;
		}
		else if (this.questManage_Player_cash.quest_RankLv == 6)
		{
			keepCount = 41;
		}
		else if (this.questManage_Player_cash.quest_RankLv == 7)
		{
			keepCount = 47;
		}
		// Ranks of 8 and above skip the loop and leave every entry as it is. A rank below 1 also
		// changes nothing, because keepCount still equals the length.
		if (this.questManage_Player_cash.quest_RankLv < 8)
		{
			int i = 0;
			i = keepCount;
			// When keepCount is at or beyond the array length, for example 13 with an 8-entry
			// array, the loop body never runs.
			while (i < this.itemShopSlot.Length)
			{
				this.itemShopSlot[i] = 0;
				i++;
			}
		}
	}

	/// <summary>
	/// Polls the other menu components every frame instead of being notified of changes; OnGUI then
	/// works only from these copied flags.
	/// </summary>
	public virtual void Update()
	{
		this.menuMain_copy_flg = ((n_Menu_Main)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Menu_Main))).menuMain_flg;
		this.menu = ((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg;
		// shopItem and itemInven are refreshed only while the shop menu is open. After it closes
		// they keep their last values until it opens again.
		if (this.menu)
		{
			this.shopItem = ((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemBuy_flg;
			this.itemInven = ((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemSell_flg;
		}
	}

	/// <summary>
	/// Coroutine started by the buy button. It does nothing for id 0. Without enough cash it shows
	/// the money error. Otherwise, while the buy list is showing, it adds one of the item and shows
	/// the full-inventory error if AddItem returns true. On success it subtracts price, plays the
	/// register clip, waits half a second and plays the thank-you voice. slot and dataItem are not
	/// read.
	/// </summary>
	public virtual IEnumerator ShopBuy(int id, int slot, int price, n_ItemData dataItem)
	{
		if (id == 0)
		{
			yield break;
		}
		n_Inventory nInventory_copy = (n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory));
		// Example: with cash 90 and price 100, the error popup opens and the cancel sound plays,
		// and neither money nor inventory changes. With cash exactly 100 the purchase goes on.
		if (nInventory_copy.cash < price)
		{
			this.buyErrorLog = this.buyErrorLog_Money[this.lang_Set_No_copy];
			this.buyerror = true;
			this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
		}
		else
		{
			if (this.shopItem)
			{
				// AddItem runs before the cash is subtracted, so when it returns true the
				// coroutine stops and the cash stays untouched.
				bool full = nInventory_copy.AddItem(id, 1);
				if (full)
				{
					this.buyErrorLog = this.buyErrorLog_FullItem[this.lang_Set_No_copy];
					this.buyerror = true;
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
					yield break;
				}
			}
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).cash = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).cash - price;
			this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.registerShop);
			// The yield spreads the coroutine over frames: the register clip plays now, and the
			// voice lines run half a second later.
			yield return new WaitForSeconds(0.5f);
			// The voice plays on this object's own AudioSource through the legacy audio property,
			// separate from the shared SE source used for menu clips.
			this.audio.clip = this.voice_ItemShop_DB_cash.voiceItemShop.vo_ThankYou;
			this.audio.PlayOneShot(this.voice_ItemShop_DB_cash.voiceItemShop.vo_ThankYou);
		}
	}

	/// <summary>
	/// Coroutine started by the sell button, which passes half the list price. It removes one unit
	/// from slot in the active mode, pays price through n_Inventory.Add_Money, then plays the
	/// register clip and, half a second later, the thank-you voice. For id 0 it stops before any
	/// change.
	/// </summary>
	public virtual IEnumerator ShopSell(int id, int slot, int price, n_ItemData dataItem)
	{
		if (id == 0)
		{
			yield break;
		}
		// Example: a count of 3 at slot 5 becomes 2 and the slot keeps its id. A count of 1
		// becomes 0, so the slot id and count are both set to 0 and AutoSortItem is called.
		if (this.itemInvenItem_flg)
		{
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity[slot] = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity[slot] - 1;
			if (((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity[slot] <= 0)
			{
				((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemSlot[slot] = 0;
				((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemQuantity[slot] = 0;
				((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).AutoSortItem();
			}
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).Add_Money(price);
		}
		// The equipment branch does the same on n_Inventory_Equip but still pays through
		// n_Inventory.Add_Money. The sell-type buttons set at most one of the two flags, so at
		// most one branch runs.
		if (this.itemInvenEquip_flg)
		{
			((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity[slot] = ((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity[slot] - 1;
			if (((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity[slot] <= 0)
			{
				((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipSlot[slot] = 0;
				((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipQuantity[slot] = 0;
				((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).AutoSortEquipment();
			}
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).Add_Money(price);
		}
		this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.registerShop);
		yield return new WaitForSeconds(0.5f);
		this.audio.clip = this.voice_ItemShop_DB_cash.voiceItemShop.vo_ThankYou;
		this.audio.PlayOneShot(this.voice_ItemShop_DB_cash.voiceItemShop.vo_ThankYou);
	}

	/// <summary>
	/// Draws the shop in this order: sell-type popup, sell list, sell confirm window, buy list, buy
	/// confirm window, error popup. IMGUI paints later calls over earlier ones, so the popups and
	/// the error box lie over the lists. The slides use SmoothDamp inside OnGUI, which Unity can
	/// call more than once per frame for different events, and each call advances the slide.
	/// </summary>
	public virtual void OnGUI()
	{
		if (this.menu)
		{
			// The database component and the inventory arrays are fetched again on every call, so
			// counts and slots changed by ShopSell appear on the next draw.
			n_ItemData nItemData = (n_ItemData)this.database.GetComponent(typeof(n_ItemData));
			n_Inventory nInventory = (n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory));
			n_Inventory_Equip nInventoryEquip = (n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip));
			int[] itemQuantity = nInventory.itemQuantity;
			int[] equipQuantity = nInventoryEquip.equipQuantity;
			int cash = nInventory.cash;
			int[] itemSlot = nInventory.itemSlot;
			int[] equipSlot = nInventoryEquip.equipSlot;
			// When closeButtonGUISkin is assigned, it becomes GUI.skin for the rest of this call.
			// The string styles "CloseButton_Style" and "BuyErrorMsg" are looked up by name in the
			// current skin, so that skin needs styles with those names.
			if (this.closeButtonGUISkin)
			{
				GUI.skin = this.closeButtonGUISkin;
			}
			this.currentSelectSellTypeGr_x = this.selectSellTypeGr_x;
			// Open branch of the item-or-equipment choice popup, shown while the menu's sell flag
			// is up and no sell confirm window is open. SmoothDamp moves the group toward x 370.4
			// with a smooth time of 0.05 s and a max speed of 2800.
			if (this.menu && this.itemInven && !this.sellwindow)
			{
				this.selectSellTypeGr_x = Mathf.SmoothDamp(this.currentSelectSellTypeGr_x, 370.4f, ref this.velocitySelectSellTypeGr.x, 0.05f, 2800f);
				GUI.BeginGroup(new Rect(this.selectSellTypeGr_x, this.selectSellTypeGr_y, this.selectSellTypeGr_width, this.selectSellTypeGr_height));
				GUI.Box(new Rect(this.selectSellTypeBK_x, this.selectSellTypeBK_y, this.selectSellTypeBK_width, this.selectSellTypeBK_height), string.Empty);
				// Closing the choice popup sends the player back to the main shop menu through
				// shopMenuMain_flg2 and clears both sell modes, so no sell list opens.
				if (GUI.Button(new Rect(this.selectTypeClose_x, this.selectTypeClose_y, this.selectTypeClose_width, this.selectTypeClose_height), "X", "CloseButton_Style"))
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemSell_flg = false;
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg2 = true;
					this.itemInvenItem_flg = false;
					this.itemInvenEquip_flg = false;
					this.shopMenu_Main_cash.ButtonColorFlg_Init();
				}
				GUI.Label(new Rect(this.selectSellTypeTitle_x, this.selectSellTypeTitle_y, this.selectSellTypeTitle_width, this.selectSellTypeTitle_height), this.selectKind[this.lang_Set_No_copy], this.buyCanselStyle);
				// Choosing items enters item mode, opens item page 1 and clears every equipment
				// page flag. The tab and page code later tests the p and e flags together with OR,
				// so clearing the e set keeps a second page from being drawn over the first.
				if (GUI.Button(new Rect(this.selectItemSell_Cell_x, this.selectItemSell_Cell_y, this.selectItemSell_Cell_width, this.selectItemSell_Cell_height), this.dispItem[this.lang_Set_No_copy]))
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
					this.itemInvenItem_flg = true;
					this.itemInvenEquip_flg = false;
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemSell_flg = false;
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg2 = false;
					this.p_itemPage1_flg = true;
					this.p_itemPage2_flg = false;
					this.p_itemPage3_flg = false;
					this.p_itemPage4_flg = false;
					this.e_itemPage1_flg = false;
					this.e_itemPage2_flg = false;
					this.e_itemPage3_flg = false;
					this.e_itemPage4_flg = false;
				}
				// The equipment choice mirrors the item choice: it opens equipment page 1 and
				// clears all item page flags.
				if (GUI.Button(new Rect(this.selectEquipSell_Cell_x, this.selectEquipSell_Cell_y, this.selectEquipSell_Cell_width, this.selectEquipSell_Cell_height), this.dispEquip[this.lang_Set_No_copy]))
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
					this.itemInvenItem_flg = false;
					this.itemInvenEquip_flg = true;
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemSell_flg = false;
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg2 = false;
					this.p_itemPage1_flg = false;
					this.p_itemPage2_flg = false;
					this.p_itemPage3_flg = false;
					this.p_itemPage4_flg = false;
					this.e_itemPage1_flg = true;
					this.e_itemPage2_flg = false;
					this.e_itemPage3_flg = false;
					this.e_itemPage4_flg = false;
				}
				GUI.EndGroup();
				// Stamped on every call while the popup is open, so the exit branch below gets a
				// full second from the moment it closes.
				this.selectSellType_RemainingTime = Time.time;
			}
			// Exit branch of the choice popup. It runs while the popup is closed but was stamped
			// less than a second ago: closed at Time.time 20.3, it draws until 21.3, sliding
			// toward x -600. Its buttons have empty bodies, so clicks during the slide do nothing.
			if (this.menu && !this.itemInven && !this.sellwindow && this.selectSellType_RemainingTime + 1f > Time.time)
			{
				this.selectSellTypeGr_x = Mathf.SmoothDamp(this.currentSelectSellTypeGr_x, -600f, ref this.velocitySelectSellTypeGr.x, 0.05f, 2800f);
				GUI.BeginGroup(new Rect(this.selectSellTypeGr_x, this.selectSellTypeGr_y, this.selectSellTypeGr_width, this.selectSellTypeGr_height));
				GUI.Box(new Rect(this.selectSellTypeBK_x, this.selectSellTypeBK_y, this.selectSellTypeBK_width, this.selectSellTypeBK_height), string.Empty);
				if (GUI.Button(new Rect(this.selectTypeClose_x, this.selectTypeClose_y, this.selectTypeClose_width, this.selectTypeClose_height), "X", "CloseButton_Style"))
				{
				}
				GUI.Label(new Rect(this.selectSellTypeTitle_x, this.selectSellTypeTitle_y, this.selectSellTypeTitle_width, this.selectSellTypeTitle_height), this.selectKind[this.lang_Set_No_copy], this.buyCanselStyle);
				if (GUI.Button(new Rect(this.selectItemSell_Cell_x, this.selectItemSell_Cell_y, this.selectItemSell_Cell_width, this.selectItemSell_Cell_height), this.dispItem[this.lang_Set_No_copy]))
				{
				}
				if (GUI.Button(new Rect(this.selectEquipSell_Cell_x, this.selectEquipSell_Cell_y, this.selectEquipSell_Cell_width, this.selectEquipSell_Cell_height), this.dispEquip[this.lang_Set_No_copy]))
				{
				}
				GUI.EndGroup();
			}
			// Both sell list branches start SmoothDamp from this value, the x left by the previous
			// call.
			float startPItemGroupX = this.p_itemGroup_x;
			// Open branch of the sell list, shown whenever a sell mode is active, even while the
			// sell confirm window is up.
			if (this.menu && (this.itemInvenItem_flg || this.itemInvenEquip_flg))
			{
				// Slides toward x 641.2 with a smooth time of 0.1 s and a max speed of 2700.
				this.p_itemGroup_x = Mathf.SmoothDamp(startPItemGroupX, 641.2f, ref this.p_velocity_current_ItemGroup.x, 0.1f, 2700f);
				GUI.BeginGroup(new Rect(this.p_itemGroup_x, this.p_itemGroup_y, this.p_itemGroup_width, this.p_itemGroup_height));
				GUI.Box(new Rect(this.p_itemSkelBlack_x, this.p_itemSkelBlack_y, this.p_itemSkelBlack_width, this.p_itemSkelBlack_height), string.Empty);
				GUI.BeginGroup(new Rect(this.p_itemsTabsGr_x, this.p_itemsTabsGr_y, this.p_itemsTabsGr_w, this.p_itemsTabsGr_h));
				// The tab buttons sit 100 px apart, 80 x 64 each, inside the tabs group. A click
				// updates the item page set or the equipment page set according to the mode, and
				// plays the tab sound only when the page actually changes.
				if (GUI.Button(new Rect(this.p_tabs_x, this.p_tabs_y, 80f, 64f), "Page1", this.pageTabStyle))
				{
					if (this.itemInvenItem_flg)
					{
						if (!this.p_itemPage1_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.p_itemPage1_flg = true;
						this.p_itemPage2_flg = false;
						this.p_itemPage3_flg = false;
						this.p_itemPage4_flg = false;
					}
					else
					{
						if (!this.e_itemPage1_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.e_itemPage1_flg = true;
						this.e_itemPage2_flg = false;
						this.e_itemPage3_flg = false;
						this.e_itemPage4_flg = false;
					}
				}
				if (GUI.Button(new Rect(this.p_tabs_x + 100f, this.p_tabs_y, 80f, 64f), "Page2", this.pageTabStyle))
				{
					if (this.itemInvenItem_flg)
					{
						if (!this.p_itemPage2_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.p_itemPage1_flg = false;
						this.p_itemPage2_flg = true;
						this.p_itemPage3_flg = false;
						this.p_itemPage4_flg = false;
					}
					else
					{
						if (!this.e_itemPage2_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.e_itemPage1_flg = false;
						this.e_itemPage2_flg = true;
						this.e_itemPage3_flg = false;
						this.e_itemPage4_flg = false;
					}
				}
				if (GUI.Button(new Rect(this.p_tabs_x + 200f, this.p_tabs_y, 80f, 64f), "Page3", this.pageTabStyle))
				{
					if (this.itemInvenItem_flg)
					{
						if (!this.p_itemPage3_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.p_itemPage1_flg = false;
						this.p_itemPage2_flg = false;
						this.p_itemPage3_flg = true;
						this.p_itemPage4_flg = false;
					}
					else
					{
						if (!this.e_itemPage3_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.e_itemPage1_flg = false;
						this.e_itemPage2_flg = false;
						this.e_itemPage3_flg = true;
						this.e_itemPage4_flg = false;
					}
				}
				if (GUI.Button(new Rect(this.p_tabs_x + 300f, this.p_tabs_y, 80f, 64f), "Page4", this.pageTabStyle))
				{
					if (this.itemInvenItem_flg)
					{
						if (!this.p_itemPage4_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.p_itemPage1_flg = false;
						this.p_itemPage2_flg = false;
						this.p_itemPage3_flg = false;
						this.p_itemPage4_flg = true;
					}
					else
					{
						if (!this.e_itemPage4_flg)
						{
							this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
						}
						this.e_itemPage1_flg = false;
						this.e_itemPage2_flg = false;
						this.e_itemPage3_flg = false;
						this.e_itemPage4_flg = true;
					}
				}
				// Draws the active tab again with pageTabStyle_ON. Being drawn later, it paints
				// over the plain button at the same rect.
				if (this.p_itemPage1_flg || this.e_itemPage1_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x, this.p_tabs_y, 80f, 64f), "Page1", this.pageTabStyle_ON);
				}
				if (this.p_itemPage2_flg || this.e_itemPage2_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x + 100f, this.p_tabs_y, 80f, 64f), "Page2", this.pageTabStyle_ON);
				}
				if (this.p_itemPage3_flg || this.e_itemPage3_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x + 200f, this.p_tabs_y, 80f, 64f), "Page3", this.pageTabStyle_ON);
				}
				if (this.p_itemPage4_flg || this.e_itemPage4_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x + 300f, this.p_tabs_y, 80f, 64f), "Page4", this.pageTabStyle_ON);
				}
				// Page n shows inventory indexes 16(n-1) through 16(n-1)+15, so the four pages
				// cover 0 to 63, matching the 64 highlight flags. These cells are drawn inside the
				// tabs group, so p_items_x and p_items_y count from that group's corner.
				if (this.p_itemPage1_flg || this.e_itemPage1_flg)
				{
					this.ItemButton_Set16_SellItem(0, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				if (this.p_itemPage2_flg || this.e_itemPage2_flg)
				{
					this.ItemButton_Set16_SellItem(16, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				if (this.p_itemPage3_flg || this.e_itemPage3_flg)
				{
					this.ItemButton_Set16_SellItem(32, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				if (this.p_itemPage4_flg || this.e_itemPage4_flg)
				{
					this.ItemButton_Set16_SellItem(48, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				GUI.EndGroup();
				// The close button is drawn after the tabs group ends, so its rect counts from the
				// sell list group's corner. It returns to the main shop menu, closes any sell
				// window, resets both page sets to page 1 and calls the highlight reset.
				if (GUI.Button(new Rect(this.p_itemSellCloseButton_x, this.p_itemSellCloseButton_y, this.p_itemSellCloseButton_width, this.p_itemSellCloseButton_height), "X", "CloseButton_Style"))
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemBuy_flg = false;
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg2 = true;
					this.itemInvenItem_flg = false;
					this.itemInvenEquip_flg = false;
					this.sellwindow = false;
					this.p_itemPage1_flg = true;
					this.p_itemPage2_flg = false;
					this.p_itemPage3_flg = false;
					this.p_itemPage4_flg = false;
					this.e_itemPage1_flg = true;
					this.e_itemPage2_flg = false;
					this.e_itemPage3_flg = false;
					this.e_itemPage4_flg = false;
					this.CancelItemSlot_ONflg_ALL_SellItem();
				}
				GUI.EndGroup();
				// Refreshed on each open call; once neither mode is active, the one-second exit
				// slide starts from this time.
				this.sellItemGroup_RemainingTime = Time.time;
			}
			// Exit branch of the sell list. It slides toward x 1300 for a second after both modes
			// are cleared, and its tabs and close button do nothing.
			if (this.menu && !this.itemInvenItem_flg && !this.itemInvenEquip_flg && this.sellItemGroup_RemainingTime + 1f > Time.time)
			{
				this.p_itemGroup_x = Mathf.SmoothDamp(startPItemGroupX, 1300f, ref this.p_velocity_current_ItemGroup.x, 0.1f, 2700f);
				GUI.BeginGroup(new Rect(this.p_itemGroup_x, this.p_itemGroup_y, this.p_itemGroup_width, this.p_itemGroup_height));
				GUI.Box(new Rect(this.p_itemSkelBlack_x, this.p_itemSkelBlack_y, this.p_itemSkelBlack_width, this.p_itemSkelBlack_height), string.Empty);
				GUI.BeginGroup(new Rect(this.p_itemsTabsGr_x, this.p_itemsTabsGr_y, this.p_itemsTabsGr_w, this.p_itemsTabsGr_h));
				if (GUI.Button(new Rect(this.p_tabs_x, this.p_tabs_y, 80f, 64f), "Page1", this.pageTabStyle))
				{
				}
				if (GUI.Button(new Rect(this.p_tabs_x + 100f, this.p_tabs_y, 80f, 64f), "Page2", this.pageTabStyle))
				{
				}
				if (GUI.Button(new Rect(this.p_tabs_x + 200f, this.p_tabs_y, 80f, 64f), "Page3", this.pageTabStyle))
				{
				}
				if (GUI.Button(new Rect(this.p_tabs_x + 300f, this.p_tabs_y, 80f, 64f), "Page4", this.pageTabStyle))
				{
				}
				if (this.p_itemPage1_flg || this.e_itemPage1_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x, this.p_tabs_y, 80f, 64f), "Page1", this.pageTabStyle_ON);
				}
				if (this.p_itemPage2_flg || this.e_itemPage2_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x + 100f, this.p_tabs_y, 80f, 64f), "Page2", this.pageTabStyle_ON);
				}
				if (this.p_itemPage3_flg || this.e_itemPage3_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x + 200f, this.p_tabs_y, 80f, 64f), "Page3", this.pageTabStyle_ON);
				}
				if (this.p_itemPage4_flg || this.e_itemPage4_flg)
				{
					GUI.Button(new Rect(this.p_tabs_x + 300f, this.p_tabs_y, 80f, 64f), "Page4", this.pageTabStyle_ON);
				}
				// Only the item page flags are checked here. An equipment page has no cells drawn
				// during the exit slide, and they take no clicks.
				GUI.enabled = false;
				if (this.p_itemPage1_flg)
				{
					this.ItemButton_Set16_SellItem(0, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				if (this.p_itemPage2_flg)
				{
					this.ItemButton_Set16_SellItem(16, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				if (this.p_itemPage3_flg)
				{
					this.ItemButton_Set16_SellItem(32, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				if (this.p_itemPage4_flg)
				{
					this.ItemButton_Set16_SellItem(48, nItemData, itemQuantity, equipQuantity, cash, itemSlot, equipSlot);
				}
				GUI.enabled = true;
				GUI.EndGroup();
				if (GUI.Button(new Rect(this.p_itemSellCloseButton_x, this.p_itemSellCloseButton_y, this.p_itemSellCloseButton_width, this.p_itemSellCloseButton_height), "X", "CloseButton_Style"))
				{
				}
				GUI.EndGroup();
			}
			// Sell confirm window, drawn in the layout for the active mode. SlotProcess_SellItem
			// fills the info group from the first highlighted cell, while the sell button acts on
			// select.
			if (this.menu && this.sellwindow)
			{
				if (this.itemInvenItem_flg)
				{
					GUI.BeginGroup(new Rect(this.sellwindowGr_x, this.sellwindowGr_y, this.sellwindowGr_width, this.sellwindowGr_height));
					GUI.Box(new Rect(this.sellwindow_x, this.sellwindow_y, this.sellwindow_width, this.sellwindow_height), string.Empty);
					GUI.BeginGroup(new Rect(this.selectBuyItemInform_Gr_x, this.selectBuyItemInform_Gr_y, this.selectBuyItemInform_Gr_width, this.selectBuyItemInform_Gr_height));
					// Called inside the selectBuyItemInform_Gr group, so the name, price and
					// description rects count from that group's corner rather than from the
					// window's.
					this.SlotProcess_SellItem(nItemData);
					GUI.EndGroup();
					GUI.Box(new Rect(this.sellCell_x, this.sellCell_y, this.sellCell_width, this.sellCell_height), string.Empty);
					if (GUI.Button(new Rect(this.sellCell_x, this.sellCell_y, this.sellCell_width, this.sellCell_height), this.dispSell[this.lang_Set_No_copy]))
					{
						// Sells at half the list price using integer division: a price of 25 pays
						// 12. The window closes here at once while ShopSell goes on as a
						// coroutine.
						this.StartCoroutine_Auto(this.ShopSell(itemSlot[this.select], this.select, nItemData.usableItem[itemSlot[this.select]].price / 2, nItemData));
						this.sellwindow = false;
					}
					GUI.Box(new Rect(this.cancelSellCell_x, this.cancelSellCell_y, this.cancelSellCell_width, this.cancelSellCell_height), string.Empty);
					if (GUI.Button(new Rect(this.cancelSellCell_x, this.cancelSellCell_y, this.cancelSellCell_width, this.cancelSellCell_height), this.dispCancel[this.lang_Set_No_copy]))
					{
						this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
						this.sellwindow = false;
					}
					GUI.EndGroup();
				}
				if (this.itemInvenEquip_flg)
				{
					GUI.BeginGroup(new Rect(this.sellwindowGr_x, this.sellwindowGr_y, this.sellwindowGr_width, this.sellwindowGr_height));
					GUI.Box(new Rect(this.sellwindow_x, this.sellwindow_y, this.sellwindow_width, this.sellwindow_height), string.Empty);
					GUI.BeginGroup(new Rect(this.selectBuyItemInform_Gr_x, this.selectBuyItemInform_Gr_y, this.selectBuyItemInform_Gr_width, this.selectBuyItemInform_Gr_height));
					this.SlotProcess_SellItem(nItemData);
					GUI.EndGroup();
					GUI.Box(new Rect(this.sellCell_x, this.sellCell_y, this.sellCell_width, this.sellCell_height), string.Empty);
					if (GUI.Button(new Rect(this.sellCell_x, this.sellCell_y, this.sellCell_width, this.sellCell_height), this.dispSell[this.lang_Set_No_copy]))
					{
						// Same as the item case, with the id and price taken from equipSlot and
						// dataItem.equipment.
						this.StartCoroutine_Auto(this.ShopSell(equipSlot[this.select], this.select, nItemData.equipment[equipSlot[this.select]].price / 2, nItemData));
						this.sellwindow = false;
					}
					GUI.Box(new Rect(this.cancelSellCell_x, this.cancelSellCell_y, this.cancelSellCell_width, this.cancelSellCell_height), string.Empty);
					if (GUI.Button(new Rect(this.cancelSellCell_x, this.cancelSellCell_y, this.cancelSellCell_width, this.cancelSellCell_height), this.dispCancel[this.lang_Set_No_copy]))
					{
						this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
						this.sellwindow = false;
					}
					GUI.EndGroup();
				}
			}
			// Start x shared by the two buy list branches for this call.
			float startItemGroupX = this.itemGroup_x;
			// Open branch of the buy list. It needs the buy flag and no error popup, so an error
			// makes the list vanish at once; it slides back from its last x after OK is pressed.
			if (this.menu && this.shopItem && !this.buyerror)
			{
				// Slides toward x 10.57 with a smooth time of 0.1 s and a max speed of 1300,
				// slower than the sell list.
				this.itemGroup_x = Mathf.SmoothDamp(startItemGroupX, 10.57f, ref this.velocity_current_ItemGroup.x, 0.1f, 1300f);
				GUI.BeginGroup(new Rect(this.itemGroup_x, this.itemGroup_y, this.itemGroup_width, this.itemGroup_height));
				GUI.Box(new Rect(this.itemSkelBlack_x, this.itemSkelBlack_y, this.itemSkelBlack_width, this.itemSkelBlack_height), string.Empty);
				GUI.BeginGroup(new Rect(this.itemsTabsGr_x, this.itemsTabsGr_y, this.itemsTabsGr_w, this.itemsTabsGr_h));
				// Uses the same tab pattern as the sell list with a single page set; the tab sound
				// plays only on a real page change.
				if (GUI.Button(new Rect(this.tabs_x, this.tabs_y, 80f, 64f), "Page1", this.pageTabStyle))
				{
					if (!this.itemPage1_flg)
					{
						this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
					}
					this.itemPage1_flg = true;
					this.itemPage2_flg = false;
					this.itemPage3_flg = false;
					this.itemPage4_flg = false;
				}
				if (GUI.Button(new Rect(this.tabs_x + 100f, this.tabs_y, 80f, 64f), "Page2", this.pageTabStyle))
				{
					if (!this.itemPage2_flg)
					{
						this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
					}
					this.itemPage1_flg = false;
					this.itemPage2_flg = true;
					this.itemPage3_flg = false;
					this.itemPage4_flg = false;
				}
				if (GUI.Button(new Rect(this.tabs_x + 200f, this.tabs_y, 80f, 64f), "Page3", this.pageTabStyle))
				{
					if (!this.itemPage3_flg)
					{
						this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
					}
					this.itemPage1_flg = false;
					this.itemPage2_flg = false;
					this.itemPage3_flg = true;
					this.itemPage4_flg = false;
				}
				if (GUI.Button(new Rect(this.tabs_x + 300f, this.tabs_y, 80f, 64f), "Page4", this.pageTabStyle))
				{
					if (!this.itemPage4_flg)
					{
						this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.pageTab);
					}
					this.itemPage1_flg = false;
					this.itemPage2_flg = false;
					this.itemPage3_flg = false;
					this.itemPage4_flg = true;
				}
				if (this.itemPage1_flg)
				{
					GUI.Button(new Rect(this.tabs_x, this.tabs_y, 80f, 64f), "Page1", this.pageTabStyle_ON);
				}
				if (this.itemPage2_flg)
				{
					GUI.Button(new Rect(this.tabs_x + 100f, this.tabs_y, 80f, 64f), "Page2", this.pageTabStyle_ON);
				}
				if (this.itemPage3_flg)
				{
					GUI.Button(new Rect(this.tabs_x + 200f, this.tabs_y, 80f, 64f), "Page3", this.pageTabStyle_ON);
				}
				if (this.itemPage4_flg)
				{
					GUI.Button(new Rect(this.tabs_x + 300f, this.tabs_y, 80f, 64f), "Page4", this.pageTabStyle_ON);
				}
				// Page n shows itemShopSlot entries 16(n-1) through 16(n-1)+15, drawn inside the
				// tabs group.
				if (this.itemPage1_flg)
				{
					this.ItemButton_Set16(0, nItemData);
				}
				if (this.itemPage2_flg)
				{
					this.ItemButton_Set16(16, nItemData);
				}
				if (this.itemPage3_flg)
				{
					this.ItemButton_Set16(32, nItemData);
				}
				if (this.itemPage4_flg)
				{
					this.ItemButton_Set16(48, nItemData);
				}
				GUI.EndGroup();
				// Closes the buy list, returns to the main shop menu, resets to page 1, clears
				// every shop highlight and closes the buy window, so reopening starts with no
				// selection.
				if (GUI.Button(new Rect(this.itemBuyCloseButton_x, this.itemBuyCloseButton_y, this.itemBuyCloseButton_width, this.itemBuyCloseButton_height), "X", "CloseButton_Style"))
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemBuy_flg = false;
					((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg2 = true;
					this.itemPage1_flg = true;
					this.itemPage2_flg = false;
					this.itemPage3_flg = false;
					this.itemPage4_flg = false;
					this.CancelItemSlot_ONflg_ALL();
					this.buywindow = false;
				}
				GUI.EndGroup();
				// Refreshed on each open call; this is the start time for the one-second exit
				// slide.
				this.item_GroupMenu_RemainingTime = Time.time;
			}
			// Exit branch of the buy list. It is the same one-second slide, toward x -700, and its
			// tab and close buttons do nothing.
			if (this.menu && !this.shopItem && !this.buyerror && this.item_GroupMenu_RemainingTime + 1f > Time.time)
			{
				this.itemGroup_x = Mathf.SmoothDamp(startItemGroupX, -700f, ref this.velocity_current_ItemGroup.x, 0.1f, 1300f);
				GUI.BeginGroup(new Rect(this.itemGroup_x, this.itemGroup_y, this.itemGroup_width, this.itemGroup_height));
				GUI.Box(new Rect(this.itemSkelBlack_x, this.itemSkelBlack_y, this.itemSkelBlack_width, this.itemSkelBlack_height), string.Empty);
				GUI.BeginGroup(new Rect(this.itemsTabsGr_x, this.itemsTabsGr_y, this.itemsTabsGr_w, this.itemsTabsGr_h));
				if (GUI.Button(new Rect(this.tabs_x, this.tabs_y, 80f, 64f), "Page1", this.pageTabStyle))
				{
				}
				if (GUI.Button(new Rect(this.tabs_x + 100f, this.tabs_y, 80f, 64f), "Page2", this.pageTabStyle))
				{
				}
				if (GUI.Button(new Rect(this.tabs_x + 200f, this.tabs_y, 80f, 64f), "Page3", this.pageTabStyle))
				{
				}
				if (GUI.Button(new Rect(this.tabs_x + 300f, this.tabs_y, 80f, 64f), "Page4", this.pageTabStyle))
				{
				}
				if (this.itemPage1_flg)
				{
					GUI.Button(new Rect(this.tabs_x, this.tabs_y, 80f, 64f), "Page1", this.pageTabStyle_ON);
				}
				if (this.itemPage2_flg)
				{
					GUI.Button(new Rect(this.tabs_x + 100f, this.tabs_y, 80f, 64f), "Page2", this.pageTabStyle_ON);
				}
				if (this.itemPage3_flg)
				{
					GUI.Button(new Rect(this.tabs_x + 200f, this.tabs_y, 80f, 64f), "Page3", this.pageTabStyle_ON);
				}
				if (this.itemPage4_flg)
				{
					GUI.Button(new Rect(this.tabs_x + 300f, this.tabs_y, 80f, 64f), "Page4", this.pageTabStyle_ON);
				}
				if (this.itemPage1_flg)
				{
					this.ItemButton_Set16(0, nItemData);
				}
				if (this.itemPage2_flg)
				{
					this.ItemButton_Set16(16, nItemData);
				}
				if (this.itemPage3_flg)
				{
					this.ItemButton_Set16(32, nItemData);
				}
				if (this.itemPage4_flg)
				{
					this.ItemButton_Set16(48, nItemData);
				}
				GUI.EndGroup();
				GUI.Box(new Rect(this.itemBuyCloseButton_x, this.itemBuyCloseButton_y, this.itemBuyCloseButton_width, this.itemBuyCloseButton_height), string.Empty);
				if (GUI.Button(new Rect(this.itemBuyCloseButton_x, this.itemBuyCloseButton_y, this.itemBuyCloseButton_width, this.itemBuyCloseButton_height), "X", "CloseButton_Style"))
				{
				}
				GUI.EndGroup();
			}
			// Buy confirm window, drawn only while the buy list is showing. SlotProcess fills in
			// the name, price and description of the first highlighted shop cell.
			if (this.menu && this.buywindow && this.shopItem)
			{
				GUI.BeginGroup(new Rect(this.buywindowGr_x, this.buywindowGr_y, this.buywindowGr_width, this.buywindowGr_height));
				GUI.Box(new Rect(this.buywindow_x, this.buywindow_y, this.buywindow_width, this.buywindow_height), string.Empty);
				this.SlotProcess(nItemData);
				GUI.Box(new Rect(this.buyCell_x, this.buyCell_y, this.buyCell_width, this.buyCell_height), string.Empty);
				if (GUI.Button(new Rect(this.buyCell_x, this.buyCell_y, this.buyCell_width, this.buyCell_height), this.dispBuy[this.lang_Set_No_copy]))
				{
					// Passes the full list price. ShopBuy decides whether the purchase goes
					// through, and the window closes before that result is known.
					this.StartCoroutine_Auto(this.ShopBuy(this.itemShopSlot[this.select], this.select, nItemData.usableItem[this.itemShopSlot[this.select]].price, nItemData));
					this.buywindow = false;
				}
				GUI.Box(new Rect(this.cancelCell_x, this.cancelCell_y, this.cancelCell_width, this.cancelCell_height), string.Empty);
				if (GUI.Button(new Rect(this.cancelCell_x, this.cancelCell_y, this.cancelCell_width, this.cancelCell_height), this.dispCancel[this.lang_Set_No_copy]))
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
					this.buywindow = false;
				}
				GUI.EndGroup();
			}
			// Error popup, drawn last so it covers everything else. Within this class, its OK
			// button and OnOffMenu are the two places that clear buyerror.
			if (this.buyerror)
			{
				GUI.BeginGroup(new Rect(this.erMsgGr_x, this.erMsgGr_y, this.erMsgGr_width, this.erMsgGr_height));
				GUI.Box(new Rect(this.erMsgBK_x, this.erMsgBK_y, this.erMsgBK_width, this.erMsgBK_height), string.Empty);
				GUI.Label(new Rect(this.erMsgTitle_x, this.erMsgTitle_y, this.erMsgTitle_width, this.erMsgTitle_height), this.buyErrorLog, "BuyErrorMsg");
				if (GUI.Button(new Rect(this.erMsgBtn_x, this.erMsgBtn_y, this.erMsgBtn_width, this.erMsgBtn_height), "OK"))
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
					this.buyerror = false;
				}
				GUI.EndGroup();
			}
		}
	}

	/// <summary>
	/// Resets the buy side when the buy list is not showing: it lowers the menu's buy flag and
	/// closes the sell window, the buy window and the error popup. While the buy list is showing it
	/// does nothing.
	/// </summary>
	public virtual void OnOffMenu()
	{
		if (!this.shopItem)
		{
			((n_ShopMenu_Main)GetComponent(typeof(n_ShopMenu_Main))).shopMenu_ItemBuy_flg = false;
			this.sellwindow = false;
			this.buywindow = false;
			this.buyerror = false;
		}
	}

	/// <summary>
	/// Draws one page of 16 shop cells as a 4 x 4 grid of 80 px buttons spaced 100 px apart,
	/// starting at items_x, items_y. Cell k of the page uses index start_num + k at column k % 4
	/// and row k / 4; with start_num 16, cell 6 is index 22 at (items_x + 200, items_y + 100). A
	/// click selects the cell, opens the buy window and clears the other highlights.
	/// </summary>
	public virtual void ItemButton_Set16(int start_num, n_ItemData dataItem)
	{
		// The icon comes from the item id stored in itemShopSlot, so an entry cleared to 0 shows
		// the icon of usableItem[0].
		if (GUI.Button(new Rect(this.items_x, this.items_y, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num]].icon))
		{
			// The select sound plays only on the first click of a cell; clicking a cell that is
			// already highlighted reopens the window without a sound.
			if (!this.selectShopItem_flg[start_num])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num;
			this.buywindow = true;
			this.selectShopItem_flg[start_num] = true;
			this.CancelItemSlot_ONflg(start_num);
		}
		// The overlay is drawn after the button, so it shows on top of the icon.
		if (this.selectShopItem_flg[start_num])
		{
			GUI.DrawTexture(new Rect(this.items_x, this.items_y, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 100f, this.items_y, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 1]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 1])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 1;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 1] = true;
			this.CancelItemSlot_ONflg(start_num + 1);
		}
		if (this.selectShopItem_flg[start_num + 1])
		{
			GUI.DrawTexture(new Rect(this.items_x + 100f, this.items_y, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 200f, this.items_y, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 2]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 2])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 2;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 2] = true;
			this.CancelItemSlot_ONflg(start_num + 2);
		}
		if (this.selectShopItem_flg[start_num + 2])
		{
			GUI.DrawTexture(new Rect(this.items_x + 200f, this.items_y, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 300f, this.items_y, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 3]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 3])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 3;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 3] = true;
			this.CancelItemSlot_ONflg(start_num + 3);
		}
		if (this.selectShopItem_flg[start_num + 3])
		{
			GUI.DrawTexture(new Rect(this.items_x + 300f, this.items_y, 80f, 80f), this.currentSelectItem_Tex);
		}
		// The second row repeats the same steps with a y offset of 100; the third and fourth rows
		// use 200 and 300.
		if (GUI.Button(new Rect(this.items_x, this.items_y + 100f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 4]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 4])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 4;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 4] = true;
			this.CancelItemSlot_ONflg(start_num + 4);
		}
		if (this.selectShopItem_flg[start_num + 4])
		{
			GUI.DrawTexture(new Rect(this.items_x, this.items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 100f, this.items_y + 100f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 5]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 5])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 5;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 5] = true;
			this.CancelItemSlot_ONflg(start_num + 5);
		}
		if (this.selectShopItem_flg[start_num + 5])
		{
			GUI.DrawTexture(new Rect(this.items_x + 100f, this.items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 200f, this.items_y + 100f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 6]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 6])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 6;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 6] = true;
			this.CancelItemSlot_ONflg(start_num + 6);
		}
		if (this.selectShopItem_flg[start_num + 6])
		{
			GUI.DrawTexture(new Rect(this.items_x + 200f, this.items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 300f, this.items_y + 100f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 7]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 7])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 7;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 7] = true;
			this.CancelItemSlot_ONflg(start_num + 7);
		}
		if (this.selectShopItem_flg[start_num + 7])
		{
			GUI.DrawTexture(new Rect(this.items_x + 300f, this.items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x, this.items_y + 200f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 8]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 8])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 8;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 8] = true;
			this.CancelItemSlot_ONflg(start_num + 8);
		}
		if (this.selectShopItem_flg[start_num + 8])
		{
			GUI.DrawTexture(new Rect(this.items_x, this.items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 100f, this.items_y + 200f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 9]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 9])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 9;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 9] = true;
			this.CancelItemSlot_ONflg(start_num + 9);
		}
		if (this.selectShopItem_flg[start_num + 9])
		{
			GUI.DrawTexture(new Rect(this.items_x + 100f, this.items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 200f, this.items_y + 200f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 10]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 10])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 10;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 10] = true;
			this.CancelItemSlot_ONflg(start_num + 10);
		}
		if (this.selectShopItem_flg[start_num + 10])
		{
			GUI.DrawTexture(new Rect(this.items_x + 200f, this.items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 300f, this.items_y + 200f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 11]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 11])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 11;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 11] = true;
			this.CancelItemSlot_ONflg(start_num + 11);
		}
		if (this.selectShopItem_flg[start_num + 11])
		{
			GUI.DrawTexture(new Rect(this.items_x + 300f, this.items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x, this.items_y + 300f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 12]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 12])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 12;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 12] = true;
			this.CancelItemSlot_ONflg(start_num + 12);
		}
		if (this.selectShopItem_flg[start_num + 12])
		{
			GUI.DrawTexture(new Rect(this.items_x, this.items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 100f, this.items_y + 300f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 13]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 13])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 13;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 13] = true;
			this.CancelItemSlot_ONflg(start_num + 13);
		}
		if (this.selectShopItem_flg[start_num + 13])
		{
			GUI.DrawTexture(new Rect(this.items_x + 100f, this.items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 200f, this.items_y + 300f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 14]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 14])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 14;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 14] = true;
			this.CancelItemSlot_ONflg(start_num + 14);
		}
		if (this.selectShopItem_flg[start_num + 14])
		{
			GUI.DrawTexture(new Rect(this.items_x + 200f, this.items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
		}
		if (GUI.Button(new Rect(this.items_x + 300f, this.items_y + 300f, 80f, 80f), dataItem.usableItem[this.itemShopSlot[start_num + 15]].icon))
		{
			if (!this.selectShopItem_flg[start_num + 15])
			{
				this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
			}
			this.select = start_num + 15;
			this.buywindow = true;
			this.selectShopItem_flg[start_num + 15] = true;
			this.CancelItemSlot_ONflg(start_num + 15);
		}
		if (this.selectShopItem_flg[start_num + 15])
		{
			GUI.DrawTexture(new Rect(this.items_x + 300f, this.items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
		}
	}

	/// <summary>
	/// Fills the buy window from the first highlighted shop cell and stops there. It shows the
	/// name, dispPrice followed by the full price, and three description lines spaced kaigou_Dist
	/// apart. With no cell highlighted it draws nothing.
	/// </summary>
	public virtual void SlotProcess(n_ItemData dataItem)
	{
		for (int i = 0; i < this.selectShopItem_flg.Length; i++)
		{
			if (this.selectShopItem_flg[i])
			{
				GUI.Label(new Rect(this.selectBuyItemInform_x, this.selectBuyItemInform_y, 250f, 50f), dataItem.usableItem[this.itemShopSlot[i]].itemName[this.lang_Set_No_copy], this.itemsNameStyle);
				GUI.Label(new Rect(this.selectBuyItemPrice_x, this.selectBuyItemPrice_y, this.selectBuyItemPrice_width, this.selectBuyItemPrice_height), this.dispPrice[this.lang_Set_No_copy] + "  " + dataItem.usableItem[this.itemShopSlot[i]].price.ToString(), this.selectBuyItemPriceStyle);
				GUI.Box(new Rect(this.selectBuyItemInformDiscri_x, this.selectBuyItemInformDiscri_y, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), string.Empty);
				// The first box is an empty backdrop; the text boxes sit 10 px right and 10 px
				// down inside it.
				GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.usableItem[this.itemShopSlot[i]].description[this.lang_Set_No_copy], this.itemsDescriptionStyle);
				GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f + this.kaigou_Dist, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.usableItem[this.itemShopSlot[i]].description_2[this.lang_Set_No_copy], this.itemsDescriptionStyle);
				GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f + this.kaigou_Dist * 2f, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.usableItem[this.itemShopSlot[i]].description_3[this.lang_Set_No_copy], this.itemsDescriptionStyle);
				break;
			}
		}
	}

	/// <summary>
	/// Clears every shop highlight except id and leaves id's own flag as it was; the callers set
	/// id's flag first.
	/// </summary>
	public virtual void CancelItemSlot_ONflg(int id)
	{
		for (int i = 0; i < this.selectShopItem_flg.Length; i++)
		{
			if (i != id)
			{
				this.selectShopItem_flg[i] = false;
			}
		}
	}

	/// <summary>
	/// Clears all 64 shop highlights. The buy list close button calls it so the next open shows no
	/// selection.
	/// </summary>
	public virtual void CancelItemSlot_ONflg_ALL()
	{
		for (int i = 0; i < this.selectShopItem_flg.Length; i++)
		{
			this.selectShopItem_flg[i] = false;
		}
	}

	/// <summary>
	/// Sell list counterpart of ItemButton_Set16, with the same 4 x 4 grid at p_items_x, p_items_y.
	/// Each cell picks items or equipment by itemInvenItem_flg, draws the icon for the id in
	/// itemSlot or equipSlot, overlays the highlight, and adds a count label when the quantity is
	/// above 0. cash is not read.
	/// </summary>
	public virtual void ItemButton_Set16_SellItem(int start_num, n_ItemData dataItem, int[] itemQuantity, int[] equipQuantity, int cash, int[] itemSlot, int[] equipSlot)
	{
		if (this.itemInvenItem_flg)
		{
			// A click highlights the cell, clears the others, stores the index in select and opens
			// the sell window. A slot holding id 0 can be clicked too; ShopSell then returns
			// without any change.
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y, 80f, 80f), dataItem.usableItem[itemSlot[start_num]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num);
				this.select = start_num;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			// The count label is 40 x 40 at offset (65, 55) from the cell's corner, so it overlaps
			// the icon's lower right. A count of 0 or less shows no label.
			if (itemQuantity[start_num] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f, 40f, 40f), itemQuantity[start_num].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			// Equipment mode mirrors the item branch, using dataItem.equipment, equipSlot,
			// equipQuantity and e_DiscriptEquip_flg.
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y, 80f, 80f), dataItem.equipment[equipSlot[start_num]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num);
				this.select = start_num;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f, 40f, 40f), equipQuantity[start_num].ToString(), this.itemQuantityStyle);
			}
		}
		// The remaining cells repeat the pattern. Only the column offset (0, 100, 200, 300) and
		// the row offset (0 to 300 in steps of 100) change, and both are added to the button and
		// to the count label.
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 1]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 1])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 1] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 1);
				this.select = start_num + 1;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 1])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 1] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f, 40f, 40f), itemQuantity[start_num + 1].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y, 80f, 80f), dataItem.equipment[equipSlot[start_num + 1]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 1])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 1] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 1);
				this.select = start_num + 1;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 1])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 1] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f, 40f, 40f), equipQuantity[start_num + 1].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 2]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 2])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 2] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 2);
				this.select = start_num + 2;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 2])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 2] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f, 40f, 40f), itemQuantity[start_num + 2].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y, 80f, 80f), dataItem.equipment[equipSlot[start_num + 2]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 2])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 2] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 2);
				this.select = start_num + 2;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 2])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 2] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f, 40f, 40f), equipQuantity[start_num + 2].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 3]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 3])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 3] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 3);
				this.select = start_num + 3;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 3])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 3] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f, 40f, 40f), itemQuantity[start_num + 3].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y, 80f, 80f), dataItem.equipment[equipSlot[start_num + 3]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 3])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 3] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 3);
				this.select = start_num + 3;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 3])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 3] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f, 40f, 40f), equipQuantity[start_num + 3].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y + 100f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 4]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 4])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 4] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 4);
				this.select = start_num + 4;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 4])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 4] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f + 100f, 40f, 40f), itemQuantity[start_num + 4].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y + 100f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 4]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 4])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 4] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 4);
				this.select = start_num + 4;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 4])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 4] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f + 100f, 40f, 40f), equipQuantity[start_num + 4].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y + 100f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 5]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 5])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 5] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 5);
				this.select = start_num + 5;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 5])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 5] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f + 100f, 40f, 40f), itemQuantity[start_num + 5].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y + 100f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 5]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 5])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 5] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 5);
				this.select = start_num + 5;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 5])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 5] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f + 100f, 40f, 40f), equipQuantity[start_num + 5].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y + 100f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 6]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 6])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 6] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 6);
				this.select = start_num + 6;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 6])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 6] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f + 100f, 40f, 40f), itemQuantity[start_num + 6].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y + 100f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 6]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 6])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 6] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 6);
				this.select = start_num + 6;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 6])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 6] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f + 100f, 40f, 40f), equipQuantity[start_num + 6].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y + 100f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 7]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 7])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 7] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 7);
				this.select = start_num + 7;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 7])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 7] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f + 100f, 40f, 40f), itemQuantity[start_num + 7].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y + 100f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 7]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 7])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 7] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 7);
				this.select = start_num + 7;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 7])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y + 100f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 7] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f + 100f, 40f, 40f), equipQuantity[start_num + 7].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y + 200f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 8]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 8])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 8] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 8);
				this.select = start_num + 8;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 8])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 8] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f + 200f, 40f, 40f), itemQuantity[start_num + 8].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y + 200f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 8]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 8])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 8] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 8);
				this.select = start_num + 8;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 8])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 8] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f + 200f, 40f, 40f), equipQuantity[start_num + 8].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y + 200f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 9]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 9])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 9] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 9);
				this.select = start_num + 9;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 9])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 9] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f + 200f, 40f, 40f), itemQuantity[start_num + 9].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y + 200f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 9]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 9])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 9] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 9);
				this.select = start_num + 9;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 9])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 9] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f + 200f, 40f, 40f), equipQuantity[start_num + 9].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y + 200f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 10]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 10])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 10] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 10);
				this.select = start_num + 10;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 10])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 10] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f + 200f, 40f, 40f), itemQuantity[start_num + 10].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y + 200f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 10]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 10])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 10] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 10);
				this.select = start_num + 10;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 10])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 10] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f + 200f, 40f, 40f), equipQuantity[start_num + 10].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y + 200f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 11]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 11])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 11] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 11);
				this.select = start_num + 11;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 11])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 11] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f + 200f, 40f, 40f), itemQuantity[start_num + 11].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y + 200f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 11]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 11])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 11] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 11);
				this.select = start_num + 11;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 11])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y + 200f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 11] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f + 200f, 40f, 40f), equipQuantity[start_num + 11].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y + 300f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 12]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 12])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 12] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 12);
				this.select = start_num + 12;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 12])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 12] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f + 300f, 40f, 40f), itemQuantity[start_num + 12].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x, this.p_items_y + 300f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 12]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 12])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 12] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 12);
				this.select = start_num + 12;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 12])
			{
				GUI.DrawTexture(new Rect(this.p_items_x, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 12] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f, this.p_items_y + 55f + 300f, 40f, 40f), equipQuantity[start_num + 12].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y + 300f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 13]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 13])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 13] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 13);
				this.select = start_num + 13;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 13])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 13] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f + 300f, 40f, 40f), itemQuantity[start_num + 13].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 100f, this.p_items_y + 300f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 13]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 13])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 13] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 13);
				this.select = start_num + 13;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 13])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 100f, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 13] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 100f, this.p_items_y + 55f + 300f, 40f, 40f), equipQuantity[start_num + 13].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y + 300f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 14]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 14])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 14] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 14);
				this.select = start_num + 14;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 14])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 14] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f + 300f, 40f, 40f), itemQuantity[start_num + 14].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 200f, this.p_items_y + 300f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 14]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 14])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 14] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 14);
				this.select = start_num + 14;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 14])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 200f, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 14] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 200f, this.p_items_y + 55f + 300f, 40f, 40f), equipQuantity[start_num + 14].ToString(), this.itemQuantityStyle);
			}
		}
		if (this.itemInvenItem_flg)
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y + 300f, 80f, 80f), dataItem.usableItem[itemSlot[start_num + 15]].icon))
			{
				if (!this.p_DrawBigItemImg_flg[start_num + 15])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.p_DrawBigItemImg_flg[start_num + 15] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 15);
				this.select = start_num + 15;
				this.sellwindow = true;
			}
			if (this.p_DrawBigItemImg_flg[start_num + 15])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (itemQuantity[start_num + 15] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f + 300f, 40f, 40f), itemQuantity[start_num + 15].ToString(), this.itemQuantityStyle);
			}
		}
		else
		{
			if (GUI.Button(new Rect(this.p_items_x + 300f, this.p_items_y + 300f, 80f, 80f), dataItem.equipment[equipSlot[start_num + 15]].icon))
			{
				if (!this.e_DiscriptEquip_flg[start_num + 15])
				{
					this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
				}
				this.e_DiscriptEquip_flg[start_num + 15] = true;
				this.CancelItemSlot_ONflg_SellItem(start_num + 15);
				this.select = start_num + 15;
				this.sellwindow = true;
			}
			if (this.e_DiscriptEquip_flg[start_num + 15])
			{
				GUI.DrawTexture(new Rect(this.p_items_x + 300f, this.p_items_y + 300f, 80f, 80f), this.currentSelectItem_Tex);
			}
			if (equipQuantity[start_num + 15] > 0)
			{
				GUI.Label(new Rect(this.p_items_x + 65f + 300f, this.p_items_y + 55f + 300f, 40f, 40f), equipQuantity[start_num + 15].ToString(), this.itemQuantityStyle);
			}
		}
	}

	/// <summary>
	/// Keeps only id highlighted in the active mode's flag array; the other mode's flags are left
	/// as they are.
	/// </summary>
	public virtual void CancelItemSlot_ONflg_SellItem(int id)
	{
		int i = 0;
		if (this.itemInvenItem_flg)
		{
			for (i = 0; i < this.p_DrawBigItemImg_flg.Length; i++)
			{
				if (i != id)
				{
					this.p_DrawBigItemImg_flg[i] = false;
				}
			}
		}
		else
		{
			for (i = 0; i < this.e_DiscriptEquip_flg.Length; i++)
			{
				if (i != id)
				{
					this.e_DiscriptEquip_flg[i] = false;
				}
			}
		}
	}

	/// <summary>
	/// Clears the highlights for whichever mode flags are set. The counter i is shared by both
	/// loops: after the item loop it equals that array's length, so an equipment loop run
	/// afterwards would start at that index instead of 0.
	/// </summary>
	public virtual void CancelItemSlot_ONflg_ALL_SellItem()
	{
		int i = 0;
		if (this.itemInvenItem_flg)
		{
			for (i = 0; i < this.p_DrawBigItemImg_flg.Length; i++)
			{
				this.p_DrawBigItemImg_flg[i] = false;
			}
		}
		if (this.itemInvenEquip_flg)
		{
			for (; i < this.e_DiscriptEquip_flg.Length; i++)
			{
				this.e_DiscriptEquip_flg[i] = false;
			}
		}
	}

	/// <summary>
	/// Fills the sell window from the first highlighted cell of the active mode. It shows the name,
	/// disp_SellingPrice followed by half the price, and three description lines. The slot arrays
	/// are fetched again here rather than passed in from OnGUI.
	/// </summary>
	public virtual void SlotProcess_SellItem(n_ItemData dataItem)
	{
		int[] itemSlot = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).itemSlot;
		int[] equipSlot = ((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).equipSlot;
		int i = 0;
		if (this.itemInvenItem_flg)
		{
			while (i < this.p_DrawBigItemImg_flg.Length)
			{
				if (this.p_DrawBigItemImg_flg[i])
				{
					GUI.Label(new Rect(this.selectBuyItemInform_x, this.selectBuyItemInform_y, 250f, 50f), dataItem.usableItem[itemSlot[i]].itemName[this.lang_Set_No_copy], this.itemsNameStyle);
					// Integer division, as in the sell button: an item listed at 25 shows 12, the
					// same amount ShopSell pays.
					GUI.Label(new Rect(this.selectBuyItemPrice_x, this.selectBuyItemPrice_y, this.selectBuyItemPrice_width, this.selectBuyItemPrice_height), this.disp_SellingPrice[this.lang_Set_No_copy] + "  " + (dataItem.usableItem[itemSlot[i]].price / 2).ToString(), this.selectBuyItemPriceStyle);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x, this.selectBuyItemInformDiscri_y, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), string.Empty);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.usableItem[itemSlot[i]].description[this.lang_Set_No_copy], this.itemsDescriptionStyle);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f + this.kaigou_Dist, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.usableItem[itemSlot[i]].description_2[this.lang_Set_No_copy], this.itemsDescriptionStyle);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f + this.kaigou_Dist * 2f, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.usableItem[itemSlot[i]].description_3[this.lang_Set_No_copy], this.itemsDescriptionStyle);
					break;
				}
				i++;
			}
		}
		// i is shared with the item loop above. When item mode is off it is still 0 here, so the
		// equipment search covers every flag.
		if (this.itemInvenEquip_flg)
		{
			while (i < this.e_DiscriptEquip_flg.Length)
			{
				if (this.e_DiscriptEquip_flg[i])
				{
					GUI.Label(new Rect(this.selectBuyItemInform_x, this.selectBuyItemInform_y, 250f, 50f), dataItem.equipment[equipSlot[i]].itemName[this.lang_Set_No_copy], this.itemsNameStyle);
					GUI.Label(new Rect(this.selectBuyItemPrice_x, this.selectBuyItemPrice_y, this.selectBuyItemPrice_width, this.selectBuyItemPrice_height), this.disp_SellingPrice[this.lang_Set_No_copy] + "  " + (dataItem.equipment[equipSlot[i]].price / 2).ToString(), this.selectBuyItemPriceStyle);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x, this.selectBuyItemInformDiscri_y, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), string.Empty);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.equipment[equipSlot[i]].description[this.lang_Set_No_copy], this.itemsDescriptionStyle);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f + this.kaigou_Dist, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.equipment[equipSlot[i]].description_2[this.lang_Set_No_copy], this.itemsDescriptionStyle);
					GUI.Box(new Rect(this.selectBuyItemInformDiscri_x + 10f, this.selectBuyItemInformDiscri_y + 10f + this.kaigou_Dist * 2f, this.selectBuyItemInformDiscri_width, this.selectBuyItemInformDiscri_height), dataItem.equipment[equipSlot[i]].description_3[this.lang_Set_No_copy], this.itemsDescriptionStyle);
					break;
				}
				i++;
			}
		}
	}
}

/*
 * Runs the first screen of the equipment compound menu as an immediate-mode GUI panel. Start
 * caches the scene objects it needs and then blanks the shop slots above the player's quest-rank
 * limit. Each OnGUI frame, the panel slides in and draws four tabs of 16 equipment buttons, taken
 * from the 64 IDs in itemShopSlot. SlotProcess shows the details of the selected slot and raises
 * confirmMaterial_flg. The confirm box then passes the item and material IDs to the 2nd and 4th
 * screens and closes this one. While compItem_1st_flg is false, the panel stays on screen for one
 * more second so it can slide out.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
 public class n_Compound_Equip_1st : MonoBehaviour {

//EquipShop_Menu.jsにありますが、複製して使用するほうがいいものを抜きとりました。

//──────────────────────────────────────
//
// 装備品の購入メニュー　機能完成にする為。再び、複製しました。
//
//╋ＣＡＳＨ.────────────────────────────

	public string[] title_Composition = new string[2];
	/// <summary>
	/// Each of these text arrays holds one entry per language and is indexed by lang_Set_No_copy.
	/// That index must therefore stay at 0 or 1, or the lookups in OnGUI and SlotProcess throw.
	/// </summary>
	public string[] useOwnItem = new string[2];
	public string[] useStockItem = new string[2];
	public string[] disp_Cancel = new string[2];
	public string[] disp_SellingPrice = new string[2];
	/// <summary>
	/// Master switch for this screen. OnGUI runs the interactive branch only while it is true. The
	/// close button and both confirm buttons clear it, which starts the slide-out.
	/// </summary>
	public bool compItem_1st_flg = false;


	/// <summary>
	/// Equipment IDs that index dataItem.equipment, one per grid cell: 16 per tab times 4 tabs. An
	/// ID of 0 marks an empty cell. Such a cell still draws the icon of entry 0, but shows no price
	/// and raises no confirm box.
	/// </summary>
	public int[] itemShopSlot = new int[64];
	/// <summary>
	/// Sibling components and scene objects cached in Start. OnGUI writes directly into their flags
	/// and IDs to hand control to the other menus.
	/// </summary>
	public n_CompoundSel_Menu compoundSel_Menu_cash;
	public n_HomeMenu_Main homeMenu_Main_cash;
	public n_Compound_Equip_2nd compound_Equip_2nd_cash;
	public n_Compound_Equip_4th compound_Equip_4th_cash;
	public GameObject player_Manage_cash;
	public n_QuestManage_Player questManage_Player_cash;
//╋


//──────────────────────────────────────
// 装備品ショップメニュー
// 変数
//──────────────────────────────────────
// 第１画面
	public float compItem1st_Gr_x;
	public float compItem1st_Gr_y;
	public float compItem1st_Gr_width;
	public float compItem1st_Gr_height;
	/// <summary>
	/// SmoothDamp velocity state for the panel's x slide. It has to persist between frames, so it
	/// is a field, not a local.
	/// </summary>
	private Vector3 verocity_CompItem1st_Gr = Vector3.zero;

	public float itemSkelBlack_x	= 0;
	public float itemSkelBlack_y	= 0;
	public float itemSkelBlack_width;
	public float itemSkelBlack_height;
	
	//アイテムボタングループ
	public float itemsGr_x;
	public float itemsGr_y;
	public float itemsGr_width;
	public float itemsGr_height;

	public GUIStyle pageTabStyle;
	public GUIStyle pageTabStyle_ON;
	/// <summary>
	/// Exactly one of the four page flags is meant to be true. Every writer in this class sets all
	/// four together, and OnGUI uses them both to highlight a tab and to pick the 16-slot offset.
	/// </summary>
	public bool itemPage1_flg;
	public bool itemPage2_flg	= false;
	public bool itemPage3_flg	= false;
	public bool itemPage4_flg	= false;

	public float tabs_x;
	public float tabs_y	= 0;

//ＤＢ呼び出し
	public n_ItemData dataItem;

	public float items_x;
	public float items_y;

	/// <summary>
	/// Selection flags that run parallel to itemShopSlot. CancelItemSlot_ONflg keeps at most one of
	/// them set, and SlotProcess reads the first set flag it finds.
	/// </summary>
	public bool[] selectShopItem_flg = new bool[64];
	private int select = 0;
	public Texture2D currentSelectItem_Tex;

	public float selectTypeClose_x;
	public float selectTypeClose_y	= 0;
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
	/// Time.time of the last frame in which the panel was open. The else branch of OnGUI keeps
	/// drawing until one second after this value, so the slide-out can play.
	/// </summary>
	public float compItem_Menu1st_RemainingTime;



//──────────────────────────────────────
// アイテムカテゴリータイトル
	public bool compItemTitle_flg = false;
	public float compItemTitle_Gr_x;
	public float compItemTitle_Gr_y;
	public float compItemTitle_Gr_width;
	public float compItemTitle_Gr_height;

	public float compItemTitle_BK_x	= 0;
	public float compItemTitle_BK_y	= 0;
	public float compItemTitle_BK_width;
	public float compItemTitle_BK_height;

	public float compItemTitle_x;
	public float compItemTitle_y;
	public float compItemTitle_width;
	public float compItemTitle_height;

	/// <summary>
	/// SmoothDamp velocity for the title's vertical slide. Only the y component is used.
	/// </summary>
	public Vector3 verocityCompItemTitle = Vector3.zero;
	public float compItemTitle_RemainingTime;
	

//──────────────────────────────────────
// アイテムオプション。購入しますか？
	public bool confirmMaterial_flg = false;
	public float confirmMaterial_BK_x;
	public float confirmMaterial_BK_y;
	public float confirmMaterial_BK_width;
	public float confirmMaterial_BK_height;
	
	public float confirmMaterial_Yes_x	= 0;
	public float confirmMaterial_Yes_y	= 0;
	public float confirmMaterial_Yes_width;
	public float confirmMaterial_Yes_height;

	public float confirmMatlSHouse_Y_x	= 0;
	public float confirmMatlSHouse_Y_y;
	public float confirmMatlSHouse_Y_width;
	public float confirmMatlSHouse_Y_height;
	
	public float confirmMaterial_No_x	= 0;
	public float confirmMaterial_No_y;
	public float confirmMaterial_No_width;
	public float confirmMaterial_No_height;

	/// <summary>
	/// IDs captured by SlotProcess from the selected slot, kept until a confirm button copies them
	/// into the 2nd and 4th screens.
	/// </summary>
	public int temp_compItemID = 0;
	public int temp_compMatl0_ID = 0;
	public int temp_compMatl1_ID = 0;
	public int temp_compMatl2_ID = 0;

//──────────────────────────────────────
//本文開業幅

	public float kaigou_Dist	= 30;



//ＣＡＳＨ取得
	private GameObject alternateChar_System_Home_Obj_cash;
	private n_AlternateChar_System_Home alternateChar_System_Home_cash;
	private n_Voice_Home_DB voice_DB_cash;
	/// <summary>
	/// Voice set index, refreshed every frame while the confirm box is shown. Voice_SE_AreYouRight
	/// uses it to pick the clip.
	/// </summary>
	public int voiceDB_No_cp;	

	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;


	/// <summary>
	/// Active language index. It starts from the language controller in Start and can be replaced
	/// later through Language_Set_No_Change.
	/// </summary>
	private int lang_Set_No_copy;

	/// <summary>
	/// Lets another component switch this menu's language. The new index takes effect on the next
	/// OnGUI frame because all text lookups read this field.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{	
		lang_Set_No_copy = lang_Set_No;
	}

	/// <summary>
	/// Reads the current language index from the n_Language_Controll on the object tagged
	/// Player_Manage. The tagged object must exist, or FindGameObjectWithTag returns null and the
	/// call throws.
	/// </summary>
	public virtual void Init_Lang_Set()
	{			//言語プレファレンス反映
	n_Language_Controll language_Controll_cash = (n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll));
		lang_Set_No_copy = language_Controll_cash.lang_Set_No;
	}

	/// <summary>
	/// Follows a chain to cache the audio objects. It finds the AudioSource on the object tagged
	/// SE_AudioSystem, then the n_SE_AudioSystem beside it, then that system's pMenu_SE object and
	/// its sound table. Every menu sound in this class goes through these two cached references.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{	//SEキャッシュ
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		n_SE_AudioSystem SE_AudioSystem_cash = (n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)SE_AudioSystem_cash.pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}


	/// <summary>
	/// Places the panel at x -1000 and the title at y -200 before the first frame. The first
	/// SmoothDamp slide then starts off screen, and page 1 starts as the selected tab.
	/// </summary>
	public virtual void Awake () {
		compItem1st_Gr_x	= -1000;
		compItemTitle_Gr_y = -200;

		itemPage1_flg	= true;
		itemPage2_flg	= false;
		itemPage3_flg	= false;
		itemPage4_flg	= false;
	}


	/// <summary>
	/// All lookups use tags or components on this same object, so every tagged object must already
	/// be in the scene.
	/// </summary>
	public virtual void Start () {

		// This is the character system tagged for the equip shop. OnGUI reads its voiceDB_No to
		// choose the confirm voice.
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag ("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash = (n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent (typeof(n_AlternateChar_System_Home));
		voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));

		compoundSel_Menu_cash = (n_CompoundSel_Menu)this.gameObject.GetComponent(typeof(n_CompoundSel_Menu));
			// The item database is reached through the inventory on Player_Manage. Its equipment
			// array is what every slot ID indexes.
			dataItem = (n_ItemData)((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database.GetComponent(typeof(n_ItemData));
		
		
		
		
		homeMenu_Main_cash = (n_HomeMenu_Main)this.gameObject.GetComponent(typeof(n_HomeMenu_Main));
		compound_Equip_2nd_cash = (n_Compound_Equip_2nd)this.gameObject.GetComponent(typeof(n_Compound_Equip_2nd));
		compound_Equip_4th_cash = (n_Compound_Equip_4th)this.gameObject.GetComponent(typeof(n_Compound_Equip_4th));
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		

		// Must run after questManage_Player_cash is assigned just above, because Zero_itemShopSlot
		// reads the quest rank from it.
		Zero_itemShopSlot();

		Cash_SE_AudioSystem();
		Init_Lang_Set();
	}


	/// <summary>
	/// Trims the shop to the player's quest rank by zeroing every slot from max_ID up to the end.
	/// Ranks 1 to 7 keep 3, 7, 10, 14, 17, 20 and 24 slots. For example, rank 3 gives max_ID 10, so
	/// slots 10 to 63 become 0 and only the first 10 cells of page 1 hold items. At rank 8 or
	/// above, nothing is cleared.
	/// </summary>
	public virtual void Zero_itemShopSlot(){

		// Defaults to 64. A rank below 1 matches no branch, so it keeps 64, and the loop below
		// then has nothing to clear.
		int max_ID = itemShopSlot.Length;
		//クエストランクによって、ショップ品揃え可能数を変更。
		if(questManage_Player_cash.quest_RankLv	== 1){
			max_ID	= 3;
		}else if(questManage_Player_cash.quest_RankLv	== 2){
			max_ID	= 7;
		}else if(questManage_Player_cash.quest_RankLv	== 3){
			max_ID	= 10;
		}else if(questManage_Player_cash.quest_RankLv	== 4){
			max_ID	= 14;
		}else if(questManage_Player_cash.quest_RankLv	== 5){
			max_ID	= 17;
		}else if(questManage_Player_cash.quest_RankLv	== 6){
			max_ID	= 20;
		}else if(questManage_Player_cash.quest_RankLv	== 7){
			max_ID	= 24;
		}
		


		// The rank test here is separate from the chain above, so ranks of 8 and over skip the
		// trimming entirely.
		if(questManage_Player_cash.quest_RankLv < 8){
		
			for(int i = max_ID; i < itemShopSlot.Length; i += 1){
				itemShopSlot[i]	= 0;
			}
		}
	}




	/// <summary>
	/// Clears every selection. Once no flag is set, SlotProcess finds nothing, so the detail text
	/// stops drawing and confirmMaterial_flg is no longer raised again.
	/// </summary>
	public virtual void InitSelectItem(){
		for(int i = 0; i < selectShopItem_flg.Length; i += 1){
			 selectShopItem_flg[i] = false;
		}
	}



	/// <summary>
	/// Clears every selection flag except id, so the slot just clicked stays the only one set.
	/// </summary>
	public virtual void CancelItemSlot_ONflg(int id){
		for(int i = 0; i < selectShopItem_flg.Length; i += 1){
			if(i != id){
				selectShopItem_flg[i] = false;
			}
		}
	}
	


	/// <summary>
	/// Draws one tab as a 4 by 4 grid of 80-pixel buttons on a 100-pixel pitch. The cell at row r
	/// and column c shows slot start_num + r*4 + c. For example, with start_num 16, row 2 and
	/// column 1 give slot 25 at items_x+100, items_y+200. start_num + 15 must stay below 64.
	/// </summary>
	public virtual void ItemButton_Set16(int start_num, n_ItemData dataItem) {

		bool true_flg	= true;

		// A click selects this cell. The select sound plays only when the cell was not already
		// selected, so clicking the same cell again is silent.
		if(GUI.Button(new Rect(items_x, items_y , 80, 80), dataItem.equipment[itemShopSlot[start_num]].icon)){
		//右項目クリック時の処理
			if(selectShopItem_flg[start_num] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num;
			selectShopItem_flg[start_num]	= true;
			CancelItemSlot_ONflg(start_num);
		}
		// Draws the highlight texture over the button after it, so the selected cell shows a frame
		// on top of its icon.
		if(selectShopItem_flg[start_num] == true_flg){
			GUI.DrawTexture(new Rect(items_x, items_y , 80, 80), currentSelectItem_Tex);
		}

		if(GUI.Button(new Rect(items_x + 100 , items_y , 80, 80), dataItem.equipment[itemShopSlot[start_num + 1]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 1] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 1;
			selectShopItem_flg[start_num + 1]	= true;
			CancelItemSlot_ONflg(start_num + 1);
		}
		if(selectShopItem_flg[start_num + 1] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 100, items_y , 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 200 , items_y , 80, 80), dataItem.equipment[itemShopSlot[start_num + 2]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 2] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 2;
			selectShopItem_flg[start_num + 2]	= true;
			CancelItemSlot_ONflg(start_num + 2);
		}
		if(selectShopItem_flg[start_num + 2] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 200, items_y , 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 300 , items_y , 80, 80), dataItem.equipment[itemShopSlot[start_num + 3]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 3] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 3;
			selectShopItem_flg[start_num + 3]	= true;
			CancelItemSlot_ONflg(start_num + 3);
		}
		if(selectShopItem_flg[start_num + 3] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 300, items_y , 80, 80), currentSelectItem_Tex);
		}
		
		
		
		
		
		
		if(GUI.Button(new Rect(items_x, items_y + 100 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 4]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 4] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 4;
			selectShopItem_flg[start_num + 4]	= true;
			CancelItemSlot_ONflg(start_num + 4);
		}
		if(selectShopItem_flg[start_num + 4] == true_flg){
			GUI.DrawTexture(new Rect(items_x, items_y + 100, 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 100, items_y + 100 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 5]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 5] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 5;
			selectShopItem_flg[start_num + 5]	= true;
			CancelItemSlot_ONflg(start_num + 5);
		}
		if(selectShopItem_flg[start_num + 5] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 100, items_y + 100, 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 200, items_y + 100 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 6]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 6] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 6;
			selectShopItem_flg[start_num + 6]	= true;
			CancelItemSlot_ONflg(start_num + 6);
		}
		if(selectShopItem_flg[start_num + 6] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 200, items_y + 100, 80, 80), currentSelectItem_Tex);
		}
		





		if(GUI.Button(new Rect(items_x + 300 , items_y + 100, 80, 80), dataItem.equipment[itemShopSlot[start_num + 7]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 7] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 7;
			selectShopItem_flg[start_num + 7]	= true;
			CancelItemSlot_ONflg(start_num + 7);
		}
		if(selectShopItem_flg[start_num + 7] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 300, items_y + 100, 80, 80), currentSelectItem_Tex);
		}




		if(GUI.Button(new Rect(items_x, items_y + 200 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 8]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 8] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 8;
			selectShopItem_flg[start_num + 8]	= true;
			CancelItemSlot_ONflg(start_num + 8);
		}
		if(selectShopItem_flg[start_num + 8] == true_flg){
			GUI.DrawTexture(new Rect(items_x, items_y + 200, 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 100, items_y + 200 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 9]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 9] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 9;
			selectShopItem_flg[start_num + 9]	= true;
			CancelItemSlot_ONflg(start_num + 9);
		}
		if(selectShopItem_flg[start_num + 9] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 100, items_y + 200, 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 200, items_y + 200 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 10]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 10] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 10;
			selectShopItem_flg[start_num + 10]	= true;
			CancelItemSlot_ONflg(start_num + 10);
		}
		if(selectShopItem_flg[start_num + 10] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 200, items_y + 200, 80, 80), currentSelectItem_Tex);
		}
		

		if(GUI.Button(new Rect(items_x + 300 , items_y + 200, 80, 80), dataItem.equipment[itemShopSlot[start_num + 11]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 11] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 11;
			selectShopItem_flg[start_num + 11]	= true;
			CancelItemSlot_ONflg(start_num + 11);
		}
		if(selectShopItem_flg[start_num + 11] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 300, items_y + 200, 80, 80), currentSelectItem_Tex);
		}
		
		



		if(GUI.Button(new Rect(items_x, items_y + 300, 80, 80), dataItem.equipment[itemShopSlot[start_num + 12]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 12] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 12;
			selectShopItem_flg[start_num + 12]	= true;
			CancelItemSlot_ONflg(start_num + 12);
		}
		if(selectShopItem_flg[start_num + 12] == true_flg){
			GUI.DrawTexture(new Rect(items_x, items_y + 300, 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 100, items_y + 300 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 13]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 13] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 13;
			selectShopItem_flg[start_num + 13]	= true;
			CancelItemSlot_ONflg(start_num + 13);
		}
		if(selectShopItem_flg[start_num + 13] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 100, items_y + 300, 80, 80), currentSelectItem_Tex);
		}


		if(GUI.Button(new Rect(items_x + 200, items_y + 300 , 80, 80), dataItem.equipment[itemShopSlot[start_num + 14]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 14] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 14;
			selectShopItem_flg[start_num + 14]	= true;
			CancelItemSlot_ONflg(start_num + 14);
		}
		if(selectShopItem_flg[start_num + 14] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 200, items_y + 300, 80, 80), currentSelectItem_Tex);
		}
		
		
		if(GUI.Button(new Rect(items_x+ 300 , items_y + 300, 80, 80), dataItem.equipment[itemShopSlot[start_num + 15]].icon)){
			//右項目クリック時の処理
			if(selectShopItem_flg[start_num + 15] == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			}
			select = start_num + 15;
			selectShopItem_flg[start_num + 15]	= true;
			CancelItemSlot_ONflg(start_num + 15);
		}
		if(selectShopItem_flg[start_num + 15] == true_flg){
			GUI.DrawTexture(new Rect(items_x + 300, items_y + 300, 80, 80), currentSelectItem_Tex);
		}



	}//■ItemButton_Set列関数。終わり



//プレイヤースロットからの処理


	public virtual void SlotProcess(n_ItemData dataItem){

		// Draws the detail panel for the first selected slot. It runs inside the outer panel
		// group, so its rectangles are relative to that group.
		bool true_flg	= true;

		GUI.DrawTexture(new Rect(selItem_BKTex_x, selItem_BKTex_y, selItem_BKTex_width, selItem_BKTex_height), selItem_BKTex);
		

		
		// The loop breaks at the first set flag. Because CancelItemSlot_ONflg keeps a single flag
		// set, that flag is the current selection.
		for(int i = 0; i < selectShopItem_flg.Length; i += 1){
			if(selectShopItem_flg[i] == true_flg){
								
				GUI.Label(new Rect(selItem_ExName_x, selItem_ExName_y, selItem_ExName_width, selItem_ExName_height), dataItem.equipment[itemShopSlot[i]].itemName[lang_Set_No_copy], "CompItem_Name" );
				GUI.DrawTexture(new Rect(selItem_ExTex_x, selItem_ExTex_y, selItem_ExTex_width, selItem_ExTex_height), dataItem.equipment[itemShopSlot[i]].icon);
				if(itemShopSlot[i] != 0){
				// Shown as the selling price is half the item price, using integer division, so a
				// price of 125 shows as 62. It is skipped for the empty ID 0.
				GUI.Label(new Rect(selItem_ExVal_x, selItem_ExVal_y, selItem_ExVal_width , selItem_ExVal_height), disp_SellingPrice[lang_Set_No_copy] + "  " + (dataItem.equipment[itemShopSlot[i]].price / 2), "CompItem_Descript" );//アイテム値段 / ２
				}

				GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.equipment[itemShopSlot[i]].description[lang_Set_No_copy], "CompItem_Descript");
				GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y + kaigou_Dist, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.equipment[itemShopSlot[i]].description_2[lang_Set_No_copy], "CompItem_Descript");
				GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y + (kaigou_Dist * 2) , selItem_ExDesci_width, selItem_ExDesci_height), dataItem.equipment[itemShopSlot[i]].description_3[lang_Set_No_copy], "CompItem_Descript");

//複製材料
			temp_compItemID 	= itemShopSlot[i];
			// Assumes each equipment entry has at least three material IDs. These values are held
			// until the player picks a confirm button.
			temp_compMatl0_ID 	= dataItem.equipment[itemShopSlot[i]].material_ID[0];
			temp_compMatl1_ID 	= dataItem.equipment[itemShopSlot[i]].material_ID[1];
			temp_compMatl2_ID 	= dataItem.equipment[itemShopSlot[i]].material_ID[2];

			// This runs on every frame that a selection exists, so the confirm box comes back each
			// frame until the selection is cleared or the screen closes.
			if(itemShopSlot[i] > 0){
				confirmMaterial_flg = true;
			}else{
				confirmMaterial_flg = false;
			}

				// Stops the scan after the first selected slot, so only one slot's details are
				// drawn and only one slot's IDs are captured.
				break;		
			}
		}//■for(var i = 0; i < selectShopItem_flg.Length; i+=1){終わり
		
	
	}

	/// <summary>
	/// Plays the decision sound at once. After 0.2 seconds it plays the confirm voice for the
	/// current voice set through this object's own audio source, so the two sounds do not overlap.
	/// </summary>
	public virtual IEnumerator Voice_SE_AreYouRight(){
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			yield return new WaitForSeconds (0.2f);
			audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_AreYouRight;
			audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_AreYouRight);	
	}








//────────────────────────────────────────
//ＧＵＩ処理Start
//────────────────────────────────────────
	

	
	public virtual void OnGUI () {
		// Applies the custom skin only when one is assigned, so the named styles used below
		// resolve against it.
		if(guiSkin_self){
			GUI.skin = guiSkin_self;
		}

		// Starting positions are copied before any SmoothDamp step. Each step moves the stored
		// coordinate part of the way toward its target every frame.
		float val	= compItem1st_Gr_x;
		float val2	= compItemTitle_Gr_y;

// アイテムカテゴリータイトル
		if(compItemTitle_flg){
			// Eases the title from its current y toward 3, with a smooth time of 0.3 s and a
			// maximum speed of 1300.
			compItemTitle_Gr_y = Mathf.SmoothDamp(val2, 3, ref verocityCompItemTitle.y, 0.3f, 1300);//下に降りてくる処理
			GUI.BeginGroup(new Rect(compItemTitle_Gr_x, compItemTitle_Gr_y, compItemTitle_Gr_width, compItemTitle_Gr_height));
			GUI.Box(new Rect(compItemTitle_BK_x, compItemTitle_BK_y, compItemTitle_BK_width, compItemTitle_BK_height), string.Empty);
			GUI.Label(new Rect(compItemTitle_x, compItemTitle_y, compItemTitle_width, compItemTitle_height), title_Composition[lang_Set_No_copy] ,  "HomeMenu_Title");
			GUI.EndGroup();
			// Refreshed every open frame, so the closed branch below knows when the title was last
			// shown.
			compItemTitle_RemainingTime = Time.time;
		}else{
			// For one second after closing, the title keeps drawing while it eases back toward
			// -200. After that second it is no longer drawn at all.
			if(!(compItemTitle_RemainingTime  + 1 <= Time.time)){
			compItemTitle_Gr_y = Mathf.SmoothDamp(val2, -200, ref verocityCompItemTitle.y, 0.3f, 1300);
			GUI.BeginGroup(new Rect(compItemTitle_Gr_x, compItemTitle_Gr_y, compItemTitle_Gr_width, compItemTitle_Gr_height));
			GUI.Box(new Rect(compItemTitle_BK_x, compItemTitle_BK_y, compItemTitle_BK_width, compItemTitle_BK_height), string.Empty);
			GUI.Label(new Rect(compItemTitle_x, compItemTitle_y, compItemTitle_width, compItemTitle_height), title_Composition[lang_Set_No_copy] ,  "HomeMenu_Title");
			GUI.EndGroup();
			}
		}

//────────────────────────────────────────
		
//１画面
	if(compItem_1st_flg){
		// Eases the panel's x toward 10.57 with a smooth time of 0.1 s and a maximum speed of
		// 2700. Starting from -1000, it reaches the target in well under a second.
		compItem1st_Gr_x = Mathf.SmoothDamp(val, 10.57f, ref verocity_CompItem1st_Gr.x, 0.1f, 2700);
		GUI.BeginGroup(new Rect(compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));
		
		GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), string.Empty);
		
		// Closing hands control back to the compound selection menu and the home menu title. It
		// also resets the tab to page 1 and clears the selection and the confirm state, so the
		// next opening starts fresh.
		if(GUI.Button(new Rect(selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style" )){//キャンセルボタン押した時の処理
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

			compItem_1st_flg 		= false;
			compoundSel_Menu_cash.compEquip_1st_flg = false;
			compItemTitle_flg 		= false;
			compoundSel_Menu_cash.compoundSelMenu_copy_flg = true;
			homeMenu_Main_cash.shopItemTitle_flg = true;
			itemPage1_flg	= true;
			itemPage2_flg	= false;
			itemPage3_flg	= false;
			itemPage4_flg	= false;
			InitSelectItem();
			confirmMaterial_flg = false;
		}
		



		// The tabs and item grid sit in a nested group, so tabs_x, tabs_y, items_x and items_y are
		// relative to itemsGr.
		GUI.BeginGroup(new Rect(itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));
		

		// Each tab plays the page sound only when it switches from another page. It then sets all
		// four page flags, so exactly one stays true.
		if(GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle)){
			if(itemPage1_flg == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			}
			itemPage1_flg	= true;
			itemPage2_flg	= false;
			itemPage3_flg	= false;
			itemPage4_flg	= false;
		}

		if(GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle)){
			if(itemPage2_flg == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			}
			itemPage1_flg	= false;
			itemPage2_flg	= true;
			itemPage3_flg	= false;
			itemPage4_flg	= false;
		}

		if(GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle)){
			if(itemPage3_flg == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			}
			itemPage1_flg	= false;
			itemPage2_flg	= false;
			itemPage3_flg	= true;
			itemPage4_flg	= false;
		}

		if(GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle)){
			if(itemPage4_flg == false){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			}
			itemPage1_flg	= false;
			itemPage2_flg	= false;
			itemPage3_flg	= false;
			itemPage4_flg	= true;
		}


		// The active tab is drawn again over its plain button with the ON style. The return value
		// of this overlay is ignored, so only the plain button underneath changes pages.
		if(itemPage1_flg == true){
			GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
		} 

		if(itemPage2_flg == true){
			GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
		} 

		if(itemPage3_flg == true){
			GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
		} 

		if(itemPage4_flg == true){
			GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);
		} 


		
//※各アイテム列（16 item）		
	
		if(itemPage1_flg == true){
			// Page flags map to slot offsets 0, 16, 32 and 48, so together the four pages cover
			// all 64 entries of itemShopSlot.
			ItemButton_Set16(0, dataItem);
		}

		if(itemPage2_flg == true){
			ItemButton_Set16(16, dataItem);
		}

		if(itemPage3_flg == true){
			ItemButton_Set16(32, dataItem);
		}

		if(itemPage4_flg == true){
			ItemButton_Set16(48, dataItem);
		}

		// Closing the inner group here lets SlotProcess lay out its panel in outer-group
		// coordinates, beside the grid rather than inside it.
		GUI.EndGroup();
		






//スロット系のステータス変化に関するメソッド
		SlotProcess(dataItem);
		

		GUI.EndGroup();


//────────────────────────────────────────	
// アイテム購入確認画面
//────────────────────────────────────────


		if(confirmMaterial_flg){

			// The confirm box is drawn outside both groups, so its rectangles are screen
			// coordinates and it does not slide with the panel.
			voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;


			GUI.Box(new Rect(confirmMaterial_BK_x, confirmMaterial_BK_y, confirmMaterial_BK_width ,confirmMaterial_BK_height), string.Empty);


			// Use own item: this starts the 2nd screen with the captured item and material IDs,
			// and the 4th screen receives the item ID too. comp_WithItem_flg and
			// comp_Warehouse_flg are set as an opposite pair.
			if(GUI.Button(new Rect(confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height), useOwnItem[lang_Set_No_copy], "comfirmMaterial")){
				
				StartCoroutine( Voice_SE_AreYouRight());


				// The 2nd screen is switched on before it receives its IDs. This is safe because
				// both happen within the same OnGUI call, before the 2nd screen draws again.
				compound_Equip_2nd_cash.compItem_2nd_flg = true;
				compound_Equip_2nd_cash.compItemID = temp_compItemID;
				compound_Equip_4th_cash.compItemID = temp_compItemID;
				compound_Equip_2nd_cash.compMatl0_ID = temp_compMatl0_ID;
				compound_Equip_2nd_cash.compMatl1_ID = temp_compMatl1_ID;
				compound_Equip_2nd_cash.compMatl2_ID = temp_compMatl2_ID;
				compound_Equip_2nd_cash.comp_WithItem_flg = true;
				compound_Equip_2nd_cash.comp_Warehouse_flg = false;
				compItem_1st_flg	= false;

				confirmMaterial_flg = false;

} 


		// Use stock item: this follows the same hand-off as the button above with the two source
		// flags reversed, so the 2nd screen takes materials from the warehouse.
		if(GUI.Button(new Rect(confirmMatlSHouse_Y_x, confirmMatlSHouse_Y_y, confirmMatlSHouse_Y_width, confirmMatlSHouse_Y_height), useStockItem[lang_Set_No_copy], "comfirmMaterial")){
				StartCoroutine( Voice_SE_AreYouRight());
				compound_Equip_2nd_cash.compItem_2nd_flg = true;
				compound_Equip_2nd_cash.compItemID = temp_compItemID;
				compound_Equip_4th_cash.compItemID = temp_compItemID;
				compound_Equip_2nd_cash.compMatl0_ID = temp_compMatl0_ID;
				compound_Equip_2nd_cash.compMatl1_ID = temp_compMatl1_ID;
				compound_Equip_2nd_cash.compMatl2_ID = temp_compMatl2_ID;
				compound_Equip_2nd_cash.comp_WithItem_flg = false;
				compound_Equip_2nd_cash.comp_Warehouse_flg = true;
				compItem_1st_flg	= false;

				confirmMaterial_flg = false;

} 




			// Cancel has to clear the selection as well. Otherwise, SlotProcess would find the
			// selected slot on the next frame and raise confirmMaterial_flg again.
			if(GUI.Button(new Rect(confirmMaterial_No_x, confirmMaterial_No_y, confirmMaterial_No_width, confirmMaterial_No_height), disp_Cancel[lang_Set_No_copy], "comfirmMaterial")){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				confirmMaterial_flg = false;

				InitSelectItem();
			} 
		}//■if(confirmMaterial_flg){終わり


	// Marks the last open frame. The else branch uses it to run the one-second slide-out after
	// compItem_1st_flg goes false.
	compItem_Menu1st_RemainingTime = Time.time;
	
	
	}else{
		// For one second after closing, a copy of the panel is drawn while x eases back to -1000.
		// The close and tab buttons here ignore their results, so they cannot be used while the
		// panel slides out.
		if(!(compItem_Menu1st_RemainingTime  + 1 <= Time.time)){
		compItem1st_Gr_x	= Mathf.SmoothDamp(val, -1000, ref verocity_CompItem1st_Gr.x, 0.1f, 2700);
		GUI.BeginGroup(new Rect(compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));
		
		GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), string.Empty);
		GUI.Button(new Rect(selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style" );//キャンセルボタン
		
		GUI.BeginGroup(new Rect(itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));
			
		GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle);
		GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle);
		GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle);
		GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle);



		if(itemPage1_flg == true){
			GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
		} 

		if(itemPage2_flg == true){
			GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
		} 

		if(itemPage3_flg == true){
			GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
		} 

		if(itemPage4_flg == true){
			GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);
		} 
		
//※各アイテム列（16 item）		
	
	
		if(itemPage1_flg == true){
			// The grid for the page that was last selected is drawn again, so the panel that
			// slides out shows the same items it showed when open.
			ItemButton_Set16(0, dataItem);
		}

		if(itemPage2_flg == true){
			ItemButton_Set16(16, dataItem);
		}

		if(itemPage3_flg == true){
			ItemButton_Set16(32, dataItem);
		}

		if(itemPage4_flg == true){
			ItemButton_Set16(48, dataItem);
		}

		GUI.EndGroup();


		GUI.EndGroup();
	}//■if(!(compItem_Menu1st_RemainingTime  + 1 <= Time.time)){終わり
}
}//■OnGUI 終わり

	public virtual void Main () {

	}





}//■End

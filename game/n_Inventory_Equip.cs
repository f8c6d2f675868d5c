/*
 * Drives an equipment screen drawn with Unity's immediate-mode GUI and holds the equipment
 * inventory behind it: equipSlot holds item ids and equipQuantity their counts across 64 slots,
 * shown as four pages of sixteen. OnGUI slides the panel in or out with SmoothDamp, draws the
 * three worn-item buttons and the active page through EquipButton_Set16, then SlotProcess and
 * CurrentEquipSlotProcess show details for whichever selection flag is set and offer equip or
 * unequip buttons. EquipItem and UnEquip swap ids between the worn fields and the inventory
 * through AddEquipment and AutoSortEquipment, then rebuild the add* bonuses on the sibling
 * n_Player_Status_Manage and call CalculateStatus. Awake must run first, because it fetches
 * dataItem and charDB_cash, which every later step indexes.
 */
using UnityEngine;
using System;

[Serializable]
public class n_Inventory_Equip : MonoBehaviour
{
	/// <summary>
	/// Language index used directly as the subscript of itemName, description, description_2,
	/// description_3, disp_Set and disp_UnSet. It is set by Init_Lang_Set in Start and by
	/// Language_Set_No_Change afterwards. disp_Set and disp_UnSet are allocated with two entries,
	/// so only the values 0 and 1 fit those two arrays.
	/// </summary>
	public int lang_Set_No_copy;
	/// <summary>
	/// Caption of the button that removes the selected worn item, one entry per language index.
	/// CurrentEquipSlotProcess reads it for all three worn slots.
	/// </summary>
	public string[] disp_UnSet = new string[2];
	/// <summary>
	/// Caption of the equip button that SlotProcess shows under a selected, non-empty inventory
	/// slot, one entry per language index.
	/// </summary>
	public string[] disp_Set = new string[2];
	public bool menuItem_copy_flg;	
	public bool menuMain_copy_flg;
	/// <summary>
	/// Nothing in this class assigns this flag. While it is true, OnGUI eases the panel in and
	/// draws the interactive screen. Once it turns false, OnGUI keeps drawing the outgoing panel
	/// until one second has passed since the last open pass.
	/// </summary>
	public bool menuEquip_copy_flg;
	/// <summary>
	/// Item id per inventory slot, where 0 means empty; every id is used as a subscript into
	/// dataItem.equipment. The 64 entries match four pages of sixteen, drawn by EquipButton_Set16
	/// with starts 0, 16, 32 and 48. AddEquipment, AutoSortEquipment and Search_SameItem walk its
	/// full Length.
	/// </summary>
	public int[] equipSlot = new int[64];
	/// <summary>
	/// Count held in the slot of the same index in equipSlot. AutoSortEquipment moves counts
	/// together with their ids, and AddEquipment clamps a stack it adds to at 999.
	/// </summary>
	public int[] equipQuantity = new int[64];
	/// <summary>
	/// Id of the worn armor, 0 when none. It indexes dataItem.equipment directly, so when nothing
	/// is worn, entry 0 of that table supplies the icon drawn in OnGUI and the stats added by the
	/// bonus rebuild.
	/// </summary>
	public int armorEquip;
	/// <summary>
	/// Id of the item in the first accessory slot (worn index 1), 0 when empty. It is handled the
	/// same way as armorEquip.
	/// </summary>
	public int accessoryEquip;
	/// <summary>
	/// Id of the item in the second accessory slot (worn index 2, labelled "Mg Item" on screen), 0
	/// when empty.
	/// </summary>
	public int accessoryEquip2;
	/// <summary>
	/// EquipItem sets this to the component's own gameObject when it is unassigned.
	/// </summary>
	public GameObject player;
	public GameObject database;
	//インスペクタ値　装備画面全体の表示位置が決めれる
	public float equipGroup_x; 
	/// <summary>
	/// Vertical position of the whole panel. It starts at 1000 and Awake resets it to 1000. OnGUI
	/// eases it toward 98.3 while the screen is open and back toward 1000 while it closes.
	/// </summary>
	public float equipGroup_y = 1000;
	public float equipGroup_width;
	public float equipGroup_height;
	//インスペクタ値　黒い入れ物のPos
	public float equipSkelBlack_x;
	public float equipSkelBlack_y;
	public float equipSkelBlack_width;
	public float equipSkelBlack_height;
	//アイテム説明スキン制御
	public float itemDiscrip_x;
	public float itemDiscrip_y;
	public float itemDiscrip_width;
	public float itemDiscrip_height;
	//GUIStyle Reference
	public GUIStyle textStyle_ItemTitle;
	public GUIStyle guiStyle_Item_Tab;
	public float testTex_x;
	public float testTex_y;
	public float equipsTabsGr_x;
	public float equipsTabsGr_y;
	public float equipsTabsGr_w;
	public float equipsTabsGr_h;
	/// <summary>
	/// Top-left corner of the first cell in the 4x4 slot grid. Cells are 80x80 buttons placed 100
	/// pixels apart in both directions, relative to the tab group.
	/// </summary>
	public float equips_x;
	public float equips_y;
	/// <summary>
	/// Position of the Page1 tab. Page2 to Page4 sit at +100, +200 and +300 on x; every tab is
	/// 80x64.
	/// </summary>
	public float tabs_x;
	public float tabs_y;
	//装備画面　中央の装備パーツのの位置
	public float currentEquipPos_x;
	public float currentEquipPos_y;
	/// <summary>
	/// One selection flag per inventory slot, the same length as equipSlot. A click in
	/// EquipButton_Set16 sets one flag and clears all the others. SlotProcess then shows details
	/// for the first flag that is true.
	/// </summary>
	public bool[] DiscriptEquip_flg = new bool[64];
	//タブ
	public GUIStyle equipsNameStyle;
	public GUIStyle equipsDescriptionStyle;
	public GUIStyle equipsUseStyle;
	public GUIStyle equipsQuantityStyle;
	/// <summary>
	/// Page flags choosing which 16-slot block is drawn. Each tab click sets its own flag and
	/// clears the other three. If several were true at once, their grids would be drawn at the same
	/// position.
	/// </summary>
	public bool equipPage1_flg = true;
	public bool equipPage2_flg = false;
	public bool equipPage3_flg = false;
	public bool equipPage4_flg = false;
	public GUIStyle pageTabStyle;
	public GUIStyle pageTabStyle_ON;
	//equipGroupの更新でSourceに使用
	public Vector3 velocity_current_EquipGroup = Vector3.zero;
	//装備画面の残存時間
	public float equip_GroupMenu_RemainingTime; 
	//装備現在枠の位置取り
	public float currentEquipDisp_x;
	public float currentEquipDisp_y;
	public float currentEquipDisp_w;
	public float currentEquipDisp_h;
	public GUIStyle currentEquip_Style;
	//枠画像、上の帯画像
	public Texture2D currentEquip_FrameTex;
	public Texture2D equipDiscrip_Tex;
	//現在装備選択中フラグ
	public bool[] currentEquipSelect_flg = new bool[3]; 
	//表示する数字の上下と倍率の三角矢印マーク
	public GUIStyle equipValueCompared_UpStyle;
	public GUIStyle equipValueCompared_DownStyle;
	//テキスト出力に必要なアイテムデータとステータス修正スクリプト
	public n_ItemData dataItem;
	public n_CorrectStatus_CharChange statusCorrect_Prefab_cash;
	/// <summary>
	/// Character table from the object tagged "CharDB", indexed by the player's model_YousoNo to
	/// read the StyleAdd_* bonuses. Awake fills it and SetValueEquip refetches it.
	/// </summary>
	public n_CharDB charDB_cash;
	//現在装備画面か装備詳細画面で表示する名前・説明の座標
	public float equipName_x;
	public float equipName_y;
	public float equipName_width;
	public float equipName_height;
	public float equipDescri_x;
	public float equipDescri_y;
	public float equipDescri_width;
	public float equipDescri_height;
	public float equipButton_x;
	public float equipButton_y;
	//InspPrefab 説明1～3までのブロックの間隔
	public float kaigou_Dist = 30;
	//SE取り出し用
	public AudioSource pSE_AudioSource_cash;
	/// <summary>
	/// Clip table supplying the menuSelect, pageTab, equipON and equipOFF clips.
	/// </summary>
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	//装備画面の移動時の引数
	public float menuStatus_x = -300;
	public float y = 163.8f;
	public Vector3 velocity = Vector3.zero;
	public float width_ = 400;
	public float height_ = 460;
	public float eq_x = 30;
	public float eq_y = 30;

	/// <summary>
	/// Applied to GUI.skin only when assigned. The string styles "CompItem_Name" and
	/// "CompItem_Descript" are looked up by name in the active skin, so that skin has to define
	/// them.
	/// </summary>
	public GUISkin guiSkin_self;//InspPrefab 使用するスキン

	//GetValueCacl
	public int calcuValue_atk;
	public int calcuValue_def;
	public int calcuValue_matk;
	public int calcuValue_mdef;

	//GetValueDisp
	public float dispFigureAlt_x;
	public float dispFigureAlt_y;
	public Vector3 velocityDispFigure = Vector3.zero;

	//---------------------------------------------
	//↓メニュー画面で言語切り替えに反応した時のメソッド
	//---------------------------------------------
    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        // The number is stored without a range check; the next OnGUI pass uses it as a subscript
        // into the language arrays.
        lang_Set_No_copy = lang_Set_No;
    }

    //---------------------------------------------
    //↓現在言語設定をロードする
    //---------------------------------------------
    public virtual void Init_Lang_Set()
    {
        // Reads the language number from the n_Language_Controll on the object tagged
        // "Player_Manage". If no object carries that tag, FindGameObjectWithTag returns null and
        // this access throws.
        lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll)))
                .lang_Set_No;
    }
    
	//---------------------------------------------
	//エラー回避でスタート時にSE取得処理方法を変更
	//---------------------------------------------
	public virtual void Cash_SE_AudioSystem()
	{
		// Finds the AudioSource on the object tagged "SE_AudioSystem".
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		// Then follows that object's n_SE_AudioSystem to its pMenu_SE object and takes the
		// n_pMenu_SE_DB clip table from it.
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	//---------------------------------------------
	//↓　あらゆる初期化処理
	//---------------------------------------------
    public virtual void Awake()
    {
        // The item table is reached through the sibling n_Inventory's database object, not through
        // this class's own database field.
        dataItem = (n_ItemData)((n_Inventory)GetComponent(typeof(n_Inventory))).database.GetComponent(typeof(n_ItemData));
        Cash_CharDB();
        // The page flags are forced so that Page1 is active whenever the component awakes,
        // whatever the serialized inspector values were.
        equipPage1_flg = true;
        equipPage2_flg = false;
        equipPage3_flg = false;
        equipPage4_flg = false;
        // Resetting the panel's y to 1000 here makes the first open pass ease in from that
        // position.
        equipGroup_y = 1000;
    }

	//-------------------------------------------------
	//↓間接参照していたのでキャッシュ化させる方法で対応
	//-------------------------------------------------
    public virtual void Cash_CharDB()
    {
        // Looks up the character table on the object tagged "CharDB"; SetValueEquip calls this
        // again before each use.
        charDB_cash = (n_CharDB)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_CharDB));
    }


    /// <summary>
    /// Start runs after Awake, so the language number and the sound references are filled in after
    /// dataItem and charDB_cash.
    /// </summary>
    public virtual void Start()
    {
        //装備画面の各アイテムの名前を、言語切り替えて表示する仕組み

        Init_Lang_Set();
        Cash_SE_AudioSystem();
    }

    //-------------------------
    //↓装備値をStatusに加算する
    //-------------------------
    public virtual void SetValueEquip()
    {
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk = 0;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef = 0;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk = 0;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef = 0;

        //キャラチェンジバグ対策　キャラチェンジバグが上手く直せないのでここに補正値を組み込む処理だけ記述しておく
        int charNo = ((n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo))).model_YousoNo;
        // The four add* bonuses were zeroed just above and are rebuilt from scratch. First the
        // style value of the current player model is added and the sum truncated with (int), then
        // the stats of the armor and both accessory entries are added. Example: StyleAdd_Atk 2.7,
        // armor attack 5, accessory attacks 1 and 0 gives addAtk = (int)2.7 = 2, then 2 + 5 + 1 +
        // 0 = 8.
        n_Player_Status_Manage my = (n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage));
        // The character table is looked up again just before it is read here. EquipItem and
        // UnEquip reuse the cached reference instead.
        Cash_CharDB();

        // charNo comes from n_CharInfo.model_YousoNo on the object tagged "Player" and is used
        // directly as a subscript into char_DB.
        float charBase_atk = charDB_cash.char_DB[charNo].StyleAdd_Atk;
        float charBase_def = charDB_cash.char_DB[charNo].StyleAdd_Def;
        float charBase_matk = charDB_cash.char_DB[charNo].StyleAdd_Matk;
        float charBase_mdef = charDB_cash.char_DB[charNo].StyleAdd_Mdef;

        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + charBase_atk);
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + charBase_def);
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + charBase_matk);
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + charBase_mdef);


        //アーマー
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[armorEquip].attack;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[armorEquip].defense;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[armorEquip].magicAttack;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[armorEquip].magicDefense;
        //装飾1
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[accessoryEquip].attack;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[accessoryEquip].defense;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[accessoryEquip].magicAttack;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[accessoryEquip].magicDefense;
        //装飾2
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[accessoryEquip2].attack;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[accessoryEquip2].defense;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[accessoryEquip2].magicAttack;
        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[accessoryEquip2].magicDefense;

        ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).CalculateStatus();

    }


	//---------------------------------------
	//装備の着け替えを行う
	//---------------------------------------
	public virtual void EquipItem(int id,int slot)
	{
		// Id 0 marks an empty slot, so there is nothing to put on; this return also skips the stat
		// rebuild.
		if(id == 0) return;

		// Falls back to this component's own object when no player object was assigned.
		if(!player)
			player = gameObject;

		// Holds the id previously worn in the slot that the new item's type selects. If the type
		// is none of the three handled below, no worn field changes, it stays 0, and
		// AddEquipment(0, 1) at the end returns without touching the inventory.
		int current_equipped = 0; // ひとつ前に被ったもの
		//装備の種類によって場所分け・装備している場所を変更する必要があれば、入れ替え変数は消しても影響なし
		if(dataItem.equipment[id].EquipmentType == Equip.EqType.Armor) { //アーマー類
			current_equipped = armorEquip;
			armorEquip = id; //切替処理
			if(equipQuantity[slot] > 0)
				equipQuantity[slot] = equipQuantity[slot] - 1; //量を減らす
		} else if(dataItem.equipment[id].EquipmentType == Equip.EqType.Accessory) { //装飾品類
			current_equipped = accessoryEquip;
			accessoryEquip = id; //切替処理
			if(equipQuantity[slot] > 0)
				equipQuantity[slot] = equipQuantity[slot] - 1; //量を減らす
		} else if(dataItem.equipment[id].EquipmentType == Equip.EqType.Accessory2) { //装飾品類２
			current_equipped = accessoryEquip2;
			accessoryEquip2 = id; //切替処理
			if(equipQuantity[slot] > 0)
				equipQuantity[slot] = equipQuantity[slot] - 1; //量を減らす
		}
		//量が0なら詰める処理
		if(equipQuantity[slot] <= 0) {
			equipSlot[slot] = 0;
			equipQuantity[slot] = 0;
			AutoSortEquipment(); //終わったら自動で整列
		}
		// The old item goes back only after compaction, so it stacks on a matching slot or takes
		// the first free one. Example: slots [5x1, 7x2] with armor 3 worn; equipping 5 from slot 0
		// empties it, compaction gives [7x2, empty], and 3 then fills slot 1.
		AddEquipment(current_equipped, 1);				
		
		//↓装備値をステータスに書き込む
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk = 0;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef = 0;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk = 0;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef = 0;
		
		
		int charNo;
		// The rest repeats the bonus rebuild of SetValueEquip, but reads the cached charDB_cash
		// without refetching it, so Awake must have filled it.
		charNo = ((n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo))).model_YousoNo;

		n_Player_Status_Manage my;
		my = ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage)));

		// Style bonuses are floats and are truncated into the int fields after being added; for
		// example 0 + 1.9 stores 1.
		float charBase_atk = charDB_cash.char_DB[charNo].StyleAdd_Atk;
		float charBase_def = charDB_cash.char_DB[charNo].StyleAdd_Def;
		float charBase_matk = charDB_cash.char_DB[charNo].StyleAdd_Matk;
		float charBase_mdef = charDB_cash.char_DB[charNo].StyleAdd_Mdef;

		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + charBase_atk);
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + charBase_def);
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + charBase_matk);
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + charBase_mdef);

		//アーマー
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[armorEquip].attack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[armorEquip].defense;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[armorEquip].magicAttack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[armorEquip].magicDefense;
		//装飾1
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[accessoryEquip].attack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[accessoryEquip].defense;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[accessoryEquip].magicAttack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[accessoryEquip].magicDefense;
		//装飾2
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[accessoryEquip2].attack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[accessoryEquip2].defense;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[accessoryEquip2].magicAttack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[accessoryEquip2].magicDefense;



		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).CalculateStatus();

	}


	//-----------------------------------
	//↓　武器・アーマー・アクセサリ外す
	//-----------------------------------
	public virtual void UnEquip(int currentEquipSlot_Num)
	{

		//空蘭待避
		if(currentEquipSlot_Num == 0) {
			// Worn index 0 is armor, 1 the accessory and 2 the second accessory, matching
			// currentEquipSelect_flg. The id returns to the inventory and the field becomes 0; an
			// already empty field adds nothing because AddEquipment ignores id 0. Other numbers
			// change nothing but still trigger the rebuild.
			AddEquipment(armorEquip,1);
			armorEquip = 0;
		} else if(currentEquipSlot_Num == 1) {
			AddEquipment(accessoryEquip,1);
			accessoryEquip = 0;
		} else if(currentEquipSlot_Num == 2) {
			AddEquipment(accessoryEquip2,1);			
			accessoryEquip2 = 0;
		}

		
		//↓装備値をステータスに書き込む
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk = 0;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef = 0;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk = 0;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef = 0;
		
	
		// Bonuses are rebuilt as in EquipItem. An emptied field now indexes entry 0 of
		// dataItem.equipment, so that entry's stats are what gets added for it.
		int charNo;
		charNo = ((n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo))).model_YousoNo;

		n_Player_Status_Manage my;
		my = ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage)));

		float charBase_atk = charDB_cash.char_DB[charNo].StyleAdd_Atk;
		float charBase_def = charDB_cash.char_DB[charNo].StyleAdd_Def;
		float charBase_matk = charDB_cash.char_DB[charNo].StyleAdd_Matk;
		float charBase_mdef = charDB_cash.char_DB[charNo].StyleAdd_Mdef;

		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + charBase_atk);
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + charBase_def);
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + charBase_matk);
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef 
					= (int)(((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + charBase_mdef);

		//アーマー
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[armorEquip].attack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[armorEquip].defense;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[armorEquip].magicAttack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[armorEquip].magicDefense;
		//装飾1
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[accessoryEquip].attack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[accessoryEquip].defense;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[accessoryEquip].magicAttack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[accessoryEquip].magicDefense;
		//装飾2
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addAtk + dataItem.equipment[accessoryEquip2].attack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addDef + dataItem.equipment[accessoryEquip2].defense;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMatk + dataItem.equipment[accessoryEquip2].magicAttack;
		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef
			= ((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).addMdef + dataItem.equipment[accessoryEquip2].magicDefense;

		((n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage))).CalculateStatus();

	}
	
	//----------------------------------------
	//装備枠の取り出し・次に装備ボタン等の処理
	//----------------------------------------
	public virtual void OnGUI()
	{
		// Depth 0 decides where this OnGUI draws relative to other scripts' OnGUI calls.
		GUI.depth = 0;
		if(guiSkin_self)
			GUI.skin = guiSkin_self;
		// The position from the previous pass is the SmoothDamp start, so the easing continues
		// smoothly across passes.
		float equipGroup_x_StarterPos_y = equipGroup_y;
		
		float x = menuStatus_x;

		//↓　装備欄トグル
		if(menuEquip_copy_flg)
		{
			// Eases toward 98.3 with a smoothing time of 0.1 seconds and a maximum speed of 2700,
			// using the y velocity component.
			equipGroup_y = Mathf.SmoothDamp(equipGroup_x_StarterPos_y,98.3f,ref velocity_current_EquipGroup.y,0.1f,2700);
			// Every rect drawn until the matching EndGroup is relative to this group, so changing
			// equipGroup_y moves the whole panel.
			GUI.BeginGroup(new Rect(equipGroup_x,equipGroup_y,equipGroup_width,equipGroup_height));
			//装備枠
			GUI.Box(new Rect(equipSkelBlack_x,equipSkelBlack_y,equipSkelBlack_width,equipSkelBlack_height),string.Empty);

			// Nested group for the three worn-slot buttons; the fixed coordinates below are
			// relative to currentEquipDisp_x and currentEquipDisp_y.
			GUI.BeginGroup(new Rect(currentEquipDisp_x,currentEquipDisp_y,currentEquipDisp_w,currentEquipDisp_h));
				GUI.Label(new Rect(22,5,100,50), "Def Support",currentEquip_Style);

				GUI.DrawTexture(new Rect(30,30,80,80),currentEquip_FrameTex);
				// The button shows the worn armor's icon, or entry 0's icon when none is worn. A
				// click plays a sound only if armor was not already selected, selects armor alone,
				// and clears the first selected inventory flag so the detail area switches to the
				// worn item.
				if(GUI.Button(new Rect(30,30,80,80),dataItem.equipment[armorEquip].icon))
				{
					//SE
					if(currentEquipSelect_flg[0] == false)
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

					//アクティブ化
					currentEquipSelect_flg[0] = true;
					currentEquipSelect_flg[1] = false;
					currentEquipSelect_flg[2] = false;
					CancelItemSlot_ONflg_ALL_for_select();
				}	
				GUI.Label(new Rect(22,115,100,50), "Accessory",currentEquip_Style);

				GUI.DrawTexture(new Rect(30,140,80,80),currentEquip_FrameTex);
				// Same as the armor button, for worn index 1, the accessoryEquip item.
				if(GUI.Button(new Rect(30,140,80,80),dataItem.equipment[accessoryEquip].icon))
				{
					//SE
					if(currentEquipSelect_flg[1] == false)
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);	
					//アクティブ化
					currentEquipSelect_flg[0] = false;
					currentEquipSelect_flg[1] = true;
					currentEquipSelect_flg[2] = false;
					CancelItemSlot_ONflg_ALL_for_select();
				}
				GUI.Label(new Rect(172,115,100,50), "Mg Item",currentEquip_Style);

				GUI.DrawTexture(new Rect(180,140,80,80),currentEquip_FrameTex);
				// Same again, for worn index 2, the accessoryEquip2 item.
				if(GUI.Button(new Rect(180,140,80,80),dataItem.equipment[accessoryEquip2].icon))
				{
					//SE
					if(currentEquipSelect_flg[2] == false)
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);						
					//アクティブ化
					currentEquipSelect_flg[0] = false;
					currentEquipSelect_flg[1] = false;
					currentEquipSelect_flg[2] = true;
					CancelItemSlot_ONflg_ALL_for_select();
				}
			GUI.EndGroup();
		
			
			//単体タブ
			GUI.BeginGroup(new Rect(equipsTabsGr_x, equipsTabsGr_y ,equipsTabsGr_w, equipsTabsGr_h));
				// Each tab plays pageTab only when switching to a new page, then leaves exactly
				// one page flag set.
				if(GUI.Button(new Rect(tabs_x,tabs_y,80,64),"Page1" ,pageTabStyle))
				{
					//SE
					if(equipPage1_flg == false)
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);					
					//アクティブ化
					equipPage1_flg = true;
					equipPage2_flg = false;
					equipPage3_flg = false;
					equipPage4_flg = false;
				}
	
				if(GUI.Button(new Rect(tabs_x + 100,tabs_y,80,64),"Page2" ,pageTabStyle))
				{
					//SE
					if(equipPage2_flg == false)
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);						
					//アクティブ化
					equipPage1_flg = false;
					equipPage2_flg = true;
					equipPage3_flg = false;
					equipPage4_flg = false;
				}
				if(GUI.Button(new Rect(tabs_x + 200,tabs_y,80,64),"Page3", pageTabStyle))
				{
					//SE
					if(equipPage3_flg == false)
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);						
					//アクティブ化
					equipPage1_flg = false;
					equipPage2_flg = false;
					equipPage3_flg = true;
					equipPage4_flg = false;
				}
				if(GUI.Button(new Rect(tabs_x + 300,tabs_y,80,64),"Page4",pageTabStyle))
				{
					//SE
					if(equipPage4_flg == false)
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);						
					//アクティブ化
					equipPage1_flg = false;
					equipPage2_flg = false;
					equipPage3_flg = false;
					equipPage4_flg = true;
				}	
				//薄いタブ上から噴きぬける
				if(equipPage1_flg)
					GUI.Button(new Rect(tabs_x,tabs_y,80,64), "Page1",pageTabStyle_ON);
				if(equipPage2_flg)
					GUI.Button(new Rect(tabs_x + 100,tabs_y,80,64), "Page2",pageTabStyle_ON);
				if(equipPage3_flg)
					GUI.Button(new Rect(tabs_x + 200,tabs_y,80,64), "Page3",pageTabStyle_ON);
				if(equipPage4_flg)
					GUI.Button(new Rect(tabs_x + 300,tabs_y,80,64), "Page4",pageTabStyle_ON);
					
					
							//ページ選択
				if(equipPage1_flg)
					EquipButton_Set16(0,dataItem);
				if(equipPage2_flg)
					EquipButton_Set16(16 ,dataItem);
				if(equipPage3_flg)
					EquipButton_Set16(32 ,dataItem);
				if(equipPage4_flg)
					EquipButton_Set16(48 ,dataItem);					
											
			GUI.EndGroup();//　中央四角、単体アイテムエンド
			
			//テクスチャ BG
			GUI.DrawTexture(new Rect(currentEquipPos_x - 40 ,currentEquipPos_y + 180,330,320),equipDiscrip_Tex);
			#region 装備枠読み込み
			//テキストデータを反映させる
			SlotProcess(dataItem);
			CurrentEquipSlotProcess(dataItem);
			//装備枠　End
			GUI.EndGroup();
			#endregion
			#region 装備欄を開いている時だけの関数
			// Drawn after the panel group has ended, so dispFigureAlt_x and dispFigureAlt_y do not
			// follow the sliding panel.
			DisplayFigureEquipment();
			
			// Stamped on every open pass; the closing branch measures its one second from here.
			equip_GroupMenu_RemainingTime = Time.time;//残存時間を更新	
			#endregion
		}
		
		// Runs while the screen is closed and less than one second has passed since the last open
		// pass. Example: last open pass at Time.time 10.0, so the outgoing panel is drawn until
		// 11.0.
		if(!menuEquip_copy_flg && !(equip_GroupMenu_RemainingTime + 1.0f <= Time.time))
		{
			// Eases back toward 1000 with a smoothing time of 0.2 seconds and a maximum speed of
			// 2300, using the x velocity component.
			equipGroup_y = Mathf.SmoothDamp(equipGroup_x_StarterPos_y,1000,ref velocity_current_EquipGroup.x,0.2f,2300);
			GUI.BeginGroup(new Rect(equipGroup_x,equipGroup_y,equipGroup_width,equipGroup_height));
			//装備枠
			GUI.Box(new Rect(equipSkelBlack_x,equipSkelBlack_y,equipSkelBlack_width,equipSkelBlack_height),string.Empty);
			//単体タブ
			GUI.BeginGroup(new Rect(equipsTabsGr_x, equipsTabsGr_y ,equipsTabsGr_w, equipsTabsGr_h));
				// While closing, the tabs are drawn without reacting to clicks, but the grid below
				// still goes through EquipButton_Set16, which handles clicks on its cells.
				GUI.Button(new Rect(tabs_x,tabs_y,80,64), "Page1",pageTabStyle);
				GUI.Button(new Rect(tabs_x + 100,tabs_y,80,64), "Page2",pageTabStyle);
				GUI.Button(new Rect(tabs_x + 200,tabs_y,80,64), "Page3",pageTabStyle);
				GUI.Button(new Rect(tabs_x + 300,tabs_y,80,64), "Page4",pageTabStyle);
					
					
				if(equipPage1_flg)
					EquipButton_Set16(0 ,dataItem);
				if(equipPage2_flg)
					EquipButton_Set16(16 ,dataItem);
				if(equipPage3_flg)
					EquipButton_Set16(32,dataItem);
				if(equipPage4_flg)
					EquipButton_Set16(48 ,dataItem);					
			GUI.EndGroup();//　単体装備ボタンエンド
		    GUI.EndGroup();
		}//　装備欄トグル終わり
	}

	//アクティブアイテムのセットを行う
	public virtual void CancelEquipSlot_ONflg(int id)
	{
		// Clears every inventory flag except the one at id, which keeps its current value. An id
		// outside 0 to 63 clears them all.
		int Loop_int = 0;
		for(Loop_int = 0 ; Loop_int < DiscriptEquip_flg.Length ; Loop_int++)
		{
			if(Loop_int != id)
				DiscriptEquip_flg[Loop_int] = false;
		}
	}
	//------------------------
	//↓　アイテム選択　全部無効
	//------------------------
	public virtual void CancelItemSlot_ONflg_ALL()
	{

		// Clears both selection sets: all 64 inventory flags and the three worn-slot flags.
		int Loop_int = 0;
		for(Loop_int = 0 ; Loop_int < DiscriptEquip_flg.Length ; Loop_int++)
		{
			DiscriptEquip_flg[Loop_int] = false;
		}
		Loop_int = 0;
		for(Loop_int = 0 ; Loop_int < currentEquipSelect_flg.Length ; Loop_int++)
		{
			currentEquipSelect_flg[Loop_int] = false;
		}
	}
	//---------------------------
	//↓　選択した時にOFFにするメソッド
	//---------------------------
	public virtual void CancelItemSlot_ONflg_ALL_for_select()
	{
		// Stops at the first true flag and clears only that one. Because a click leaves just one
		// inventory flag set, this removes the inventory selection.
		int Loop_int = 0;
		bool commont_bool = true;

		for(Loop_int = 0 ; Loop_int < DiscriptEquip_flg.Length ; Loop_int++)
		{
			if(DiscriptEquip_flg[Loop_int] == commont_bool)
			{
				DiscriptEquip_flg[Loop_int] = false;
				break;
			}
		}
	}
	//---------------------------
	//↓　装備欄で他が押された時にOFFにする
	//---------------------------
	public virtual void CancelcurrentEquipSlot_ONflg_ALL_for_select()
	{
		// Clears the three worn-slot flags; EquipButton_Set16 calls this whenever an inventory
		// cell is clicked.
		int Loop_int = 0;

		Loop_int = 0;
		for(Loop_int = 0 ; Loop_int < currentEquipSelect_flg.Length ; Loop_int++)
		{
			currentEquipSelect_flg[Loop_int] = false;
		}
		
	}

	//--------------------
	//↓　装備中の枠の説明
	//--------------------
	public virtual void CurrentEquipSlotProcess(n_ItemData dataItem)
	{
		// Walks the three worn flags in order. For a selected slot holding an id above 0, it draws
		// the name, three description boxes and the unequip button, then breaks. A selected slot
		// that is empty draws nothing and the loop moves on.
		int Loop_int = 0;
		bool commont = true;

		for( Loop_int = 0 ;Loop_int < currentEquipSelect_flg.Length ; Loop_int++)//配列上の本数だけ質問する。
		{
			
			
			if(currentEquipSelect_flg[Loop_int] == commont)
			{
				if(Loop_int == 0)
				{
				if(armorEquip > 0)
				{
					//一部受け渡し
					//Start()と一部ハードコーディングで対応

					GUI.Label(new Rect(equipName_x ,equipName_y,250,50), dataItem.equipment[armorEquip].itemName[lang_Set_No_copy],"CompItem_Name");

		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[armorEquip].description[lang_Set_No_copy], 
		        	"CompItem_Descript");

		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[armorEquip].description_2[lang_Set_No_copy], 
		        	"CompItem_Descript");

		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist * 2, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[armorEquip].description_3[lang_Set_No_copy], 
		        	"CompItem_Descript");


			        // A click plays equipOFF and calls UnEquip with the loop index, which is the
			        // same worn numbering. The flag stays set, and from the next pass the emptied
			        // field fails the id > 0 test, so the panel goes blank.
			        if(GUI.Button(new Rect(equipButton_x,equipButton_y,180,80), 
			        disp_UnSet[lang_Set_No_copy],
			        equipsUseStyle))
			        {
			        	//SE
			        	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.equipOFF);		        
						UnEquip(Loop_int);
			        }
				// Ends the loop once a worn item has been drawn.
				break;//for廃止
				}
				
				}//0の時
				else if(Loop_int == 1)
				{
				// The accessory slot (index 1) is shown only while an accessory is worn.
				if(accessoryEquip > 0)
				{
					//一部受け渡し
					//Start()と一部ハードコーディングで対応

					GUI.Label(new Rect(equipName_x ,equipName_y,250,50), dataItem.equipment[accessoryEquip].itemName[lang_Set_No_copy],"CompItem_Name");
		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[accessoryEquip].description[lang_Set_No_copy], 
		        	"CompItem_Descript");

		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[accessoryEquip].description_2[lang_Set_No_copy], 
		        	"CompItem_Descript");

		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist * 2, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[accessoryEquip].description_3[lang_Set_No_copy], 
		        	"CompItem_Descript");


			        if(GUI.Button(new Rect(equipButton_x,equipButton_y,180,80), disp_UnSet[lang_Set_No_copy],equipsUseStyle))
			        {
			        	//SE
			        	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.equipOFF);
						UnEquip(Loop_int);
			        }
					break;
				}
				}//1
				else if(Loop_int == 2)
				{
				// The second accessory slot (index 2) is shown only while one is worn.
				if(accessoryEquip2 > 0)
				{
					//一部受け渡し
					//Start()と一部ハードコーディングで対応

					GUI.Label(new Rect(equipName_x ,equipName_y,250,50), dataItem.equipment[accessoryEquip2].itemName[lang_Set_No_copy],"CompItem_Name");
		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[accessoryEquip2].description[lang_Set_No_copy], 
		        	"CompItem_Descript");

		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[accessoryEquip2].description_2[lang_Set_No_copy], 
		        	"CompItem_Descript");

		        	GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist * 2, equipDescri_width, equipDescri_height), 
		        	dataItem.equipment[accessoryEquip2].description_3[lang_Set_No_copy], 
		        	"CompItem_Descript");


			        if(GUI.Button(new Rect(equipButton_x,equipButton_y,180,80), disp_UnSet[lang_Set_No_copy],equipsUseStyle))
			        {
			        	//SE
			        	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.equipOFF);
						UnEquip(Loop_int);
			        }
					break;
				}				
				}//2
			}
			
		}
	}

	//--------------
	//↓　枠の説明
	//--------------
	public virtual void SlotProcess(n_ItemData dataItem)
	{
		// Shows details for the first selected inventory slot and computes how its stats compare
		// with the matching worn item.
		int Loop_int = 0;
		bool commont = true;

		// Zeroed on every pass, so DisplayFigureEquipment draws nothing when no slot is selected
		// or the item's type matches none of the three branches.
		calcuValue_atk = 0;
		calcuValue_def = 0;
		calcuValue_matk = 0;
		calcuValue_mdef = 0;

		for( Loop_int = 0 ;Loop_int < DiscriptEquip_flg.Length ; Loop_int++)//配列上の本数だけ質問する。
		{
			
			// Only the first true flag is processed, because of the break at the end of this
			// block.
			if(DiscriptEquip_flg[Loop_int] == commont)
			{
				//↓数値加減の計算部分
				if(dataItem.equipment[equipSlot[Loop_int]].EquipmentType == Equip.EqType.Armor)//もし、選択したアイテムがアーマーならば
				{
					calcuValue_atk = dataItem.equipment[equipSlot[Loop_int]].attack - dataItem.equipment[armorEquip].attack;
					calcuValue_def = dataItem.equipment[equipSlot[Loop_int]].defense - dataItem.equipment[armorEquip].defense;
					calcuValue_matk = dataItem.equipment[equipSlot[Loop_int]].magicAttack - dataItem.equipment[armorEquip].magicAttack;
					calcuValue_mdef = dataItem.equipment[equipSlot[Loop_int]].magicDefense - dataItem.equipment[armorEquip].magicDefense;
				
				}
				else if(dataItem.equipment[equipSlot[Loop_int]].EquipmentType == Equip.EqType.Accessory)//装飾品Aなら
				{
					calcuValue_atk = dataItem.equipment[equipSlot[Loop_int]].attack - dataItem.equipment[accessoryEquip].attack;
					calcuValue_def = dataItem.equipment[equipSlot[Loop_int]].defense - dataItem.equipment[accessoryEquip].defense;
					calcuValue_matk = dataItem.equipment[equipSlot[Loop_int]].magicAttack - dataItem.equipment[accessoryEquip].magicAttack;
					calcuValue_mdef = dataItem.equipment[equipSlot[Loop_int]].magicDefense - dataItem.equipment[accessoryEquip].magicDefense;
				}
				else if(dataItem.equipment[equipSlot[Loop_int]].EquipmentType == Equip.EqType.Accessory2)//装飾品Bなら
				{
					calcuValue_atk = dataItem.equipment[equipSlot[Loop_int]].attack - dataItem.equipment[accessoryEquip2].attack;
					calcuValue_def = dataItem.equipment[equipSlot[Loop_int]].defense - dataItem.equipment[accessoryEquip2].defense;
					calcuValue_matk = dataItem.equipment[equipSlot[Loop_int]].magicAttack - dataItem.equipment[accessoryEquip2].magicAttack;
					calcuValue_mdef = dataItem.equipment[equipSlot[Loop_int]].magicDefense - dataItem.equipment[accessoryEquip2].magicDefense;
				}
					

				//--------------------
				//↓　ボタン配置
				//--------------------
				//装備名/////////////////////		        	
		        GUI.Label(new Rect(equipName_x ,equipName_y, equipName_width, equipName_height), 
		        dataItem.equipment[equipSlot[Loop_int]].itemName[lang_Set_No_copy], 
		        "CompItem_Name");
		        
		        //説明文///////////////////////		        
		        GUI.Box(new Rect(equipDescri_x ,equipDescri_y, equipDescri_width, equipDescri_height), 
		        dataItem.equipment[equipSlot[Loop_int]].description[lang_Set_No_copy], 
		        "CompItem_Descript");

		        GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist, equipDescri_width, equipDescri_height), 
		        dataItem.equipment[equipSlot[Loop_int]].description_2[lang_Set_No_copy], 
		        "CompItem_Descript");

		        GUI.Box(new Rect(equipDescri_x ,equipDescri_y + kaigou_Dist * 2, equipDescri_width, equipDescri_height), 
		        dataItem.equipment[equipSlot[Loop_int]].description_3[lang_Set_No_copy], 
		        "CompItem_Descript");
				
				//装備ボタン///////////////////		        
		        if(equipSlot[Loop_int]!=0 && GUI.Button(new Rect(equipButton_x,equipButton_y,180,80), disp_Set[lang_Set_No_copy],equipsUseStyle))
		        {
					//SE
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.equipON);

			        // Passes both the item id and the slot index, so EquipItem can reduce that
			        // slot's count.
			        EquipItem(equipSlot[Loop_int],Loop_int);
			        // The flag is cleared at the same index even though EquipItem may have
			        // compacted the list, which can move another item into this index.
			        DiscriptEquip_flg[Loop_int] = false; //表示させておくほどでもないので
			        
			        
		        }
				// Ends the loop after the first selected slot has been handled.
				break;//for廃止
			}
			
		}
	}

	//---------------------------
	//↓　装備枠のボタン配置
	//---------------------------
	public virtual void EquipButton_Set16(int start_num, n_ItemData dataItem)
	{

		// Draws sixteen slot cells in four rows of four: slot start_num + k sits at column k % 4
		// and row k / 4, 100 pixels apart. Example: start 16, k = 6 gives slot 22 at (equips_x +
		// 200, equips_y + 100). start_num + 15 must stay below 64.
		bool commont_bool = true;




		//装備枠ボタン のひな形プログラム
        if(GUI.Button(new Rect(equips_x,equips_y,80,80), dataItem.equipment[equipSlot[start_num]].icon))
        {
        	//SE
        	if(DiscriptEquip_flg[start_num] == false)
        		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);	

        	// The flag is set before CancelEquipSlot_ONflg because that call spares this index.
        	// The opposite order would also work, but clearing the worn flags is what moves the
        	// detail area back to the inventory side.
        	DiscriptEquip_flg[start_num] = true;
        	CancelEquipSlot_ONflg(start_num);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        // A frame texture drawn over the selected cell marks it as selected.
        if(DiscriptEquip_flg[start_num] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x,equips_y,80,80),currentEquip_FrameTex);
       	// The count is drawn at the cell's lower-right corner (+65, +55) only when it is above 0,
       	// so empty slots show no number.
       	if(equipQuantity[start_num] > 0)
        	GUI.Label(new Rect(equips_x + 65,equips_y + 55,40,40), equipQuantity[start_num].ToString(),equipsQuantityStyle);
        	
        	

       	//２枠
       	if(GUI.Button(new Rect(equips_x + 100,equips_y,80,80), dataItem.equipment[equipSlot[start_num + 1]].icon))
        {
        	//SE
        	if(DiscriptEquip_flg[start_num + 1] == false)
        		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);	

        	DiscriptEquip_flg[start_num + 1] = true;
        	CancelEquipSlot_ONflg(start_num + 1);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 1] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 100,equips_y,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 1] > 0) 
        	GUI.Label(new Rect(equips_x + 65 + 100,equips_y + 55,40,40), equipQuantity[start_num + 1].ToString(),equipsQuantityStyle);
        	
        	
                       //３枠
       	if(GUI.Button(new Rect(equips_x + 200,equips_y,80,80), dataItem.equipment[equipSlot[start_num + 2]].icon))
        {

        	
        		//SE
        		if(DiscriptEquip_flg[start_num + 2] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);	


        	DiscriptEquip_flg[start_num + 2] = true;
        	CancelEquipSlot_ONflg(start_num + 2);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 2] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 200,equips_y,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 2] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 200,equips_y + 55,40,40), equipQuantity[start_num + 2].ToString(),equipsQuantityStyle);
        	
        	
                       //４枠
       	if(GUI.Button(new Rect(equips_x + 300,equips_y,80,80), dataItem.equipment[equipSlot[start_num + 3]].icon))
        {
        	//SE
        	if(DiscriptEquip_flg[start_num+3] == false)
        		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					

        	DiscriptEquip_flg[start_num + 3] = true;
        	CancelEquipSlot_ONflg(start_num + 3);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 3] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 300,equips_y,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 3] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 300,equips_y + 55,40,40), equipQuantity[start_num + 3].ToString(),equipsQuantityStyle);
        	
        	
        //--------------
        //↓　1列ここから
        //--------------
        if(GUI.Button(new Rect(equips_x,equips_y + 100,80,80), dataItem.equipment[equipSlot[start_num + 4]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+4] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					

        	// The second row begins: slots start_num + 4 to + 7 sit 100 pixels below the first
        	// row, each handling clicks the same way.
        	DiscriptEquip_flg[start_num + 4] = true;
        	CancelEquipSlot_ONflg(start_num + 4);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 4] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x,equips_y + 100,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 4] > 0)
        	GUI.Label(new Rect(equips_x + 65 ,equips_y + 55 + 100,40,40), equipQuantity[start_num + 4].ToString(),equipsQuantityStyle);
        	

               //２枠
       	if(GUI.Button(new Rect(equips_x + 100,equips_y + 100,80,80), dataItem.equipment[equipSlot[start_num + 5]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+5] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					

        	DiscriptEquip_flg[start_num + 5] = true;
        	CancelEquipSlot_ONflg(start_num + 5);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 5] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 100,equips_y + 100,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 5] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 100,equips_y + 55 + 100,40,40), equipQuantity[start_num + 5].ToString(),equipsQuantityStyle);
        	

                       //３枠
       	if(GUI.Button(new Rect(equips_x + 200,equips_y + 100,80,80), dataItem.equipment[equipSlot[start_num + 6]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+6] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					

        	DiscriptEquip_flg[start_num + 6] = true;
        	CancelEquipSlot_ONflg(start_num + 6);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 6] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 200,equips_y + 100,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 6] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 200,equips_y + 55 + 100,40,40), equipQuantity[start_num + 6].ToString(),equipsQuantityStyle);
        	

                       //４枠
       	if(GUI.Button(new Rect(equips_x + 300,equips_y + 100,80,80), dataItem.equipment[equipSlot[start_num + 7]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+7] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					
        	DiscriptEquip_flg[start_num + 7] = true;
        	CancelEquipSlot_ONflg(start_num + 7);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 7] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 300,equips_y + 100,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 7] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 300,equips_y + 55 + 100,40,40), equipQuantity[start_num + 7].ToString(),equipsQuantityStyle);
        	
        //--------------
        //↓　2列ここから
        //--------------
        if(GUI.Button(new Rect(equips_x,equips_y + 200,80,80), dataItem.equipment[equipSlot[start_num + 8]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+8] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					
        	// The third row covers slots start_num + 8 to + 11, placed at equips_y + 200.
        	DiscriptEquip_flg[start_num + 8] = true;
        	CancelEquipSlot_ONflg(start_num + 8);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 8] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x,equips_y + 200,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 8] > 0)
        	GUI.Label(new Rect(equips_x + 65 ,equips_y + 55 + 200,40,40), equipQuantity[start_num + 8].ToString(),equipsQuantityStyle);
        	

               //２枠
       	if(GUI.Button(new Rect(equips_x + 100,equips_y + 200,80,80), dataItem.equipment[equipSlot[start_num + 9]].icon))
        {

        		//SE
        		if(DiscriptEquip_flg[start_num+9] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					

        	DiscriptEquip_flg[start_num + 9] = true;
        	CancelEquipSlot_ONflg(start_num + 9);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 9] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 100,equips_y + 200,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 9] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 100,equips_y + 55 + 200,40,40), equipQuantity[start_num + 9].ToString(),equipsQuantityStyle);
        	

                       //３枠
       	if(GUI.Button(new Rect(equips_x + 200,equips_y + 200,80,80), dataItem.equipment[equipSlot[start_num + 10]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+10] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					
        	DiscriptEquip_flg[start_num + 10] = true;
        	CancelEquipSlot_ONflg(start_num + 10);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 10] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 200,equips_y + 200,80,80),currentEquip_FrameTex);
        	if(equipQuantity[start_num + 10] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 200,equips_y + 55 + 200,40,40), equipQuantity[start_num + 10].ToString(),equipsQuantityStyle);
        	

                       //４枠
       	if(GUI.Button(new Rect(equips_x + 300,equips_y + 200,80,80), dataItem.equipment[equipSlot[start_num + 11]].icon))
        {
	        		//SE
	        		if(DiscriptEquip_flg[start_num+11] == false)
        		    	pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);						
	        		
	        	
        	DiscriptEquip_flg[start_num + 11] = true;
        	CancelEquipSlot_ONflg(start_num + 11);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 11] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 300,equips_y + 200,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 11] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 300,equips_y + 55 + 200,40,40), equipQuantity[start_num + 11].ToString(), equipsQuantityStyle);
        	
        
        //--------------
        //↓　3列ここから
        //--------------
        if(GUI.Button(new Rect(equips_x,equips_y + 300,80,80), dataItem.equipment[equipSlot[start_num + 12]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+12] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					
        	// The fourth row covers slots start_num + 12 to + 15, placed at equips_y + 300.
        	DiscriptEquip_flg[start_num + 12] = true;
        	CancelEquipSlot_ONflg(start_num + 12);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 12] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x,equips_y + 300,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 12] > 0)
        	GUI.Label(new Rect(equips_x + 65  ,equips_y + 55 + 300,40,40), equipQuantity[start_num + 12].ToString(), equipsQuantityStyle);
        	

               //２枠
       	if(GUI.Button(new Rect(equips_x + 100,equips_y + 300,80,80), dataItem.equipment[equipSlot[start_num + 13]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+13] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					
        	DiscriptEquip_flg[start_num + 13] = true;
        	CancelEquipSlot_ONflg(start_num + 13);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 13] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 100 ,equips_y + 300,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 13] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 100,equips_y + 55 + 300,40,40), equipQuantity[start_num + 13].ToString(), equipsQuantityStyle);
        	

                       //３枠
       	if(GUI.Button(new Rect(equips_x + 200,equips_y + 300,80,80), dataItem.equipment[equipSlot[start_num + 14]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+14] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);					
        	DiscriptEquip_flg[start_num + 14] = true;
        	CancelEquipSlot_ONflg(start_num + 14);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 14] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 200,equips_y + 300,80,80),currentEquip_FrameTex);
       	if(equipQuantity[start_num + 14] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 200,equips_y + 55 + 300,40,40), equipQuantity[start_num + 14].ToString(),equipsQuantityStyle);
        	

                       //４枠
       	if(GUI.Button(new Rect(equips_x + 300,equips_y + 300,80,80), dataItem.equipment[equipSlot[start_num + 15]].icon))
        {
        		//SE
        		if(DiscriptEquip_flg[start_num+15] == false)
        		    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
        	DiscriptEquip_flg[start_num + 15] = true;
        	CancelEquipSlot_ONflg(start_num + 15);
        	CancelcurrentEquipSlot_ONflg_ALL_for_select();
       	}
        
        if(DiscriptEquip_flg[start_num + 15] == commont_bool)
        	GUI.DrawTexture(new Rect(equips_x + 300,equips_y + 300,80,80),currentEquip_FrameTex);
       	// start_num + 15 is the page's last slot; with start 48 it is slot 63, the final index of
       	// equipSlot and equipQuantity.
       	if(equipQuantity[start_num + 15] > 0)
        	GUI.Label(new Rect(equips_x + 65 + 300,equips_y + 55 + 300,40,40), equipQuantity[start_num + 15].ToString(),equipsQuantityStyle);
        //--------------
        //↓　装備　4行16ボタン終わり
        //--------------
	}
	//---------------
	//戦闘力加減表示
	//---------------
    public virtual void DisplayFigureEquipment()
    {
		//	§;戦闘力加減の表示
		if(calcuValue_atk > 0)//加算したものを減算した値がプラスになったら
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y,180,80), "+" + calcuValue_atk, equipValueCompared_UpStyle);
		else if(calcuValue_atk < 0)
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y,180,80), calcuValue_atk.ToString(), equipValueCompared_DownStyle);
		
		// Each stat has its own y offset. A positive value gets a '+' and the up style; a negative
		// one already carries its minus sign from ToString and uses the down style; zero draws
		// nothing. Example: calcuValue_def = -4 shows "-4" in the down style at dispFigureAlt_y +
		// 40.
		if(calcuValue_def > 0)//加算したものを減算した値がプラスになったら
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y + 40,180,80), "+" + calcuValue_def, equipValueCompared_UpStyle);
		else if(calcuValue_def < 0)
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y + 40,180,80), calcuValue_def.ToString(), equipValueCompared_DownStyle);

		// Magic attack difference at +75.
		if(calcuValue_matk > 0)//加算したものを減算した値がプラスになったら
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y + 75,180,80), "+" + calcuValue_matk, equipValueCompared_UpStyle);
		else if(calcuValue_matk < 0)
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y + 75,180,80), calcuValue_matk.ToString(), equipValueCompared_DownStyle);

		// Magic defense difference at +110, the lowest row.
		if(calcuValue_mdef > 0)//加算したものを減算した値がプラスになったら
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y + 110,180,80), "+" + calcuValue_mdef, equipValueCompared_UpStyle);
		else if(calcuValue_mdef < 0)
			GUI.Label (new Rect(dispFigureAlt_x , dispFigureAlt_y + 110,180,80), calcuValue_mdef.ToString(), equipValueCompared_DownStyle);
    }
	//--------------------
	//↓　アイテム入手の処理 
	//  path:iGUI_Item協力
	//--------------------
    public virtual bool AddEquipment(int id,int quan)
    {
        // Returns true when the item could not be stored. Id 0 is ignored and reported as not
        // full.
        bool inventoryFull = false;
        bool finished = false;
        int currentEquip = 0;
        
        // The scan stops at the first slot that either holds the id or is empty. A matching stack
        // sitting after an empty slot is therefore not reached, though a packed list such as
        // AutoSortEquipment leaves has no such gap.
        if(id > 0)
        {
            //発見: 該当アイテムを保持しているスロットを探す
            while( currentEquip < equipSlot.Length && finished == false )
            {
            	//↓　同じものを見つけたとき
                if( equipSlot[currentEquip] == id )
                {	
                	//999本以下なら加算する
                    if(equipQuantity[currentEquip] < 999) 
                    {
                        // Stacks onto the existing count, then clamps it. Example: 998 + 5 = 1003,
                        // which is stored as 999.
                        equipQuantity[currentEquip] = equipQuantity[currentEquip] + quan;
                        //もし+1されて999を超えそうになったら999に戻す
                        if(equipQuantity[currentEquip] > 999) 
							equipQuantity[currentEquip] = 999;
						//完了したのでループを抜ける
                        finished = true;
                    }
                    else 
                    {
                        // A stack already at 999 reports full without trying any other slot.
                        inventoryFull = true; 
                        finished = true;
                    }
                }
                else if(equipSlot[currentEquip] == 0) 
                	{ 
                		// The first empty slot reached becomes a new stack holding quan copies.
                		equipSlot[currentEquip] = id;
                		equipQuantity[currentEquip] = quan;
                		finished = true;
                	}
                else { 
                		// Moves past a slot holding a different id; running past the last of the
                		// 64 slots with no match or gap reports full.
                		currentEquip = currentEquip + 1; 
                		if( currentEquip >= equipSlot.Length ) 
                			inventoryFull=true;
                	 }
            }
        }
        // The result only reports success or failure; the inventory arrays themselves have already
        // been changed in place.
        return inventoryFull;
    }
	//---------------------------
	//↓がら空いたらソートメソッド
	//---------------------------
	public virtual void AutoSortEquipment()
	{
		// Packs non-empty slots to the front in order: for each empty slot, the next non-empty
		// slot after it is moved forward and its old place cleared. Example: ids [4, 0, 0, 9, 2]
		// become [4, 9, 0, 0, 2], then [4, 9, 2, 0, 0].
		int counter = 0;
		int scan = 0;
		bool switchMade = false;
		while(counter < equipSlot.Length) 
		{
			if(equipSlot[counter] == 0) 
			{
				scan = counter + 1;
				while(scan < equipSlot.Length && switchMade == false)
				{
					if( equipSlot[scan] > 0)
					{
						equipSlot[counter] = equipSlot[scan];
						// The count moves with the id so the two arrays stay paired.
						equipQuantity[counter] = equipQuantity[scan];
						equipSlot[scan] = 0;
						equipQuantity[scan] = 0;
						// Stops the inner scan after one move, so each empty position is filled at
						// most once.
						switchMade = true; 
					}
					else { scan = scan + 1; }
				}
				// Reset so the next empty position can take a move of its own.
				switchMade = false;
				counter = counter + 1;
			} else { counter = counter + 1; }
		}
	}
	//---------------------------
	//↓同じアイテムが入っているか探す
	//---------------------------
	public virtual int Search_SameItem(int itemID)
	{
		int Loop_int = 0;
		// -100 is returned when the id is not found. Searching for 0 finds the first empty slot.
		int itemSlotPos = -100;

		for(Loop_int = 0 ; Loop_int < equipSlot.Length ; Loop_int++)
		{
			// The first match wins; later slots with the same id are not reported.
			if(equipSlot[Loop_int] == itemID)
			{
				itemSlotPos = Loop_int;
				break;
			}
		}
		return itemSlotPos;
	}
	//------------------------
	//↓アイテムの個数を取り出すメソッド
	//------------------------
    public virtual int Search_SameItem_Quantity(int aryNo)
	{
		int quantity = 0;
		// A negative index, such as Search_SameItem's -100, gives 0, so the two searches can be
		// chained without a separate check.
		if(aryNo >= 0)
			quantity = equipQuantity[aryNo];
		return quantity;
	}
	//---------------------------
	//↓　未知
	//---------------------------
	public virtual void Main()
	{
	}
}

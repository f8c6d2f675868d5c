/*
 * Draws the last crafting screen with immediate-mode GUI while compItem_4th_flg is set. It shows
 * the crafted equipment's icon, name, sale value and three description lines, all looked up in the
 * item database by compItemID and the cached language index. Start must run first, since it caches
 * the database, the sibling crafting and warehouse components, both inventories and the sound
 * sources. Each button plays a sound, sorts either the player inventory or the warehouse lists
 * (chosen by the second stage's comp_WithItem_flg) and adds one unit of the item. It then resets
 * the first stage's selection and hands control back by raising that stage's compItem_1st_flg.
 */
using UnityEngine;

/// <summary>
/// Result screen of equipment crafting. Shows the crafted item and stores it in either the
/// inventory or the stock warehouse.
/// </summary>
[System.Serializable]

public class n_Compound_Equip_4th : MonoBehaviour
{
	/// <summary>
	/// Each of these text arrays is indexed by lang_Set_No_copy, so their length of 2 limits the
	/// language numbers that can be drawn without an IndexOutOfRangeException.
	/// </summary>
	public string[] disp_SellingPrice = new string[2];			//売却額表示用テキスト
	public string[] Keep_OwnItem = new string[2];				//所持保管ボタンテキスト
	public string[] OwnItem_Full = new string[2];				//所持保管ボタン満杯テキスト
	public string[] Keep_StockItem = new string[2];			//在庫保管ボタンテキスト
	
	/// <summary>
	/// Either button clears this flag; while it is false, OnGUI draws nothing beyond applying the
	/// skin.
	/// </summary>
	public bool compItem_4th_flg;						//フラグ (条件付き再起呼び出し用)
	
	//---------- 取得インベントリ参照用 ----------
	public int compItemID;
	public int compMatl0_ID;
	public int compMatl1_ID;
	public int compMatl2_ID;
	
	/// <summary>
	/// Used in Start to fetch both inventory components.
	/// </summary>
	public GameObject player_Manage_cash;
	
	/// <summary>
	/// n_Inventory is sorted here, and Start also reaches the item database through it.
	/// </summary>
	public n_Inventory inventory_cash;
	public n_Inventory_Equip inventory_Equip_cash;
	
	public n_Compound_Equip_1st compound_Equip_1st_cash;
	public n_Warehouse_EquipTakeOut warehouse_EquipTakeOut_cash;
	public n_Warehouse_EquipLeave warehouse_EquipLeave_cash;
	public n_Compound_Equip_2nd compound_Equip_2nd_cash;
	
	public n_Warehouse_ItemTakeOut warehouse_ItemTakeOut_cash;
	// ------------------------------------------

	public n_ItemData dataItem;	// 装備データベース格納用
	
	/// <summary>
	/// Applied only when assigned; the named styles used below, such as "CompItem_Name" and
	/// "comfirmMaterial", are looked up in whichever skin is active.
	/// </summary>
	public GUISkin guiSkin_self;	//GUIスキン格納用
	
	//生成物の背景テクスチャの位置
	public Texture2D finCompItem_BK;
	/// <summary>
	/// GUI coordinates in pixels with the origin at the top-left of the screen.
	/// </summary>
	public float finCompItem_BK_x;
	public float finCompItem_BK_y;
	public float finCompItem_BK_width;
	public float finCompItem_BK_height;
	
	//生成物の各項目の位置(最終決定用)
	public float finCompItem_Name_x;
	public float finCompItem_Name_y;
	public float finCompItem_Name_width;
	public float finCompItem_Name_height;
	
	public float finCompItem_Img_x;
	public float finCompItem_Img_y;
	public float finCompItem_Img_width;
	public float finCompItem_Img_height;
	
	public float finCompItem_Val_x;
	public float finCompItem_Val_y;
	public float finCompItem_Val_width;
	public float finCompItem_Val_height;
	
	public float finCompItem_Discri_x;
	public float finCompItem_Discri_y;
	public float finCompItem_Discri_width;
	public float finCompItem_Discri_height;
	
	//生成物の選択プレートの位置
	public float selePla_BK_x;
	public float selePla_BK_y;
	public float selePla_BK_width;
	public float selePla_BK_height;
	
	public float selePla_Inv_x;
	public float selePla_Inv_y;
	public float selePla_Inv_width;
	public float selePla_Inv_height;
	
	public float selePla_Sto_x;
	public float selePla_Sto_y;
	public float selePla_Sto_width;
	public float selePla_Sto_height;
	
	/// <summary>
	/// This is the vertical gap between the three description boxes. With the default 30, they
	/// start at y, y+30 and y+60.
	/// </summary>
	public float kaigou_Dist = 30;
	
	//---------- SE再生用 ----------
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	//----------------------------

	int lang_Set_No_copy;

	/// <summary>
	/// Lets a language change be pushed in without searching for the language component again.
	/// </summary>
	public virtual void Language_Set_No_Change( int lang_Set_No ){
		lang_Set_No_copy = lang_Set_No;
	}
	public virtual void Init_Lang_Set(){
		// Reads the number once from the n_Language_Controll on the object tagged Player_Manage;
		// if no object has that tag, this throws a NullReferenceException.
		lang_Set_No_copy = ( GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof(n_Language_Controll) ) as n_Language_Controll ).lang_Set_No;
	}
	public virtual void Cash_SE_AudioSystem(){
		pSE_AudioSource_cash = ( GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent( typeof(AudioSource) ) as AudioSource );
		// The menu sound table is reached through the pMenu_SE object held by the n_SE_AudioSystem
		// on the same audio object.
		pMenu_SE_DB_cash = ( ( pSE_AudioSource_cash.GetComponent( typeof(n_SE_AudioSystem) ) as n_SE_AudioSystem ).pMenu_SE.GetComponent( typeof(n_pMenu_SE_DB) ) as n_pMenu_SE_DB );
	}
	
	public virtual void Start ()
	{
		// The equipment database is not a field of the inventory but a separate object referenced
		// by n_Inventory.database.
		dataItem =
			( ( GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof(n_Inventory) ) as n_Inventory ).database.GetComponent( typeof(n_ItemData) ) as n_ItemData );
		
		// GetComponent without a target searches only this GameObject, so these stages and
		// warehouses must sit on it; a missing one stays null and OnGUI throws on first use.
		compound_Equip_1st_cash = ( GetComponent( typeof(n_Compound_Equip_1st) ) ) as n_Compound_Equip_1st;
		
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		inventory_cash = ( player_Manage_cash.GetComponent( typeof(n_Inventory) ) ) as n_Inventory ;	
		inventory_Equip_cash = ( player_Manage_cash.GetComponent( typeof(n_Inventory_Equip) ) ) as n_Inventory_Equip ;	
		
		warehouse_EquipTakeOut_cash = (  GetComponent( typeof(n_Warehouse_EquipTakeOut) ) ) as n_Warehouse_EquipTakeOut;
		warehouse_EquipLeave_cash = (  GetComponent( typeof(n_Warehouse_EquipLeave) ) ) as n_Warehouse_EquipLeave;
		
		compound_Equip_2nd_cash = (  GetComponent( typeof(n_Compound_Equip_2nd) ) ) as n_Compound_Equip_2nd;

		warehouse_EquipTakeOut_cash = ( GetComponent( typeof(n_Warehouse_EquipTakeOut) ) ) as n_Warehouse_EquipTakeOut;
		warehouse_ItemTakeOut_cash = ( GetComponent( typeof(n_Warehouse_ItemTakeOut) ) ) as n_Warehouse_ItemTakeOut;
		
		// Sound and language caching come after the component lookups, and OnGUI reads both.
		Cash_SE_AudioSystem();
		Init_Lang_Set();
	}
	
	/// <summary>
	/// Unity may call this several times per frame for different events; GUI.Button returns true
	/// only for the click event, so each click runs its branch once.
	/// </summary>
	public virtual void OnGUI()
	{
		if( guiSkin_self ) GUI.skin = guiSkin_self;
		
		// The sale value is price / 2 in integer division, so a price of 125 shows 62.
		if( compItem_4th_flg ){
		
			//----------背景テクスチャ----------
			GUI.DrawTexture( new Rect( finCompItem_BK_x, finCompItem_BK_y,
			                          finCompItem_BK_width, finCompItem_BK_height ),
			                          finCompItem_BK );
			
			//---------- 左サイド ----------
			//出来上がりアイテムの表示
			
			//画像-------------------
			GUI.DrawTexture( new Rect( finCompItem_Img_x, finCompItem_Img_y,
			                          finCompItem_Img_width, finCompItem_Img_height ),
			                          dataItem.equipment[ compItemID ].icon );
			//-----------------------
			
			//オブジェクト名---------
			GUI.Label( new Rect( finCompItem_Name_x		, finCompItem_Name_y,
			                    finCompItem_Name_width, finCompItem_Name_height ),
			                    dataItem.equipment[ compItemID ].itemName[ lang_Set_No_copy ] ,"CompItem_Name" );
			//--------------
			
			//売却額
			GUI.Label( new Rect( finCompItem_Val_x,	finCompItem_Val_y,
			                      finCompItem_Val_width, finCompItem_Val_height ),
					                      disp_SellingPrice[lang_Set_No_copy]  + "  " + ( dataItem.equipment[ compItemID ].price / 2 ).ToString() ,"CompItem_Descript" );
			
			//特殊能力値1-------------
			GUI.Box( new Rect( finCompItem_Discri_x, finCompItem_Discri_y,
			                    finCompItem_Discri_width, finCompItem_Discri_height ),
			                    dataItem.equipment[ compItemID ].description[ lang_Set_No_copy ] ,"CompItem_Descript" );
			
			//特殊能力値2-------------
			GUI.Box( new Rect( finCompItem_Discri_x, finCompItem_Discri_y + kaigou_Dist,
			                    finCompItem_Discri_width, finCompItem_Discri_height ),
			                    dataItem.equipment[ compItemID ].description_2[ lang_Set_No_copy ] ,"CompItem_Descript" );
			
			//特殊能力値3-------------
			GUI.Box( new Rect( finCompItem_Discri_x, finCompItem_Discri_y + (kaigou_Dist * 2),
			                    finCompItem_Discri_width, finCompItem_Discri_height ),
			                    dataItem.equipment[ compItemID ].description_3[ lang_Set_No_copy ] ,"CompItem_Descript" );
			//-----------------------
			
			//プラグ「共通背景」-------
			GUI.Box( new Rect( selePla_BK_x , selePla_BK_y, selePla_BK_width, selePla_BK_height)
			        ,string.Empty );
			
			// flg first holds the "full" check and is then reused for the result of AddEquipment.
			// That result is not read afterwards.
			bool flg = false;//仮変数
			
			//入手ボタン
			//満杯にする前の、販売アイテムのストック個数チェック
			flg = warehouse_EquipTakeOut_cash.JudgeFull_WithItem( compItemID );
			// The full check runs on every GUI pass, so the button switches between the keep and
			// full styles as soon as the result changes.
			if( !flg ){
				if( GUI.Button( new Rect( selePla_Inv_x	, selePla_Inv_y, selePla_Inv_width, selePla_Inv_height)
		            ,Keep_OwnItem[ lang_Set_No_copy ] ,"comfirmMaterial" )){
					
						// A click plays the decision sound from the cached menu sound table.
						pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
						
						// The flag is cleared before the item is added, so this screen stops
						// handling input from the next pass on.
						compItem_4th_flg = false;
						
						//在庫アイテム、販売アイテムの整列呼び出し
						if( compound_Equip_2nd_cash.comp_WithItem_flg ){
							// A true comp_WithItem_flg sorts the player's item and equipment
							// inventories; false sorts the two warehouse take-out lists instead.
							inventory_cash.AutoSortItem();
							inventory_Equip_cash.AutoSortEquipment();
						}else{
							warehouse_ItemTakeOut_cash.AutoSortItem();
							warehouse_EquipTakeOut_cash.AutoSortItem();
						}
						
						//インベントリに登録
						//Startで取得するとうまく起動しないため、こちらで登録
						flg = inventory_Equip_cash.AddEquipment( compItemID, 1 );
						
						//インベントリ登録終了後、頭出し
						compound_Equip_1st_cash.InitSelectItem();
						
						// InitSelectItem runs before this flag is raised, so the first stage
						// starts from a reset selection.
						compound_Equip_1st_cash.compItem_1st_flg = true ;
				}
			}else{
				// When full, the button stays visible but only plays the cancel sound, and the
				// item is not stored.
				if( GUI.Button( new Rect( selePla_Inv_x	, selePla_Inv_y, selePla_Inv_width, selePla_Inv_height)
		            ,OwnItem_Full[ lang_Set_No_copy ] ,"comfirmMaterial_Full" ))
	            	pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel );
			}
			
			//在庫保管ボタン
			if( GUI.Button( new Rect( selePla_Sto_x, selePla_Sto_y, selePla_Sto_width, selePla_Sto_height)
	            ,Keep_StockItem[ lang_Set_No_copy ] ,"comfirmMaterial" )){
					
					// The stock button is drawn whether or not the inventory is full.
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
					
					//在庫アイテム、販売アイテムの整列呼び出し
					if( compound_Equip_2nd_cash.comp_WithItem_flg ){
						// Same sorting choice as the keep button.
						inventory_cash.AutoSortItem();
						inventory_Equip_cash.AutoSortEquipment();
					}else{
						warehouse_ItemTakeOut_cash.AutoSortItem();
						warehouse_EquipTakeOut_cash.AutoSortItem();
					}
					
					// The crafted item is added to the warehouse with a count of 1; a full warehouse
					// keeps this screen open.
					if( warehouse_EquipLeave_cash.Add_Wh_Equip( compItemID, 1 ) ) return;
					
					// Reached only when Add_Wh_Equip returns false; otherwise the flag stays set
					// and the screen keeps drawing.
					compItem_4th_flg = false;
					
					//倉庫アイテムの登録終了後、頭出し
					compound_Equip_1st_cash.InitSelectItem();
					
					// Hands control back to the first crafting stage, as the keep button does.
					compound_Equip_1st_cash.compItem_1st_flg = true ;
			}
			//------------------
		}
		
	}
	
	/// <summary>
	/// Has no body; being virtual, a subclass may override it.
	/// </summary>
	public virtual void Main (){
	}
}

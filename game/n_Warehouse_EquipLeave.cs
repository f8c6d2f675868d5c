/*
 * Shows a sliding equipment panel and moves whole item stacks from the player's equipment
 * inventory into warehouse storage. OnGUI runs every GUI event. While compItem_1st_flg is true it
 * eases the panel group on screen and draws four tabbed pages of sixteen slots from
 * inventory_Equip_cash. Clicking a slot sets one entry of selectShopItem_flg. SlotProcess then
 * shows that item's details and raises confirmMaterial_flg, which opens a keep/cancel dialog.
 * Choosing keep calls Add_Wh_Equip to merge the stack into warehouse_Item_Data_cash, then clears
 * the inventory slot and resorts it. When the flag goes false, the panel eases back off screen for
 * one second and then stops drawing.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

/// <summary>
/// Start looks up n_HomeMenu_Main and n_Warehouse_ItemMenu_1st on this same GameObject, and this
/// class also plays voice clips through this GameObject's own audio source.
/// </summary>
[System.Serializable]
public class n_Warehouse_EquipLeave : MonoBehaviour {

	//--------------------------------------------------------------------------------------------------

	public string[] toStockItem = new string[2];
	/// <summary>
	/// Like toStockItem above, these two-entry arrays are indexed by lang_Set_No_copy, so each of
	/// these labels needs a language index of 0 or 1; disp_SellingPrice is the prefix placed before
	/// the half-price figure in SlotProcess.
	/// </summary>
	public string[] disp_Cancel = new string[2];
	public string[] disp_SellingPrice = new string[2];
	
	//--------------------------------------------------------------------------------------------------
	 
	public bool compItem_1st_flg;
	public int[] itemShopSlot = new int[64];
	
	/// <summary>
	/// Fetched from this same GameObject in Start; this replaces any value set in the inspector.
	/// </summary>
	public n_HomeMenu_Main homeMenu_Main_cash;
	/// <summary>
	/// The close button sets this component's warehouse_Menu1st_flg back to true as this panel
	/// shuts.
	/// </summary>
	public n_Warehouse_ItemMenu_1st warehouse_ItemMenu_1st_cash;
	
	/// <summary>
	/// Cached in Start from the object tagged Player_Manage; the inventory and warehouse data below
	/// are read from it.
	/// </summary>
	public GameObject player_Manage_cash;
	/// <summary>
	/// Holds two parallel arrays, equipSlot (an index into dataItem.equipment) and equipQuantity.
	/// This code treats an equipSlot value of 0 as an empty slot: no price is shown, no dialog
	/// opens, and a moved stack is reset to 0.
	/// </summary>
	public n_Inventory_Equip inventory_Equip_cash;
	/// <summary>
	/// Warehouse storage uses the parallel arrays wh_equipSlot and wh_equipQuantity; Add_Wh_Equip
	/// treats a wh_equipSlot value of 0 as a free slot.
	/// </summary>
	public n_Warehouse_Item_Data warehouse_Item_Data_cash;
	
	/// <summary>
	/// Rect of the outer GUI group that slides. Only the x value is animated; Awake parks it at
	/// -1000 so the first slide-in starts off screen.
	/// </summary>
	public float compItem1st_Gr_x;
	public float compItem1st_Gr_y;
	public float compItem1st_Gr_width;
	public float compItem1st_Gr_height;
	
	/// <summary>
	/// One velocity serves both the slide-in and the slide-out SmoothDamp calls, so reversing
	/// direction mid-slide carries over the current speed. Only its x component is used.
	/// </summary>
	Vector3 verocity_CompItem1st_Gr = Vector3.zero;
	
	/// <summary>
	/// Backdrop box drawn at this rect inside the sliding group; its coordinates are relative to
	/// that group.
	/// </summary>
	public float itemSkelBlack_x;
	public float itemSkelBlack_y;
	public float itemSkelBlack_width;
	public float itemSkelBlack_height;
	              
	/// <summary>
	/// Inner group that holds the page tabs and the item grid; its position is relative to the
	/// sliding outer group.
	/// </summary>
	public float itemsGr_x;
	public float itemsGr_y;
	public float itemsGr_width;
	public float itemsGr_height;
	
	/// <summary>
	/// pageTabStyle draws every tab. pageTabStyle_ON is then drawn over the active tab, in the same
	/// rect, as a highlight.
	/// </summary>
	public GUIStyle pageTabStyle;
	public GUIStyle pageTabStyle_ON;

	/// <summary>
	/// One flag per page of sixteen slots. Every assignment in this class sets exactly one of them
	/// true; each flag chooses the start_num (0, 16, 32 or 48) passed to ItemButton_Set16.
	/// </summary>
	public bool itemPage1_flg=true;
	public bool itemPage2_flg=false;
	public bool itemPage3_flg=false;
	public bool itemPage4_flg=false;

	/// <summary>
	/// Tabs sit at tabs_x + 0, 100, 200 and 300, each 80 by 64, inside the items group.
	/// </summary>
	public float tabs_x;
	public float tabs_y;
                  
	/// <summary>
	/// Overwritten in Start with the item database found through the Player_Manage inventory.
	/// </summary>
	public n_ItemData dataItem;
	
	/// <summary>
	/// Top-left cell of the 4 by 4 slot grid. Cells are 80 by 80 and spaced every 100 pixels.
	/// </summary>
	public float items_x;
	public float items_y;
  
	/// <summary>
	/// One flag per inventory slot index: 64 = 4 pages × 16 slots. The click handlers and
	/// CancelItemSlot_ONflg keep at most one flag true.
	/// </summary>
	public bool[] selectShopItem_flg = new bool[64];

	/// <summary>
	/// Slot index of the last clicked cell, which the keep button moves. InitSelectItem does not
	/// reset it.
	/// </summary>
	int select;
	/// <summary>
	/// Drawn over a selected cell after its button, so the highlight covers the icon.
	/// </summary>
	public Texture2D currentSelectItem_Tex;
	
	/// <summary>
	/// Rect of the X close button inside the sliding group.
	/// </summary>
	public float selectTypeClose_x;
	public float selectTypeClose_y;
	public float selectTypeClose_width;
	public float selectTypeClose_height;
	
    /// <summary>
    /// Applied in OnGUI only when assigned; otherwise the current GUI.skin is left in place.
    /// </summary>
    public GUISkin guiSkin_self;
  
	/// <summary>
	/// Background of the detail area that SlotProcess draws every frame, whether or not a slot is
	/// selected.
	/// </summary>
	public Texture2D selItem_BKTex;
	
	public float selItem_BKTex_x;
	public float selItem_BKTex_y;
	public float selItem_BKTex_width;
	public float selItem_BKTex_height;
	
	/// <summary>
	/// Rect for the selected item's name. It is drawn with the CompItem_Name style in the current
	/// language.
	/// </summary>
	public float selItem_ExName_x;
	public float selItem_ExName_y;
	public float selItem_ExName_width;
	public float selItem_ExName_height;
	
	/// <summary>
	/// Rect for a larger copy of the selected item's icon.
	/// </summary>
	public float selItem_ExTex_x;
	public float selItem_ExTex_y;
	public float selItem_ExTex_width;
	public float selItem_ExTex_height;
	
	/// <summary>
	/// Rect for the selling-price line. It appears only when the selected slot's id is not 0.
	/// </summary>
	public float selItem_ExVal_x;
	public float selItem_ExVal_y;
	public float selItem_ExVal_width;
	public float selItem_ExVal_height;
	
	/// <summary>
	/// Rect of the first of three description boxes. The second and third are shifted down by
	/// kaigou_Dist and kaigou_Dist*2.
	/// </summary>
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
	/// Set to Time.time on every GUI event while the panel is open. After closing, the slide-out
	/// keeps drawing until one second past this time.
	/// </summary>
	public float compItem_Menu1st_RemainingTime;
	
	/// <summary>
	/// Cleared by the close button along with compItem_1st_flg.
	/// </summary>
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
	/// Recomputed by SlotProcess from the selected slot on every event while the panel is open. It
	/// is true only when that slot holds an id above 0, and it shows the keep/cancel dialog.
	/// </summary>
	public bool confirmMaterial_flg;
	
	/// <summary>
	/// The dialog is drawn after both groups end, so these rects are in screen coordinates and the
	/// dialog does not slide with the panel.
	/// </summary>
	public float confirmMaterial_BK_x;
	public float confirmMaterial_BK_y;
	public float confirmMaterial_BK_width;
	public float confirmMaterial_BK_height;
	
	/// <summary>
	/// Rect of the keep button, which moves the selected stack into the warehouse.
	/// </summary>
	public float confirmMaterial_Yes_x;
	public float confirmMaterial_Yes_y;
	public float confirmMaterial_Yes_width;
	public float confirmMaterial_Yes_height;
	
	public float confirmMatlSHouse_Y_x;
	public float confirmMatlSHouse_Y_y;
	public float confirmMatlSHouse_Y_width;
	public float confirmMatlSHouse_Y_height;
	
	/// <summary>
	/// Rect of the cancel button, which closes the dialog and clears the selection.
	/// </summary>
	public float confirmMaterial_No_x;
	public float confirmMaterial_No_y;
	public float confirmMaterial_No_width;
	public float confirmMaterial_No_height;
	
	/// <summary>
	/// Vertical gap between the three description boxes. With the default 30 they sit at
	/// selItem_ExDesci_y, +30 and +60.
	/// </summary>
	public float kaigou_Dist=30;
                  
	//--------------------------------------------------------------------------------------------------
	GameObject alternateChar_System_Home_Obj_cash;
	/// <summary>
	/// Cached in Start from the object tagged AlternateChar_System_EquipShop; its voiceDB_No
	/// chooses which voice entry the keep coroutine plays.
	/// </summary>
	n_AlternateChar_System_Home alternateChar_System_Home_cash;
	//--------------------------------------------------------------------------------------------------
	n_Voice_Home_DB voice_DB_cash;
	/// <summary>
	/// Copy of voiceDB_No taken just before the voice clip is played.
	/// </summary>
	public int voiceDB_No_cp;
	
	//--------------------------------------------------------------------------------------------------
	 
	public AudioSource pSE_AudioSource_cash;
    /// <summary>
    /// Supplies the menuSelect, menuCancel and pageTab clips that play through
    /// pSE_AudioSource_cash.
    /// </summary>
    public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	//--------------------------------------------------------------------------------------------------
	private int lang_Set_No_copy;
	
	/// <summary>
	/// Lets other code switch the language. The new index is used from the next GUI event on, for
	/// every label and item text.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No){
		
		lang_Set_No_copy = lang_Set_No;
		
	}
	/// <summary>
	/// Reads the starting language index from the n_Language_Controll on the Player_Manage object.
	/// Start calls it, so the labels have a valid index before the panel opens.
	/// </summary>
	public virtual void Init_Lang_Set(){
		
		lang_Set_No_copy = ( (n_Language_Controll)
		                    GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof( n_Language_Controll )) ).lang_Set_No;
		
	}
	/// <summary>
	/// Caches the shared sound-effect AudioSource and its menu clip table.
	/// </summary>
	public virtual void Cash_SE_AudioSystem(){
        
		pSE_AudioSource_cash
			= (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		
		// Follows a chain: the n_SE_AudioSystem on the same object as the AudioSource, then its
		// pMenu_SE, then the n_pMenu_SE_DB on that.
		pMenu_SE_DB_cash = 
			(n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
		
	}
	
	/// <summary>
	/// Sets the hidden start position and the default page before any GUI event draws.
	/// </summary>
	public virtual void Awake(){
		
		//----------------------------------------------------------------------------------------------
		compItem1st_Gr_x            = -1000;
		// Parks the title group above the screen at start.
		compItemTitle_Gr_y          = -200; 
		//----------------------------------------------------------------------------------------------
		itemPage1_flg               = true;
		itemPage2_flg               = false;
		itemPage3_flg               = false;
		itemPage4_flg               = false;
		//----------------------------------------------------------------------------------------------
		
	}
	
	/// <summary>
	/// Resolves every cross-object reference by tag or by GetComponent. OnGUI and the coroutine use
	/// all of them without null checks.
	/// </summary>
	public virtual void Start(){

		//--------------------------------------------------------------------------------------------------
		alternateChar_System_Home_Obj_cash  = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		// Its voiceDB_No is read later to choose the voice entry in Voice_SE_YesKeeping.
		alternateChar_System_Home_cash = (n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));

		//--------------------------------------------------------------------------------------------------

		voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent( typeof( n_Voice_Home_DB ) );

		// Takes the item database through the database member of n_Inventory on the Player_Manage
		// object; equipment entries are looked up by the ids stored in equipSlot.
		dataItem = (n_ItemData)( (n_Inventory)
		             GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof( n_Inventory )) ).database.GetComponent( typeof( n_ItemData ) );

		// Both menu components are expected on this same GameObject.
		homeMenu_Main_cash = (n_HomeMenu_Main)GetComponent(typeof(n_HomeMenu_Main));
		warehouse_ItemMenu_1st_cash = (n_Warehouse_ItemMenu_1st)GetComponent(typeof(n_Warehouse_ItemMenu_1st));
		
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");

		// Both the inventory and the warehouse arrays live on the Player_Manage object.
		inventory_Equip_cash = (n_Inventory_Equip)player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		warehouse_Item_Data_cash = (n_Warehouse_Item_Data)player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data));

		// Runs after the lookups above. The sound cache and the language index must both be ready
		// before OnGUI plays clips or indexes label arrays.
		Cash_SE_AudioSystem();
		Init_Lang_Set();
		
	}
	
	
	//--------------------------------------------------------------------------------------------------
	public virtual void InitSelectItem(){
		
		// Clears every slot flag across all four pages. After this SlotProcess finds no selection
		// and stops resetting confirmMaterial_flg.
		for( var s = 0;  s < selectShopItem_flg.Length;  s++ ){
			 
			selectShopItem_flg[s] = false;
			 
		}
		 
	}
	/// <summary>
	/// Clears every flag except index id, so a flag the caller has just set stays the only one
	/// selected. An id outside 0 to 63 clears them all.
	/// </summary>
	public virtual void CancelItemSlot_ONflg ( int id ){
		
		for( var i = 0;  i < selectShopItem_flg.Length;  i++ ){
			
			if( i != id ){
				
				selectShopItem_flg[i] = false; 
				
			}

		}
		
	}
	
	/// <summary>
	/// Draws one page as a 4 by 4 grid. Slot start_num + k sits in column k % 4 and row k / 4, each
	/// step 100 pixels. For example, with start_num 16 and k = 6, slot 22 appears at (items_x +
	/// 200, items_y + 100). Each cell shows the icon of dataItem.equipment[equipSlot[slot]], so an
	/// empty slot (id 0) shows entry 0's icon. A click selects that slot only, and a quantity label
	/// appears when the count is above zero.
	/// </summary>
	public virtual void ItemButton_Set16 ( int start_num,  n_ItemData dataItem ){
		
		if(
		   GUI.Button( new Rect( items_x, items_y, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num ] ].icon 
		          			)
		   ){
			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num ] != true ){
				
				// The select sound plays only when a not-yet-selected cell is clicked, so clicking
				// the current selection again stays silent.
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************

			select = start_num; 
			// Sets this cell's flag before CancelItemSlot_ONflg runs, so that call leaves exactly
			// this one slot selected.
			selectShopItem_flg[ start_num ] = true;
			
			CancelItemSlot_ONflg( start_num );

		}

			// Drawn after the button so the highlight texture lies over the icon. It is drawn on
			// every event while the flag is set, not just on the click.
			if( selectShopItem_flg [ start_num ] == true ){
				
				GUI.DrawTexture( new Rect( items_x, items_y, 80, 80 ), currentSelectItem_Tex );
			
			}


		// The count goes in the cell's lower right, offset (+65, +55). A zero count shows no
		// label.
		if( inventory_Equip_cash.equipQuantity[ start_num ] > 0 ){
			
			GUI.Label( new Rect( items_x+65, items_y+55, 40, 40 ), inventory_Equip_cash.equipQuantity[ start_num ].ToString(),  "itemQuantityStyle"  );

		}

		//--------------------------------------

		if(
		   GUI.Button( new Rect( items_x + 100, items_y, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 1 ] ].icon
		          			)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 1 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}

			//************************AUDIO END  ****************************************************************
			select = start_num + 1 ; 
			selectShopItem_flg[ start_num + 1 ] = true;
			
			CancelItemSlot_ONflg( start_num + 1  );
		
		}
		
			if( selectShopItem_flg [ start_num + 1 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 100, items_y, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 1 ] > 0 ){
			// Same pattern as the first cell, shifted one column (+100 on x) for slot start_num +
			// 1.
			GUI.Label( new Rect( items_x + 65 + 100, items_y + 55, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 1 ].ToString(),  "itemQuantityStyle"   );

		}
		
		//--------------------------------------
		
		if(
		   GUI.Button( new Rect( items_x + 200, items_y, 80, 80 ), 
					       dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 2 ] ].icon 
					          		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 2 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			
			select = start_num + 2 ;
			selectShopItem_flg[ start_num + 2 ] = true;
			
			CancelItemSlot_ONflg( start_num + 2 );

		}
		
			if( selectShopItem_flg [ start_num + 2 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 200, items_y, 80, 80 ), currentSelectItem_Tex );
				
			}
			
			if( inventory_Equip_cash.equipQuantity[ start_num + 2 ] > 0 ){
				
				GUI.Label( new Rect( items_x + 65 + 200, items_y + 55, 40, 40 ), inventory_Equip_cash.equipQuantity[ start_num + 2 ].ToString(),  "itemQuantityStyle"  );
				
			}
		
		//--------------------------------------

		if(
		   GUI.Button( new Rect( items_x + 300, items_y, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 3 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 3 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************

			select = start_num + 3 ; 
			selectShopItem_flg[ start_num + 3 ] = true;
			
			CancelItemSlot_ONflg( start_num + 3 );
		}
		
			if( selectShopItem_flg [ start_num + 3 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 300, items_y, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 3 ] > 0 ){
			
			GUI.Label( new Rect( items_x + 65 + 300, items_y + 55, 40, 40 ), inventory_Equip_cash.equipQuantity[ start_num + 3 ].ToString(),  "itemQuantityStyle"  );
			
		}
		
		
		//------------------------------------
		if(
		   GUI.Button( new Rect( items_x, items_y + 100, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 4 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 4 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 4 ; 
			selectShopItem_flg[ start_num + 4 ] = true;
			
			CancelItemSlot_ONflg( start_num + 4 );
		}
		
			if( selectShopItem_flg [ start_num + 4 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x, items_y + 100, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 4 ] > 0 ){
			
			// Second row: the same offsets plus 100 on y, for slots start_num + 4 through
			// start_num + 7.
			GUI.Label( new Rect( items_x + 65, items_y + 55 + 100, 40, 40 ), inventory_Equip_cash.equipQuantity[ start_num + 4 ].ToString(),  "itemQuantityStyle"  );
			
		}
		
		//------
		if(
		   GUI.Button( new Rect( items_x + 100, items_y + 100, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 5 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 5 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 5 ;
			selectShopItem_flg[ start_num + 5 ] = true;
			
			CancelItemSlot_ONflg( start_num + 5 );
		}
		
			if( selectShopItem_flg [ start_num + 5 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 100, items_y + 100, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 5 ] > 0 ){
			GUI.Label( new Rect( items_x + 65 + 100, items_y + 55 + 100, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 5 ].ToString(),  "itemQuantityStyle"   );
			
		}
		
		//------
		if(
		   GUI.Button( new Rect( items_x + 200, items_y + 100, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 6 ] ].icon
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 6 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 6 ;
			selectShopItem_flg[ start_num + 6 ] = true;
			
			CancelItemSlot_ONflg( start_num + 6 );
		}
		
			if( selectShopItem_flg [ start_num + 6 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 200, items_y + 100, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 6 ] > 0 ){
			GUI.Label( new Rect( items_x + 65 + 200, items_y + 55 + 100, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 6 ].ToString(),  "itemQuantityStyle"   );
			
		}
		
		//-----
		if(
		   GUI.Button( new Rect( items_x + 300, items_y + 100, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 7 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 7 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 7 ;
			selectShopItem_flg[ start_num + 7 ] = true;
			
			CancelItemSlot_ONflg( start_num + 7 );
		}
		
			if( selectShopItem_flg [ start_num + 7 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 300, items_y + 100, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 7 ] > 0 ){
			
			GUI.Label( new Rect( items_x + 65 + 300, items_y + 55 + 100, 40, 40 ), inventory_Equip_cash.equipQuantity[ start_num + 7 ].ToString(),  "itemQuantityStyle"  );
			
		}
		
		
		//-------------------------------------
		if(
		   GUI.Button( new Rect( items_x, items_y + 200, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 8 ] ].icon
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 8 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 8 ;
			selectShopItem_flg[ start_num + 8 ] = true;
			
			CancelItemSlot_ONflg( start_num + 8 );
		}
		
			if( selectShopItem_flg [ start_num + 8 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x, items_y + 200, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 8 ] > 0 ){
			
			// Third row, +200 on y, for slots start_num + 8 through start_num + 11.
			GUI.Label( new Rect( items_x + 65, items_y + 55 + 200, 40, 40 ), inventory_Equip_cash.equipQuantity[ start_num + 8 ].ToString(),  "itemQuantityStyle"  );
			
		}
		
		//------
		if(
		   GUI.Button( new Rect( items_x + 100, items_y + 200, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 9 ] ].icon 
		          			)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 9 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 9 ;
			selectShopItem_flg[ start_num + 9 ] = true;
			
			CancelItemSlot_ONflg( start_num + 9 );
		}
		
			if( selectShopItem_flg [ start_num + 9 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 100, items_y + 200, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 9 ] > 0 ){
			GUI.Label( new Rect( items_x + 65 + 100, items_y + 55 + 200, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 9 ].ToString(),  "itemQuantityStyle"   );
			
		}
		
		//------
		if(
		   GUI.Button( new Rect( items_x + 200, items_y + 200, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 10 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 10 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 10 ;
			selectShopItem_flg[ start_num + 10 ] = true;
			
			CancelItemSlot_ONflg( start_num + 10 );
		}
		
			if( selectShopItem_flg [ start_num + 10 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 200, items_y + 200, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 10 ] > 0 ){
			GUI.Label( new Rect( items_x + 65 + 200, items_y + 55 + 200, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 10 ].ToString(),  "itemQuantityStyle"   );
			
		}
		
		//------
		if(
		   GUI.Button( new Rect( items_x + 300, items_y + 200, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 11 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 11 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 11 ;
			selectShopItem_flg[ start_num + 11 ] = true;
			
			CancelItemSlot_ONflg( start_num + 11 );
		}
		
			if( selectShopItem_flg [ start_num + 11 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 300, items_y + 200, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 11 ] > 0 ){
			
			GUI.Label( new Rect( items_x + 65 + 300, items_y + 55 + 200, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 11 ].ToString(),  "itemQuantityStyle"  );
			
		}
		
		//-------------------------------------
		if(
		   GUI.Button( new Rect( items_x, items_y + 300, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 12 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 12 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 12 ;
			selectShopItem_flg[ start_num + 12 ] = true;
			
			CancelItemSlot_ONflg( start_num + 12 );
		}
		
			if( selectShopItem_flg [ start_num + 12 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x, items_y + 300, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 12 ] > 0 ){
			// Fourth row, +300 on y, for slots start_num + 12 through start_num + 15.
			GUI.Label( new Rect( items_x + 65, items_y + 55 + 300, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 12 ].ToString(),  "itemQuantityStyle"   );
			
		}
		
		//------
		if(
		   GUI.Button( new Rect( items_x + 100, items_y + 300, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 13 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 13 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 13 ;
			selectShopItem_flg[ start_num + 13 ] = true;
			
			CancelItemSlot_ONflg( start_num + 13 );
		}
		
			if( selectShopItem_flg [ start_num + 13 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 100, items_y + 300, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 13 ] > 0 ){
			GUI.Label( new Rect( items_x + 65 + 100, items_y + 55 + 300, 40, 40 ),inventory_Equip_cash.equipQuantity [ start_num + 13 ].ToString(),  "itemQuantityStyle"   );
			
		}
		
		//------
		if(
		   GUI.Button( new Rect( items_x + 200, items_y + 300, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 14 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 14 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 14 ;
			selectShopItem_flg[ start_num + 14 ] = true;
			
			CancelItemSlot_ONflg( start_num + 14 );
		}
		
			if( selectShopItem_flg [ start_num + 14 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 200, items_y + 300, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 14 ] > 0 ){
			
			GUI.Label( new Rect( items_x + 65 + 200, items_y + 55 + 300, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 14 ].ToString(),  "itemQuantityStyle"  );
			
		}
		
		//-----
		if(
		   GUI.Button( new Rect( items_x + 300, items_y + 300, 80, 80 ), 
		           		dataItem.equipment[ inventory_Equip_cash.equipSlot[ start_num + 15 ] ].icon 
		           		)
		   ){

			//************************AUDIO START****************************************************************
			if( selectShopItem_flg[ start_num + 15 ] != true ){
				
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
				
			}
			//************************AUDIO END  ****************************************************************
			select = start_num + 15 ;
			selectShopItem_flg[ start_num + 15 ] = true;
			
			CancelItemSlot_ONflg( start_num + 15 );
		}
		
			if( selectShopItem_flg [ start_num + 15 ] == true ){
				
				GUI.DrawTexture( new Rect( items_x + 300, items_y + 300, 80, 80 ), currentSelectItem_Tex );
				
			}
			
		if( inventory_Equip_cash.equipQuantity[ start_num + 15 ] > 0 ){
			
			// This is the last cell of the page. With start_num 48 it reaches index 63, the last
			// entry of selectShopItem_flg.
			GUI.Label( new Rect( items_x + 65 + 300, items_y + 55 + 300, 40, 40 ), inventory_Equip_cash.equipQuantity [ start_num + 15 ].ToString(),  "itemQuantityStyle"  );
			
		}
		
	}
	
	/// <summary>
	/// Draws the detail area for the first selected slot found in selectShopItem_flg, using
	/// lang_Set_No_copy to choose the name and description text. It also decides whether the keep
	/// dialog shows. With no slot selected, only the background is drawn and confirmMaterial_flg
	/// keeps its previous value.
	/// </summary>
	public virtual void SlotProcess(n_ItemData dataItem){
		//--------------------------------------------------
		GUI.DrawTexture( new Rect( selItem_BKTex_x,
		                           selItem_BKTex_y,
		                           selItem_BKTex_width,
		                           selItem_BKTex_height),
		                           selItem_BKTex);
		//--------------------------------------------------
		for( var i = 0;  i < selectShopItem_flg.Length;  i++ ){
			//----
			if( selectShopItem_flg[ i ] == true ){

				//----

				GUI.Label( new Rect( selItem_ExName_x,
				                     selItem_ExName_y,
				                     selItem_ExName_width,
				                     selItem_ExName_height),
				                     	dataItem.equipment[ inventory_Equip_cash.equipSlot[ i ] ].itemName[ lang_Set_No_copy ],
				                     "CompItem_Name");
					
				//--図
				GUI.DrawTexture( new Rect ( selItem_ExTex_x, 
				                            selItem_ExTex_y,
				                            selItem_ExTex_width,
				                            selItem_ExTex_height),
				                            dataItem.equipment[ inventory_Equip_cash.equipSlot[ i ] ].icon );

				// Id 0 marks an empty slot, so no price is shown for it.
				if( inventory_Equip_cash.equipSlot[ i ] != 0 ){

				// The shown selling price is half the item's price; for example, a price of 300
				// shows as 150 after disp_SellingPrice and two spaces.
				GUI.Label( new Rect ( selItem_ExVal_x, 
				                     selItem_ExVal_y,
				                     selItem_ExVal_width,
				                     selItem_ExVal_height),
						                  disp_SellingPrice [ lang_Set_No_copy ] + "  " + 
						          ( dataItem.equipment[ inventory_Equip_cash.equipSlot[ i ] ].price/2 ).ToString(), "CompItem_Descript" );

				}

				// Three description boxes share one size and are stacked kaigou_Dist apart, each
				// showing one of description, description_2 and description_3.
				GUI.Box ( new Rect ( selItem_ExDesci_x,
				                      selItem_ExDesci_y,
				                      selItem_ExDesci_width,
				                      selItem_ExDesci_height ),
				                   	  		dataItem.equipment[ inventory_Equip_cash.equipSlot[ i ] ].description[ lang_Set_No_copy ],
				                   	  "CompItem_Descript");
				
				//------
				GUI.Box ( new Rect ( selItem_ExDesci_x,
				                      selItem_ExDesci_y + kaigou_Dist,
				                      selItem_ExDesci_width,
				                      selItem_ExDesci_height ),
				                   	dataItem.equipment[ inventory_Equip_cash.equipSlot[ i ] ].description_2[ lang_Set_No_copy ], 
				                   "CompItem_Descript");
				//------
				GUI.Box ( new Rect ( selItem_ExDesci_x,
				                     selItem_ExDesci_y + kaigou_Dist*2,
				                     selItem_ExDesci_width,
				                     selItem_ExDesci_height ),
				          dataItem.equipment[ inventory_Equip_cash.equipSlot[ i ] ].description_3[ lang_Set_No_copy ],
				                     "CompItem_Descript");   


				// The dialog opens only for a real item (id above 0). An empty slot that is
				// selected closes any dialog already open.
				if( inventory_Equip_cash.equipSlot[ i ] > 0 ){
					
					confirmMaterial_flg = true;
					
				}else{
					
					confirmMaterial_flg = false;
					
				}

				// Stops at the first selected slot. Normally only one exists because the click
				// handlers keep the selection single.
				break;
				
			}
			//----
			
		}
		//--------------------------------------------------
		//--------------------------------------------------
	}
	
	/// <summary>
	/// Merges quan of item id into warehouse storage. It scans wh_equipSlot from index 0, and the
	/// first slot that either already holds id or is 0 gets the items. It returns true, and changes
	/// nothing, only when it walks past the last slot without finding such a slot. For example,
	/// with wh_equipSlot {5, 0, 7}, id 7 and quan 2, index 0 is skipped and index 1 becomes 7 with
	/// quantity 2.
	/// </summary>
	public virtual bool Add_Wh_Equip ( int id, int quan ){
		
		bool full_flg = false;
		bool loopEnd_flg = false;
		
		// The loop has no increment clause; i moves on only in the else branch, so a match or a
		// free slot ends the loop through loopEnd_flg without advancing.
		for( var i = 0; ( i < warehouse_Item_Data_cash.wh_equipSlot.Length ) && ( loopEnd_flg == false ); ){

			// The check for the same id comes before the check for a free slot at each index, so
			// an existing stack at the current index is added to rather than duplicated there.
			if( warehouse_Item_Data_cash.wh_equipSlot [ i ] == id ){

					// Quantities are added with no upper limit per slot.
					warehouse_Item_Data_cash.wh_equipQuantity [ i ] = warehouse_Item_Data_cash.wh_equipQuantity [ i ] + quan;

					loopEnd_flg = true;
						
						
			}else if( warehouse_Item_Data_cash.wh_equipSlot [ i ] == 0 ){
						
					// Claims the free slot by writing both the id and the quantity.
					warehouse_Item_Data_cash.wh_equipSlot [ i ] = id;

					warehouse_Item_Data_cash.wh_equipQuantity [ i ] = quan;

					loopEnd_flg = true;

			}else{
				
				// Moves to the next index only when this slot holds a different item.
				i ++;
				
				// This is reached only when every slot holds some other item, which is the one
				// case that reports the warehouse as full.
				if( i >= warehouse_Item_Data_cash.wh_equipSlot.Length ){
					
					full_flg = true;
					print ( "Full" );

				}
				
			}
			
		}
		
		// The caller clears the inventory slot only when this is false, so a full warehouse leaves
		// the stack in the inventory.
		return full_flg;

	}
	
	/// <summary>
	/// Plays the select sound at once, then, after 0.3 seconds, plays the current character's keep
	/// voice line on this GameObject's own audio source.
	/// </summary>
	public virtual IEnumerator Voice_SE_YesKeeping(){
		   
		pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
		
		// The delay spaces the voice line after the click sound.
		yield return new WaitForSeconds(0.3f);
		
		// The character index is read after the wait, so a character change during those 0.3
		// seconds is honored.
		voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
		// Uses Unity's audio shortcut for the AudioSource on this GameObject; it must have one,
		// separate from pSE_AudioSource_cash.
		audio.clip = voice_DB_cash.voiceHome[ voiceDB_No_cp ].vo_YesKeeping;
		audio.PlayOneShot( voice_DB_cash.voiceHome[ voiceDB_No_cp ].vo_YesKeeping );
		//--------------------------------------
		
	}
	
	/// <summary>
	/// Runs on each GUI event. When open, it eases the group toward x = 10.57 and handles the tabs,
	/// the grid, the details and the dialog, and it records Time.time. When closed, it eases the
	/// group toward -1000 and draws a copy with no input handling, except for the grid, for one
	/// second before drawing nothing.
	/// </summary>
	public virtual void OnGUI() {
		//--------------------------------------------------
		if( guiSkin_self ){

			// Set on every event because GUI.skin is global and other OnGUI scripts may change it.
			GUI.skin = guiSkin_self;

		}

		//--------------------------------------------------
		float compItem1st_Gr_x_cash = compItem1st_Gr_x;

		//＃＃＃＃＃＃＃＃＃＃＃＃＃＃＃＃＃＃
		if ( compItem_1st_flg == true ){

		//-------------
		
			compItem1st_Gr_x 
				= Mathf.SmoothDamp( 
				                   compItem1st_Gr_x_cash,
				                   10.57f, 
				                   ref verocity_CompItem1st_Gr.x,
				                   0.1f,
				                   2700); 

			// The x used here comes from SmoothDamp, starting from the value saved before this
			// event, with smooth time 0.1 and top speed 2700. Everything below is drawn inside
			// this moving group.
			GUI.BeginGroup ( new Rect ( compItem1st_Gr_x, 
			                           compItem1st_Gr_y, 
			                           compItem1st_Gr_width, 
			                           compItem1st_Gr_height ));

			//-----------------
				GUI.Box( new Rect ( itemSkelBlack_x,
				                    itemSkelBlack_y,
				                    itemSkelBlack_width, 
				                    itemSkelBlack_height ) ,string.Empty); 

			//-----------------
			if( GUI.Button ( 
			                        new Rect ( selectTypeClose_x,
			                                  selectTypeClose_y,
			                                  selectTypeClose_width,
			                                  selectTypeClose_height ),
			                                  "X", "CloseButton_Style"
			                       ) ){//X的ＭＡＲＫ
				//************************AUDIO START************************
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel);
				//************************AUDIO END  ************************
				compItem_1st_flg = false;


				//-------------------------------------
				compItemTitle_flg = false;

				// Closing clears the panel and title flags, sets the warehouse menu's flag to
				// true, and resets this panel to page 1 with nothing selected.
				warehouse_ItemMenu_1st_cash.warehouse_Menu1st_flg = true;
				//-------------------------------------

				itemPage1_flg = true;
				itemPage2_flg = false;
				itemPage3_flg = false;
				itemPage4_flg = false;
				
				// Clearing the selection is needed here too. Otherwise reopening would show the
				// old item's details, and SlotProcess would reopen the dialog.
				InitSelectItem();
				
				// The dialog is drawn outside the sliding group, so it must be closed directly or
				// it would stay on screen.
				confirmMaterial_flg = false;
				

			}

			//-----------------
			GUI.BeginGroup ( new Rect ( itemsGr_x, 
			                           itemsGr_y, 
			                           itemsGr_width, 
			                           itemsGr_height ));
			//---------------
			if (
			    GUI.Button(new Rect( tabs_x, tabs_y, 80, 64), 
			                                         "Page1" ,
			             pageTabStyle)){
				//----
				if( itemPage1_flg != true ){
					
					// The tab sound plays only when switching to a different page.
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.pageTab );

				}

				//----
				itemPage1_flg = true;
				itemPage2_flg = false;
				itemPage3_flg = false;
				itemPage4_flg = false;

			}
			if (
			    GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), 
			                   "Page2" ,
			             pageTabStyle)){
				// Each tab handler sets its own flag and clears the other three, which keeps
				// exactly one page active.
				if( itemPage2_flg != true ){
					
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.pageTab );

				}

				itemPage1_flg = false;
				itemPage2_flg = true;
				itemPage3_flg = false;
				itemPage4_flg = false;


			}
			//----
			//----------------
			if ( 
			    GUI.Button(new Rect( tabs_x + 200, tabs_y, 80, 64),
			           "Page3" ,
			             pageTabStyle)){
				if( itemPage3_flg != true ){
					
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.pageTab );

				}

				itemPage1_flg = false;
				itemPage2_flg = false;
				itemPage3_flg = true;
				itemPage4_flg = false;


			}
			if ( 
			    GUI.Button(new Rect( tabs_x + 300, tabs_y, 80, 64), 
			                    "Page4" ,
			             pageTabStyle)){
				if( itemPage4_flg != true ){
					
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.pageTab );

				}

				itemPage1_flg = false;
				itemPage2_flg = false;
				itemPage3_flg = false;
				itemPage4_flg = true;


			}

			//------
			if( itemPage1_flg == true ){
				// Drawn over the plain tab with the ON style as a highlight; its click result is
				// ignored because the plain button underneath already handles input.
				GUI.Button(new Rect( tabs_x, tabs_y, 80, 64), 
				                         "Page1" ,
				           pageTabStyle_ON);
				
			}
			//-----
			if( itemPage2_flg == true ){
				GUI.Button(new Rect( tabs_x + 100, tabs_y, 80, 64), 
				                        "Page2" ,
				           pageTabStyle_ON);
				
			}
			//-----
			if( itemPage3_flg == true ){
				GUI.Button(new Rect( tabs_x + 200, tabs_y, 80, 64), 
				              "Page3" ,
				           pageTabStyle_ON);
				
			}

			//-----
			if( itemPage4_flg == true ){
				GUI.Button(new Rect( tabs_x + 300, tabs_y, 80, 64), 
				               "Page4" ,
				           pageTabStyle_ON);	
			}


			//-----

					//--物品
			//--------------------------------
			if( itemPage1_flg == true ){
				// Pages map to slot blocks 0–15, 16–31, 32–47 and 48–63. The selection flags stay
				// when the page changes, so the details of a slot on another page can still show.
				ItemButton_Set16 ( 0, dataItem);

			}
			//----
			if( itemPage2_flg == true ){
				ItemButton_Set16 ( 16, dataItem);

			}

			//----
			if( itemPage3_flg == true ){
				ItemButton_Set16 ( 32, dataItem);

			}
			//----
			if( itemPage4_flg == true ){
				ItemButton_Set16 ( 48, dataItem);

			}

			//---------------------------------

			GUI.EndGroup();

			//-----
			SlotProcess(dataItem );
			//-----
			GUI.EndGroup();
			//--------------------------------------------------
			
			if( confirmMaterial_flg == true ){

				// Backdrop behind the keep and cancel buttons, in screen coordinates.
				GUI.Box( new Rect( confirmMaterial_BK_x,
				                   confirmMaterial_BK_y,
				                   confirmMaterial_BK_width, 
				                   confirmMaterial_BK_height ) ,string.Empty); 
				//-----------

				if(
				   GUI.Button( new Rect( confirmMaterial_Yes_x, 
				                         confirmMaterial_Yes_y,
				                         confirmMaterial_Yes_width,
				                         confirmMaterial_Yes_height),
						  toStockItem[ lang_Set_No_copy ] , "comfirmMaterial")){
					// The voice coroutine starts before the move, so its sound plays regardless of
					// whether the warehouse has room.
					StartCoroutine(Voice_SE_YesKeeping() );
					// Moves the whole stack of the last clicked slot; select is kept from the
					// click, even if the page has changed since then.
					if( !Add_Wh_Equip( inventory_Equip_cash.equipSlot[ select ], inventory_Equip_cash.equipQuantity[ select ] ) ){
					
						// Runs only if Add_Wh_Equip reports room, so the items are never both lost
						// from the inventory and missing from the warehouse.
						inventory_Equip_cash.equipSlot[ select ] = 0; 
						inventory_Equip_cash.equipQuantity[ select ] = 0;
					}
					
					// Resorting follows the clearing, so the emptied slot is handled by
					// AutoSortEquipment in the same step.
					inventory_Equip_cash.AutoSortEquipment();

					//------
					InitSelectItem();
					
					// Both the selection and this flag are cleared. With no slot selected,
					// SlotProcess will not raise the flag again on the next event.
					confirmMaterial_flg = false;
				}

				if(
				   GUI.Button( new Rect( confirmMaterial_No_x,
				                         confirmMaterial_No_y,
				                         confirmMaterial_No_width, 
				                         confirmMaterial_No_height), 
				                disp_Cancel [ lang_Set_No_copy ] , "comfirmMaterial")){
					//************************AUDIO START************************
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel);
					//************************AUDIO END  ************************
					
					confirmMaterial_flg = false;
					
					// Without this, SlotProcess would find the same selected slot on the next
					// event and reopen the dialog.
					InitSelectItem();
				}
				//--------------------------------

			}

			//--
			compItem_Menu1st_RemainingTime = Time.time;

		//-----
		}else{


			// Draws the closing animation only while less than one second has passed since the
			// last open event; for example, if the panel was last open at Time.time 12.0, it is
			// drawn until 13.0.
			if( !(compItem_Menu1st_RemainingTime + 1 <= Time.time ) ){
				// Eases back toward -1000 from wherever the panel is, using the same shared
				// velocity, so a close just after opening reverses smoothly.
				compItem1st_Gr_x 
					= Mathf.SmoothDamp( 
					                   compItem1st_Gr_x_cash,
					                   -1000,
					                   ref verocity_CompItem1st_Gr.x,
					                   0.1f,
					                   2700); 

				// Repeats the open layout so it looks unchanged while sliding away. The return
				// values of the close and tab buttons are ignored here, and the details and the
				// dialog are not drawn.
				GUI.BeginGroup ( new Rect ( compItem1st_Gr_x, 
				                           compItem1st_Gr_y, 
				                           compItem1st_Gr_width, 
				                           compItem1st_Gr_height ));

				//-----------------
				GUI.Box( new Rect ( itemSkelBlack_x,
				                    itemSkelBlack_y,
				                    itemSkelBlack_width, 
				                    itemSkelBlack_height ) 
				        ,string.Empty); 
				//-----------

				GUI.Button ( 
				            new Rect ( selectTypeClose_x,
				                       selectTypeClose_y,
				                       selectTypeClose_width,
				                       selectTypeClose_height ),
				                       "X", "CloseButton_Style");
				
				//-----------
				GUI.BeginGroup ( new Rect ( itemsGr_x, 
				                           itemsGr_y, 
				                           itemsGr_width, 
				                           itemsGr_height ));
				//---
				GUI.Button(new Rect( tabs_x, tabs_y, 80, 64), 
				                                         "Page1" ,
				           pageTabStyle);
				//-----
				GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64),
				                                         "Page2" ,
				           pageTabStyle);
				//----
				GUI.Button(new Rect( tabs_x + 200, tabs_y, 80, 64),
				                	"Page3" ,
				           pageTabStyle);
				//----
				GUI.Button(new Rect( tabs_x + 300, tabs_y, 80, 64),
				                    "Page4" ,
				           pageTabStyle);
				//------
				if( itemPage1_flg == true ){
					// The active tab keeps its highlight during the slide-out, matching the page
					// state the close button set.
					GUI.Button(new Rect( tabs_x, tabs_y, 80, 64),
					                        "Page1" ,
					           pageTabStyle_ON);
					
				}
				//-----
				if( itemPage2_flg == true ){
					GUI.Button(new Rect( tabs_x + 100, tabs_y, 80, 64), 
					                        "Page2" ,
					           pageTabStyle_ON);
					
				}
				//-----
				if( itemPage3_flg == true ){
					GUI.Button(new Rect( tabs_x + 200, tabs_y, 80, 64), 
					            "Page3" ,
					           pageTabStyle_ON);
					
				}

				//-----
				if( itemPage4_flg == true ){
					GUI.Button(new Rect( tabs_x + 300, tabs_y, 80, 64),
					                        "Page4" ,
					           pageTabStyle_ON);	

				}


				//-----

				//--------------------------------
				if( itemPage1_flg == true ){
					// The grid is drawn with ItemButton_Set16, the same method the open panel
					// uses, so the slot icons move with the panel as it slides out.
					ItemButton_Set16 ( 0, dataItem);

				}
				//---- 
				if( itemPage2_flg == true ){
					ItemButton_Set16 ( 16, dataItem);

				}

				//----
				if( itemPage3_flg == true ){

					ItemButton_Set16 ( 32, dataItem);
					
				}

				//----
				if( itemPage4_flg == true ){
					ItemButton_Set16 ( 48, dataItem);

				}

				//---------------------------------


				GUI.EndGroup();

				//-----
				GUI.EndGroup();
				//--------------------------------------------------
				
			}

		}
	}
	
	public virtual void Main() {
		
	}
	
}

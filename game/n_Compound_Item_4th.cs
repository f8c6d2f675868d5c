/*
 * Shows a compounding result while compItem_4th_flg is set. The item at compItemID in the
 * n_ItemData list is drawn with its icon, name, half its price and three description lines,
 * followed by two placement buttons. The first button adds the item to the inventory; it is
 * offered only while warehouse_ItemTakeOut_cash.JudgeFull_WithItem returns false, and otherwise a
 * full-state button that only plays a cancel sound takes its place. The second button passes the
 * item to warehouse_ItemLeave_cash. Before either add, one of two lists is sorted: the inventory
 * when n_Compound_Item_2nd.comp_WithItem_flg is set, otherwise the takeout list. Closing the
 * screen resets selection in n_Compound_Item_1st and raises its compItem_1st_flg.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class n_Compound_Item_4th : MonoBehaviour
{
	
	/// <summary>
	/// Each array holds two localized strings, picked by lang_Set_No_copy, so that index must be 0
	/// or 1.
	/// </summary>
	public string[] disp_SellingPrice = new string[2];
	public string[] Keep_OwnItem = new string[2];
	public string[] OwnItem_Full = new string[2];
	public string[] Keep_StockItem = new string[2];

	
	public bool compItem_4th_flg;
	
	public int compItemID;
	public int compMatl0_ID;
	public int compMatl1_ID;
	public int compMatl2_ID;
	
	public n_Compound_Item_1st compound_Item_1st_cash;
	
	public GameObject player_Manage_cash;
	public n_Inventory inventory_cash;
	public n_Warehouse_Item_Data warehouse_Item_Data;
	public n_Warehouse_ItemLeave warehouse_ItemLeave_cash;
	public n_Warehouse_ItemTakeOut warehouse_ItemTakeOut_cash;
	public n_Compound_Item_2nd compound_Item_2nd_cash;
	
	public n_ItemData dataItem;
	
	public GUISkin guiSkin_self;
	
	public Texture2D finCompItem_BK;
	public float finCompItem_BK_x;
	public float finCompItem_BK_y;
	public float finCompItem_BK_width;
	public float finCompItem_BK_height;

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
	/// Vertical step between the three description boxes: with 29 they sit at y, y + 29 and y + 58.
	/// </summary>
	public float kaigou_Dist = 29;
	
	
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	
	//Lang Set Copy
	private int lang_Set_No_copy;

	public virtual  void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}
	public virtual  void Init_Lang_Set()
	{
		lang_Set_No_copy = ((n_Language_Controll)(GameObject.FindGameObjectWithTag("Player_Manage") as GameObject).GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	
	
	//n_se System
	public virtual  void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (GameObject.FindGameObjectWithTag("SE_AudioSystem") as GameObject).GetComponent(typeof(AudioSource)) as AudioSource;
		pMenu_SE_DB_cash = ((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)) as n_pMenu_SE_DB;		
	}
	
	
	public virtual  void Start()
	{
		// Reaches the item database through the database field of the n_Inventory on the
		// Player_Manage object.
		dataItem = (((n_Inventory)((GameObject.FindGameObjectWithTag("Player_Manage") as GameObject).GetComponent(typeof(n_Inventory))) as n_Inventory).database.GetComponent(typeof(n_ItemData)) as n_ItemData);
		
		compound_Item_1st_cash = (GetComponent(typeof(n_Compound_Item_1st)) as n_Compound_Item_1st);
		
		player_Manage_cash = (GameObject.FindGameObjectWithTag("Player_Manage") as GameObject);
		inventory_cash = (player_Manage_cash.GetComponent(typeof(n_Inventory)) as n_Inventory);
		warehouse_Item_Data = player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data)) as n_Warehouse_Item_Data;
		// The warehouse and stage components are taken from this GameObject, so they must be
		// attached beside this one.
		warehouse_ItemLeave_cash = (GetComponent(typeof(n_Warehouse_ItemLeave)) as n_Warehouse_ItemLeave);
		warehouse_ItemTakeOut_cash = (GetComponent(typeof(n_Warehouse_ItemTakeOut)) as n_Warehouse_ItemTakeOut);
		compound_Item_2nd_cash = (GetComponent(typeof(n_Compound_Item_2nd)) as n_Compound_Item_2nd);
		warehouse_ItemTakeOut_cash = (GetComponent(typeof(n_Warehouse_ItemTakeOut)) as n_Warehouse_ItemTakeOut);
		
		// Both lookups must finish before the first click, because the buttons play sounds through
		// these fields and read text by language index.
		Cash_SE_AudioSystem();
		Init_Lang_Set();
	}


	//OnGUI
	public virtual  void OnGUI()
	{
				
		
		if (guiSkin_self != null)
		{
			GUI.skin = guiSkin_self;
		}
		
		
		if (compItem_4th_flg == true)
		{
			//Finish CompoundItem ingridient
			GUI.DrawTexture(new Rect(finCompItem_BK_x, finCompItem_BK_y, finCompItem_BK_width, finCompItem_BK_height), finCompItem_BK);
			
			// compItemID has to index a valid entry in usableItem, since every draw below reads
			// that entry on each GUI call.
			GUI.DrawTexture(new Rect(finCompItem_Img_x, finCompItem_Img_y, finCompItem_Img_width, finCompItem_Img_height), dataItem.usableItem[compItemID].icon);

			GUI.Label(new Rect(finCompItem_Name_x, finCompItem_Name_y, finCompItem_Name_width, finCompItem_Name_height), dataItem.usableItem[compItemID].itemName[lang_Set_No_copy], "CompItem_Name");
			
			
			
			// The shown value is half the stored price; a price of 300 is displayed as 150.
			GUI.Label(new Rect(finCompItem_Val_x, finCompItem_Val_y, finCompItem_Val_width, finCompItem_Val_height), disp_SellingPrice[lang_Set_No_copy] + "  " + ( dataItem.usableItem[compItemID].price/2).ToString(), "CompItem_Descript");

			GUI.Box(new Rect(finCompItem_Discri_x, finCompItem_Discri_y, finCompItem_Discri_width, finCompItem_Discri_height), dataItem.usableItem[compItemID].description[lang_Set_No_copy], "CompItem_Descript");
			// Each extra description line is pushed down by kaigou_Dist, or twice that for the
			// third.
			GUI.Box(new Rect(finCompItem_Discri_x, finCompItem_Discri_y + kaigou_Dist, finCompItem_Discri_width, finCompItem_Discri_height), dataItem.usableItem[compItemID].description_2[lang_Set_No_copy], "CompItem_Descript");
			GUI.Box(new Rect(finCompItem_Discri_x, finCompItem_Discri_y + (kaigou_Dist * 2), finCompItem_Discri_width, finCompItem_Discri_height), dataItem.usableItem[compItemID].description_3[lang_Set_No_copy], "CompItem_Descript");

			
			
			
			
			GUI.Box(new Rect(selePla_BK_x, selePla_BK_y, selePla_BK_width, selePla_BK_height), string.Empty);
			//ownItem Full Check
			bool ownItemFull = false;
			// Checked on every GUI call, so the button switches between its normal and full forms
			// as soon as space changes.
			ownItemFull = warehouse_ItemTakeOut_cash.JudgeFull_WithItem(compItemID);
			
			if (ownItemFull != true)
			{
				//首
				if ((GUI.Button(new Rect(selePla_Inv_x, selePla_Inv_y, selePla_Inv_width, selePla_Inv_height), Keep_OwnItem[lang_Set_No_copy], "comfirmMaterial")))
				{
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
					
					// Cleared before the add, so this screen closes whatever AddItem returns; the
					// second button is still drawn for the rest of this call.
					compItem_4th_flg = false;
					
					
					// comp_WithItem_flg, set in n_Compound_Item_2nd, decides whether the inventory
					// or the takeout list is sorted.
					if (compound_Item_2nd_cash.comp_WithItem_flg == true)
					{
						
						inventory_cash.AutoSortItem();		
					}
					else
					{
						warehouse_ItemTakeOut_cash.AutoSortItem();
					}
	
					
					//手に入れたアイテムをインベントリーに追加します。手に入れたアイテムが追加できなかった場合はfalesを返します。
					ownItemFull =  inventory_cash.AddItem(compItemID, 1);
					
					
	
					// Selection is reset before the first stage is raised again, so it opens with
					// no leftover picks.
					compound_Item_1st_cash.InitSelectItem();
					compound_Item_1st_cash.compItem_1st_flg = true;
				}
			}
			
			
			else
			{
				// The full-state button only plays a cancel sound and leaves the flag set, so the
				// result screen stays open.
				if ((GUI.Button(new Rect(selePla_Inv_x, selePla_Inv_y, selePla_Inv_width, selePla_Inv_height), OwnItem_Full[lang_Set_No_copy], "comfirmMaterial_Full")))
				{
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				}
			}
			
			//尾
			if ((GUI.Button(new Rect(selePla_Sto_x, selePla_Sto_y, selePla_Sto_width, selePla_Sto_height), Keep_StockItem[lang_Set_No_copy], "comfirmMaterial")))
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
				// Uses the same flag test as the first button to choose which list to sort.
				if (compound_Item_2nd_cash.comp_WithItem_flg == true)
				{
					
					inventory_cash.AutoSortItem();		
				}
				else
				{
					warehouse_ItemTakeOut_cash.AutoSortItem();
				}
				
				// Storing follows the same sorting step as keeping, so both paths leave the source
				// tidy. A full warehouse keeps this screen open with the item.
				if (warehouse_ItemLeave_cash.AddItem (compItemID, 1)) return;
				
				// Reached only when warehouse_ItemLeave_cash.AddItem returns false; a true return
				// leaves compItem_4th_flg set and the screen draws again next frame.
				compItem_4th_flg = false;
				
				
				
				// Returns to the first stage the same way the inventory button does.
				compound_Item_1st_cash.InitSelectItem();
				compound_Item_1st_cash.compItem_1st_flg = true;
			}
		}
	}

	public virtual  void Main()
	{
	}
	
}

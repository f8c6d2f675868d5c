/*
 * Runs an immediate-mode equipment shop. Pressing b while enter is set opens a main screen whose
 * Buy and Sell buttons lead either to an eight-slot shop grid or to the player's eight equipment
 * slots. Clicking a slot stores its index in select and raises a confirm window; confirming calls
 * ShopBuy or ShopSell, which read and change the cash and equipment components on the object
 * tagged Player_Manage. OnGUI picks what to draw each frame only from the combination of boolean
 * flags, and OnOffMenu resets the sub-screen flags on each open.
 */
using UnityEngine;
using System;

[Serializable]
public class n_Shop_Equip_EQ : MonoBehaviour
{
	/// <summary>
	/// Item ids for the eight shop slots, used as indexes into the item database's equipment array;
	/// the buy window treats an id of 0 as an empty slot.
	/// </summary>
	public int[] equipmentShopSlot = new int[8];
	public Texture2D button;
	public GameObject database;	
	
	private bool menu = false;
	private bool shopMain = false;
	private bool shopEquip = false;
	private bool equipInven = false;
	private bool sellwindow = false;
	private bool buywindow = false;
	private bool buyerror = false;
	/// <summary>
	/// Text shown by the reject window; ShopBuy overwrites it with the reason before raising
	/// buyerror.
	/// </summary>
	private string buyErrorLog = "Not Enough Cash";
	
	//-- accessor
	private bool enter = false;
	/// <summary>
	/// Slot index 0 to 7 of the last clicked grid button, shared by the buy and sell windows, which
	/// read it on later frames to find the item.
	/// </summary>
	private int select = 0;	//re-use variable
	
	
	
	public virtual void Update ()
	{
		// shopMain is set before toggling so the main screen is the one shown on open; the same
		// key press closes an open menu, since OnOffMenu turns menu off when it is on.
		if (Input.GetKeyDown("b") && enter)
		{
			shopMain = true;
			
			OnOffMenu();	// call on/off menu
		}
	}
	
	/// <summary>
	/// Checks cash first, then tries to place the item, and subtracts price only after both checks
	/// pass, so a rejected purchase costs nothing. Each failure sets buyErrorLog and buyerror,
	/// which OnGUI turns into the reject window.
	/// </summary>
	public virtual void ShopBuy ( int id, int slot, int price)
	{
		n_ItemData	data	=	database.GetComponent(typeof(n_ItemData)) as n_ItemData;
		
		// check cash
		if ( (GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).cash < price)		// buy item for normal
		{
			print(price);
			buyErrorLog = "Not Enough Cash";
			buyerror = true;
			return;
		}
		
		// check inventory
		bool b	=	false;
		
		if ( shopEquip == true)
		{
			// A true result from AddEquipment is handled as a full inventory, and the purchase
			// stops before any cash is taken.
			b	=	( GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip)) as n_Inventory_Equip).AddEquipment( id, 1);
			if ( b == true)
			{
				buyErrorLog = "Inventory Full";
				buyerror = true;
				return;
			}
		}
		// subtract cash
		(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).cash = (GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).cash - price;
	}
	
	/// <summary>
	/// Empties the given equipment slot, lets AutoSortEquipment rearrange what remains, then
	/// credits price; nothing happens unless the equipment shop is active. The caller passes half
	/// the catalogue price.
	/// </summary>
	public virtual void ShopSell ( int id, int slot, int price)
	{
		n_ItemData	data	=	database.GetComponent(typeof(n_ItemData)) as n_ItemData;
		
		// check inventory
		
		if ( shopEquip == true)
		{
			(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip)) as n_Inventory_Equip).equipSlot[slot]	=	0;
			(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip)) as n_Inventory_Equip).AutoSortEquipment();
			
			// add cash
			(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).cash = 
				(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).cash + price;
		}
	}
	
	public virtual void OnGUI ()
	{
		// Components are fetched again on every GUI pass, so icash shows the cash after the latest
		// buy or sell; equipSlot is the inventory's own array, read by index in the grids below.
		n_ItemData 	data 	= 	database.GetComponent(typeof(n_ItemData)) as n_ItemData;	
		int[] 		iNum 	=   (GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).itemQuantity;
		int 		icash	=	(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).cash;
		int[] 		equipSlot	=	(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip)) as n_Inventory_Equip).equipSlot;
		
		//-- open label for interface
		if (enter && !menu)
			GUI.DrawTexture(new Rect (Screen.width/2-130, Screen.height-120, 260, 80), button);
		
		//-- shop interface
		if (menu && shopMain)
		{
			//-- background
			GUI.Box(new Rect(Screen.width/2-140, 180, 280, 120), "");
			
			//-- button
			if (GUI.Button(new Rect(Screen.width/2-100, 245, 80, 30), "Buy"))
			{
				shopMain = false;
				// Leaving equipInven false selects the shop grid instead of the inventory grid
				// below.
				shopEquip = true;
			}
			// Like Buy, this leaves the main screen; it also opens the equipment inventory for
			// selling.
			if (GUI.Button(new Rect(Screen.width/2+35, 245, 80, 30), "Sell"))
			{
				shopMain = false;
				shopEquip = true;
				equipInven = true;
			}
			if (GUI.Button(new Rect(Screen.width/2+90, 200, 30, 30), "X"))
				OnOffMenu();
			
		}
		
		//-- equip inventory
		if (menu && equipInven && !sellwindow)
		{
			// Hidden while a sell confirmation is open, so no other slot can be picked mid-sale.
			// Each button's tooltip is name, blank line, description, which the box at the end of
			// this block shows through GUI.tooltip while hovering.
			GUI.Box(new Rect(260, 140, 280, 385), "Equipment");
			
			//-- exit button
			if (GUI.Button(new Rect(490, 142, 30, 30), "X"))
				OnOffMenu();
				
			//-- cash
			GUI.Label(new Rect(280, 495, 150, 50), "$ "+icash);
			
			//-- slot01
			if (GUI.Button(new Rect(290, 375, 50, 50), new GUIContent(data.equipment[equipSlot[0]].icon, data.equipment[equipSlot[0]].itemName+"\n"+"\n"+data.equipment[equipSlot[0]].description)))
			{
				// Slot 0 is the top-left of a four-by-two grid; later slots run left to right,
				// then down a row.
				select = 0;
				sellwindow = true;
			}
			
			//-- slot02
			if (GUI.Button(new Rect(350, 375, 50, 50), new GUIContent(data.equipment[equipSlot[1]].icon, data.equipment[equipSlot[1]].itemName+"\n"+"\n"+data.equipment[equipSlot[1]].description)))
			{
				select = 1;
				sellwindow = true;
			}
			
			//-- slot03
			if (GUI.Button(new Rect(410, 375, 50, 50), new GUIContent(data.equipment[equipSlot[2]].icon, data.equipment[equipSlot[2]].itemName+"\n"+"\n"+data.equipment[equipSlot[2]].description)))
			{
				select = 2;
				sellwindow = true;
			}
			
			//-- slot04
			if (GUI.Button(new Rect(470, 375, 50, 50), new GUIContent(data.equipment[equipSlot[3]].icon, data.equipment[equipSlot[3]].itemName+"\n"+"\n"+data.equipment[equipSlot[3]].description)))
			{
				select = 3;
				sellwindow = true;
			}
			
			//-- slot05
			if (GUI.Button(new Rect(290, 435, 50, 50), new GUIContent(data.equipment[equipSlot[4]].icon, data.equipment[equipSlot[4]].itemName+"\n"+"\n"+data.equipment[equipSlot[4]].description)))
			{
				select = 4;
				sellwindow = true;
			}
			
			//-- slot06
			if (GUI.Button(new Rect(350, 435, 50, 50), new GUIContent(data.equipment[equipSlot[5]].icon, data.equipment[equipSlot[5]].itemName+"\n"+"\n"+data.equipment[equipSlot[5]].description)))
			{
				select = 5;
				sellwindow = true;
			}
			
			//-- slot07
			if (GUI.Button(new Rect(410, 435, 50, 50), new GUIContent(data.equipment[equipSlot[6]].icon, data.equipment[equipSlot[6]].itemName+"\n"+"\n"+data.equipment[equipSlot[6]].description)))
			{
				select = 6;
				sellwindow = true;
			}
			
			//-- slot08
			if (GUI.Button(new Rect(470, 435, 50, 50), new GUIContent(data.equipment[equipSlot[7]].icon, data.equipment[equipSlot[7]].itemName+"\n"+"\n"+data.equipment[equipSlot[7]].description)))
			{
				select = 7;
				sellwindow = true;
			}


			// item information
			GUI.Box (new Rect(280, 170, 240, 60) , GUI.tooltip);
		}
		
		//-- sell message
		if (sellwindow)
		{
			//-- equip

			if (shopEquip)
			{
				// A slot holding id 0 counts as empty and closes the window, though its box and
				// buttons are still drawn this frame. The sell price is half the catalogue price
				// with integer division, e.g. 125 becomes 62.
				if (equipSlot[select] == 0) sellwindow = false;
				GUI.Box(new Rect(Screen.width/2-140, 230, 280, 120), "Price "+ data.equipment[equipSlot[select]].price/2);
			}
			if (GUI.Button(new Rect(Screen.width/2-100, 285, 80, 30), "Sell"))
			{
				if (shopEquip)
				{
					// Credits the same halved price shown above; select names the inventory slot
					// to clear.
					ShopSell(equipSlot[select], select, data.equipment[equipSlot[select]].price/2);
					sellwindow = false;
				}
				
			}
			if (GUI.Button(new Rect(Screen.width/2+35, 285, 80, 30), "Cancel"))
			{
				sellwindow = false;
			}
		}
		
		//-- equipment shop
		if (menu && shopEquip && !equipInven && !buywindow && !buyerror)
		{
			// The shop grid hides while a confirmation or reject message is open, and in Sell mode
			// because equipInven is then true.
			GUI.Box(new Rect(260, 140, 280, 285), "Shop");
			
			//-- cash
			GUI.Label(new Rect(280, 395, 150, 50), "$ "+icash);
			
			//-- exit button
			if (GUI.Button(new Rect(490, 142, 30, 30), "X"))
				OnOffMenu();
			
			//-- slot01
			if (GUI.Button(new Rect(290, 255, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[0]].icon, data.equipment[equipmentShopSlot[0]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[0]].description)))
			{
				select = 0;
				buywindow = true;
			}
			
			//-- slot02
			if (GUI.Button(new Rect(350, 255, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[1]].icon, data.equipment[equipmentShopSlot[1]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[1]].description)))
			{
				select = 1;
				buywindow = true;
			}
			
			//-- slot03
			if (GUI.Button(new Rect(410, 255, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[2]].icon, data.equipment[equipmentShopSlot[2]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[2]].description)))
			{
				select = 2;
				buywindow = true;
			}
			
			//-- slot04
			if (GUI.Button(new Rect(470, 255, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[3]].icon, data.equipment[equipmentShopSlot[3]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[3]].description)))
			{
				select = 3;
				buywindow = true;
			}
			
			//-- slot05
			if (GUI.Button(new Rect(290, 315, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[4]].icon, data.equipment[equipmentShopSlot[4]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[4]].description)))
			{
				select = 4;
				buywindow = true;
			}
			
			//-- slot06
			if (GUI.Button(new Rect(350, 315, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[5]].icon, data.equipment[equipmentShopSlot[5]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[5]].description)))
			{
				select = 5;
				buywindow = true;
			}
			
			//-- slot07
			if (GUI.Button(new Rect(410, 315, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[6]].icon, data.equipment[equipmentShopSlot[6]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[6]].description)))
			{
				select = 6;
				buywindow = true;
			}
			
			//-- slot08
			if (GUI.Button(new Rect(470, 315, 50, 50), new GUIContent(data.equipment[equipmentShopSlot[7]].icon, data.equipment[equipmentShopSlot[7]].itemName+"\n"+"\n"+data.equipment[equipmentShopSlot[7]].description)))
			{
				select = 7;
				buywindow = true;
			}
			
			// item information
			GUI.Box (new Rect(280, 170, 240, 60) , GUI.tooltip);
		}
		
		//-- buy message
		if (buywindow)
		{
			//-- equip
			if (shopEquip)
			{
				// An empty shop slot (id 0) closes the window; otherwise the full catalogue price
				// is shown and later charged.
				if (equipmentShopSlot[select] == 0) buywindow = false;
				GUI.Box(new Rect(Screen.width/2-140, 230, 280, 120), "Price "+ data.equipment[equipmentShopSlot[select]].price);
			}
			if (GUI.Button(new Rect(Screen.width/2-100, 285, 80, 30), "Buy"))
			{
				if (shopEquip)
				{
					// buywindow closes even when ShopBuy rejects the purchase; the reject window
					// then shows because buyerror is set.
					ShopBuy(equipmentShopSlot[select], select, data.equipment[equipmentShopSlot[select]].price);
					buywindow = false;
				}
				
			}
			if (GUI.Button(new Rect(Screen.width/2+35, 285, 80, 30), "Cancel"))
			{
				buywindow = false;
			}
		}
		
		//-- reject message
		if (buyerror)
		{
			// While this message is up the shop grid stays hidden; OK clears buyerror and the grid
			// returns.
			GUI.Box(new Rect(Screen.width/2-140, 230, 280, 120), buyErrorLog);
			if (GUI.Button(new Rect(Screen.width/2-40, 285, 80, 30), "OK"))
			{
				buyerror = false;
			}
		}
		
		
	}
	
	public virtual void OnOffMenu ()
	{
		// on
		if (!menu && Time.timeScale != 0)
		{
			// Opening is refused while time is paused (timeScale 0); the else branch then runs and
			// does nothing, since menu is already false.
			menu = true;
			
			// Sub-screen and popup flags are reset on every open, so a menu closed mid-purchase
			// does not reopen on a stale grid or popup.
			shopEquip = false;
			equipInven = false;
			
			sellwindow = false;
			buywindow = false;
			buyerror = false;
			
		}
		// off
		else{
			// Closing only clears menu; the other flags keep their values until the next open
			// resets them.
			if (menu)
				menu = false;
		}
	}
	public virtual void Main ()
	{
	}
	public n_Shop_Equip_EQ ()
	{
	}
}

/*
 * Stores warehouse contents as parallel arrays of 128 ids and quantities, one pair for items and
 * one for equipment, with id 0 marking an empty slot. Items are added by stacking on a matching id
 * or filling a free slot, and the Search methods return a slot index and its quantity.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class n_Warehouse_Item_Data : MonoBehaviour
{
	public int[] wh_itemSlot;

	public int[] wh_itemQuantity;

	public int[] wh_equipSlot;

	public int[] wh_equipQuantity;

	public n_ItemData dataItem;

	public n_Warehouse_Item_Data()
	{
		wh_itemSlot = new int[128];
		wh_itemQuantity = new int[128];
		wh_equipSlot = new int[128];
		wh_equipQuantity = new int[128];
	}

	public virtual void Start()
	{
		dataItem = (n_ItemData)((n_Inventory)GetComponent(typeof(n_Inventory))).database.GetComponent(typeof(n_ItemData));
	}

	public virtual bool AddItem_To_WareHouse(int id, int quan)
	{
		bool full_flg = false;
		bool South_flg = false;
		int i = 0;
		// Stops at the first slot holding id or 0 and adds quan there; with slots 5, 7, 0, adding
		// 7 stacks on slot 1 and adding 9 fills slot 2. Returns true only after all 128 slots hold
		// other ids.
		while (i < wh_itemSlot.Length && !South_flg)
		{
			if (wh_itemSlot[i] == id)
			{
				wh_itemQuantity[i] = wh_itemQuantity[i] + quan;
				South_flg = true;
			}
			else if (wh_itemSlot[i] == 0)
			{
				wh_itemSlot[i] = id;
				wh_itemQuantity[i] = quan;
				South_flg = true;
			}
			else
			{
				i++;
				if (i >= wh_itemSlot.Length)
				{
					full_flg = true;
					print((object)"Full");
				}
			}
		}
		return full_flg;
	}

	public virtual int Search_SameItem(int itemID)
	{
		for (int i = 0; i < wh_itemSlot.Length; i++)
		{
			if (wh_itemSlot[i] == itemID)
			{
				return i;
			}
		}
		// -100 means not found; the quantity lookups return 0 for any negative index.
		return -100;
	}

	public virtual int Search_SameItem_Quantity(int aryNo)
	{
		int quantity = 0;
		if (aryNo >= 0)
		{
			quantity = wh_itemQuantity[aryNo];
		}
		return quantity;
	}

	public virtual int Search_SameItem_Equ(int itemID)
	{
		for (int i = 0; i < wh_equipSlot.Length; i++)
		{
			if (wh_equipSlot[i] == itemID)
			{
				return i;
			}
		}
		return -100;
	}

	public virtual int Search_SameItem_Quantity_Equ(int aryNo)
	{
		int quantity = 0;
		if (aryNo >= 0)
		{
			quantity = wh_equipQuantity[aryNo];
		}
		return quantity;
	}

	public virtual void Main()
	{
	}
}

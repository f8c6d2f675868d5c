/*
 * World pickup for items that may expire after duration seconds. On contact with the Player, it
 * hands itemID to the usable or equipment inventory on Player_Manage.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class n_Item : MonoBehaviour
{
	public int itemID;
	public int itemQuantity = 1;
	public ItType itemType = ItType.Usable;
	public float duration = 20;
	public GameObject DispItem_Prefab;
	public GameObject DispItem_temp;

	public virtual void Start()
	{
		if (!(0 >= duration))
		{
			UnityEngine.Object.Destroy(gameObject, duration);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			bool itemCheck;
			if (itemType == ItType.Usable)
			{
				// The notice is spawned before AddItem runs, so it appears whatever the result.
				DispItem_temp = (GameObject)UnityEngine.Object.Instantiate(DispItem_Prefab);
				((n_Disp_AddItem)DispItem_temp.GetComponent(typeof(n_Disp_AddItem))).itemID_copy = itemID;
				((n_Disp_AddItem)DispItem_temp.GetComponent(typeof(n_Disp_AddItem))).itemQuantity_copy = itemQuantity;
				itemCheck = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).AddItem(itemID, itemQuantity);
			}
			else
			{
				// Equipment always adds one unit and ignores itemQuantity, and no notice is shown.
				itemCheck = ((n_Inventory_Equip)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).AddEquipment(itemID, 1);
			}
			// The pickup is destroyed only when the add call returns false; when it returns true
			// the pickup stays.
			if (!itemCheck)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// Item of Player_Inventory; the value is the index of its count in playerInventory.
/// </summary>
[System.Serializable]
public enum Inventory_Item
{
	HEAL_LV1,
	HEAL_LV2}
;

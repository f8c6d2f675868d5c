/*
 * Keeps the player's item counts in a seven-slot array indexed by the Inventory_Item value cast to
 * int. GetItem adds to a slot, and UseItem spends from it and heals through Player_Status for the
 * two heal items. The count queries read the same array.
 */
using UnityEngine;
using System;

using B = Boo.Lang.Runtime.RuntimeServices;
using U = UnityEngine.Object;
using O = System.Object;

[System.Serializable] public class Player_Inventory : MonoBehaviour {

 public int[] playerInventory; // inventory of player
 public Player_Status playerStatus; // for control Item effect
 public float healItem_Lv1_Amt = 100;
 public float healItem_Lv2_Amt = 300;

 public void Awake()
 {
  playerInventory = new int[7];
  
  foreach(int uaa in playerInventory)
   playerInventory[uaa] = 0;
      
 // Every other slot starts at zero, so only slot 5 holds items at start.
 playerInventory[5] = 2; // start with 2 of this item
 }
 
 public void GetItem(Inventory_Item item, int amount) {
 playerInventory[(int)item] += amount;
 
 }
  
 public void UseItem(Inventory_Item item, int amount) {
 // An empty slot spends and heals nothing. Otherwise the whole amount is taken before the effect
 // is applied.
 if(playerInventory[(int)item] <= 0) return;
 playerInventory[(int)item] -= amount;
 
 switch(item)
 {
 case Inventory_Item.HEAL_LV1 :
 	playerStatus.HealHp(healItem_Lv1_Amt);
 	break;
 case Inventory_Item.HEAL_LV2 :
 	playerStatus.HealHp(healItem_Lv2_Amt);
 	break;
 default:
 	break;
 }

 }
 
 public bool CompareItemCount(Inventory_Item compItem, int compNumber)
 {
 	return playerInventory[(int)compItem] >= compNumber;
 }
 public int GetItemCount(Inventory_Item compItem)
 {
 // Returns 0 while the array is not yet built.
 if(playerInventory == null || playerInventory.Length == 0) return 0;

 return playerInventory[(int)compItem];

 }
 
 public void Main()
 {
 playerStatus = GetComponent<Player_Status>();
 }
 
}

/*
 * Covers the home clerk's menu: the save round trip, rest, the warehouse and crafting. Talk()
 * loads the home area and opens the menu through the clerk. Bag and Store fetch the bag and
 * warehouse components again on each read, and tests write slots directly before driving the
 * screens, then check what moved. FillStore writes item 3 into every warehouse slot so that none
 * is empty, which the full-warehouse tests rely on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class HomeTests
	{
		static readonly Dictionary<string, object> english = new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } };

		/// <summary>Walks into the home clerk's trigger and talks: the home menu is open.</summary>
		static Play Talk() { return new Play("Home_Area_1", english).Do("wait 1.5", "goto Home_char", "click Talk", "wait 1"); }

		static n_Inventory Bag { get { return Play.Get<n_Inventory>("Player_Manage"); } }
		static n_Warehouse_Item_Data Store { get { return Play.Get<n_Warehouse_Item_Data>("Player_Manage"); } }
		static void FillStore(int[] slots) { for (int i = 0; i < slots.Length; i++) slots[i] = 3; }

		[Fact]
		public void HomeMenuSaveReachesTheSaveSceneAndTheMenuReopensOnReturn()
		{
			var p = Talk();
			Assert.True(p.Shows("Free Battle"));
			Assert.True(Play.Get<Camera>("HomeMenu_Camera").enabled);
			Assert.False(Play.Get<Camera>("MainCamera").enabled);
			p.Do("click Save", "wait 4");
			Assert.Equal("Save_Scene_Title", Application.loadedLevelName);
			// The character manager keeps Home_Area_1 as the scene to return to, and X later leads
			// back there.
			Assert.Equal("Home_Area_1", Play.Get<n_CharChange_PlayerManage>("Player_Manage").scene_Name_copy);
			p.Do("click X", "wait 5");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			Assert.True(p.Shows("Warehouse"));    // reopened by n_HomeMenu_Main.Start
			Assert.Equal(new Vector3(7, 0, 10), GameObject.FindGameObjectWithTag("Player").transform.position);
			p.Do("click Exit", "wait 3");
			Assert.True(p.Shows("Talk"));
			Assert.True(Play.Get<Camera>("MainCamera").enabled);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void RestFadesToBlackFillsHpAndMpAndReturnsToTheMenu()
		{
			var p = Talk();
			var status = Play.Get<n_Player_Status_Manage>("Player_Manage");
			status.maxHitPoint = 120; status.hitPoint = 10; status.maxMagicPoint = 40; status.magicPoint = 0;
			p.Do("click Rest", "wait 1.2", "click Sleep", "wait 3");
			Assert.Equal("vo_GoodNight", Play.Get<AudioSource>("Home_char").clip.name);
			Assert.Equal(10, status.hitPoint);    // not before the screen is black
			// Two more seconds in, both are refilled to their maxima of 120 and 40.
			p.Do("wait 2");
			Assert.Equal(120, status.hitPoint);
			Assert.Equal(40, status.magicPoint);
			p.Do("wait 4");
			Assert.Equal("vo_GoodMorning", Play.Get<AudioSource>("Home_char").clip.name);
			p.Do("wait 3", "click OK", "wait 1.5");
			Assert.True(p.Shows("Warehouse"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void DepositThenWithdrawMovesAnItemBetweenBagAndWarehouse()
		{
			var p = Talk();
			// Bag slot 0 is written directly as item 1, ten of them.
			Bag.itemSlot[0] = 1; Bag.itemQuantity[0] = 10;
			p.Do("click Warehouse", "wait 1", "click Items", "click Deposit", "wait 1.2", "click [Potion]", "click Store it");
			// Store it moves the whole stack of ten into warehouse slot 0 and empties bag slot 0;
			// Take it out reverses this.
			Assert.Equal(0, Bag.itemSlot[0]);
			Assert.Equal(new[] { 1, 10 }, new[] { Store.wh_itemSlot[0], Store.wh_itemQuantity[0] });
			p.Do("click X", "wait 1", "click Items", "click Withdraw", "wait 1.2", "click [Potion]", "click Take it out");
			Assert.Equal(new[] { 1, 10 }, new[] { Bag.itemSlot[0], Bag.itemQuantity[0] });
			Assert.Equal(0, Store.wh_itemSlot[0]);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void DepositIntoAFullWarehouseKeepsTheItemInTheBag()
		{
			var p = Talk();
			Bag.itemSlot[0] = 1; Bag.itemQuantity[0] = 10;
			FillStore(Store.wh_itemSlot);
			p.Do("click Warehouse", "wait 1", "click Items", "click Deposit", "wait 1.2", "click [Potion]", "click Store it");
			// With no empty warehouse slot, the potions stay in bag slot 0 with their quantity
			// unchanged.
			Assert.Equal(new[] { 1, 10 }, new[] { Bag.itemSlot[0], Bag.itemQuantity[0] });
			var equips = Play.Get<n_Inventory_Equip>("Player_Manage");
			equips.equipSlot[0] = 2; equips.equipQuantity[0] = 1;
			FillStore(Store.wh_equipSlot);
			p.Do("click X", "wait 1", "click Equipment", "click Deposit", "wait 1.2", "click [Traveler's Clothes]", "click Store it");
			// The same holds for equipment: the clothes stay in equipment slot 0.
			Assert.Equal(2, equips.equipSlot[0]);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void WithdrawReachesTheWarehousesEighthPage()
		{
			var p = Talk();
			// Index 120 is reached with a single < click from the first page.
			Store.wh_itemSlot[120] = 1; Store.wh_itemQuantity[120] = 5;
			p.Do("click Warehouse", "wait 1", "click Items", "click Withdraw", "wait 1.2", "click <", "click [Potion]", "click Take it out");
			Assert.Contains(1, Bag.itemSlot);
			Assert.Equal(0, Store.wh_itemSlot[120]);
			Store.wh_equipSlot[120] = 2; Store.wh_equipQuantity[120] = 1;
			p.Do("click X", "wait 1", "click Equipment", "click Withdraw", "wait 1.2", "click <", "click [Traveler's Clothes]", "click Take it out");
			Assert.Equal(0, Store.wh_equipSlot[120]);
			Assert.Empty(Engine.Errors);
		}

		/// <summary>
		/// Puts the given number of item 1 in bag slot 0 and one of item 3 in slot 1, then opens
		/// the Hi-Potion recipe using the bag's items; the potion count decides whether the recipe
		/// can be met.
		/// </summary>
		static Play CraftHiPotion(int potions)
		{
			var p = Talk();
			Bag.itemSlot[0] = 1; Bag.itemQuantity[0] = potions; Bag.itemSlot[1] = 3; Bag.itemQuantity[1] = 1;
			return p.Do("click Crafting", "wait 1", "click Craft Items", "wait 1.2", "click [Hi-Potion]", "click Use my items", "wait 1");
		}

		[Fact]
		public void CraftingUsesTheMaterialsAndKeepsTheResultInTheBag()
		{
			var p = CraftHiPotion(3).Do("click Craft", "frames 1");
			Assert.Equal(new[] { 1, 0 }, Bag.itemQuantity.Take(2));    // two potions and the antidote used
			Assert.True(Play.Get<Camera>("Compound_Camera").enabled);
			Assert.NotNull(GameObject.FindGameObjectWithTag("CompoundEffect"));
			// Keep in bag removes the effect, returns to the home menu camera and leaves item 4 in
			// the bag.
			p.Do("wait 1", "click OK", "frames 1", "click Keep in bag", "frames 1");
			Assert.Null(GameObject.FindGameObjectWithTag("CompoundEffect"));
			Assert.True(Play.Get<Camera>("HomeMenu_Camera").enabled);
			Assert.Contains(4, Bag.itemSlot);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void CraftingRefusesWhenMaterialsAreShort()
		{
			var p = CraftHiPotion(1);
			// With one potion, the Craft button is replaced by the shortage button, and clicking
			// it spends nothing.
			Assert.False(p.Shows("Craft"));
			p.Do("click 材料が不足", "frames 1");
			Assert.Equal(new[] { 1, 1 }, Bag.itemQuantity.Take(2));
			Assert.True(Play.Get<n_Compound_Item_1st>("Home_char").compItem_1st_flg);
		}

		[Fact]
		public void ACraftedItemForAFullWarehouseIsNotLost()
		{
			// Two potions are enough; the warehouse is filled only after crafting, just before the
			// result's destination is chosen.
			var p = CraftHiPotion(2).Do("click Craft", "wait 1", "click OK", "frames 1");
			FillStore(Store.wh_itemSlot);
			p.Do("click Keep in warehouse", "frames 1");
			// Nothing goes into the full warehouse, and item 4 can still be kept in the bag.
			Assert.DoesNotContain(4, Store.wh_itemSlot);
			Assert.True(p.Shows("Keep in bag"));    // the result screen stays
			p.Do("click Keep in bag", "frames 1");
			Assert.Contains(4, Bag.itemSlot);
			Assert.Empty(Engine.Errors);
		}
	}
}

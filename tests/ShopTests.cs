/*
 * Walks the town's shops and labels through Play. A shop is reached by goto and Talk, goods cells
 * are clicked by their GUI number, and cash and slots are read back from Player_Manage's
 * components. Bag and Gear look their component up again on each use, so they always read whatever
 * object holds the tag at that moment. NoErrors tolerates only errors raised in the shop title's
 * Update.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ShopTests
	{
		static n_Inventory Bag { get { return Play.Get<n_Inventory>("Player_Manage"); } }
		static n_Inventory_Equip Gear { get { return Play.Get<n_Inventory_Equip>("Player_Manage"); } }

		/// <summary>The town with the money a played game has, standing at a shop and talking.</summary>
		static Play Talk(string shop, int cash)
		{
			// The cash is set once the scene is running and before Talk, so the shop opens with
			// that amount.
			var p = new Play("TownArea_1").Do("frames 2");
			Bag.cash = cash;
			return p.Do("goto " + shop, "click Talk", "wait 1");
		}

		/// <summary>Clicks the first button <paramref name="owner"/> draws with that text, or its first goods cell (an icon button).</summary>
		static Play Cell(Play p, string owner, string text = null)
		{
			// Finds the first button drawn by that owner whose text matches. With no text given,
			// it takes the first one whose label starts with a bracket, as the goods icon cells
			// do. It clicks that button by its number, and First throws if no such button is on
			// screen.
			return p.Do("click #" + GUI.Screen.First(i => i.Kind == "Button" && i.Owner == owner && (text == null ? i.Text.StartsWith("[") : i.Text == text)).Number);
		}

		[Fact]
		public void ItemShopBuysAtThePriceAndRefusesWithoutTheMoney()
		{
			// Buys from the first goods cell with 15 in cash, which leaves 5 and one of item 1 in
			// slot 0.
			var p = Cell(Talk("Merchant_ShopItem", 15).Do("click アイテム購入", "wait 1"), "n_Shop").Do("click 買う", "wait 1");
			Assert.Equal(5, Bag.cash);    // price 10
			Assert.Equal(1, Bag.itemSlot[0]);
			Assert.Equal(1, Bag.itemQuantity[0]);
			// A second buy with 5 left against a price of 10 is refused, and cash and quantity
			// stay as they were.
			Cell(p, "n_Shop").Do("click 買う", "wait 1");
			Assert.True(p.Shows("お金が足りません"));
			Assert.Equal(5, Bag.cash);
			Assert.Equal(1, Bag.itemQuantity[0]);
			Bag.cash = 100;
			for (int i = 0; i < Bag.itemSlot.Length; i++) Bag.itemSlot[i] = 5;    // every slot holds another item
			// OK closes the refusal message before the next cell is chosen; with 100 in cash, only
			// the full bag can cause this refusal.
			Cell(Cell(p, "n_Shop", "OK").Do("frames 1"), "n_Shop").Do("click 買う", "wait 1");
			Assert.True(p.Shows("持ち物がいっぱいです"));
			Assert.Equal(100, Bag.cash);
			NoErrors();
		}

		[Fact]
		public void ItemShopSellsAtHalfPriceAndExitGivesControlBack()
		{
			var p = new Play("TownArea_1").Do("frames 2");
			// One of item 2 in slot 0 and no cash, so the cash afterwards is exactly the sale
			// price.
			Bag.cash = 0; Bag.itemSlot[0] = 2; Bag.itemQuantity[0] = 1;
			Cell(p.Do("goto Merchant_ShopItem", "click Talk", "wait 1", "click アイテム売却", "frames 1", "click アイテム", "wait 1"), "n_Shop").Do("click 売る", "wait 1");
			// Selling the only item brings in 5 and clears both the id and the count in slot 0.
			Assert.Equal(5, Bag.cash);
			Assert.Equal(0, Bag.itemSlot[0]);
			Assert.Equal(0, Bag.itemQuantity[0]);
			Cell(p, "n_Shop", "X").Do("frames 1");
			p.Do("click #" + GUI.Screen.First(i => i.Kind == "Button" && i.Owner == "n_Shop" && i.Text == "").Number);    // an empty cell, as the panel leaves
			p.Do("wait 1.5", "click アイテム売却", "frames 1", "click アイテム", "wait 1");    // it kept no sale open
			Assert.True(Engine.FindAll<n_Shop>().Single().itemInvenItem_flg);
			// Leaving the shop must hand control back: the controller's shop flag is off, the main
			// camera and map are on, the shop camera is off, and Talk shows again.
			Cell(p, "n_Shop", "X").Do("wait 1.5", "click 店を出る", "wait 3");
			Assert.False(Play.Get<n_ThirdPersonController_normal>("Player").shopItemMenu_copy_flg);
			Assert.True(Play.Get<Camera>("MainCamera").enabled);
			Assert.False(Play.Get<Camera>("ShopItem_Camera").enabled);
			Assert.True(Play.Get<KGFMapSystem>("KGFMap_System").enabled);
			Assert.True(p.Shows("Talk"));
			NoErrors();
		}

		[Fact]
		public void EquipmentShopBuysAndSellsEquipmentWithTheChosenClerk()
		{
			var p = Talk("Armor_Compound_Shop_Boy", 15);
			var clerk = Play.Get<n_AlternateChar_System_EquipShop>("AlternateChar_System_EquipShop");
			// EqShopMain_flg decides which clerk serves, and so which of the two cameras must be
			// on.
			Assert.True(Play.Get<Camera>(clerk.EqShopMain_flg ? "Armor_Compound_Shop_Boy_Camera" : "EquipShop_SubChar_Camera").enabled);
			Assert.True(p.Shows("武器屋"));    // Japanese at 0, as the game's language order has it
			Cell(p.Do("click 武器 購入", "wait 1"), "n_Shop_EQ").Do("click 買う", "wait 1");
			Assert.Equal(5, Bag.cash);
			Assert.Equal(1, Gear.equipSlot[0]);
			// Closes the buy list, opens the sale of equipment and sells the weapon back, which
			// adds 5 and empties equipment slot 0.
			Cell(Cell(p, "n_Shop_EQ", "X").Do("wait 1.5", "click 武器 売却", "frames 1", "click 装備品", "wait 1"), "n_Shop_EQ").Do("click 売る", "wait 1");
			Assert.Equal(10, Bag.cash);
			Assert.Equal(0, Gear.equipSlot[0]);
			NoErrors();
		}

		[Fact]
		public void MagicEquipmentShopShowsTheMoneyAndLeaves()
		{
			var p = Talk("Armor_Compound_Shop", 120);
			Assert.True(p.Shows("ミトの魔術兵装ショプ"));
			// Finding 120 on screen shows that the panel draws the player's cash.
			Assert.True(p.Shows("120"));
			Assert.True(Play.Get<n_ThirdPersonController_normal>("Player").equipShopMenuMain_copy_flg);
			p.Do("click 魔術具 購入", "click アイテム売却", "wait 1", "click 店を出る", "wait 3");    // buy and sell do nothing yet
			Assert.False(Play.Get<n_ThirdPersonController_normal>("Player").equipShopMenuMain_copy_flg);
			Assert.True(Play.Get<Camera>("MainCamera").enabled);
			Assert.True(p.Shows("Talk"));
			NoErrors();
		}

		[Fact]
		public void ShopLabelShowsNearGoesAwayAndWhenTheMenuOpens()
		{
			var p = new Play("TownArea_1").Do("goto Armor_Compound_Shop_Boy");
			Assert.NotNull(GameObject.FindGameObjectWithTag("Label_ItemShop"));
			Assert.Equal("武器屋", Play.Get<UILabel>("Label_ItemShop").text);
			// Moving away to Load_JustAfter_Pos and running one frame removes the label object.
			p.Do("goto Load_JustAfter_Pos", "frames 1");
			Assert.Null(GameObject.FindGameObjectWithTag("Label_ItemShop"));
			// Coming back and opening the shop's menu must also leave no label.
			p.Do("goto Armor_Compound_Shop_Boy", "click Talk", "frames 2");
			Assert.Null(GameObject.FindGameObjectWithTag("Label_ItemShop"));
		}

		[Fact]
		public void CrystalLabelGoesWhenTheCrystalMenuOpens()
		{
			var p = new Play("TownArea_1").Do("goto CrystalBlue_CheckPoint");
			Assert.NotNull(GameObject.FindGameObjectWithTag("Label_TeleportCrystal"));
			// Opening the crystal menu removes the crystal's label within two frames.
			p.Do("click アクセス", "frames 2");
			Assert.Null(GameObject.FindGameObjectWithTag("Label_TeleportCrystal"));
		}

		[Fact]
		public void GuildLabelGoesWhenThePlayerWalksAway()
		{
			var p = new Play("GuildArea_1").Do("goto Guild_female");
			Assert.Equal("ギルド受付", Play.Get<UILabel>("Label_GuildShop").text);
			GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(0, 0, -10);    // walked to the door
			p.Do("frames 1");
			Assert.Null(GameObject.FindGameObjectWithTag("Label_GuildShop"));
		}

		[Fact]
		public void ShopTitleFollowsTheShopOnTheScreen()
		{
			// The horizontal axis turns the view so that the shop is no longer in its starting
			// screen position before the title's position is compared.
			var p = new Play("TownArea_1").Do("goto Merchant_ShopItem", "axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 2");
			Vector3 screen = Camera.main.WorldToScreenPoint(GameObject.FindGameObjectWithTag("Merchant_ShopItem").transform.position);
			Vector3 title = GameObject.FindGameObjectWithTag("NGUI_MiaShopTitle").transform.position;
			// The title sits at the shop's screen x and y, with z fixed at 1; a nonzero x rules
			// out a title that was never placed.
			Assert.Equal(new Vector3(screen.x, screen.y, 1), title);
			Assert.NotEqual(0f, title.x);
		}

		// While a shop's own camera is on there is no main camera, and the shop title's Update
		// throws each frame, as it would in Unity; nothing else may fail.
		static void NoErrors() { Assert.DoesNotContain(Engine.Errors, e => !e.Contains("n_NGUI_Controller_Shops.Update")); }
	}
}

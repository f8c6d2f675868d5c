/*
 * Drives the field menu of a new game started from the title screen: the status display, item use,
 * equipment, mystic slots, the quest list, and unlocking and changing styles. Menu() reaches an
 * open menu through the real new-game flow. The Status and Items properties fetch the components
 * again on every read, so values stay current after scene changes and model swaps. Label and Nth
 * find GUI items by kind and text, because several buttons share the same label.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class FieldMenuTests
	{
		/// <summary>A new game, in the tutorial field, with the menu opened.</summary>
		static Play Menu() { return new Play("Title_Scene").Do("click New  Game", "wait 3", "click Yes", "wait 7", "click Menu", "wait 1"); }

		static n_Player_Status_Manage Status { get { return Play.Get<n_Player_Status_Manage>("Player_Manage"); } }
		static n_Inventory Items { get { return Play.Get<n_Inventory>("Player_Manage"); } }

		/// <summary>
		/// First throws if no label shows that exact text, so the lookup doubles as an assertion.
		/// </summary>
		static GuiItem Label(string text) { return GUI.Screen.First(i => i.Kind == "Label" && i.Text == text); }

		/// <summary>The n-th button with this text (the last one when n is -1), as "click #N".</summary>
		static string Nth(string text, int n) { var b = GUI.Screen.Where(i => i.Kind == "Button" && i.Text == text).ToList(); return "click #" + b[n < 0 ? b.Count + n : n].Number; }

		[Fact]
		public void MenuOpensOnStatusWithTheHealthBarLoweredAndXClosesIt()
		{
			var p = Menu();
			Assert.True(Play.Get<n_Menu_Main>("Player_Manage").menuMain_flg);
			Assert.False(Play.Get<KGFMapSystem>("KGFMap_System").enabled);
			Assert.True(p.Shows("Level") && p.Shows("0 Mid"));
			Assert.Equal(79, (int)Label("Hp : 480/480").Rect.y);    // the HUD moves down under the menu bar
			p.Do("click X", "wait 1.5");
			Assert.False(Play.Get<n_Menu_Main>("Player_Manage").menuMain_flg);
			Assert.True(Play.Get<KGFMapSystem>("KGFMap_System").enabled);
			Assert.False(p.Shows("Level"));
			// Back at 1 once the menu has closed.
			Assert.Equal(1, (int)Label("Hp : 480/480").Rect.y);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void PotionHealsAndIsUsedUpButAFullHpRefusesIt()
		{
			var p = Menu().Do("click Item", "wait 1");
			// From 400 of 480, one potion adds 50 and reaches 450, using one of the ten. The next
			// potion clips at 480 and leaves 8. The one after that meets full HP, is refused and
			// is not spent.
			Status.hitPoint = 400;
			p.Do("click [Potion]", "click 使う");
			Assert.Equal(450, Status.hitPoint);
			Assert.Equal(9, Items.itemQuantity[0]);
			p.Do("click [Potion]", "click 使う", "click [Potion]", "click 使う");
			Assert.Equal(480, Status.hitPoint);
			Assert.Equal(8, Items.itemQuantity[0]);
			p.Do("click [Ether]");
			Assert.False(p.Shows("使う"));    // an item n_Inventory.UseItem has no use for
			p.Do("click Page4", "frames 1");    // the fourth page reads slots 48 to 63
			Assert.True(Items.itemPage4_flg);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void HealItemRestoresMpToo()
		{
			var p = new Play("TownArea_1").HelpSeen().Do("frames 2", "goto Merchant_ShopItem", "click Talk", "wait 1", "click アイテム購入", "wait 1");
			p.Do("click [Elixir]", "click 買う", "wait 1", "click X", "wait 1.5", "click 店を出る", "wait 3");    // the item shop's MP item
			// From 60 HP and 20 MP, the Elixir fills HP to its maximum and adds 50 MP to reach 70.
			Status.hitPoint = 60; Status.magicPoint = 20;
			p.Do("goto Gate_Next", "wait 8", "click Menu", "wait 1", "click Item", "wait 1", "click [Elixir]", "click 使う");    // the field menu, in the forest
			Assert.Equal(Status.maxHitPoint, Status.hitPoint);
			Assert.Equal(70, Status.magicPoint);
			// -100 is what Search_SameItem returns when no slot holds item id 13.
			Assert.Equal(-100, Items.Search_SameItem(13));    // the only one is used up
		}

		[Fact]
		public void FreeBattleShowsTheCantHealPopupAndKeepsTheItem()
		{
			var p = Menu().Do("click Item", "wait 1");
			// With the free-battle flag raised the potion is refused: HP stays at 40 and the count
			// stays at the new game's 10.
			Play.Get<n_FreeBattle_Setting>("Player_Manage").FB_Running_flg = true;
			Status.hitPoint = 40;
			p.Do("click [Potion]", "click 使う", "frames 1");
			Assert.Equal(40, Status.hitPoint);
			Assert.Equal(10, Items.itemQuantity[0]);
			Assert.True(p.Shows("回復アイテムを使えません"));
			p.Do("wait 2.5");
			Assert.False(p.Shows("回復アイテムを使えません"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ReturnWingIsRefusedInTheTutorialAndTakesThePlayerHomeElsewhere()
		{
			var p = Menu().Do("click Item", "wait 1", "click [Return Wing]", "click 使う");
			// The first use is refused while the tutorial detector exists, so the count stays at
			// 6.
			Assert.Equal(6, Items.itemQuantity[3]);
			Object.Destroy(GameObject.FindGameObjectWithTag("Tutorial_Detect_1st"));    // as the tutorial's end removes it
			p.Do("frames 1", "click [Return Wing]", "click 使う");
			Assert.Equal(5, Items.itemQuantity[3]);
			Assert.False(Play.Get<n_Menu_Main>("Player_Manage").menuMain_flg);
			p.Do("wait 2.2");
			// After 2.2 s the BGM scene is loaded; the home area follows, and the character-change
			// manager records it as its scene.
			Assert.Equal("BGM_Ready_Meluvia", Application.loadedLevelName);
			p.Do("wait 8");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			Assert.Equal("Home_Area_1", Play.Get<n_CharChange_PlayerManage>("Player_Manage").charSeparate_SceneName);
		}

		[Fact]
		public void WearingArmourRaisesDefenceAndTakingItOffRestoresIt()
		{
			var p = Menu().Do("click Equip", "wait 1", "click [Traveler's Clothes]");
			Assert.True(p.Shows("+6"));    // the defence difference to the worn (none)
			p.Do("click 装備する");
			var eq = Play.Get<n_Inventory_Equip>("Player_Manage");
			Assert.Equal(2, eq.armorEquip);
			Assert.Equal(new[] { 22, 0 }, eq.equipSlot.Take(2));
			// Wearing the clothes moves them out of slot 1, leaving 0, and raises defence from 8
			// to 14 (the +6 shown). Taking them off puts id 2 back in slot 1 and returns defence
			// to 8.
			Assert.Equal(14, Status.addDef);
			Assert.Equal(15, Status.addAtk);
			p.Do("click [Traveler's Clothes]", "click 外す");
			Assert.Equal(0, eq.armorEquip);
			Assert.Equal(new[] { 22, 2 }, eq.equipSlot.Take(2));
			Assert.Equal(8, Status.addDef);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void SettingAMysticChangesTheSwordAndTheAttackAndUnsettingReturnsIt()
		{
			var p = Menu().Do("click Mystic", "wait 1", "click [Aqua Mystic]", "click セット");
			var mystic = Play.Get<n_MysticSystem>("Player_Manage");
			var attack = Play.Get<n_AttackTrigger>("Player");
			Assert.Equal(2, mystic.currentMystic_id);
			Assert.Equal(new[] { 3, 5, 1, 0 }, mystic.mysticSlot.Take(4));    // the new game's flame quartz went back to the stock
			Assert.Equal(2, attack.currentMystic_id_copy);
			Assert.Equal(2, attack.availableMagic_Lv[2]);
			p.Do("click [Aqua Mystic]", "click 外す");
			Assert.Equal(0, mystic.currentMystic_id);
			// Unsetting puts mystic 2 back into the stock at index 3, which the set left at 0.
			Assert.Equal(new[] { 3, 5, 1, 2 }, mystic.mysticSlot.Take(4));
			Assert.Equal(0, attack.currentMystic_id_copy);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void MysticExpLevelsItUpAtThirtyWithItsPopup()
		{
			var p = new Play("TownArea_1").Do("frames 2");
			var mystic = Play.Get<n_MysticSystem>("Player_Manage");
			// At level 1, 29 exp is not enough. One more makes 30, which raises the level to 2,
			// resets exp to 0 and updates the attack trigger's level for id 5 at once.
			mystic.mystic_Lv[5] = 1;
			mystic.GainMysticExp(29, 5);    // as defeated enemies give it
			Assert.Equal(1, mystic.mystic_Lv[5]);
			mystic.GainMysticExp(1, 5);
			Assert.Equal(2, mystic.mystic_Lv[5]);
			Assert.Equal(0, mystic.mystic_Exp[5]);
			Assert.Equal(2, Play.Get<n_AttackTrigger>("Player").availableMagic_Lv[5]);
			// The popup label is only found after frames have advanced.
			p.Do("frames 2");
			Assert.Contains(Engine.FindAll<UILabel>(), l => l.text == "Mystic Lv Up!");
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void QuestListDrawsTenAcceptedQuestsAndTheSelectedOnesDetails()
		{
			var p = Menu();
			var quests = Play.Get<n_QuestManage_Player>("Player_Manage");
			for (int i = 0; i < 10; i++) quests.cuQuestAccept[i] = i + 1;    // as the guild's quest board accepts them
			// Quest 3 sits in slot 2, so progress 6 makes it reportable; exp 25 is shown against
			// 50.
			quests.cuQuestProgress[2] = 6;
			quests.subQuestClear_Exp = 25;
			p.Do("click Quest", "wait 1");
			Assert.All(Enumerable.Range(1, 10), i => Assert.True(p.Shows("依頼 " + i)));
			Assert.True(p.Shows("Exp : 25/50") && p.Shows("4個") && p.Shows("5回"));    // a gather's pieces, a hunt's defeats
			Assert.False(p.Shows("Level"));    // the quest list replaces the status panel
			// The third quest button is clicked, which selects index 2.
			p.Do("click #" + GUI.Screen.Where(i => i.Owner == "n_QuestManage_Player" && i.Kind == "Button").ElementAt(2).Number);
			Assert.Equal(2, quests.qR_Select_No);
			Assert.Equal(2, GUI.Screen.Count(i => i.Text == "依頼 3"));    // the row and the detail title
			Assert.True(p.Shows("報酬 300") && p.Shows("報告できます"));    // 6 of the 6 needed
			Assert.True(p.Shows("採取場所: レナート森"));    // a gather quest's place line
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void LockedStyleIsRefusedBelow150PointsAndReleasedFor150()
		{
			// The first YES opens the unlock dialog and the last YES confirms it; with the new
			// game's points the unlock fails.
			var p = Menu().Do("click バーサーク", "click YES");
			var dress = Play.Get<n_DressChangeSystem>("Player_Manage");
			p.Do(Nth("YES", -1), "frames 1");
			Assert.True(p.Shows("FBポイントが足りません"));
			Assert.False(dress.styleON_flg[4]);
			p.Do(Nth("", -1));    // the shortage dialog's OK
			// With 200 points the unlock succeeds and costs 150, which leaves 50.
			Status.battlePoint = 200;
			p.Do("click YES").Do(Nth("YES", -1), "frames 1");
			Assert.True(dress.styleON_flg[4]);
			Assert.Equal(50, Status.battlePoint);
			Assert.True(p.Shows("着替える"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void StyleChangeSwapsTheModelTheCamerasAndRescalesHp()
		{
			var p = Menu();
			// The style flag is set directly, so the change needs no unlock.
			Play.Get<n_DressChangeSystem>("Player_Manage").styleON_flg[4] = true;
			GameObject old = GameObject.FindGameObjectWithTag("Player");
			Status.hitPoint = 240;
			p.Do("click バーサーク", "click YES", "wait 1");
			GameObject now = GameObject.FindGameObjectWithTag("Player");
			// The player object is replaced, so later lookups go through the tag again.
			Assert.NotSame(old, now);
			Assert.Equal(new[] { 4, 5 }, new[] { now.GetComponent<n_CharInfo>().id, now.GetComponent<n_CharInfo>().model_YousoNo });
			Assert.Equal(CharType.Rifia, now.GetComponent<n_CharInfo>().charType);    // the same character in another style
			Assert.Same(now.transform, Play.Get<SpringFollowCamera>("MainCamera").target);
			Assert.Same(now.transform, Play.Get<n_SpringFollowCamera_normal>("MainCamera").target);
			Assert.Equal(480, Status.maxHitPoint);    // base 400 with Rifia's 0.2, stripped and put back
			Assert.Equal(240, Status.hitPoint);    // half of it, as before
			Assert.Equal("saberMaterial[1]", GameObject.FindGameObjectWithTag("PlayerSword").renderer.material.name);    // the sword style wears the new game's flame quartz
			Assert.False(Play.Get<n_Menu_Main>("Player_Manage").menuMain_flg);
			Assert.Equal("vo_StyleChange[0]", Play.Get<AudioSource>("VoiceSystem_Player").clip.name);
			Assert.Empty(Engine.Errors);
		}
	}
}

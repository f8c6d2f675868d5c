/*
 * Runs the Free Battle flow end to end through Play, starting in Home_Area_1 and clicking through
 * the menu into FB_Select, the set-up and the colosseum. It then checks scene names, components on
 * tagged objects and on-screen text. Select opens the opponent list, Arena extends it into a
 * fight, and Next clicks the result panel's button. Each test ends by asserting that Engine.Errors
 * is empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class FreeBattleTests
	{
		static readonly Dictionary<string, object> english = new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } };
		/// <summary>
		/// Both properties look the component up again on each access, so after a scene load they
		/// read whatever object is then tagged Player_Manage.
		/// </summary>
		static n_Player_Status_Manage Stat { get { return Play.Get<n_Player_Status_Manage>("Player_Manage"); } }
		static n_FreeBattle_PlayerManage FB { get { return Play.Get<n_FreeBattle_PlayerManage>("Player_Manage"); } }

		/// <summary>The home menu's Free Battle button: the opponent list of FB_Select is open.</summary>
		static Play Select() { return new Play("Home_Area_1", english).Do("wait 1.5", "goto Home_char", "click Talk", "wait 1", "click Free Battle", "wait 6"); }

		/// <summary>Picks an opponent, confirms, starts with the set-up's defaults: the arena with the boss spawned.</summary>
		static Play Arena(string boss) { return Select().Do("click " + boss, "wait 1", "click Battle", "wait 5", "click Start", "wait 6"); }

		/// <summary>Clicks the result panel's Next (a button without text under the "Next" label).</summary>
		static void Next(Play p, float wait) { p.Do("click #" + GUI.Screen.Last(i => i.Kind == "Button" && i.Owner == "n_FreeBattle_Controll").Number, "wait " + wait); }

		[Fact]
		public void SelectAndSetUpReachTheArenaWithTheBossOfTheLevelRow()
		{
			var p = Arena("Rifia");
			Assert.Equal("FB_Map_Colosseum", Application.loadedLevelName);
			var set = Play.Get<n_FreeBattle_Setting>("Player_Manage");
			// Rifia is the first row, so the stored boss index is 0.
			Assert.Equal(0, set.boss_No_copy2);
			Assert.True(set.FB_Running_flg);
			Status_Boss1 boss = Play.Get<Status_Boss1>("Enemy");
			Assert.Equal("Boss_Rifia(Clone)", boss.name);
			Assert.Equal(150, boss.maxHealth);
			Assert.Equal(CharType.Rifia, boss.charType);
			Assert.True(Play.Get<n_ChangePlayerBattleMode>("Player").battleModePlayer_flg);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void AWinPaysBpAndTheItemRaisesTheTopLevelAndReturnsToTheList()
		{
			var p = Arena("Rifia");
			// Sums the quantity of every slot holding item 1, so the reward counts whether it
			// stacks onto a slot or fills a new one.
			int potions = Play.Get<n_Inventory>("Player_Manage").itemQuantity.Where((q, i) => Play.Get<n_Inventory>("Player_Manage").itemSlot[i] == 1).Sum();
			// Damage far above the boss's 150 max health kills it in one hit.
			Play.Get<Status_Boss1>("Enemy").OnDamage(9999, 0);
			p.Do("wait 5");
			Assert.True(p.Shows("Win"));
			Next(p, 2);
			// A win pays 10 BP; the loss test expects 3.
			Assert.Equal(10, Stat.battlePoint);
			var bag = Play.Get<n_Inventory>("Player_Manage");
			Assert.Equal(potions + 1, bag.itemQuantity.Where((q, i) => bag.itemSlot[i] == 1).Sum());
			Assert.True(FB.enemyRifia_Victory_flg[0]);
			Assert.Equal(1, FB.release_FBBossLv);
			// The longer wait covers the load back into FB_Select.
			Next(p, 6);
			Assert.Equal("FB_Select", Application.loadedLevelName);
			Assert.True(p.Shows("Rifia II"));    // opened by the win
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ALossPaysThreeBpFadesBackInAndReturnsToTheList()
		{
			var p = Arena("Rifia");
			Stat.OnDamage(9999);
			p.Do("wait 4");
			Assert.True(p.Shows("Lose"));
			Assert.Equal(0f, Play.Get<FadeInOut_White>("MainCamera").alpha);    // the panel is not under a white screen
			Assert.DoesNotContain(GUI.Screen, i => i.Owner == "FadeInOut_White");    // and the white overlay is off
			Next(p, 2);
			Assert.Equal(3, Stat.battlePoint);
			Assert.Equal(0, FB.release_FBBossLv);
			Next(p, 6);
			Assert.Equal("FB_Select", Application.loadedLevelName);
			Assert.True(p.Shows("Choose an opponent"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ALockedOpponentCannotBeChosen()
		{
			var p = Select();
			Assert.False(p.Shows("Rifia II"));
			// The locked entry shows question marks in place of a name; clicking it must not open
			// the set-up, so no Battle button appears.
			p.Do("click ？ ？ ？", "frames 2");
			Assert.False(p.Shows("Battle"));
			Assert.Empty(Engine.Errors);
		}
	}
}

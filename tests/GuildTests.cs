/*
 * Drives the guild receptionist's quest board and report desk. AtDesk loads the guild, writes
 * quest ids and progress straight into the player's quest slots, then walks to the receptionist
 * and talks. Row clicks unlabelled quest rows by their owning component and position. Assertions
 * follow a quest from board to slot to report: slots, progress, cash, sub-quest exp, rank, rewards
 * and the sounds played.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class GuildTests
	{
		static n_QuestManage_Player Quests { get { return Play.Get<n_QuestManage_Player>("Player_Manage"); } }
		static n_Inventory Bag { get { return Play.Get<n_Inventory>("Player_Manage"); } }

		/// <summary>The guild in English, the player at the receptionist's desk with the given quests taken on (id, progress).</summary>
		static Play AtDesk(params int[] accepted)
		{
			var p = new Play("GuildArea_1", new Dictionary<string, object> { { "System_Language", 1 } }).Do("wait 2");
			// Arguments are read in pairs: AtDesk(2, 5, 4, 0) gives slot 0 quest 2 at progress 5
			// and slot 1 quest 4 at progress 0. An odd trailing value is dropped by the integer
			// division, and slots past the pairs keep the values loaded with the scene.
			for (int i = 0; i < accepted.Length / 2; i++) { Quests.cuQuestAccept[i] = accepted[2 * i]; Quests.cuQuestProgress[i] = accepted[2 * i + 1]; }
			return p.Do("goto Guild_female", "click Talk", "wait 1");
		}

		/// <summary>Clicks the k-th quest row (an unlabelled button) of a list.</summary>
		static Play Row(Play p, string owner, int k)
		{
			// Only buttons with empty text count, so labelled buttons such as Take on or Report
			// are skipped; ElementAt throws if k is past the last row.
			return p.Do("click #" + GUI.Screen.Where(i => i.Kind == "Button" && i.Owner == owner && i.Text == "").ElementAt(k).Number);
		}

		[Fact]
		public void TakingOnAQuestRegistersItAndExitGivesBackControl()
		{
			var p = AtDesk();
			Assert.True(Play.Get<n_ThirdPersonController_normal>("Player").guildShopMenuMain_copy_flg);
			Assert.True(Play.Get<Camera>("Guild_female_Camera").enabled);
			p.Do("click Take on a quest", "wait 1");
			var board = Play.Get<n_Quest_Accept>("Guild_female");
			Assert.Equal(9, board.questRequest_Enumeration_Slot[0]);    // the rank's main quest heads the board
			Assert.All(board.questRequest_Enumeration_Slot.Skip(1).Take(4), id => Assert.InRange(id, 1, 8));    // four of rank 1's list
			Assert.All(board.questRequest_Enumeration_Slot.Skip(5), id => Assert.Equal(0, id));    // rank 1 shows five at most
			// The main boss count is raised before quest 9 is taken, so the quest starts at
			// progress 1.
			Quests.mainBoss_DefeatCont = 1;
			Row(p, "n_Quest_Accept", 0).Do("click Take on", "wait 1");
			Assert.Equal(new[] { 9, 0 }, Quests.cuQuestAccept.Take(2));
			Assert.Equal(1, Quests.cuQuestProgress[0]);    // its boss is already beaten
			Assert.DoesNotContain(9, board.questRequest_Enumeration_Slot);
			Assert.Equal("vo_ItsYourselfToWork", Play.Get<AudioSource>("Guild_female").clip.name);

			p.Do("wait 4", "click X", "wait 1", "click Exit", "wait 3");
			Assert.False(Play.Get<n_ThirdPersonController_normal>("Player").guildShopMenuMain_copy_flg);
			Assert.True(Play.Get<Camera>("MainCamera").enabled);
			Assert.True(Play.Get<KGFMapSystem>("KGFMap_System").enabled);
			Assert.True(p.Shows("Talk"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void WithEverySlotFullTheBoardRefuses()
		{
			// Ten pairs fill the slots with ids 11 to 20, all at progress 0.
			var p = AtDesk(Enumerable.Range(11, 10).SelectMany(id => new[] { id, 0 }).ToArray()).Do("click Take on a quest", "wait 1");
			Row(p, "n_Quest_Accept", 1).Do("click Take on", "frames 1");
			Assert.True(p.Shows("You cannot take on more"));
			// Assert.Equal compares whole sequences, so the slot array must hold exactly these ten
			// ids, unchanged.
			Assert.Equal(Enumerable.Range(11, 10), Quests.cuQuestAccept);
			Assert.Equal("prohibition", Play.Get<AudioSource>("SE_AudioSystem").lastOneShot.name);
		}

		[Fact]
		public void ReportingAFinishedHuntPaysAndClearsTheSlot()
		{
			var p = AtDesk(2, 5, 4, 0).Do("click Report a quest", "wait 1");
			// Selecting the row alone shows quest 2, at progress 5, as ready.
			Row(p, "n_Quest_Inform", 0);
			Assert.True(p.Shows("Ready to report"));
			p.Do("click Report");
			// The reward is added to the starting 500, and quest 4 moves up into slot 0.
			Assert.Equal(500 + 200, Bag.cash);
			Assert.Equal(20, Quests.subQuestClear_Exp);
			Assert.Equal(new[] { 4, 0 }, Quests.cuQuestAccept.Take(2));
			Assert.Equal(1, Bag.itemQuantity[Bag.Search_SameItem(1)]);    // the Potion reward
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ReportingAGatherQuestTakesTheGatheredItems()
		{
			var p = AtDesk(3, 0);
			// Seven of item 3 are in the bag before the report.
			Bag.AddItem(3, 7);
			p.Do("click Report a quest", "wait 1");
			Row(p, "n_Quest_Inform", 0).Do("click Report");
			Assert.Equal(1, Bag.itemQuantity[Bag.Search_SameItem(3)]);    // 6 of the 7 handed in
			// 800 is the starting 500 plus 300 for this quest.
			Assert.Equal(800, Bag.cash);
			Assert.Equal(0, Quests.cuQuestAccept[0]);
		}

		[Fact]
		public void TheMainQuestWithEnoughSubExpRaisesTheRank()
		{
			var p = AtDesk(9, 1);
			Quests.subQuestClear_Exp = 60;    // above th_subQuestExp[0]
			p.Do("click Report a quest", "wait 1");
			Row(p, "n_Quest_Inform", 0).Do("click Report", "frames 1");
			Assert.Equal(2, Quests.quest_RankLv);
			Assert.Equal("qRankUp", Play.Get<AudioSource>("SE_AudioSystem").lastOneShot.name);
			Assert.True(p.Shows("Rank Up"));
			Assert.Contains(4, Play.Get<n_MysticSystem>("Player_Manage").mysticSlot);
			Assert.Contains(6, Play.Get<n_MysticSystem>("Player_Manage").mysticSlot);
			Assert.Equal(18, Play.Get<n_Quest_Accept>("Guild_female").questRequest_Enumeration_Slot[0]);    // the board of rank 2
			Assert.Equal(22, Play.Get<n_Inventory_Equip>("Player_Manage").equipSlot[0]);
		}

		[Fact]
		public void ARankTwoBoardWithEveryRankTwoQuestTakenFillsFromRankOne()
		{
			// Slot 0 holds main quest 9, ready to report, and slots 1 to 8 hold ids 10 to 17,
			// which leaves the rank 2 board none of its own to offer.
			var p = AtDesk(new[] { 9, 1 }.Concat(Enumerable.Range(10, 8).SelectMany(id => new[] { id, 0 })).ToArray());
			Quests.subQuestClear_Exp = 60;
			p.Do("click Report a quest", "wait 1");
			Row(p, "n_Quest_Inform", 0).Do("click Report", "frames 1");
			int[] board = Play.Get<n_Quest_Accept>("Guild_female").questRequest_Enumeration_Slot;
			Assert.Equal(18, board[0]);
			Assert.All(board.Skip(1).Take(7), id => Assert.InRange(id, 1, 8));    // rank 1's eight, less the one under the main quest
			// Skip(8) must yield exactly two zeros, so the board has ten entries and the last two
			// stay empty.
			Assert.Equal(new[] { 0, 0 }, board.Skip(8));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void GivingUpClearsTheSlotAndARowClickClearsEveryOtherRow()
		{
			// Seven quests, ids 11 to 17, fill slots 0 to 6.
			var p = AtDesk(Enumerable.Range(11, 7).SelectMany(id => new[] { id, 0 }).ToArray()).Do("click Report a quest", "wait 1");
			var desk = Play.Get<n_Quest_Inform>("Guild_female");
			// Selecting row 6 and then row 0 leaves only flag 0 set.
			Row(p, "n_Quest_Inform", 6);
			Row(p, "n_Quest_Inform", 0);
			Assert.Equal(new[] { 0 }, Enumerable.Range(0, 10).Where(i => desk.qR_Select_flg[i]));
			p.Do("click X", "wait 1", "click Report a quest", "wait 1");
			Assert.Equal(-10, desk.qR_Select_No);    // reopening the report starts with nothing chosen
			Row(p, "n_Quest_Inform", 0).Do("click Give up");
			// Giving up slot 0 shifts the others forward and empties slot 6; no cash is taken.
			Assert.Equal(new[] { 12, 13, 14, 15, 16, 17, 0 }, Quests.cuQuestAccept.Take(7));
			Assert.Equal(500, Bag.cash);
		}
	}
}

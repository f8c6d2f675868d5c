/*
 * Follows the player from scene to scene: the tutorial's count and enemy waves up to the town,
 * gates that load fields through BGM_Ready scenes, help pages that show once, gathering spots,
 * rank walls and the boss gate. Pages clicks n_Page_DispChange's button through help pages, and
 * Kill damages every enemy. A test therefore moves forward by alternating the two and then reads
 * tutorial_Count, tags, the loaded level and GUI.Screen. A wait of 1.1 seconds after a goto to a
 * gate gives the gate time to start its load.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TravelTests
	{
		/// <summary>
		/// Read again on each use from the object tagged Tutorial_Controll.
		/// </summary>
		static int Count { get { return Play.Get<n_Tutorial_Controll_Cnt>("Tutorial_Controll").tutorial_Count; } }

		/// <summary>Clicks the help page's Next through its pages, each as soon as Next shows (a second after the page).</summary>
		static Play Pages(Play p, int n)
		{
			// t counts polls across all pages of one call, so at most 30 waits of 0.2 seconds, six
			// seconds in all, are spent; after that the click is tried at once, and First throws
			// if no Next is on screen.
			for (int i = 0, t = 0; i < n; i++)
			{
				while (!GUI.Screen.Any(b => b.Kind == "Button" && b.Owner == "n_Page_DispChange") && t++ < 30) p.Do("wait 0.2");
				// One frame after each click lets the page change take effect before the next
				// poll.
				p.Do("click #" + GUI.Screen.First(b => b.Kind == "Button" && b.Owner == "n_Page_DispChange").Number, "frames 1");
			}
			return p.Do("frames 1");
		}

		/// <summary>Every enemy hit hard, as the player's sword would, and the death played out.</summary>
		static Play Kill(Play p)
		{
			p.Do("frames 1");
			// SendMessage calls ApplyDamage with 999 on every component of each enemy that has it;
			// the three-second wait lets the deaths play out.
			foreach (GameObject e in GameObject.FindGameObjectsWithTag("Enemy")) e.SendMessage("ApplyDamage", 999f);
			return p.Do("wait 3");
		}

		[Fact]
		public void TutorialCountAdvancesThroughItsStepsToTheTown()
		{
			// Walks forward for two seconds; the help pages that follow are clicked through before
			// the count is read.
			var p = new Play("Tutorial_Scene").Do("frames 2", "axis Vertical 1", "wait 2", "axis Vertical 0");
			Pages(p, 2);
			// Each stage is pages plus a kill: the count is 1 after the first pages, 3 after the
			// first enemy, 5 after the next one, and 9 after the wave of three.
			Assert.Equal(1, Count);
			Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
			Pages(Kill(p), 2);
			Assert.Equal(3, Count);
			Pages(Kill(p), 1);
			Assert.Equal(5, Count);
			Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
			Pages(Kill(p), 4);
			Assert.Equal(9, Count);
			p.Do("wait 3");
			// Three seconds after the last pages, the boss appears alone and the music switches to
			// the boss battle clip.
			Assert.Equal("Tutorial_Boss(Clone)", GameObject.FindGameObjectsWithTag("Enemy").Single().name);
			Assert.Equal("bgm_BossBattle", Play.Get<AudioSource>("Player_Manage").clip.name);
			// Killing the boss passes through BGM_Ready_Meluvia within 2.5 seconds and reaches the
			// town three seconds later, at (10, 0, 6).
			Kill(p).Do("wait 2.5");
			Assert.Equal("BGM_Ready_Meluvia", Application.loadedLevelName);
			p.Do("wait 3");
			Assert.Equal("TownArea_1", Application.loadedLevelName);
			Assert.Equal(new Vector3(10, 0, 6), GameObject.FindGameObjectWithTag("Player").transform.position);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void GateLoadsTheNextFieldThroughItsMusicAndThePlayerArrivesAtTheMatchingSpawn()
		{
			// After 1.1 seconds the gate has loaded the forest's BGM_Ready scene, and two seconds
			// later the forest itself.
			var p = new Play("TownArea_1").Do("frames 2", "goto Gate_Next", "wait 1.1");
			Assert.Equal("BGM_Ready_RenartForest", Application.loadedLevelName);
			p.Do("wait 2");
			Assert.Equal("ForestArea_1", Application.loadedLevelName);
			// A player coming from the town arrives at (0, 0, -40).
			Assert.Equal(new Vector3(0, 0, -40), GameObject.FindGameObjectWithTag("Player").transform.position);
			Assert.Equal("RenartForest", Play.Get<AudioSource>("Player_Manage").clip.name);    // crossfaded to the BGM_Ready scene's music
			// The volume at volume_Max shows that the crossfade has ended.
			Assert.Equal(Play.Get<n_Scene_Field_MusicFadeInOut>("Player_Manage").volume_Max, Play.Get<AudioSource>("Player_Manage").volume);
			// The black fade is still on at arrival and off 2.5 seconds later.
			Assert.True(Play.Get<FadeInOut>("MainCamera").blackFade_flg);
			p.Do("wait 2.5");
			Assert.False(Play.Get<FadeInOut>("MainCamera").blackFade_flg);
			Assert.Single(GameObject.FindGameObjectsWithTag("Player"));    // the first-field spawner made none and removed itself
			Assert.Null(GameObject.Find("FirstField_Dummy"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void GatheringSpotAddsItsItemOnce()
		{
			// The four help pages shown on entering the forest are cleared before the spot is
			// used.
			var p = Pages(new Play("ForestArea_1").Do("frames 2"), 4);
			Assert.Equal(5, GameObject.FindGameObjectsWithTag("ItemSpot").Length);    // five of the fifteen spots kept
			var spot = Play.Get<n_ItemGenerateDistance>("ItemSpot");
			var inv = Play.Get<n_Inventory>("Player_Manage");
			// The item may already be in the bag, so the earlier count is taken from the slot
			// holding that id, or 0 if none does.
			int before = inv.itemSlot.Contains(spot.itemId) ? inv.itemQuantity[System.Array.IndexOf(inv.itemSlot, spot.itemId)] : 0;
			p.Do("goto ItemSpot", "frames 1", "click 道具を手に入れる");
			// The spot adds its quantity to the slot holding its id; if no slot held it, IndexOf
			// would give -1 and the lookup would throw.
			Assert.Equal(before + spot.itemQuantity, inv.itemQuantity[System.Array.IndexOf(inv.itemSlot, spot.itemId)]);
			// One frame later the prompt is gone, so the spot cannot be used twice.
			Assert.False(p.Do("frames 1").Shows("道具を手に入れる"));
			p.Do("wait 6");
			// Six seconds later the used spot has been removed, leaving four.
			Assert.Equal(4, GameObject.FindGameObjectsWithTag("ItemSpot").Length);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void FirstFieldHelpPageShowsOnce()
		{
			var p = new Play("ForestArea_1").Do("wait 1.1");
			Assert.True(Play.Get<n_ThirdPersonController_normal>("Player").pageDisp_flg);    // the page holds the player
			Pages(p, 4);
			Assert.False(Play.Get<n_ThirdPersonController_normal>("Player").pageDisp_flg);
			// Paging through clears this page's flag, so the return to this field below must show
			// no page.
			Assert.False(Play.Get<n_Tutorial_PlayerManage>("Player_Manage").tute_5th_firstField_In_flg);
			p.Do("goto Gate_Next", "wait 1.1");
			Assert.Equal("ForestArea_2", Application.loadedLevelName);    // same music: no BGM_Ready scene between
			// Coming back through Gate_Back, the player arrives at the forest's far spawn, (0, 0,
			// 40).
			p.Do("goto Gate_Back", "wait 1.1", "wait 1.5");
			Assert.Equal("ForestArea_1", Application.loadedLevelName);
			Assert.Equal(new Vector3(0, 0, 40), GameObject.FindGameObjectWithTag("Player").transform.position);
			Assert.DoesNotContain(GUI.Screen, i => i.Owner == "n_Page_DispChange");
		}

		[Fact]
		public void HomeHelpPagesShowOnceOnTheFirstEntryAndHoldTheControlsUntilTheLast()
		{
			// The town shows one page first; after it, Gate_Home takes the player home, where the
			// first-entry pages begin.
			var p = Pages(new Play("TownArea_1").Do("wait 1.1"), 1).Do("goto Gate_Home", "wait 1.1", "wait 1.1");    // the town's way-home page first
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			Transform me = GameObject.FindGameObjectWithTag("Player").transform;
			Vector3 at = me.position;
			// Half a second of forward input must not move the player while the pages are up.
			p.Do("axis Vertical 1", "wait 0.5", "axis Vertical 0");
			Assert.Equal(at, me.position);    // the page holds the player
			Assert.True(Play.Get<Joystick>("SingleJoystick").shopGuildMenu_copy_flg);
			Pages(p, 4);
			// After four clicks the fifth page, homeMneu_Brief[4], is on screen; one more click
			// ends the pages and lets movement through.
			Assert.Contains(GUI.Screen, i => i.Kind == "Texture" && i.Text.Contains("homeMneu_Brief[4]"));
			Pages(p, 1).Do("axis Vertical 1", "wait 0.5", "axis Vertical 0");
			Assert.DoesNotContain(GUI.Screen, i => i.Owner == "n_Page_DispChange");
			Assert.NotEqual(at, me.position);
			Assert.False(Play.Get<Joystick>("SingleJoystick").shopGuildMenu_copy_flg);
			// Going back to town shows the town's next hint; after it is cleared, a second visit
			// home shows no pages.
			p.Do("goto Gate_Back", "wait 1.1", "wait 1.1");
			Assert.Contains(GUI.Screen, i => i.Kind == "Texture" && i.Text.Contains("goto_Guild[0]"));    // the town's next page: the way to the guild
			Pages(p, 1).Do("goto Gate_Home", "wait 1.1", "wait 1.1");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			Assert.DoesNotContain(GUI.Screen, i => i.Owner == "n_Page_DispChange");
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void GuildBriefShowsItsFivePages()
		{
			var p = new Play("GuildArea_1");
			var flags = Play.Get<n_Tutorial_PlayerManage>("Player_Manage");
			flags.tuto_3rd_1_firstHomeArea_Exit_flg = flags.tuto_3rd_2_middleWay_Guild_flg = false;    // the town's two hints seen
			// Four clicks leave the fifth page, guild_Brief[4], on screen as a label or a texture;
			// the fifth click closes the brief.
			Pages(p, 4).Do("wait 1.1");
			Assert.True(p.Shows("[guild_Brief[4]]") || GUI.Screen.Any(i => i.Kind == "Texture" && i.Text.Contains("guild_Brief[4]")));
			Pages(p, 1);
			Assert.DoesNotContain(GUI.Screen, i => i.Owner == "n_Page_DispChange");
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void RankWallStaysAndItsMessageTellsTheRankUntilItIsReached()
		{
			var p = Pages(new Play("ForestArea_1").Do("frames 2"), 4);
			// Walking forward from PlayerPos_1 stops at the rank wall, with z between 42 and 43.5,
			// and the scene does not change.
			p.Do("goto PlayerPos_1", "axis Vertical 1", "wait 2");
			Assert.Equal("ForestArea_1", Application.loadedLevelName);
			Assert.InRange(GameObject.FindGameObjectWithTag("Player").transform.position.z, 42f, 43.5f);
			Assert.True(p.Shows("クエストランク2以上で"));
			// After 3.1 more seconds the wall shows its second message.
			p.Do("wait 3.1");
			Assert.True(p.Shows("サブクエストをこなして"));
			// Rank 2 is set directly; the wall is checked again only after the player leaves the
			// field and comes back.
			Play.Get<n_QuestManage_Player>("Player_Manage").quest_RankLv = 2;
			p.Do("axis Vertical 0", "goto Gate_Next", "wait 1.1", "goto Gate_Back", "wait 1.1", "wait 1.5");
			Assert.Equal("ForestArea_1", Application.loadedLevelName);
			Assert.Null(GameObject.FindGameObjectWithTag("RankWall"));
			// With the wall gone, 3.5 seconds of walking forward reach ForestArea_2.
			p.Do("axis Vertical 1", "wait 3.5");
			Assert.Equal("ForestArea_2", Application.loadedLevelName);
		}

		[Fact]
		public void BossGateGoesStraightToTheBossFieldOnceEnoughMainBossesAreBeaten()
		{
			// The wall for the VanGuard and DoomRiot routes stands at first, yet Gate_VanGuard
			// still loads BossField_VanGuard through BGM_Ready_FB_Select.
			var p = new Play("ReisverguRemainsArea_1").Do("frames 2");
			Assert.NotNull(GameObject.FindGameObjectWithTag("RankWall_VanGuard_DoomRiot"));
			p.Do("goto Gate_VanGuard", "wait 1.1");
			Assert.Equal("BGM_Ready_FB_Select", Application.loadedLevelName);
			p.Do("wait 2");
			Assert.Equal("BossField_VanGuard", Application.loadedLevelName);
			var quests = Play.Get<n_QuestManage_Player>("Player_Manage");
			// Three main bosses beaten and both rival flags set remove the wall on re-entry;
			// Gate_Boss then loads BossField_Main with no BGM_Ready scene and places the player at
			// (0, 0, -20).
			quests.mainBoss_DefeatCont = 3;
			quests.vanGuard_flg = quests.doomRiot_flg = true;    // as the two rivals' defeats set them
			p.Do("goto Gate_Back", "wait 1.1", "wait 2");
			Assert.Null(GameObject.FindGameObjectWithTag("RankWall_VanGuard_DoomRiot"));
			p.Do("goto Gate_Boss", "wait 1.1");
			Assert.Equal("BossField_Main", Application.loadedLevelName);
			Assert.Equal(new Vector3(0, 0, -20), GameObject.FindGameObjectWithTag("Player").transform.position);
		}

		[Fact]
		public void MiniMapFollowsThePlayerAfterASceneChange()
		{
			// The screen command writes the map's line to Output, and the last entry is read
			// below.
			var p = new Play("TownArea_1").Do("frames 2", "goto Gate_Next", "wait 3.1", "screen");
			Assert.Equal("ForestArea_1", Application.loadedLevelName);
			// The map's target must be the player object of the new scene.
			Assert.Same(GameObject.FindGameObjectWithTag("Player"), Play.Get<n_KGF_Map_itsTarget_Set_Again>("KGFMap_System").target);
			Assert.Equal("map " + GameObject.FindGameObjectWithTag("Player").name + " at (0.0, 0.0, -40.0)", p.Output.Last());    // the arrival point
		}
	}
}

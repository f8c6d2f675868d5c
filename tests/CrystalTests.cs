/*
 * Exercises the blue crystal checkpoint: its teleport list, its save round trip through the save
 * scene, the battle-mode refusal, and how the enemy-difficulty menu affects a spawned enemy. Each
 * test starts a fresh Play on a scene with the shared settings and drives it with command strings.
 * It then checks components fetched by object name with Play.Get, the PlayerPrefs save keys and
 * the GUI items on screen. Most tests end by requiring Engine.Errors to be empty, so a flow that
 * works but logs errors still fails.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class CrystalTests
	{
		/// <summary>
		/// Settings passed to every Play in this class; the same two keys appear in the other test
		/// classes.
		/// </summary>
		static readonly Dictionary<string, object> english = new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } };

		/// <summary>Clicks the list row whose place or level name is <paramref name="name"/> (the row's button comes just before its label).</summary>
		static Play Row(Play p, string name)
		{
			// Takes the highest-numbered button below the label's number: with the label at 12 and
			// buttons at 3, 9 and 15, it clicks #9. First throws when no label has that text, so a
			// missing row fails the test here.
			int label = GUI.Screen.First(i => i.Kind == "Label" && i.Text == name).Number;
			return p.Do("click #" + GUI.Screen.Last(i => i.Kind == "Button" && i.Number < label).Number);
		}

		[Fact]
		public void TeleportListsVisitedPlacesAndLoadsTheChosenOneAtItsCrystal()
		{
			var p = new Play("TownArea_1", english).Do("frames 2");
			var able = Play.Get<n_TeleportAble_PlayerManage>("Player_Manage");
			Assert.True(able.telepotable_Place_flg[0]);    // the town's crystal registered itself
			able.telepotable_Place_flg[1] = true;    // as an earlier visit to the forest left it
			// Difficulty is raised before the trip, so the later check shows that the arrival
			// itself resets it to NORMAL.
			Play.Get<n_Enemy_LvSet_Manage>("Player_Manage").enemy_LvSet = ENEMY_LV_SYSTEM.HARD_Lv2;
			p.Do("goto CrystalBlue_CheckPoint", "click Access", "click Teleport", "frames 2");
			Assert.True(p.Shows("Meluvia") && p.Shows("Renart Forest"));
			Assert.False(p.Shows("Clehaim Cave"));    // in the database, never visited
			// The two waits split the load: after 2.5 s the intermediate BGM scene is logged and
			// the difficulty has been reset; after another 2.5 s the forest is loaded.
			Row(p, "Renart Forest").Do("click Go", "wait 2.5");
			Assert.Contains("[scene] BGM_Ready_RenartForest", p.Output);
			Assert.Equal(ENEMY_LV_SYSTEM.NORMAL, Play.Get<n_Enemy_LvSet_Manage>("Player_Manage").enemy_LvSet);
			p.Do("wait 2.5");
			Assert.Equal("ForestArea_1", Application.loadedLevelName);
			// Arrival must set spawn number 21 and place the player exactly on the
			// Load_JustAfter_Pos marker.
			Assert.Equal(21, Play.Get<n_Scene_Field_Manage>("Player").SceneField_PlayerSpawn_No);
			Assert.Equal(GameObject.FindGameObjectWithTag("Load_JustAfter_Pos").transform.position, GameObject.FindGameObjectWithTag("Player").transform.position);
			Assert.False(Play.Get<n_ThirdPersonController_normal>("Player").guildShopMenuMain_copy_flg);    // the arrival frees the player
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void CrystalSaveGoesToTheSaveSceneAndComesBackToTheOpenCrystal()
		{
			var p = new Play("TownArea_1", english).Do("frames 2");
			p.Do("goto CrystalBlue_CheckPoint", "click Access", "click Save", "wait 1.5");
			Assert.Equal("Save_Scene_Title", Application.loadedLevelName);
			// Slot 1 is chosen and confirmed twice; the keys checked next end in 0 for that slot.
			p.Do("wait 1", "click Slot 1", "frames 5", "click Yes", "click Yes", "frames 2");
			Assert.Equal("TownArea_1", PlayerPrefs.GetString("scene_Name0"));
			Assert.Equal(20, PlayerPrefs.GetInt("spawn_No0"));
			p.Do("click X", "wait 2");
			Assert.Equal("TownArea_1", Application.loadedLevelName);
			Assert.Equal(GameObject.FindGameObjectWithTag("Load_JustAfter_Pos").transform.position, GameObject.FindGameObjectWithTag("Player").transform.position);
			// Returning from the save scene reopens the crystal's menu, which Cancel then closes
			// to free the player.
			Assert.True(Play.Get<n_Crystal_TopMenu>("CrystalBlue_CheckPoint").shopMenuMain_flg2);
			p.Do("click Cancel");
			Assert.False(Play.Get<n_ThirdPersonController_normal>("Player").guildShopMenuMain_copy_flg);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void InBattleModeTheCrystalAsksToTurnItOff()
		{
			var p = new Play("TownArea_1", english).Do("frames 2");
			// The stance toggle is found by its owning component rather than by its text.
			p.Do("click #" + GUI.Screen.First(i => i.Kind == "Button" && i.Owner == "n_ChangePlayerBattleMode").Number, "goto CrystalBlue_CheckPoint");
			Assert.True(p.Shows("Turn off battle mode"));
			Assert.False(p.Shows("Access"));
		}

		[Fact]
		public void WalkingToTheDifficultyMenuOpensItAndHardLv1SetsTheNextEnemysStats()
		{
			var p = new Play("ForestArea_1", english).Do("frames 2");
			Play.Get<n_QuestManage_Player>("Player_Manage").mainBoss_DefeatCont = 7;    // scaling starts in chapter five
			p.Do("goto Enemy_LvSet", "frames 2");
			Assert.True(p.Shows("Enemy Level"));
			Row(p, "Hard Lv1").Do("click Yes");
			Assert.Equal(ENEMY_LV_SYSTEM.HARD_Lv1, Play.Get<n_Enemy_LvSet_Manage>("Player_Manage").enemy_LvSet);
			Assert.False(Play.Get<n_Enemy_LvSet_Controll>("Enemy_LvSet").shopMenuMain_flg2);    // Yes closes the menu

			p.Do("goto Enemy_RespawnPoint", "frames 2");    // the next enemy appears as the player comes near
			Status enemy = GameObject.FindGameObjectWithTag("Enemy").GetComponent<Status>();
			Assert.Equal(1500, enemy.maxHealth);    // row HARD_Lv1 of the difficulty database
			Assert.Equal(1500, enemy.health);
			Assert.Equal(75, enemy.atk);
			Assert.Empty(Engine.Errors);
		}
	}
}

/*
 * Covers two details that cross scene loads: a mystic set before saving reaches the attack trigger
 * after that save is loaded, and a field boss's audio source takes its volume from the
 * System_Voice setting.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ExtrasTests
	{
		static readonly Dictionary<string, object> english = new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } };

		[Fact]
		public void ALoadedGameCastsTheSavedMysticWithTheNewModel()
		{
			var p = new Play("Save_Scene_Title", english);    // a host start here comes from the home menu
			var mystic = Play.Get<n_MysticSystem>("Player_Manage");
			// Mystic 4 at level 2 is written directly, saved to slot 1, and the run then goes to
			// the title and loads slot 1, so the attack trigger's copies can only come from the
			// loaded save.
			mystic.currentMystic_id = 4; mystic.mystic_Lv[4] = 2;
			p.Do("wait 1", "click Slot 1", "frames 5", "click Yes", "click Yes", "frames 2");
			p.Do("click To Title", "frames 5", "click Yes", "click Yes", "wait 4");
			p.Do("wait 1", "click Load  Game", "wait 4", "click Slot 1", "frames 5", "click Yes", "wait 6");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			var trigger = Play.Get<n_AttackTrigger>("Player");
			Assert.Equal(4, trigger.currentMystic_id_copy);
			Assert.Equal(2, trigger.availableMagic_Lv[4]);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void AFieldBossSpeaksAtTheVoiceVolume()
		{
			new Play("BossField_Main", new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Voice", 0.3f } }).Do("frames 2");
			Assert.Equal(0.3f, Play.Get<AudioSource>("FreeBattle_Controll_NormalBoss").volume);
		}
	}
}

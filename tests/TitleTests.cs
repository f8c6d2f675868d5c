/*
 * Covers the first-launch language choice and the title menu. Fresh PlayerPrefs show the language
 * picker, while stored LangSet_1 and System_Language values skip it. Title buttons load their
 * scenes only after the fade has run. The config tests check that slider and language changes are
 * written to PlayerPrefs and read back by a new run on the same file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TitleTests
	{
		[Fact]
		public void FirstLaunchChoosesEnglishAndOpensTheTitle()
		{
			// No scene and no prefs make a first launch, which shows the language picker.
			var p = new Play();
			Assert.True(p.Shows("日本語"));
			p.Do("click English", "wait 1", "click YES", "wait 2");
			Assert.Equal("Title_Scene", Application.loadedLevelName);
			Assert.Equal(100, PlayerPrefs.GetInt("LangSet_1"));
			Assert.Equal(1, Play.Get<n_Language_Controll>("Player_Manage").lang_Set_No);
			Assert.Equal(1, PlayerPrefs.GetInt("System_Language"));
			Assert.True(p.Shows("New  Game"));
		}

		[Fact]
		public void NoGoesBackToTheLanguageChoice()
		{
			var p = new Play().Do("click 日本語", "wait 1", "click NO", "wait 1");
			Assert.True(Engine.FindAll<n_First_LangSetting_Controll>().Single().first_LangSet_1stMenu_flg);
			// The default of -10 comes back, so saying NO stored no LangSet_1 key.
			Assert.Equal(-10, PlayerPrefs.GetInt("LangSet_1", -10));
			p.Do("click English", "wait 1", "click YES", "wait 2");
			Assert.Equal("Title_Scene", Application.loadedLevelName);
		}

		[Fact]
		public void LaterLaunchGoesStraightToTheTitle()
		{
			new Play(prefs: new System.Collections.Generic.Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } }).Do("frames 2");
			Assert.Equal("Title_Scene", Application.loadedLevelName);
			Assert.Equal(1, Play.Get<n_Language_Controll>("Player_Manage").lang_Set_No);
		}

		[Theory]
		[InlineData("Load  Game", "Load_Scene_Title")]
		[InlineData("Manual", "Manual_Top")]
		public void TitleButtonsLoadTheirScenesAfterTheFade(string button, string scene)
		{
			// Each button is tried in two fresh runs: after 2.5 seconds the title is still loaded,
			// and after 3.2 the target scene is, which bounds when the fade ends.
			new Play("Title_Scene").Do("click " + button, "wait 2.5");
			Assert.Equal("Title_Scene", Application.loadedLevelName);
			new Play("Title_Scene").Do("click " + button, "wait 3.2");
			Assert.Equal(scene, Application.loadedLevelName);
		}

		[Fact]
		public void NewGameOpensItsMenu()
		{
			new Play("Title_Scene").Do("click New  Game", "wait 2");
			Assert.True(Play.Get<n_NewGame_Menu_1st>("NewGame_Controll").newGame_1st_flg);
			Assert.False(Play.Get<n_Title_Controll>("Title_Menu_Controll").titleMenu_flg);
		}

		[Fact]
		public void ConfigStoresLanguageAndVolumesForTheNextRun()
		{
			var p = new Play("Title_Scene").Do("click Config", "wait 6");
			// Slider numbers in screen order; the stored keys checked below show that the first is
			// BGM and the second is SE.
			var sliders = GUI.Screen.Where(i => i.Kind == "Slider").Select(i => i.Number).ToArray();
			// With no stored setting, the first slider starts at 0.3.
			Assert.Equal(0.3f, GUI.Screen.First(i => i.Kind == "Slider").Value);
			p.Do("slide #" + sliders[0] + " 0.5", "slide #" + sliders[1] + " 0.2", "click 英語", "frames 1", "click Back", "wait 6");
			Assert.True(p.Shows("Config"));
			Assert.Equal(0.5f, PlayerPrefs.GetFloat("System_BGM"));
			Assert.Equal(0.2f, PlayerPrefs.GetFloat("System_SE"));
			Assert.Equal(1, PlayerPrefs.GetInt("System_Language"));

			// A second run on the same prefs file must load the stored values into the config
			// copy, the SE source's volume and the language.
			new Play("Title_Scene", prefsFile: PlayerPrefs.FilePath);
			Assert.Equal(0.5f, Play.Get<n_Config_PlayerManage>("Player_Manage").bgm_SliderValue_copy);
			Assert.Equal(0.2f, Play.Get<AudioSource>("SE_AudioSystem").volume);
			Assert.Equal(1, Play.Get<n_Language_Controll>("Player_Manage").lang_Set_No);
		}

		[Fact]
		public void ConfigTestSoundsAndDefaults()
		{
			// A stored BGM of 0.9 lets the defaults button prove itself by bringing the volume
			// back to 0.3.
			var p = new Play("Title_Scene", prefs: new System.Collections.Generic.Dictionary<string, object> { { "System_BGM", 0.9f } }).Do("click Config", "wait 6");
			// The last Test button on screen plays a one-shot on the player's voice source.
			p.Do("click #" + GUI.Screen.Where(i => i.Text == "Test").Last().Number);
			Assert.NotNull(Play.Get<AudioSource>("VoiceSystem_Player").lastOneShot);
			// The last button drawn on the config screen restores the defaults.
			p.Do("click #" + GUI.Screen.Last(i => i.Kind == "Button").Number);
			Assert.Equal(0.3f, Play.Get<AudioSource>("Player_Manage").volume);
		}
	}
}

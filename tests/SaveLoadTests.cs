using System.Collections.Generic;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SaveLoadTests
	{
		static readonly Dictionary<string, object> english = new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } };

		static Play LoadMenu(Play p, string slot) { return p.Do("wait 1", "click Load  Game", "wait 4", "click " + slot, "frames 5"); }

		[Fact]
		public void SaveFromHomeThenLoadInTheNextRunRestoresStateSceneAndSpawn()
		{
			var p = new Play(null, english).Do("wait 1", "click New  Game", "wait 3", "click Yes", "wait 4");
			string file = PlayerPrefs.FilePath;
			Play.Get<n_Inventory>("Player_Manage").cash = 1234;
			Play.Get<n_Player_Status_Manage>("Player_Manage").level = 5;
			Scenes.HomeToSave();    // as the home menu's save button does before it loads the save scene
			Application.LoadLevel("Save_Scene_Title");
			p.Do("wait 1", "click Slot 2", "frames 5");
			Assert.True(p.Shows("Data Slot Empty"));
			p.Do("click Yes", "click Yes", "frames 2");
			Assert.True(p.Shows("Saved"));
			Assert.Equal(1234, PlayerPrefs.GetInt("cash1"));
			Assert.Equal("Home_Area_1", PlayerPrefs.GetString("scene_Name1"));
			p.Do("click X", "wait 2");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);

			p = LoadMenu(new Play(null, null, file), "Slot 2");
			Assert.True(p.Shows("1234") && p.Shows("Home"));
			p.Do("click Yes", "wait 6");
			Assert.Contains("[scene] BGM_Ready_Meluvia", p.Output);
			Assert.Contains("[scene] CharChange_Arwin", p.Output);
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			Assert.Equal(1234, Play.Get<n_Inventory>("Player_Manage").cash);
			Assert.Equal(5, Play.Get<n_Player_Status_Manage>("Player_Manage").level);
			Assert.Equal(new[] { 1, 2, 3, 27 }, Play.Get<n_Inventory>("Player_Manage").itemSlot[..4]);
			Assert.Equal(480, Play.Get<n_Player_Status_Manage>("Player_Manage").maxHitPoint);
			Assert.Equal(3, Play.Get<n_CharInfo>("Player").model_YousoNo);
			Assert.Equal(1, Play.Get<n_Scene_Field_Manage>("Player").SceneField_PlayerSpawn_No);    // the home's save spot, not spawn 0
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void AnEmptySlotShowsEmptyAndCannotLoad()
		{
			var p = LoadMenu(new Play(null, english), "Slot 3");
			Assert.True(p.Shows("Data Slot Empty"));
			Assert.False(p.Shows("Yes"));
		}

		[Fact]
		public void ASaveOutsideTheListedMusicAreasGoesToTitleAndLoadsThroughTheDefaultBgmScene()
		{
			var p = new Play("Save_Scene_Title", english);    // a host start here comes from the home menu
			Play.Get<n_CharChange_PlayerManage>("Player_Manage").SceneMusic_copy = SceneName_Type.None;
			p.Do("wait 1", "click Slot 1", "frames 5", "click Yes", "click Yes", "frames 2");
			Assert.Equal(0, PlayerPrefs.GetInt("MusicScene_No0"));
			p.Do("click To Title", "frames 5", "click Yes", "click Yes", "wait 4");
			Assert.Contains("[scene] BGM_Ready_Title", p.Output);
			Assert.Equal("Title_Scene_2nd", Application.loadedLevelName);
			LoadMenu(p, "Slot 1").Do("click Yes", "wait 6");
			Assert.Contains("[scene] BGM_Ready_Meluvia", p.Output);
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			Assert.Empty(Engine.Errors);
		}
	}
}

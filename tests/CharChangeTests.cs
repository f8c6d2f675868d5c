using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class CharChangeTests
	{
		/// <summary>
		/// The clicks below match English button texts, so every Play here starts with these saved
		/// settings.
		/// </summary>
		static readonly Dictionary<string, object> english = new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } };

		/// <summary>The character-change menu, opened from the home menu's button.</summary>
		static Play Menu()
		{
			return new Play("Home_Area_1", english).Do("wait 1.5", "goto Home_char", "click Talk", "wait 1", "click Change Character", "wait 5");
		}

		/// <summary>Clicks the k-th button without text: 0 zoom in, 1 dress right, 2 rotate, 3 zoom out, 4 dress left, 5 stop; 6 the shortage OK.</summary>
		static string Blank(int k) { return "click #" + GUI.Screen.Where(i => i.Kind == "Button" && i.Text == "").ElementAt(k).Number; }

		/// <summary>
		/// Both properties read components of the same "Player_Manage" object, so a change through
		/// one shows in the other's test.
		/// </summary>
		static n_CharChange_Manage Unlocked { get { return Play.Get<n_CharChange_Manage>("Player_Manage"); } }
		static n_Player_Status_Manage Status { get { return Play.Get<n_Player_Status_Manage>("Player_Manage"); } }

		[Fact]
		public void PreviewShowsTheModelPosesZoomsTurnsAndChangesDress()
		{
			var p = Menu().Do("click Yulia", "frames 1");
			Assert.Equal("CharChange", Application.loadedLevelName);
			Assert.StartsWith("Yulia_Dress0", GameObject.FindGameObjectWithTag("CharShow_Model").name);
			Assert.Equal("f02_idle_00", Play.Get<Animation>("CharShow_Model").current);    // n_ShowAnimation3_Yuria
			Assert.True(Play.Get<n_Rotate_ShowChar>("CharShow_Model").rotate_flg);
			p.Do("click Pose3", "frames 1").Do(Blank(0), "wait 1");
			Assert.Equal("f02_pose_02", Play.Get<Animation>("CharShow_Model").current);
			Assert.True(Play.Get<Camera>("CharShow_Camera").orthographicSize < 0.41f);
			// Blank(1) moves to the next dress and Blank(5) stops the turning, so both the model
			// name and rotate_flg change.
			p.Do(Blank(1), "frames 1", Blank(5), "frames 1");
			Assert.StartsWith("Yulia_Dress1", GameObject.FindGameObjectWithTag("CharShow_Model").name);
			Assert.False(Play.Get<n_Rotate_ShowChar>("CharShow_Model").rotate_flg);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ALockedCharacterIsReleasedForFiftyBattlePoints()
		{
			var p = Menu();
			// Seventy above the fifty-point price, so the release leaves 120 - 50 = 70.
			Status.battlePoint = 120;
			p.Do("click Kairu", "click Release", "click YES", "frames 1");
			// Kairu's unlock flag is index 5 of charChange_Manage.
			Assert.True(Unlocked.charChange_Manage[5]);
			Assert.Equal(70, Status.battlePoint);
			Assert.True(p.Shows("Change"));
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void BelowFiftyBattlePointsTheShortageDialogShowsAndNothingIsReleased()
		{
			var p = Menu();
			// One point under the price: the refusal must leave both the flag and the points
			// untouched.
			Status.battlePoint = 49;
			p.Do("click Kairu", "click Release", "click YES", "frames 1");
			Assert.True(p.Shows("Not enough FB points"));
			Assert.False(Unlocked.charChange_Manage[5]);
			Assert.Equal(49, Status.battlePoint);
			// The seventh unlabelled button is the shortage dialog's OK; it must close the
			// message.
			p.Do(Blank(6), "frames 1");
			Assert.False(p.Shows("Not enough FB points"));
		}

		[Fact]
		public void ChangeLoadsTheCharactersSceneAndArrivesHomeAsThatCharacter()
		{
			var p = Menu();
			// Yulia is unlocked in advance, so Change is offered without a release.
			Unlocked.charChange_Manage[2] = true;
			p.Do("click Yulia", "click Change", "frames 1");
			// Only the first 19 characters are compared, exactly the length of
			// "Yulia_vo_CharChange", so any suffix on the clip name is ignored.
			Assert.Equal("Yulia_vo_CharChange", Play.Get<AudioSource>("VoiceSystem_Player").clip.name.Substring(0, 19));
			p.Do("wait 3");
			Assert.Contains("[scene] CharChange_Yulia", p.Output);
			p.Do("wait 2");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			n_CharInfo info = Play.Get<n_CharInfo>("Player");
			Assert.Equal(CharType.Aoi, info.charType);
			Assert.Equal(new[] { 11, 0 }, new[] { info.id, info.model_YousoNo });    // the character's first style
			Assert.Equal(110, Status.maxHitPoint);    // base 100, Yulia's coefficient 0.1
			Assert.Equal("Yulia_AtkVoice", Play.Get<n_VoiceSystem_Player>("VoiceSystem_Player").cuPlayer_AthVoiceDB_Prefab.name);
			Assert.Single(GameObject.FindGameObjectsWithTag("AtkVoice_Prefab"));    // the old character's voices were destroyed before the load
			Assert.Equal(Play.Get<Transform>("Load_JustAfter_Pos").position, Play.Get<Transform>("Player").position);    // spawn 0 right after the change
			Assert.False(p.Shows("Warehouse"));    // the home menu stays closed
			Assert.Same(Play.Get<Transform>("Player"), Play.Get<SpringFollowCamera>("MainCamera").target);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void CloseReturnsHomeWithTheMenuOpenAndTheSameCharacterAndFreeBattleOpens()
		{
			var p = Menu().Do("click X", "wait 4");
			Assert.Equal("Home_Area_1", Application.loadedLevelName);
			Assert.True(p.Shows("Warehouse"));
			Assert.Equal(CharType.Rifia, Play.Get<n_CharInfo>("Player").charType);
			p.Do("wait 2", "click Free Battle", "wait 8");
			Assert.Equal("FB_Select", Application.loadedLevelName);
			Assert.False(Play.Get<Camera>("MainCamera").enabled);    // FB_Select's spawn point switched to its camera
			Assert.Empty(Engine.Errors);
		}
	}
}

/*
 * Drives the title's manual and the escape menu through Play commands. One test opens the English
 * manual, pages it both ways and returns to the second title scene. The other saves the player's
 * position from the menu, moves him, and checks that loading puts him back.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ManualTests
	{
		/// <summary>
		/// Preset PlayerPrefs with English chosen, so the run starts past the first-launch language
		/// picker; Play stores these int values with SetInt.
		/// </summary>
		static readonly Dictionary<string, object> english = new Dictionary<string, object> { { "LangSet_1", 100 }, { "System_Language", 1 } };

		[Fact]
		public void ManualFromTitleTurnsPagesBothWaysAndReturnsToTitle()
		{
			var p = new Play(null, english).Do("wait 1", "click Manual", "wait 4", "click Menu", "click Look", "wait 3");
			Assert.Equal("Manual_2_En", Application.loadedLevelName);
			Assert.True(p.Shows("1/3"));
			// Going back from page 1 wraps to the last page, 3/3, and the next click wraps forward
			// again to 1/3.
			Assert.True(p.Do("click <").Shows("3/3"));
			Assert.True(p.Do("click >", "frames 1").Shows("1/3"));
			p.Do("click Back", "wait 4", "click X", "wait 4");
			Assert.Equal("Title_Scene_2nd", Application.loadedLevelName);
			Assert.False(Play.Get<n_CharChange_PlayerManage>("Player_Manage").eachTitle_To_ManualTop_flg);
			Assert.True(p.Shows("Manual"));
		}

		[Fact]
		public void EscapeMenuKeepsThePlayersPlaceAndPutsHimBack()
		{
			var p = new Play("Title_Scene").Do("key Escape");
			Assert.True(p.Shows("Menu"));
			Transform player = GameObject.FindGameObjectWithTag("Player").transform;
			player.position = new Vector3(3, 0, 4);
			// Saving closes the menu; the player is then moved so that only the load can bring him
			// back to (3, 0, 4).
			Assert.False(p.Do("click Save Game", "frames 1").Shows("Menu"));
			player.position = new Vector3(9, 0, 9);
			p.Do("key Escape", "click Load Game", "frames 1");
			Assert.Equal(new Vector3(3, 0, 4), player.position);
			Assert.False(p.Shows("Menu"));
		}
	}
}

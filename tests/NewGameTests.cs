/*
 * Checks both answers to the title's New Game prompt. Yes must load Tutorial_Scene with a fixed
 * starting inventory, equipment, mystic slots, characters, hit points and spawn point. No must
 * return to the title menu with slot 0 of the inventory still empty.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class NewGameTests
	{
		[Fact]
		public void NewGameYesStartsTheTutorialWithTheStartingState()
		{
			var p = new Play("Title_Scene").Do("click New  Game", "wait 3", "click Yes", "wait 4");
			Assert.Equal("Tutorial_Scene", Application.loadedLevelName);
			var inv = Play.Get<n_Inventory>("Player_Manage");
			// itemSlot holds item ids and itemQuantity holds the counts at the same positions, so
			// slot 0 holds ten of item 1; the fifth slot is empty, as 0.
			Assert.Equal(new[] { 1, 2, 3, 27, 0 }, inv.itemSlot.Take(5));
			Assert.Equal(new[] { 10, 1, 2, 6 }, inv.itemQuantity.Take(4));
			Assert.Equal(new[] { 2, 22, 0 }, Play.Get<n_Inventory_Equip>("Player_Manage").equipSlot.Take(3));
			Assert.Equal(new[] { 2, 3, 5, 0 }, Play.Get<n_MysticSystem>("Player_Manage").mysticSlot.Take(4));
			Assert.True(Play.Get<n_DressChangeSystem>("Player_Manage").styleON_flg[43]);
			Assert.Equal(new[] { true, true, true, false }, Play.Get<n_CharChange_Manage>("Player_Manage").charChange_Manage.Take(4));
			var status = Play.Get<n_Player_Status_Manage>("Player_Manage");
			Assert.Equal(480, status.maxHitPoint);
			Assert.Equal(480, status.hitPoint);
			// The player is CharDB's model 3, placed at the tutorial's spawn point.
			Assert.Equal(3, Play.Get<n_CharInfo>("Player").model_YousoNo);
			Assert.Equal(new Vector3(0, 0, -20), GameObject.FindGameObjectWithTag("Player").transform.position);
			Assert.Empty(Engine.Errors);
			// Three more seconds let the black fade-in end, after which the camera's flag is off.
			p.Do("wait 3");
			Assert.False(Play.Get<FadeInOut>("MainCamera").blackFade_flg);
		}

		[Fact]
		public void NewGameNoGoesBackToTheTitleMenu()
		{
			var p = new Play("Title_Scene").Do("click New  Game", "wait 3", "click No", "wait 3");
			Assert.True(p.Shows("Yes"));    // ignored while the white fade is still on
			// A second No, sent after the fade, closes the prompt and shows the title menu again.
			p.Do("click No", "wait 2");
			Assert.True(p.Shows("New  Game"));
			Assert.False(p.Shows("Yes"));
			Assert.Equal("Title_Scene", Application.loadedLevelName);
			// Slot 0 still reads 0, so the declined game set up no starting items.
			Assert.Equal(0, Play.Get<n_Inventory>("Player_Manage").itemSlot[0]);
		}
	}
}

/*
 * Checks player movement, camera follow and battle stance in town scenes. Tests feed axis, mouse
 * and tap commands through Play and measure the objects tagged Player and MainCamera. The
 * properties look these objects up again on every read. ClickStance finds the stance toggle by its
 * owning component, so the same call turns battle mode on and off.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class FieldTests
	{
		static Transform Player { get { return GameObject.FindGameObjectWithTag("Player").transform; } }
		static Transform Cam { get { return GameObject.FindGameObjectWithTag("MainCamera").transform; } }

		static Play ClickStance(Play p)
		{
			return p.Do("click #" + GUI.Screen.First(i => i.Kind == "Button" && i.Owner == "n_ChangePlayerBattleMode").Number);
		}

		[Fact]
		public void AxisMovesThePlayerTheCameraFollowsAndAMenuFlagFreezesIt()
		{
			var p = new Play("TownArea_1").HelpSeen().Do("frames 2");
			Vector3 start = Player.position;
			p.Do("axis Vertical 1", "wait 1");
			Vector3 walked = Player.position - start;
			Assert.InRange(walked.magnitude, 2.9f, 3.1f);    // walkSpeed 3 for a second
			Assert.InRange(Vector3.Distance(Cam.position, Player.position), 2f, 3.5f);
			Assert.True(Vector3.Dot(Player.position - Cam.position, walked) > 0);    // behind the player, looking along the walk

			// With the copy flag set, the Vertical axis is still held at 1, yet the player does
			// not move for a whole second.
			Play.Get<n_ThirdPersonController_normal>("Player").guildShopMenuMain_copy_flg = true;    // as the guild menu sets it
			Vector3 frozen = Player.position;
			p.Do("wait 1");
			Assert.Equal(frozen, Player.position);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void TheOnScreenJoystickMovesThePlayerInAFieldReachedThroughAGate()
		{
			var p = new Play("TownArea_1").HelpSeen().Do("frames 2", "goto Gate_Next", "wait 3.1");    // the music scene between shows the stick
			Vector3 start = Player.position;
			// Presses at (120, 120), drags 70 pixels to (120, 190), holds for a second and
			// releases; the player must advance 2 to 3 units along z.
			p.Do("mouse 120 120 down", "mouse 120 190", "wait 1", "mouse 120 190 up");
			Assert.InRange(Player.position.z - start.z, 2f, 3f);    // walkSpeed 3 at seven eighths of the stick
		}

		[Fact]
		public void StanceButtonTogglesBattleModeAndTheBattleControllerRuns()
		{
			var p = ClickStance(new Play("TownArea_1").HelpSeen().Do("frames 2"));
			var stance = Play.Get<n_ChangePlayerBattleMode>("Player");
			Assert.True(stance.battleModePlayer_flg);
			Assert.True(Play.Get<SpringFollowCamera>("MainCamera").searchChange_flg);
			Assert.Equal("SE_BattleChange", Play.Get<AudioSource>("SE_AudioBattleSystem").lastOneShot.name);
			Vector3 start = Player.position;
			p.Do("axis Vertical 1", "wait 1");
			Assert.InRange((Player.position - start).magnitude, 4.9f, 5.1f);    // runSpeed 5
			// Dash is tapped while the axis is still held, which is what makes it the forward
			// dash.
			p.Do("tap Dash");
			var battle = Play.Get<ThirdPersonController>("Player");
			Assert.True(battle.fDashAttack_flg);    // a dash while running is the forward dash
			Assert.Equal("SE_Fdash", Play.Get<AudioSource>("SE_AudioBattleSystem").lastOneShot.name);
			Assert.NotNull(GameObject.Find("FDash_Effect(Clone)"));
			// The forward dash has ended within half a second.
			p.Do("wait 0.5");
			Assert.False(battle.fDashAttack_flg);
			// The axis is released before switching back to walking stance.
			ClickStance(p.Do("axis Vertical 0"));
			Assert.False(stance.battleModePlayer_flg);
			Assert.False(Play.Get<SpringFollowCamera>("MainCamera").searchChange_flg);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void BattleCameraLocksOnTheNearestEnemyAndRetakesAfterAKill()
		{
			var p = new Play("TownArea_1").Do("frames 2");
			// Two enemies are placed ahead at 4 and 9 units; entering battle stance locks onto the
			// nearer one.
			GameObject near = Scenes.Obj("Enemy_A", "Enemy", Player.position + new Vector3(0, 0, 4));
			GameObject far = Scenes.Obj("Enemy_B", "Enemy", Player.position + new Vector3(0, 0, 9));
			var cam = Play.Get<SpringFollowCamera>("MainCamera");
			ClickStance(p).Do("frames 1");
			Assert.True(cam.enemyExistece_flg);
			Assert.Same(near, cam.enemiesLockOnNo_copy);
			// Moving the far enemy in to 2 units, nearer than the locked one, does not switch the
			// target.
			far.transform.position = Player.position + new Vector3(0, 0, 2);
			p.Do("frames 2");
			Assert.Same(near, cam.enemiesLockOnNo_copy);    // the lock holds until an enemy dies
			cam.SendMessage("ReTake_Target");    // as Status.Death sends it
			p.Do("frames 1");
			Assert.Same(far, cam.enemiesLockOnNo_copy);
			ClickStance(p).Do("frames 1");
			Assert.False(cam.enemyExistece_flg);    // walking stance drops the lock
		}
	}
}

/*
 * Checks two demo scenes over time. The windmill's rudder speed changes sign at its angle bounds.
 * Holding attack in the prototype lowers the single enemy's health step by step until the enemy is
 * destroyed and gives 30 experience.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ShowcaseTests
	{
		[Fact]
		public void WindmillRudderReversesAtItsBounds()
		{
			var p = new Play("Windmill").Do("wait 2.5");
			rustic_windmill mill = Engine.FindAll<rustic_windmill>().Single();
			Transform rudder = GameObject.Find("Rudder").transform;
			Assert.True(mill.RudderRotationSpeed < 0 && rudder.localEulerAngles.z < 40.6f);
			p.Do("wait 2");
			Assert.True(mill.RudderRotationSpeed > 0 && rudder.localEulerAngles.z > 9.4f);
		}

		[Fact]
		public void PrototypeComboDamagesTheEnemyInRangeUntilItDies()
		{
			var p = new Play("Prototype").Do("hold Attack_SW", "wait 0.4");
			Status enemy = Engine.FindAll<Status>().Single();
			Assert.InRange(enemy.health, 688, 710);
			p.Do("wait 0.4");
			Assert.InRange(enemy.health, 590, 625);    // step two's hit alone: no step one starts beside it
			p.Do("wait 3.1", "release Attack_SW", "frames 1");
			// A destroyed Unity object compares as false, so this asserts that the enemy is gone.
			Assert.False(enemy);
			Assert.Equal(30, Play.Get<n_Player_Status_Manage>("Player_Manage").exp);
			Assert.Contains(Engine.FindAll<UILabel>(), l => l.text.StartsWith("30 Exp"));
			Assert.Empty(Engine.Errors);
		}
	}
}

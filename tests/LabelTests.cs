/*
 * Checks that a field's gate labels follow the player's end of the field: near PlayerPos_1 only
 * the GreeneSnowField label exists with its text, and at PlayerPos_0 only RenartForest's.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class LabelTests
	{
		[Fact]
		public void GateLabelNamesWhereItLeadsWhileThePlayerIsNearAndFacingIt()
		{
			var p = new Play("CaveArea_1").HelpSeen().Do("goto PlayerPos_1", "frames 1");
			Assert.Equal("グリーネ雪原", Play.Get<UILabel>("Label_GreeneSnowField").text);
			Assert.Null(GameObject.FindGameObjectWithTag("Label_RenartForest"));
			p.Do("goto PlayerPos_0", "frames 2");    // the other end of the field, by the way back
			Assert.Null(GameObject.FindGameObjectWithTag("Label_GreeneSnowField"));
			Assert.Equal("レナート森", Play.Get<UILabel>("Label_RenartForest").text);
			Assert.Empty(Engine.Errors);
		}
	}
}

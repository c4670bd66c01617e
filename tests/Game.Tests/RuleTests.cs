using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The rules the catalogue and the game rest on.</summary>
	public class RuleTests
	{
		static string[] StraightNames(int length) =>
			GimmickSetUtility.Instance.getUsableStraightGimmickSets(length).Select(p => p.gsname).ToArray();

		[Fact]
		public void StraightLookupOffersOnlyUsablePiecesWithALayoutOfThatLength()
		{
			World.Fresh();
			PlayerPrefs.SetString(Define.prefKeyUsableGimmickSets, "Straight/Domino,Straight/ShipStraight,Straight/BallOnRail,Curve/BallTree");
			GimmickSetDefine.Instance.setUsableGimmickSetParams();

			// ShipStraight has layouts for lengths 1 to 7 only
			Assert.Equal(new[] { "Domino", "BallOnRail", "ShipStraight" }, StraightNames(7));
			Assert.Equal(new[] { "Domino", "BallOnRail" }, StraightNames(8));
			// a locked piece is never offered
			Assert.DoesNotContain("CarFall", StraightNames(3));
		}
	}
}

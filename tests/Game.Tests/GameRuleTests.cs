/*
 * Checks the Game scene's rules by driving a player through World.Do and then reading the scene
 * back. It covers how a drawn stroke fills and edits the stage cells, and how Fix cuts a path into
 * typed sets. It also covers how a crossing pairs two INTER halves, and when loading shows a tip
 * or an interstitial. Each test begins with World.Launch, either directly or through NewGame, and
 * uses the Build, Sets and World_ helpers imported from GameTests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game.Tests.GameTests;

namespace Game.Tests
{
	/// <summary>The rules the Game scene's jobs rest on: drawing, cutting, loading.</summary>
	public class GameRuleTests
	{
		/// <summary>
		/// Reads the MyQuad at Stage/Quad_x_z and returns the name of the piece it currently shows,
		/// or "-" when the cell is empty.
		/// </summary>
		static string Shape(int x, int z)
		{
			GameObject shape = World.Get<MyQuad>("Stage/Quad_" + x + "_" + z).currentGO;
			return shape != null ? shape.name : "-";
		}

		/// <summary>
		/// Each argument is an "x,z" cell, and the results are joined with spaces: Path("2,1",
		/// "3,1") gives "connect_BottomCenter -" once 3,1 has been taken back.
		/// </summary>
		static string Path(params string[] cells) => string.Join(" ", cells.Select(c => Shape(int.Parse(c.Split(',')[0]), int.Parse(c.Split(',')[1]))));

		[Fact]
		public void StrokesFillAnLBackUpCrossOnlyStraightAndUndoAStroke()
		{
			NewGame();
			// a jump of several cells is filled x first, then z
			World.Do("draw 0,0 2,1", "frames 1");
			// From 0,0 to 2,1 the filled cells are 1,0 and 2,0 (x first) and then 2,1. So the path
			// reads start, straight, a curve at 2,0, and the end.
			Assert.Equal("connect_RightCenter straight_LeftRight curve_LeftTop connect_BottomCenter", Path("0,0", "1,0", "2,0", "2,1"));

			// dragging back onto the previous cell takes the tail back
			World.Do("draw 2,1 3,1 2,1", "frames 1");
			// After 2,1 to 3,1 and back to 2,1, cell 3,1 is empty again and 2,1 is the end once
			// more.
			Assert.Equal("connect_BottomCenter -", Path("2,1", "3,1"));

			// a second pass crosses a straight cell, never a turning one
			World.Do("draw 2,1 2,3 1,3 1,-1", "frames 1");
			// This pass runs down the x=1 column through 1,0, which was straight_LeftRight, so 1,0
			// becomes a crossing and the stroke ends at 1,-1.
			Assert.Equal("intersection2_2 connect_TopCenter", Path("1,0", "1,-1"));
			World.Do("send GameUI actionUndo", "frames 1");
			// Undo removes the whole second stroke: 2,2 is empty and 1,0 is straight again, while
			// the first stroke's end at 2,1 stays.
			Assert.Equal("connect_BottomCenter - straight_LeftRight", Path("2,1", "2,2", "1,0"));
			World.Do("draw 2,1 2,2 1,2 1,1 2,1", "frames 1");
			// This loop passes 2,2, 1,2 and 1,1 and comes back onto 2,1, which is not a straight
			// cell. No crossing is made, so 1,1 stays the tail, with a curve at 1,2.
			Assert.Equal("curve_RightBottom connect_TopCenter", Path("1,2", "1,1"));

			// over an earlier straight cell next to the tail, the crossing hint shows while the finger is down
			Camera cam = World.Get<Camera>("Orbit Camera");
			// The press lands 20 scaled pixels below the screen point of world (10,0,0) and is
			// released on that point. DotLine must be active only in between.
			Vector3 s = cam.WorldToScreenPoint(new Vector3(10f, 0f, 0f));
			UICamera.Press(new Vector2(s.x, s.y - MyUtility.ScreenScale() * 20f));
			Engine.Frame();
			Assert.True(World.Obj("DotLine").activeSelf);
			UICamera.Release(new Vector2(s.x, s.y));
			Engine.Frame();
			Assert.False(World.Obj("DotLine").activeSelf);
		}

		[Fact]
		public void LongStraightRunsAreCutAtTheLongestLayout()
		{
			NewGame();
			Build("-11,0 10,0");
			// Cells -11 to 10 are 22 cells: the start, 20 straight cells from -10 to 9, and the
			// goal. The 20 are cut longest first, as 16 (-10 to 5) and then 4 (6 to 9).
			Assert.Equal(new[] { "START@-11,0:RIGHT", "STRAIGHT@-10,0:RIGHTx16", "STRAIGHT@6,0:RIGHTx4", "GOAL@10,0:RIGHT" }, World_());
		}

		[Fact]
		public void TwoCurvesTurningTheSameWayAreAUturnAndOppositeWaysACrank()
		{
			NewGame();
			Build("0,0 2,0 2,1 0,1");
			// The turns at 2,0 and 2,1 bend the same way, so they merge into one UTURN at 2,0, and
			// the straight at 1,1 heads LEFT.
			Assert.Equal(new[] { "START@0,0:RIGHT", "STRAIGHT@1,0:RIGHTx1", "UTURN@2,0:RIGHT", "STRAIGHT@1,1:LEFTx1", "GOAL@0,1:LEFT" }, World_());
			// Trash is followed by a wait of 4 before the next Build draws on the emptied stage.
			World.Do("send GameUI actionTrash", "wait 4");
			Build("0,-2 0,0 1,0 1,2");
			// Going up to 0,0, right to 1,0, then up again bends the opposite ways, so one CRANK
			// at 0,0 replaces the two curves. Sets()[2] is that CRANK.
			Assert.Equal(new[] { "START@0,-2:TOP", "STRAIGHT@0,-1:TOPx1", "CRANK@0,0:TOP", "STRAIGHT@1,1:TOPx1", "GOAL@1,2:TOP" }, World_());
			Assert.False(Sets()[2].isFirstCurveClockwise);
		}

		[Fact]
		public void ACrossingIsTwoHalvesOfOneInterPiece()
		{
			NewGame();
			Build("0,0 2,0 2,2 1,2 1,-1");
			// The path crosses itself at 1,0, so the crossing appears twice in the list: an INTER
			// heading RIGHT on the first pass and one heading BOTTOM on the second.
			Assert.Equal(new[] { "START@0,0:RIGHT", "INTER@1,0:RIGHT", "CURVE@2,0:RIGHT", "STRAIGHT@2,1:TOPx1", "UTURN@2,2:TOP", "STRAIGHT@1,1:BOTTOMx1", "INTER@1,0:BOTTOM", "GOAL@1,-1:BOTTOM" }, World_());
			GimmickSet top = Sets()[1], bottom = Sets()[6];
			Assert.True(top.isFirstCurveClockwise);
			Assert.False(bottom.isFirstCurveClockwise);
			// The first half holds the second as slaveGS and both share a gsname. The second
			// half's inner tap area is inactive.
			Assert.Same(bottom, top.slaveGS);
			Assert.Equal(top.gsname, bottom.gsname);
			Assert.False(bottom.transform.Find("TapArea/TapAreaInner").gameObject.activeSelf);

			// choosing the crossing's piece changes both halves
			string other = GimmickSetUtility.Instance.getUsableGimmickSets(GimmickSet.TYPE.INTER, false).First(p => p.gsname != top.gsname).gsname;
			World.Do("tap 1,0", "wait 1", "send GameUI selectBtn " + other);
			Assert.Equal(other, bottom.gsname);
			// The second half is rebuilt from a single prefab whose name ends in _bottom.
			Assert.EndsWith("_bottom(Clone)", bottom.gimmicks.Single().name);
		}

		[Fact]
		public void LoadingShowsATipOnTheNextLoadsOfTheFirstGamesAndAnAdAfterFive()
		{
			NewGame();
			Build("0,0 2,0");
			// One play and stop completes the first game, so the following load shows the tip.
			World.Do("send GameUI actionPlay", "send GameUI actionStop");
			// after the first game: the tip on adding pieces
			Assert.True(World.Active("GameUI/LoadingPanel/EN/Tips1"));
			World.Do("wait 8");
			Assert.False(World.Active("GameUI/LoadingPanel"));
			// No interstitial is requested after the first game.
			Assert.Equal(0, Define.howManyCallAdmobInterstitial);

			// With the game count preset to 5, the next play and stop request one interstitial and
			// store a non-empty last-interstitial date.
			PlayerPrefs.SetInt(Define.prefKeyHowManyGames, 5);
			World.Do("send GameUI actionPlay", "send GameUI actionStop", "wait 8");
			Assert.Equal(1, Define.howManyCallAdmobInterstitial);
			Assert.NotEqual(string.Empty, PlayerPrefs.GetString(Define.prefKeyLastInterstitialDate));
			Assert.False(World.Active("GameUI/LoadingPanel"));
			Assert.Equal(GameController.STATE.EDIT, Controller.state);
		}

		[Fact]
		public void AnOwnerOfTheNoAdsPackSeesNoAd()
		{
			World.Launch();
			PlayerPrefs.SetInt(Define.prefKeyHowManyGames, 9);
			// Holding the no-ads product's key at the unlock value suppresses the interstitial
			// even after 9 games.
			PlayerPrefs.SetInt(Valrelio.EduApp30.Purchaser.kProductIDNoadsPack, Define.prefValueUnlockInt);
			World.Do("send MyUI actionNewGame", "wait 8");
			Assert.Equal(0, Define.howManyCallAdmobInterstitial);
			Assert.False(World.Active("GameUI/LoadingPanel"));
		}

		[Fact]
		public void ASlotWithoutDataOpensWriteMode()
		{
			World.Launch();
			// Slot 2 holds no data on a fresh launch, so loading it opens WRITE mode with no sets.
			Define.saved_index = 2;
			World.Do("send MyUI loadGame", "wait 8");
			Assert.Equal(GameController.STATE.WRITE, Controller.state);
			Assert.Empty(Sets());
		}
	}
}

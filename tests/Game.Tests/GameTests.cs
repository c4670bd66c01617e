/*
 * Runs the Game scene's main jobs through the host's command script: loading, drawing and fixing a
 * path, choosing pieces, playing and stopping, the camera controls, trash, save and load, and the
 * back key. The shared helpers read the world as the root GimmickSets in Engine.Roots order. They
 * turn each set into a compact text such as "STRAIGHT@1,0:RIGHTx3", so a whole world can be
 * compared as a string array. Build draws one stroke, presses Fix and waits 4, which leaves the
 * game in EDIT mode. GameRuleTests and PieceTests reuse these helpers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The Game scene's jobs, as a player runs them through the host.</summary>
	public class GameTests
	{
		/// <summary>
		/// Path prefix of the English basic panel, which holds the Game screen's buttons.
		/// </summary>
		internal const string UI = "GameUI/BasicPanel/EN/";
		/// <summary>
		/// Looked up again on each use, so it always reads the GameController of the scene that is
		/// currently loaded.
		/// </summary>
		internal static GameController Controller => World.Get<GameController>("GameController");
		/// <summary>
		/// Tests index this list, with 0 as START and the last as GOAL. They rely on Engine.Roots
		/// giving the sets in path order, which the World_ assertions check.
		/// </summary>
		internal static List<GimmickSet> Sets() => Engine.Roots.Select(r => r.GetComponent<GimmickSet>()).Where(g => g != null).ToList();
		/// <summary>
		/// Type, cell and direction, plus "x" and the length for STRAIGHT only: "GOAL@4,2:TOP" or
		/// "STRAIGHT@4,1:TOPx1".
		/// </summary>
		internal static string Data(GimmickSet g) => g.type + "@" + g.x + "," + g.z + ":" + g.dir + (g.type == GimmickSet.TYPE.STRAIGHT ? "x" + g.length : "");
		internal static string[] World_() => Sets().Select(Data).ToArray();
		/// <summary>
		/// Adds the chosen piece name and the first-curve flag, so that comparing before and after
		/// also catches a changed piece choice.
		/// </summary>
		static string[] Pieces() => Sets().Select(g => Data(g) + "/" + g.gsname + "/" + g.isFirstCurveClockwise).ToArray();

		internal static void NewGame()
		{
			World.Launch();
			World.Do("send MyUI actionNewGame", "wait 8");
		}

		internal static void Build(string stroke) => World.Do("draw " + stroke, "send GameUI actionFix", "wait 4");

		/// <summary>
		/// Alpha of the material on the current object of the set's first hit-area child. A
		/// blinking selected set drops below 1, and 1 means it is not selected.
		/// </summary>
		static float Alpha(GimmickSet g) => g.dispHitAreas.transform.GetChild(0).GetComponent<dispHitArea>().currentGO.GetComponent<MeshRenderer>().material.color.a;

		[Fact]
		public void LoadingPreloadsEveryPieceThenOpensWriteMode()
		{
			World.Launch();
			// One second in, the loading panel is still up. Seven more seconds and it is gone.
			World.Do("send MyUI actionNewGame", "wait 1");
			Assert.True(World.Active("GameUI/LoadingPanel"));

			World.Do("wait 7");
			Assert.False(World.Active("GameUI/LoadingPanel"));
			// Every prefab path in the catalogue has been preloaded once.
			Assert.Equal(GimmickSetUtility.Instance.getAllGimmickPrefabPaths().Count, World.Get<PreloadGimmick>("PreloadGimmick").gimmickPrefabs.Count);
			Assert.Equal(GameController.STATE.WRITE, Controller.state);
			Assert.True(World.Active(UI + "Bottom/btn_fix"));
		}

		[Fact]
		public void FixCutsTheDrawnPathIntoLinkedSetsInEditMode()
		{
			NewGame();
			Assert.True(World.Active(UI + "Bottom/Explain1"));
			// The Explain1 hint for drawing is replaced by Explain2 two seconds after the Fix.
			Build("0,0 4,0 4,2");
			World.Do("wait 2");
			Assert.False(World.Active(UI + "Bottom/Explain1"));
			Assert.True(World.Active(UI + "Bottom/Explain2"));

			// From 0,0 to 4,0 and then up to 4,2: cells 1 to 3 form a straight of length 3, the
			// turn at 4,0 is a CURVE, 4,1 is a straight of length 1 heading TOP, and 4,2 is the
			// goal.
			Assert.Equal(new[] { "START@0,0:RIGHT", "STRAIGHT@1,0:RIGHTx3", "CURVE@4,0:RIGHT", "STRAIGHT@4,1:TOPx1", "GOAL@4,2:TOP" }, World_());
			List<GimmickSet> sets = Sets();
			// Neighbouring sets are linked both ways: one set's last object sends next to the
			// following set's first object, which points prev back.
			for (int i = 0; i + 1 < sets.Count; i++)
			{
				Assert.Same(sets[i + 1].firstObject, sets[i].lastObject.GetComponent<CameraTargetSender>().next);
				Assert.Same(sets[i].lastObject, sets[i + 1].firstObject.GetComponent<CameraTargetSender>().prev);
			}
			Assert.Equal(GameController.STATE.EDIT, Controller.state);
			// In EDIT mode every set shows at least one hit area, while the Stage of drawable
			// cells is hidden.
			Assert.All(sets, g => Assert.True(g.dispHitAreas.activeInHierarchy && g.dispHitAreas.transform.childCount > 0));
			Assert.False(World.Active("Stage"));
			Assert.True(World.Active(UI + "btn_play"));
		}

		[Fact]
		public void TappedSetBlinksAndTheChosenPieceRebuildsIt()
		{
			NewGame();
			Build("0,0 4,0");
			GimmickSet straight = Sets()[1];
			// Cell 2,0 lies inside the straight set that spans 1,0 to 3,0.
			World.Do("tap 2,0", "wait 1");

			Transform grid = World.Obj(UI + "Selector/Container/SelectScrollView/Grid").transform;
			string[] offered = grid.Cast<Transform>().Select(t => t.GetComponent<SelectBtn>().id).ToArray();
			// The selector offers exactly the usable straight pieces for length 3, in the
			// utility's order.
			Assert.Equal(GimmickSetUtility.Instance.getUsableStraightGimmickSets(3).Select(p => p.gsname), offered);
			Assert.True(Alpha(straight) < 1f);

			string other = offered.First(id => id != straight.gsname);
			World.Do("send GameUI selectBtn " + other, "frames 1");
			Assert.Equal(other, straight.gsname);
			// Empty prefab paths are skipped. Each remaining path yields a clone named by its last
			// segment, so ".../Domino" becomes "Domino(Clone)".
			List<string> paths = GimmickSetUtility.Instance.getGimmickPrefabPaths(other, 3).Where(s => s != string.Empty).ToList();
			Assert.Equal(paths.Select(s => s.Substring(s.LastIndexOf('/') + 1) + "(Clone)"), straight.gimmicks.Select(g => g.name));
			// The rebuilt set is linked to both neighbours again.
			Assert.Same(straight.firstObject, Sets()[0].lastObject.GetComponent<CameraTargetSender>().next);
			Assert.Same(Sets()[2].firstObject, straight.lastObject.GetComponent<CameraTargetSender>().next);

			World.Do("send GameUI hideSelector", "wait 1");
			Assert.False(World.Active(UI + "Selector"));
			Assert.Equal(1f, Alpha(straight));
		}

		[Fact]
		public void PlayStartsTheRunAndStopRebuildsTheSameWorld()
		{
			NewGame();
			Build("2,1 5,1");
			// Cell 2,1 is the start set, which is given the StartObj piece before playing.
			World.Do("tap 2,1", "wait 1", "send GameUI selectBtn StartObj", "send GameUI hideSelector", "wait 1");
			string[] before = Pieces();
			World.Do("send GameUI actionPlay", "wait 1");

			Assert.Equal(GameController.STATE.CAMERA_AUTO, Controller.state);
			// Play adds one to the stored game count.
			Assert.Equal(1, PlayerPrefs.GetInt(Define.prefKeyHowManyGames));
			bl_CameraOrbit1 orbit = World.Get<bl_CameraOrbit1>("Orbit Camera");
			// The camera follows the released Ball, which has already moved past x = 1 after one
			// second.
			Assert.Equal("Ball", orbit.lasttarget.name);
			Assert.True(orbit.Target.position.x > 1f);
			// The fast-forward button is hidden at first and shows within 20 seconds of play.
			Assert.False(World.Active(UI + "btn_ff"));
			World.Do("wait 20");
			Assert.True(World.Active(UI + "btn_ff"));

			World.Do("send GameUI actionStop", "wait 8");
			Assert.Equal(GameController.STATE.EDIT, Controller.state);
			// Stop followed by a reload rebuilds the same sets with the same piece choices and
			// flags, and no error is logged.
			Assert.Equal(before, Pieces());
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void CameraModeZoomAndJoystickMoveTheOrbitCamera()
		{
			NewGame();
			Build("0,0 3,0");
			World.Do("send GameUI actionPlay", "send GameUI actionCameraMode");
			Assert.Equal(GameController.STATE.CAMERA_MANUAL, Controller.state);
			Assert.True(World.Active(UI + "CrossKey"));

			bl_CameraOrbit1 orbit = World.Get<bl_CameraOrbit1>("Orbit Camera");
			World.Do("wait 2");
			float far = orbit.Distance;
			World.Do("send GameUI pressZoomIn", "wait 1", "send GameUI releaseZoomIn", "wait 2");
			// Holding zoom-in for one second shortens the orbit distance by more than 20.
			Assert.True(orbit.Distance < far - 20f);

			Camera ui = World.Get<Camera>("GameUI/UICamera");
			Vector3 stick = ui.WorldToScreenPoint(World.Obj("GameUI/BasicPanel/JoystickOrbit").transform.position);
			float horizontal = orbit.Horizontal;
			// The pointer sits 30 pixels right of the joystick centre in the UI camera's screen
			// space. Within half a second the orbit's Horizontal falls by more than 10.
			World.Do("pointer " + (stick.x + 30f) + " " + stick.y, "send GameUI pressJoystickOrbit", "wait 0.5");
			Assert.True(orbit.Horizontal < horizontal - 10f);
			World.Do("send GameUI releaseJoystickOrbit");
			// Releasing the joystick puts its knob back at the centre.
			Assert.Equal(Vector3.zero, World.Obj("GameUI/BasicPanel/JoystickOrbit/Joystick").transform.localPosition);

			World.Do("send GameUI actionCameraMode");
			Assert.Equal(GameController.STATE.CAMERA_AUTO, Controller.state);
		}

		[Fact]
		public void TrashCountsDownDeletesTheSetsAndReturnsToWriteMode()
		{
			NewGame();
			Build("0,0 3,0");
			// Trash closes the selector and starts a countdown shown by the bomb sprites.
			World.Do("tap 1,0", "wait 1", "send GameUI actionTrash", "wait 1");
			Assert.False(World.Active(UI + "Selector"));
			Assert.True(World.Active(UI + "Bottom/btn_trash/Fig"));
			Assert.Equal("bomb_2", World.Get<UISprite>(UI + "Bottom/btn_trash/Fig").spriteName);
			// A second press during the countdown leaves the sprite at bomb_2.
			World.Do("send GameUI actionTrash");
			Assert.Equal("bomb_2", World.Get<UISprite>(UI + "Bottom/btn_trash/Fig").spriteName);

			// After 3 seconds the sets are deleted, the icon returns to bomb_en and drawing starts
			// again.
			World.Do("wait 3");
			Assert.Empty(Sets());
			Assert.Equal(GameController.STATE.WRITE, Controller.state);
			Assert.Equal("bomb_en", World.Get<UISprite>(UI + "Bottom/btn_trash/Fig").spriteName);
			Assert.True(World.Active("Stage"));
		}

		[Fact]
		public void SavedWorldShowsOnTheTitleAndLoadsBack()
		{
			NewGame();
			Build("0,0 2,0 2,2 0,2");
			string[] saved = Pieces();
			World.Do("send GameUI actionMenu", "wait 1");
			Assert.True(World.Get<UIButton>("GameUI/MenuPanel/Center/EN/btn_save").isEnabled);
			// Saving to slot 2 writes savedata2.data under the save folder and gives the slot a
			// screenshot texture.
			World.Do("send GameUI actionSave", "wait 1", "send GameUI Save GameUI/SavePanel/EN/Center/Save2", "wait 1");

			Assert.True(File.Exists(Define.path_save_data_dir + "savedata2.data"));
			Assert.True(World.Active("GameUI/SaveDonePanel/EN"));
			Assert.NotNull(World.Get<UITexture>("GameUI/SavePanel/EN/Center/Save2").mainTexture);

			World.Do("send GameUI actionHome", "wait 1", "send MyUI actionLoadDataSelector");
			// The title's load panel shows that screenshot at half the screen width, which is 375
			// on the stub's default 750-wide screen.
			Assert.Equal(Screen.width / 2, World.Get<UITexture>("MyUI/LoadPanel/EN/Center/Save2").mainTexture.width);
			World.Do("send MyUI actionLoad MyUI/LoadPanel/EN/Center/Save2", "wait 8");
			Assert.Equal(GameController.STATE.EDIT, Controller.state);
			Assert.Equal(saved, Pieces());
		}

		[Fact]
		public void BackKeyClosesTheSelectorThenStopsPlayThenGoesHome()
		{
			NewGame();
			Build("0,0 3,0");
			// Escape first closes an open selector.
			World.Do("tap 1,0", "wait 1", "key escape", "wait 1");
			Assert.False(World.Active(UI + "Selector"));

			// During play, Escape stops the run, which brings up the loading panel and then EDIT
			// mode.
			World.Do("send GameUI actionPlay", "key escape");
			Assert.True(World.Active("GameUI/LoadingPanel"));
			World.Do("wait 8");
			Assert.Equal(GameController.STATE.EDIT, Controller.state);

			// In EDIT mode with nothing open, Escape returns to the Title scene.
			World.Do("key escape", "wait 1");
			Assert.Equal("Title", Engine.ActiveScene);
		}
	}
}

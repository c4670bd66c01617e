/*
 * Drives the game's piece scripts through the host's contacts and checks that the run is handed
 * on. The Gimmick tag and the orbit camera's target move from each piece's first object to its
 * last, and then on to the next piece. One test plays a drawn world from start to goal, and one
 * builds every catalogued prefab and touches each scripted part. One checks that
 * CameraTargetSender takes the run only from its prev, and one checks that all thirteen goals
 * finish exactly once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	/// <summary>Job 19: the pieces run on the host's contacts, from the start piece to the goal.</summary>
	public class PieceTests
	{
		/// <summary>
		/// Number of log lines that contain the text, so two mentions on one line count once.
		/// </summary>
		static int Count(string log, string what) => log.Split('\n').Count(l => l.Contains(what));

		/// <summary>The host's path of an object: name@k for the k-th of its name.</summary>
		static string PathOf(GameObject go)
		{
			// The index k counts only siblings of the same name, or roots when there is no parent.
			// The second root named "GimmickSet(Clone)" is "GimmickSet(Clone)@1".
			IEnumerable<GameObject> level = go.transform.parent == null ? Engine.Roots : go.transform.parent.Cast<Transform>().Select(t => t.gameObject);
			string name = go.name + "@" + level.Where(g => g.name == go.name).ToList().IndexOf(go);
			return go.transform.parent == null ? name : PathOf(go.transform.parent.gameObject) + "/" + name;
		}

		/// <summary>
		/// Both paths are quoted because object names such as "GimmickSet(Clone)" carry parentheses
		/// and can carry spaces.
		/// </summary>
		static void Contact(GameObject a, GameObject b) => World.Do("contact \"" + PathOf(a) + "\" \"" + PathOf(b) + "\"");

		static void InGame()
		{
			World.Launch();
			World.Do("send MyUI actionNewGame", "wait 8");
		}

		/// <summary>A piece built from its prefab into a set, as GimmickSet builds it.</summary>
		static Gimmick Piece(string path, Transform set)
		{
			GameObject piece = (GameObject)Object.Instantiate(Resources.Load(path), Vector3.zero, Quaternion.identity);
			piece.transform.parent = set;
			return piece.GetComponent<Gimmick>();
		}

		/// <summary>
		/// A loose body with a collider, tagged Gimmick as the object that currently carries the
		/// run. Callers retag or rename it for other cases.
		/// </summary>
		static GameObject TaggedBall(string name = "ball")
		{
			GameObject ball = new GameObject(name);
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<SphereCollider>();
			ball.tag = "Gimmick";
			return ball;
		}

		/// <summary>
		/// Path prefix of the START pieces' prefabs; a piece whose path starts with it is treated
		/// as a start piece.
		/// </summary>
		static readonly string StartPrefix = GimmickSetDefine.GIMMICK_PREFAB_PATH_PREFIX + GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[0];

		// the names the part scripts look for in what touches them
		static readonly string[] touching = { "ball", "ball", "ball", "floor", "Bg", "drum", "human", "Slope", "SlantEnd", "Funnel", "Hammer", "Domino", "Domino_First", "DominoB", "MagnetL", "SeesawCrankBall", "Semicircle", "Ball_L", "Road" };

		[Fact]
		public void APlayedWorldIsHandedFromStartToGoalByContacts()
		{
			InGame();
			// A start at 0,0 with StartObj, straights and a curve, and a goal at 4,3 with Goal1,
			// then play for one second.
			World.Do("draw 0,0 4,0 4,3", "send GameUI actionFix", "wait 3",
				"tap 0,0", "send GameUI selectBtn StartObj", "tap 4,3", "send GameUI selectBtn Goal1", "send GameUI hideSelector", "wait 1",
				"send GameUI actionPlay", "wait 1");
			List<GimmickSet> sets = Engine.Roots.Select(r => r.GetComponent<GimmickSet>()).Where(s => s != null).ToList();
			bl_CameraOrbit1 cam = World.Get<bl_CameraOrbit1>("Orbit Camera");

			// the start piece has let its ball go: tagged, followed by the camera, and the set's last object
			GameObject run = sets[0].lastObject;
			Assert.Equal("Ball", run.name);
			Assert.True(run.CompareTag("Gimmick"));
			Assert.Same(run, cam.lasttarget);
			// The start set's Stopper is inactive once the ball is let go.
			Assert.False(World.Active("GimmickSet(Clone)@0/start/Stopper"));
			// Only the middle sets are walked; the start has already released the run and the goal
			// is touched below.
			foreach (GimmickSet set in sets.Skip(1).Take(sets.Count - 2))
			{
				foreach (Gimmick piece in set.gimmicks.Select(g => g.GetComponent<Gimmick>()))
				{
					// The carrier touches the piece's first object, which takes the tag, and then
					// the first object touches the last. At each step the previous holder loses
					// the tag and the camera follows the new one.
					Contact(run, piece.firstObject);
					Contact(piece.firstObject, piece.lastObject);
					Assert.False(run.CompareTag("Gimmick"));
					run = piece.lastObject;
					Assert.True(run.CompareTag("Gimmick"));
					Assert.Same(run, cam.lasttarget);
				}
			}

			// The goal set's only gimmick is the goal piece, and its Flag child becomes the final
			// carrier.
			GameObject goal = sets[sets.Count - 1].gimmicks[0];
			GameObject flag = goal.transform.Find("Flag").gameObject;
			string log = World.Logged(() =>
			{
				Contact(run, goal);
				World.Do("wait 6");
				// the flag, now tagged, touches the goal again: it is finished already
				Contact(flag, goal);
				World.Do("wait 2");
			});
			Assert.False(run.CompareTag("Gimmick"));
			Assert.True(flag.CompareTag("Gimmick"));
			Assert.Same(flag, cam.lasttarget);
			Assert.Equal(1, Count(log, "PlayOneShot se_goalLogoClip"));
			Assert.Equal(1, Count(log, "Stop bgm_"));
			Assert.Equal(1, Count(log, "Particles_Snow: Play"));
			Assert.Equal(1, Count(log, "Particle_Star: Play"));
			// the lid has opened, the flag risen and the banner unrolled; no tween is left running
			Assert.True(Quaternion.Angle(Quaternion.Euler(130f, 0f, 0f), goal.transform.Find("Lid").localRotation) < 0.1f);
			Assert.Equal(10f, flag.transform.localPosition.y, 3);
			Assert.Equal(1f, goal.transform.Find("Flag2").localScale.z, 3);
			Assert.Empty(goal.GetComponentsInChildren<iTween>());
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void EveryPieceScriptRunsOnItsPlaceholderAndHandsTheTagOn()
		{
			InGame();
			Transform set = new GameObject("set").transform;
			// Every prefab in the catalogue is instantiated into one shared set and keyed by its
			// path.
			Dictionary<string, Gimmick> pieces = GimmickSetUtility.Instance.getAllGimmickPrefabPaths().ToDictionary(p => p, p => Piece(p, set));
			// One frame passes before any contact is made.
			World.Do("frames 1");
			HashSet<Type> ran = new HashSet<Type>();
			foreach (KeyValuePair<string, Gimmick> p in pieces)
			{
				Gimmick g = p.Value;
				bool start = p.Key.StartsWith(StartPrefix);
				if (start)
				{
					// GimmickSet.playStart
					g.transform.Find("Trigger").SendMessage("GimmickStart");
					Assert.NotNull(g.lastObject.GetComponent<CameraTargetSender>());
				}
				else
				{
					// the previous piece's last object, linked as GameController links the sets
					GameObject ball = TaggedBall();
					g.firstObject.GetComponent<CameraTargetSender>().prev = ball;
					Engine.Contact(ball, g.firstObject);
					Assert.True(g.firstObject.CompareTag("Gimmick") && !ball.CompareTag("Gimmick"), p.Key);
					Engine.Contact(g.firstObject, g.lastObject);
					Assert.True(g.lastObject.CompareTag("Gimmick") && !g.firstObject.CompareTag("Gimmick"), p.Key);
				}
				// then every part of it that carries a script of the game is touched, again and again
				foreach (MonoBehaviour script in g.GetComponentsInChildren<MonoBehaviour>().Where(m => m.GetType().Assembly == typeof(GameController).Assembly))
				{
					ran.Add(script.GetType());
					// Skipped parts were already handled above, except that a start piece's last
					// object is still touched here.
					if (script is Gimmick || script is CameraTargetSender || script.gameObject == g.firstObject || script.gameObject == g.lastObject && !start) continue;
					// The other parts of a start piece also get GimmickStart, since the Trigger
					// already has it.
					if (start && script.gameObject.name != "Trigger") script.SendMessage("GimmickStart", SendMessageOptions.DontRequireReceiver);
					foreach (string name in touching)
					{
						GameObject other = TaggedBall(name);
						// Each name touches the part twice, once plainly and once with the third
						// argument set to true.
						Engine.Contact(other, script.gameObject);
						Engine.Contact(other, script.gameObject, true);
					}
				}
			}
			// Fifteen seconds let every start piece's moving part get going.
			World.Do("wait 15");

			// each START piece has set its moving part going, tagged: the set's last object
			foreach (KeyValuePair<string, Gimmick> p in pieces.Where(p => p.Key.StartsWith(StartPrefix)))
			{
				Assert.True(p.Value.lastObject.CompareTag("Gimmick"), p.Key);
			}
			// every piece script of src/ was on a placeholder
			Assert.Equal(new string[0], typeof(GameController).Assembly.GetTypes()
				.Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && t.Namespace == null && !ran.Contains(t) && !NotPieces.Contains(t.Name)).Select(t => t.Name));
			Assert.Empty(Engine.Errors);
		}

		// the scripts of the screens and the game (DestroyFx is the reward effect's; no piece of the
		// catalogue is a DishBall)
		static readonly string[] NotPieces = { "DishBall", "MyQuad", "TitleScript", "UIScript", "GameController", "TouchController3", "GridGenerator", "GimmickSet", "MySound", "LineScript", "PleaseListener", "PreloadGimmick", "RewardVideoAdManager", "SetupAds", "BookBtn", "BookGimmickBtn", "AddGimmickBtn", "SelectBtn", "CrossKeyArrow", "dispHitArea", "FoldoutList", "PlayCamera", "bl_CameraOrbit1", "DestroyFx" };

		[Fact]
		public void CameraTargetSenderTakesTheRunOnlyFromItsPrevAndTheDominoThenFalls()
		{
			InGame();
			Gimmick domino = Piece("Gimmick/Straight/Domino", new GameObject("set").transform);
			World.Do("frames 1");
			GameObject first = domino.firstObject, prev = TaggedBall("prev"), stranger = TaggedBall("stranger");
			first.GetComponent<CameraTargetSender>().prev = prev;
			bl_CameraOrbit1 cam = World.Get<bl_CameraOrbit1>("Orbit Camera");

			// The stranger is not this sender's prev, so it keeps the tag, the first object stays
			// untagged and no sound plays.
			string log = World.Logged(() => Engine.Contact(stranger, first));
			Assert.True(stranger.CompareTag("Gimmick"));
			Assert.False(first.CompareTag("Gimmick"));
			// An untagged prev does not pass the run either.
			prev.tag = "Untagged";
			log += World.Logged(() => Engine.Contact(prev, first));
			Assert.False(first.CompareTag("Gimmick"));
			Assert.Equal(0, Count(log, "se_domino"));

			prev.tag = "Gimmick";
			// A tagged prev passes the tag to the first object, the camera follows it, and the
			// domino sound plays once.
			log = World.Logged(() => Engine.Contact(prev, first));
			Assert.True(first.CompareTag("Gimmick"));
			Assert.False(prev.CompareTag("Gimmick"));
			Assert.Same(first, cam.lasttarget);
			Assert.Equal(1, Count(log, "PlayOneShot se_domino"));
			// The domino's body stays non-kinematic at 2.9 seconds and is kinematic by 3.1.
			World.Do("wait 2.9");
			Assert.False(first.GetComponent<Rigidbody>().isKinematic);
			World.Do("wait 0.2");
			Assert.True(first.GetComponent<Rigidbody>().isKinematic);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void EachGoalFinishesOnceOnATaggedContactWithParticlesOnlyWhenShadowIsOn()
		{
			InGame();
			bl_CameraOrbit1 cam = World.Get<bl_CameraOrbit1>("Orbit Camera");
			// Every goal is checked with the shadow setting both off (0) and on (1).
			foreach (int shadow in new[] { 0, 1 })
			{
				PlayerPrefs.SetInt(Define.prefKeyShadow, shadow);
				for (int i = 1; i <= 13; i++)
				{
					// Goal1 to Goal13, each built into a fresh set.
					Gimmick goal = Piece("Gimmick/Goal/Goal" + i, new GameObject("set").transform);
					World.Do("frames 1");
					GameObject untagged = TaggedBall(), run = TaggedBall(), late = TaggedBall();
					untagged.tag = "Untagged";
					string name = "Goal" + i + " shadow " + shadow;
					// An untagged contact does not finish the goal, so nothing is played.
					Assert.Equal(0, Count(World.Logged(() => { Engine.Contact(untagged, goal.gameObject); World.Do("wait 1"); }), "PlayOneShot"));
					string log = World.Logged(() =>
					{
						// Two tagged contacts arrive together. Only the first finishes the goal
						// and loses its tag, while the late one keeps it.
						Engine.Contact(run, goal.gameObject);
						Engine.Contact(late, goal.gameObject);
						World.Do("wait 6");
					});
					Assert.False(run.CompareTag("Gimmick"), name);
					Assert.True(late.CompareTag("Gimmick"), name);
					// The camera ends on an object parented to the goal.
					Assert.True(cam.lasttarget.transform.parent == goal.transform, name);
					Assert.True(Count(log, "PlayOneShot se_goalLogoClip") == 1, name);
					// Snow plays once with shadow on and never with it off, and the star effect
					// never plays with shadow off.
					Assert.True(Count(log, "Particles_Snow: Play") == shadow, name);
					Assert.True(shadow == 1 || !log.Contains("Particle_Star"), name);
					// The goal's set is destroyed before the next goal is built.
					Object.Destroy(goal.transform.parent.gameObject);
				}
			}
			Assert.Empty(Engine.Errors);
		}
	}
}

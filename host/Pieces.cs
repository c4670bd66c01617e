// The pieces of contraption, as blank placeholder prefabs (their art is missing). Each carries
// Gimmick with a first and a last object holding CameraTargetSender, so the run is handed on from
// the previous piece to "first", from "first" to "last", and from "last" to the next piece. Where
// a script of the game has the piece's name, the placeholder carries it (on the child "Trigger" for
// a START piece) with a blank child object in each of its GameObject fields. The scripts of the
// piece's parts (StartObjBall, Goal5Flag, ...) sit on those fields or on a blank child of their own.
// A START piece's lastObject is the part its script sets moving. Domino sits on first and last,
// where CameraTargetSender sends it "attack".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static class Pieces
	{
		static readonly string[] variantSuffixes = { "_top", "_bottom", "_LR", "_RL", "_L", "_R" };

		// Pieces whose script is named otherwise than the piece.
		static readonly Dictionary<string, string> scriptOfPiece = new Dictionary<string, string>
		{
			{ "JumpBall", "JumpBallTrigger" }, { "DentSlopeBall", "DentSlope" }, { "FunnelBallTube", "FunnelTube" }, { "CarStraight", "CarTrigger" },
			{ "BallInter2_top", "BallInter2_1" }, { "BallInter2_bottom", "BallInter2_2" },
			{ "StepsDominoCar_1", "StepsDominoCarTrigger" }, { "WindingBallStart", "BallTrigger" },
		};

		// The part that each START script sets moving: the piece's lastObject. "+": the scene tags it
		// "Gimmick", as the script does not.
		static readonly Dictionary<string, string> startMovingPart = new Dictionary<string, string>
		{
			{ "StartObj", "Ball" }, { "StartObj2", "FallObj+" }, { "StartObj3", "Domino+" }, { "StepsStart", "Cube" },
			{ "FunnelStart", "Ball" }, { "CubeTowerStart", "Cubes1+" }, { "SeesawStart", "Cube" }, { "RobotStart", "Robot" },
			{ "BasketStart", "Ball" }, { "ScrewStart", "Ball+" }, { "SmartphonesStart", "Smartphone" }, { "ClockStart", "clock" },
		};

		// Part scripts not named after their piece's script and a field of it (piece script.field).
		static readonly Dictionary<string, string> partOf = new Dictionary<string, string>
		{
			{ "JumpBall", "JumpBallTrigger.Ball" }, { "BallInter2_Ball", "BallInter2_2.Ball" }, { "BallJumpBall", "BallJumpCrank.Ball" }, { "BasketBall", "BasketStart.Ball" },
			{ "Boomerang", "BoomerangUturn.Boomerang" }, { "CapsuleBall", "CapsuleSlopeBall.Ball" },
			{ "CapsuleSlopeTube", "CapsuleSlopeBall.Tube" }, { "Car", "CarTrigger.Car" }, { "FallObj", "StartObj2.FallObj" },
			{ "Smartphones", "SmartphonesStart.Smartphone" }, { "StartObj2__", "StartObj2.Hammer" },
			{ "StepsDominoCar", "StepsDominoCarTrigger.Car" }, { "TriggerBloon", "SpearBloon.Bloon" },
		};

		// Components that a script gets from its own object (or, "script.field", from a field's
		// object) beyond the blank's.
		static readonly Dictionary<string, string> extraComponents = new Dictionary<string, string>
		{
			{ "BallBoundCrank_Ball", "SphereCollider" }, { "BasketBall", "SphereCollider" }, { "BallwarpInterBottom.Ball2", "SphereCollider" },
			{ "Boomerang", "MeshCollider iTweenEvent" }, { "CylinderCrankCylinder", "CapsuleCollider" }, { "CarBallMove2", "Rigidbody" },
		};

		public static void RegisterAll()
		{
			List<string> paths = GimmickSetUtility.Instance.getAllGimmickPrefabPaths();
			foreach (string element in Enum.GetNames(typeof(GimmickSetElement)))
			{
				string path = GimmickSetDefine.GIMMICK_PREFAB_PATH_PREFIX + GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[1] + element;
				if (!paths.Contains(path)) paths.Add(path);
			}
			HashSet<Type> own = new HashSet<Type>(paths.Select(p => ScriptFor(p.Substring(p.LastIndexOf('/') + 1))).Where(t => t != null));
			parts = allScripts.Where(t => !own.Contains(t)).Select(t => PartOf(t, own)).Where(p => p != null).ToLookup(p => p.piece);
			foreach (string path in paths) Engine.RegisterResource(path, Build(path));
		}

		static string Key(string name) => name.Replace("_", "").ToLowerInvariant();

		static readonly Type[] allScripts = typeof(GameController).Assembly.GetTypes().Where(t => typeof(MonoBehaviour).IsAssignableFrom(t)).ToArray();

		// the scripts that may be a piece's own, by name without case and '_'
		static readonly Dictionary<string, Type> scripts = allScripts.Where(t => !partOf.ContainsKey(t.Name)).ToDictionary(t => Key(t.Name));

		/// <summary>
		/// The game's script for a piece: the one named like it (case and '_' aside), else without its
		/// orientation suffix, else without its number (Screw1, LoopBall_2); or the one it is known by.
		/// </summary>
		public static Type ScriptFor(string pieceName)
		{
			string known;
			if (scriptOfPiece.TryGetValue(pieceName, out known)) return scripts[Key(known)];
			string name = pieceName;
			foreach (string suffix in variantSuffixes)
			{
				if (name.EndsWith(suffix)) { name = name.Substring(0, name.Length - suffix.Length); break; }
			}
			foreach (string candidate in new[] { pieceName, name, name.TrimEnd("0123456789".ToCharArray()) })
			{
				Type t;
				if (scripts.TryGetValue(Key(candidate), out t)) return t;
			}
			return null;
		}

		/// <summary>A part script: the piece script it belongs to, the field it sits on, else the name of its own new part.</summary>
		class Part
		{
			public Type piece, script;
			public string field, newName;
		}

		static ILookup<Type, Part> parts;

		static Part PartOf(Type script, HashSet<Type> pieceScripts)
		{
			string place;
			if (partOf.TryGetValue(script.Name, out place))
			{
				string[] pieceField = place.Split('.');
				return new Part { piece = scripts[Key(pieceField[0])], script = script, field = pieceField[1], newName = pieceField[1] };
			}
			// else named after the piece's script (the longest such) and, maybe, the field it sits on: Goal5Flag
			Type piece = pieceScripts.Where(m => Key(script.Name).StartsWith(Key(m.Name))).OrderByDescending(m => m.Name.Length).FirstOrDefault();
			return piece == null ? null : new Part { piece = piece, script = script, field = script.Name.Substring(piece.Name.Length).Trim('_'), newName = script.Name };
		}

		static GameObject Build(string path)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			bool isStart = path.StartsWith(GimmickSetDefine.GIMMICK_PREFAB_PATH_PREFIX + GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[0]);
			Type script = ScriptFor(name);
			string moving = null;
			bool isStartWithPart = isStart && script != null && startMovingPart.TryGetValue(script.Name, out moving);
			GameObject root = SceneTree.Build(name + " : Gimmick\n  first : CameraTargetSender BoxCollider Rigidbody" + (isStartWithPart ? "" : "\n  last : CameraTargetSender BoxCollider Rigidbody"))[0];
			Gimmick gimmick = root.GetComponent<Gimmick>();
			gimmick.firstObject = root.transform.Find("first").gameObject;
			if (!isStartWithPart)
			{
				gimmick.lastObject = root.transform.Find("last").gameObject;
				gimmick.lastObject.GetComponent<CameraTargetSender>().prev = gimmick.firstObject;
			}
			if (script == null) return root;
			if (script.GetMethod("attack", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) != null)
			{
				// a domino: CameraTargetSender sends it "attack" on its own object
				gimmick.firstObject.AddComponent(script);
				gimmick.lastObject.AddComponent(script);
				return root;
			}

			GameObject holder = isStart ? SceneTree.Build("Trigger : BoxCollider", root.transform)[0] : root;
			Dictionary<string, GameObject> fields = Fill(holder.AddComponent(script), root.transform, null, holder);
			foreach (Part part in parts[script])
			{
				GameObject on = FieldOrBlank(fields, part.field, part.newName, root.transform);
				Fill(on.AddComponent(part.script), root.transform, fields, holder);
			}
			if (isStartWithPart)
			{
				GameObject last = FieldOrBlank(fields, moving.TrimEnd('+'), moving.TrimEnd('+'), root.transform);
				last.AddComponent<CameraTargetSender>();
				if (moving.EndsWith("+")) last.tag = "Gimmick";
				gimmick.lastObject = last;
			}
			return root;
		}

		/// <summary>The object in a piece's field of that name, or a new blank part.</summary>
		static GameObject FieldOrBlank(Dictionary<string, GameObject> fields, string field, string newName, Transform parent)
		{
			GameObject go;
			if (!fields.TryGetValue(field.ToLowerInvariant(), out go)) fields[field.ToLowerInvariant()] = go = Blank(newName, parent);
			return go;
		}

		/// <summary>
		/// Gives each serialized field of the script a blank value of its type. A part shares the
		/// objects of its piece's fields of the same name, and its field "trigger" is the object that
		/// carries the piece's script. Returns the objects by field name.
		/// </summary>
		static Dictionary<string, GameObject> Fill(Component script, Transform parent, Dictionary<string, GameObject> piece, GameObject holder)
		{
			Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
			string extra;
			if (extraComponents.TryGetValue(script.GetType().Name, out extra)) Add(script.gameObject, extra);
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					string key = f.Name.ToLowerInvariant();
					GameObject go = null;
					if (f.FieldType == typeof(GameObject))
					{
						if (piece == null || !piece.TryGetValue(key, out go)) go = piece != null && key == "trigger" ? holder : Blank(f.Name, parent);
						f.SetValue(script, go);
						objects[key] = go;
					}
					else if (f.FieldType == typeof(GameObject[]))
					{
						GameObject[] blanks = { Blank(f.Name + "0", parent), Blank(f.Name + "1", parent) };
						f.SetValue(script, blanks);
						objects[key + "0"] = blanks[0];
						objects[key + "1"] = blanks[1];
					}
					else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
					else if (f.FieldType == typeof(PhysicMaterial)) f.SetValue(script, new PhysicMaterial { name = f.Name });
					if (go != null && extraComponents.TryGetValue(script.GetType().Name + "." + f.Name, out extra)) Add(go, extra);
				}
			}
			return objects;
		}

		static void Add(GameObject go, string components)
		{
			foreach (string c in components.Split(' ')) go.AddComponent(SceneTree.FindType(c));
		}

		static GameObject Blank(string name, Transform parent)
		{
			return SceneTree.Build(name + " : Rigidbody BoxCollider MeshRenderer ParticleSystem AudioSource", parent)[0];
		}
	}
}

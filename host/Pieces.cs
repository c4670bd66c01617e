// The pieces of contraption, as blank placeholder prefabs (their art is missing). Each carries
// Gimmick with a first and a last object holding CameraTargetSender, so the run is handed on from
// the previous piece to "first", from "first" to "last", and from "last" to the next piece. Where
// a script of the game has the piece's name, the placeholder carries it (on the child "Trigger" for
// a START piece) with a blank child object in each of its GameObject fields.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static class Pieces
	{
		static readonly string[] variantSuffixes = { "_top", "_bottom", "_LR", "_RL", "_L", "_R" };

		public static void RegisterAll()
		{
			List<string> paths = GimmickSetUtility.Instance.getAllGimmickPrefabPaths();
			foreach (string element in Enum.GetNames(typeof(GimmickSetElement)))
			{
				string path = GimmickSetDefine.GIMMICK_PREFAB_PATH_PREFIX + GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[1] + element;
				if (!paths.Contains(path)) paths.Add(path);
			}
			foreach (string path in paths) Engine.RegisterResource(path, Build(path));
		}

		/// <summary>The game's script for a piece: the one named like it, without its orientation suffix.</summary>
		public static Type ScriptFor(string pieceName)
		{
			string name = pieceName;
			foreach (string suffix in variantSuffixes)
			{
				if (name.EndsWith(suffix)) { name = name.Substring(0, name.Length - suffix.Length); break; }
			}
			Type t = typeof(GameController).Assembly.GetType(name);
			return t != null && typeof(MonoBehaviour).IsAssignableFrom(t) ? t : null;
		}

		static GameObject Build(string path)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			bool isStart = path.StartsWith(GimmickSetDefine.GIMMICK_PREFAB_PATH_PREFIX + GimmickSetDefine.GIMMICKSET_TYPE_PREFIXS[0]);
			GameObject root = SceneTree.Build(name + " : Gimmick\n  first : CameraTargetSender BoxCollider\n  last : CameraTargetSender BoxCollider")[0];
			Gimmick gimmick = root.GetComponent<Gimmick>();
			gimmick.firstObject = root.transform.Find("first").gameObject;
			gimmick.lastObject = root.transform.Find("last").gameObject;
			gimmick.lastObject.GetComponent<CameraTargetSender>().prev = gimmick.firstObject;

			Type script = ScriptFor(name);
			GameObject holder = isStart ? SceneTree.Build("Trigger : BoxCollider", root.transform)[0] : root;
			if (script != null) Fill(holder.AddComponent(script), root.transform);
			return root;
		}

		/// <summary>Gives each serialized field of the piece's script a blank value of its type.</summary>
		static void Fill(Component script, Transform parent)
		{
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.FieldType == typeof(GameObject)) f.SetValue(script, Blank(f.Name, parent));
					else if (f.FieldType == typeof(GameObject[])) f.SetValue(script, new[] { Blank(f.Name + "0", parent), Blank(f.Name + "1", parent) });
					else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
					else if (f.FieldType == typeof(PhysicMaterial)) f.SetValue(script, new PhysicMaterial { name = f.Name });
				}
			}
		}

		static GameObject Blank(string name, Transform parent)
		{
			return SceneTree.Build(name + " : Rigidbody BoxCollider MeshRenderer ParticleSystem AudioSource", parent)[0];
		}
	}
}

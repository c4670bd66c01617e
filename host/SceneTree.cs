// Builds the objects of a scene or a prefab from an indented outline, standing in for the scene
// files that the engine would load. One object a line:
//   [-]Name [: Component Component ... layer=N tag=T]
// Two spaces of indent make a child; a leading '-' makes the object inactive; a name holding {L}
// is built twice, for JA and EN, with {L} replaced in its whole subtree.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
	public static class SceneTree
	{
		class Node
		{
			public string line;
			public List<Node> children = new List<Node>();
		}

		public static List<GameObject> Build(string outline, Transform parent = null)
		{
			Node root = new Node();
			Stack<KeyValuePair<int, Node>> stack = new Stack<KeyValuePair<int, Node>>();
			stack.Push(new KeyValuePair<int, Node>(-1, root));
			foreach (string raw in outline.Split('\n'))
			{
				string text = raw.TrimEnd('\r');
				if (text.Trim().Length == 0) continue;
				int depth = (text.Length - text.TrimStart(' ').Length) / 2;
				while (stack.Peek().Key >= depth) stack.Pop();
				Node node = new Node { line = text.Trim() };
				stack.Peek().Value.children.Add(node);
				stack.Push(new KeyValuePair<int, Node>(depth, node));
			}
			List<GameObject> built = new List<GameObject>();
			foreach (Node n in root.children) built.AddRange(Make(n, parent, null));
			return built;
		}

		static IEnumerable<GameObject> Make(Node node, Transform parent, string lang)
		{
			if (lang == null && node.line.Contains("{L}"))
			{
				return Make(node, parent, "JA").Concat(Make(node, parent, "EN")).ToList();
			}
			string line = lang == null ? node.line : node.line.Replace("{L}", lang);
			string[] halves = line.Split(new[] { " : " }, 2, StringSplitOptions.None);
			string name = halves[0].Trim();
			bool inactive = name.StartsWith("-");
			GameObject go = new GameObject(inactive ? name.Substring(1) : name);
			if (parent != null) go.transform.SetParent(parent, false);
			if (halves.Length > 1)
			{
				foreach (string token in halves[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (token.StartsWith("layer=")) go.layer = int.Parse(token.Substring(6));
					else if (token.StartsWith("tag=")) go.tag = token.Substring(4);
					else go.AddComponent(FindType(token));
				}
			}
			foreach (Node child in node.children) Make(child, go.transform, lang).ToList();
			if (inactive) go.SetActive(false);
			return new[] { go };
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>A component type of the game or of the stand-ins, by its simple name.</summary>
		public static Type FindType(string name)
		{
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			foreach (Type candidate in typeof(GameController).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()))
			{
				if (candidate.Name == name && typeof(Component).IsAssignableFrom(candidate)) t = candidate;
			}
			if (t == null) throw new ArgumentException("no component type " + name);
			types[name] = t;
			return t;
		}

		/// <summary>An object of the running scene by its full path from a root, active or not.</summary>
		public static GameObject Obj(string path)
		{
			string[] parts = path.Split(new[] { '/' }, 2);
			foreach (GameObject root in Engine.Roots)
			{
				if (root.name != parts[0]) continue;
				if (parts.Length == 1) return root;
				Transform t = root.transform.Find(parts[1]);
				if (t != null) return t.gameObject;
			}
			return null;
		}

		public static T Get<T>(string path) where T : Component
		{
			GameObject go = Obj(path);
			if (go == null) throw new ArgumentException("no object " + path);
			return go.GetComponent<T>();
		}

		/// <summary>Sets a field of a component as the scene file would.</summary>
		public static void Set(object target, string field, object value)
		{
			System.Reflection.FieldInfo f = null;
			for (Type t = target.GetType(); t != null && f == null; t = t.BaseType)
			{
				f = t.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			}
			if (f == null) throw new ArgumentException(target.GetType().Name + " has no field " + field);
			f.SetValue(target, value);
		}
	}
}

// The host's commands: what a player's finger, the physics engine and the device would do.
// Objects are named by their path from a root ("MyUI/BasicPanel/Title"); a segment "name@k" picks
// the k-th (from 0) of several children of that name; a path with spaces goes in double quotes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Every command reads its own arguments from the split line. Commands that act like input call
	/// Engine.Frame once afterwards, so the game's per-frame code runs before the next command is
	/// read.
	/// </summary>
	public static class Commands
	{
		/// <summary>Runs one command line; returns false for quit.</summary>
		public static bool Run(string line)
		{
			List<string> args = Split(line);
			// A blank line or one starting with "#" runs nothing and keeps the host going.
			if (args.Count == 0 || args[0].StartsWith("#")) return true;
			// Only the command name is lowercased, so command names ignore case but paths, method
			// names and text keep theirs.
			string cmd = args[0].ToLowerInvariant();
			try
			{
				switch (cmd)
				{
					// A missing required argument indexes past the list and throws
					// ArgumentOutOfRangeException. Run catches it and prints it, so a short "send"
					// line reports an error instead of ending the host.
					case "send": Send(args[1], args[2], args.Count > 3 ? args[3] : null); Engine.Frame(); break;
					// All "x,z" cells are parsed before any press, so a malformed number fails
					// before the stroke starts.
					case "draw": Draw(args.Skip(1).Select(Cell).ToList()); break;
					case "tap": Tap(Cell(args[1])); Engine.Frame(); break;
					case "contact": Engine.Contact(Find(args[1]), Find(args[2]), args.Count > 3 && args[3] == "exit"); Engine.Frame(); break;
					// Any arguments after "key" are ignored; it always presses Escape.
					case "key": Input.PressKey(KeyCode.Escape); Engine.Frame(); break;
					// The words are rejoined with single spaces, so runs of spaces collapse unless
					// the text is quoted.
					case "type": TouchScreenKeyboard.Type(string.Join(" ", args.Skip(1))); Engine.Frame(); break;
					case "pointer": Input.mousePosition = new Vector3(Num(args[1]), Num(args[2]), 0f); Engine.Frame(); break;
					// "wait" takes seconds as an invariant-culture float such as "1.5", and
					// "frames" takes a whole count. Neither adds the extra frame the input
					// commands do.
					case "wait": Engine.Run(Num(args[1])); break;
					case "frames": Engine.Frames(int.Parse(args[1])); break;
					case "show": Console.Write(Show(Find(args[1]), 0, false)); break;
					// Without a path, every root is printed with all its descendants; "show"
					// prints only the one object's own line.
					case "tree": Console.Write(args.Count > 1 ? Show(Find(args[1]), 0, true) : string.Concat(Engine.Roots.Select(r => Show(r, 0, true)))); break;
					case "quit": return false;
					default: Console.WriteLine("unknown command: " + cmd); break;
				}
			}
			catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is ArgumentOutOfRangeException)
			{
				Console.WriteLine("error: " + ex.Message);
			}
			// Even a command that succeeded ends the host when the game asked to quit while it
			// ran.
			return !Engine.QuitRequested;
		}

		/// <summary>
		/// A double quote toggles quoting and is dropped, and spaces inside quotes stay in the
		/// argument. `any` lets "" become an empty argument, while several unquoted spaces in a row
		/// add nothing. Example: `send "MyUI/A B" go` gives send, MyUI/A B, go.
		/// </summary>
		static List<string> Split(string line)
		{
			List<string> args = new List<string>();
			StringBuilder cur = new StringBuilder();
			bool quoted = false, any = false;
			foreach (char c in line.Trim())
			{
				if (c == '"') { quoted = !quoted; any = true; }
				else if (c == ' ' && !quoted) { if (any) args.Add(cur.ToString()); cur.Clear(); any = false; }
				else { cur.Append(c); any = true; }
			}
			if (any) args.Add(cur.ToString());
			return args;
		}

		/// <summary>
		/// The invariant culture makes "0.5" parse the same on every system locale.
		/// </summary>
		static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

		/// <summary>
		/// "3,-2" gives x 3 and z -2; Draw and Tap place a cell at world (x*10, 0, z*10).
		/// </summary>
		static Vector2Int Cell(string s)
		{
			string[] xz = s.Split(',');
			return new Vector2Int(int.Parse(xz[0]), int.Parse(xz[1]));
		}

		public struct Vector2Int
		{
			public int x, z;
			public Vector2Int(int x, int z) { this.x = x; this.z = z; }
		}

		/// <summary>An object by path, active or not.</summary>
		public static GameObject Find(string path)
		{
			// Matching starts among Engine.Roots, and each segment searches only the children of
			// the previous match. For "Save@2", at is 4 and the suffix parses, so the name is
			// "Save" and index 2 skips two earlier matches. A leading "@" or a non-numeric suffix
			// stays part of the name.
			string[] parts = path.Split('/');
			IEnumerable<GameObject> level = Engine.Roots;
			GameObject found = null;
			foreach (string part in parts)
			{
				string name = part;
				int index = 0;
				int at = part.LastIndexOf('@');
				if (at > 0 && int.TryParse(part.Substring(at + 1), out index)) name = part.Substring(0, at);
				found = level.Where(g => g.name == name).Skip(index).FirstOrDefault();
				if (found == null) throw new ArgumentException("no object " + path);
				// The children are copied now, so the next segment searches only this object's
				// direct children.
				level = found.transform.Cast<Transform>().Select(t => t.gameObject).ToList();
			}
			return found;
		}

		/// <summary>A button press: calls the method on the object's script, with the argument the button holds.</summary>
		static void Send(string path, string method, string arg)
		{
			GameObject go = Find(path);
			// Components are tried in order. The first one with a method of that name taking no
			// parameters (no argument) or exactly one (with an argument) is called, and the rest
			// are skipped.
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
				if (m == null) continue;
				object[] values = arg == null ? null : new[] { Convert(arg, m.GetParameters()[0].ParameterType) };
				// An exception thrown inside the called method is logged, not rethrown, so a
				// failing handler still counts as sent and is not reported as "no method".
				try { m.Invoke(mb, values); }
				catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
				return;
			}
			throw new ArgumentException(path + " has no method " + method);
		}

		/// <summary>
		/// A GameObject parameter takes an object path resolved by Find. An enum takes a member
		/// name in any case. Other types go through ChangeType with the invariant culture, so "2"
		/// becomes int 2 and "true" becomes bool true.
		/// </summary>
		static object Convert(string arg, Type type)
		{
			if (type == typeof(GameObject)) return Find(arg);
			if (type.IsEnum) return Enum.Parse(type, arg, true);
			if (type == typeof(string)) return arg;
			return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
		}

		/// <summary>One finger stroke over grid cells: press on the first, move over each, release.</summary>
		static void Draw(List<Vector2Int> cells)
		{
			// The camera is looked up as the root object "Orbit Camera" each time, so this works
			// only while the Game scene is loaded.
			Camera cam = Find("Orbit Camera").GetComponent<Camera>();
			Func<Vector2Int, Vector2> screen = c =>
			{
				Vector3 s = cam.WorldToScreenPoint(new Vector3(c.x * 10f, 0f, c.z * 10f));
				// TouchController3 casts its ray 20 scaled pixels above the finger.
				return new Vector2(s.x, s.y - MyUtility.ScreenScale() * 20f);
			};
			// The finger presses on the first cell, drags over each later cell, and releases on
			// the last, with one frame after each step. A single cell presses and releases in one
			// spot; an empty list fails at cells[0] before any input.
			UICamera.Press(screen(cells[0]));
			Engine.Frame();
			foreach (Vector2Int c in cells.Skip(1))
			{
				UICamera.Drag(screen(c));
				Engine.Frame();
			}
			UICamera.Release(screen(cells[cells.Count - 1]));
			Engine.Frame();
		}

		/// <summary>A tap on a gimmick set's tap area over a grid cell.</summary>
		static void Tap(Vector2Int cell)
		{
			RaycastHit hit;
			// The ray starts 500 units above the cell centre and runs 1000 down, hitting only
			// colliders on the tap-area layer.
			if (!Physics.Raycast(new Vector3(cell.x * 10f, 500f, cell.z * 10f), Vector3.down, out hit, 1000f, 1 << Scenes.TapAreaLayer))
			{
				Console.WriteLine("nothing to tap at " + cell.x + "," + cell.z);
				return;
			}
			// The hit collider sits below its gimmick set, so the parent chain is walked up to the
			// first GimmickSet. If none is found, the tap does nothing and prints nothing.
			for (Transform t = hit.collider.transform; t != null; t = t.parent)
			{
				GimmickSet gs = t.GetComponent<GimmickSet>();
				if (gs != null) { gs.tapped(); return; }
			}
		}

		/// <summary>The screen: objects, whether active, and what their widgets and scripts hold.</summary>
		public static string Show(GameObject go, int depth, bool children)
		{
			StringBuilder sb = new StringBuilder();
			// Indentation is two spaces per depth. "(hidden)" means the object is active itself
			// but an ancestor is not; "(inactive)" means the object itself is switched off.
			sb.Append(new string(' ', depth * 2)).Append(go.name).Append(go.activeInHierarchy ? "" : go.activeSelf ? " (hidden)" : " (inactive)");
			if (go.tag != "Untagged") sb.Append(" tag=").Append(go.tag);
			foreach (Component c in go.GetComponents<Component>())
			{
				// The else-if chain adds at most one note per component, and a label's text is
				// printed even when empty.
				if (c is UILabel label) sb.Append(" text=\"").Append(label.text).Append('"');
				else if (c is UISprite sprite && sprite.spriteName != null) sb.Append(" sprite=").Append(sprite.spriteName);
				else if (c is UIButton button && !button.isEnabled) sb.Append(" disabled");
				else if (c is UITexture tex && tex.mainTexture != null) sb.Append(" texture=").Append(tex.mainTexture.width).Append('x').Append(tex.mainTexture.height);
				else if (c is MonoBehaviour && c.GetType().Assembly == typeof(GameController).Assembly) sb.Append(Fields(c));
			}
			sb.Append('\n');
			if (children)
			{
				foreach (Transform t in go.transform) sb.Append(Show(t.gameObject, depth + 1, true));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Only public instance fields declared on the script's own class, not inherited ones, and
		/// only of enum, string, bool or int type are printed. Example: " [GameController
		/// state=EDIT allowFF=False]".
		/// </summary>
		static string Fields(Component c)
		{
			StringBuilder sb = new StringBuilder(" [").Append(c.GetType().Name);
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				Type t = f.FieldType;
				if (t.IsEnum || t == typeof(string) || t == typeof(bool) || t == typeof(int)) sb.Append(' ').Append(f.Name).Append('=').Append(f.GetValue(c));
			}
			return sb.Append(']').ToString();
		}
	}
}

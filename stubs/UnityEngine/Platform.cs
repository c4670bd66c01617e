// Stand-in for Unity's platform services: Time, Input, Application, Screen, PlayerPrefs, Resources,
// Debug, the on-screen keyboard, scene management and the inspector attributes. The stand-in
// device is set by environment variables (see README): STUB_DATA_DIR, STUB_LANGUAGE,
// STUB_PLATFORM, STUB_SCREEN.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Input as the host sets it: the pointer, held mouse buttons, touches and keys pressed this frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly HashSet<int> buttons = new HashSet<int>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly List<Touch> touches = new List<Touch>();

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButton(int button) => buttons.Contains(button);
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		/// <summary>
		/// Always 0 in this stub, whatever the axis name; Unity returns the axis's current input
		/// value.
		/// </summary>
		public static float GetAxis(string axisName) => 0f;

		// host side
		public static void SetMouseButton(int button, bool down) { if (down) buttons.Add(button); else buttons.Remove(button); }
		public static void PressKey(KeyCode key) { keysDown.Add(key); }
		public static void SetTouches(params Touch[] list) { touches.Clear(); touches.AddRange(list); }
		internal static void EndFrame() { keysDown.Clear(); }
		internal static void Reset() { keysDown.Clear(); buttons.Clear(); touches.Clear(); mousePosition = Vector3.zero; }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { English = 10, Japanese = 22 }

	public static class Application
	{
		static string Setting(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		public static int targetFrameRate { get; set; }
		/// <summary>
		/// A fixed identifier in this stub; Unity returns the identifier the app was built with.
		/// </summary>
		public static string bundleIdentifier => "com.example.game";
		/// <summary>
		/// Always reports a local-area connection in this stub; Unity reports the device's current
		/// reachability, including NotReachable.
		/// </summary>
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
		public static RuntimePlatform platform
		{
			get
			{
				RuntimePlatform p;
				return Enum.TryParse(Setting("STUB_PLATFORM", "Android"), true, out p) ? p : RuntimePlatform.Android;
			}
		}
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage l;
				return Enum.TryParse(Setting("STUB_LANGUAGE", "English"), true, out l) ? l : SystemLanguage.English;
			}
		}
		public static string persistentDataPath
		{
			get
			{
				string path = Setting("STUB_DATA_DIR", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameData"));
				Directory.CreateDirectory(path);
				return path;
			}
		}
		public static void LoadLevel(string name) => Engine.RequestScene(name);
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Screen
	{
		static int Size(int index)
		{
			string v = Environment.GetEnvironmentVariable("STUB_SCREEN");
			string[] parts = string.IsNullOrEmpty(v) ? new string[0] : v.ToLowerInvariant().Split('x');
			int n;
			if (parts.Length == 2 && int.TryParse(parts[index], out n) && n > 0) return n;
			// Without a valid STUB_SCREEN such as 1080x1920, this stub reports 750 by 1334; Unity
			// reports the real screen size.
			return index == 0 ? 750 : 1334;
		}
		public static int width => Size(0);
		public static int height => Size(1);
	}

	/// <summary>Preferences kept in memory and written to a file under persistentDataPath by Save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;

		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
						: new Dictionary<string, JsonElement>();
				}
				return values;
			}
		}

		static void Set(string key, object value) { Values[key] = JsonSerializer.SerializeToElement(value); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			JsonElement e;
			return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "")
		{
			JsonElement e;
			return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		}
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteAll() => Values.Clear();
		public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		/// <summary>Forgets what is in memory; the next read comes from the file.</summary>
		public static void Reload() { values = null; }
	}

	public static class Resources
	{
		public static Object Load(string path) => Engine.LoadResource(path);
		public static T Load<T>(string path) where T : Object => Engine.LoadResource(path) as T;
		public static ResourceRequest LoadAsync(string path) => new ResourceRequest { _asset = Engine.LoadResource(path), doneFrame = Engine.FrameCount + 1 };
		public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest { _asset = Engine.LoadResource(path) as T, doneFrame = Engine.FrameCount + 1 };
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		/// <summary>
		/// The context object is ignored here; Unity uses it to point at that object in the editor.
		/// </summary>
		public static void Log(object message, Object context) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
		public static void LogWarning(object message, Object context) => Console.WriteLine("Warning: " + message);
		public static void LogError(object message)
		{
			Engine.Errors.Add(message == null ? "null" : message.ToString());
			Console.WriteLine("Error: " + message);
		}
		public static void LogException(Exception ex)
		{
			Engine.Errors.Add(ex.ToString());
			Console.WriteLine("Exception: " + ex);
		}
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The on-screen keyboard: the host types its text with Type, which also sets done.</summary>
	public class TouchScreenKeyboard
	{
		public static TouchScreenKeyboard current;
		public string text = string.Empty;
		public bool done;
		/// <summary>
		/// Only the text is kept in this stub: the other arguments are ignored and no keyboard is
		/// shown, whereas Unity opens the on-screen keyboard with those options.
		/// </summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			current = new TouchScreenKeyboard { text = text };
			return current;
		}
		public static bool Type(string text)
		{
			if (current == null || current.done) return false;
			current.text = text;
			current.done = true;
			return true;
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
		public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
	}
}

namespace UnityEngine.UI
{
	// The game names this namespace (using UnityEngine.UI) but uses none of its types.
	internal static class NamespaceMarker { }
}

using System;
using System.IO;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>A fresh launch of the game on the stand-in device, driven by the host's commands.</summary>
	public static class World
	{
		/// <summary>A new data folder and an empty engine, as on a phone where the app was never run.</summary>
		public static void Fresh(string language = "English")
		{
			string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("STUB_DATA_DIR", dir);
			Environment.SetEnvironmentVariable("STUB_LANGUAGE", language);
			Environment.SetEnvironmentVariable("STUB_PLATFORM", null);
			Environment.SetEnvironmentVariable("STUB_WEB_BASE", null);
			Reset();
		}

		/// <summary>An empty engine and the program's statics as a new process has them; the data folder stays.</summary>
		static void Reset()
		{
			Engine.Reset();
			// the program's statics, as a new process has them
			Define.saved_index = 0;
			Define.isBackToLoading = false;
			Define.howManyCallAdmobInterstitial = 0;
			TitleScript.tapCount = 0;
			TitleScript.tapFFCount = 0;
			foreach (string f in new[] { "m_StoreController", "m_StoreExtensionProvider" })
			{
				typeof(Valrelio.EduApp30.Purchaser).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			}
		}

		/// <summary>Starts the game as the host does and runs the commands.</summary>
		public static void Launch(string language = "English")
		{
			Fresh(language);
			Program.Start();
		}

		/// <summary>The game started again on the same device.</summary>
		public static void Relaunch()
		{
			Reset();
			Program.Start();
		}

		public static void Do(params string[] commands)
		{
			foreach (string c in commands) Commands.Run(c);
		}

		/// <summary>Runs the action and returns what the game printed meanwhile.</summary>
		public static string Logged(Action run)
		{
			TextWriter console = Console.Out;
			StringWriter log = new StringWriter();
			Console.SetOut(log);
			try { run(); }
			finally { Console.SetOut(console); }
			return log.ToString();
		}

		public static string Logged(params string[] commands) => Logged(() => Do(commands));

		public static GameObject Obj(string path) => Commands.Find(path);
		public static bool Active(string path) => Obj(path).activeInHierarchy;
		public static T Get<T>(string path) where T : Component => Obj(path).GetComponent<T>();
	}
}

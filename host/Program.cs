// The host example: does the engine's part. It registers the scenes and prefabs, loads "Title",
// then reads one command a line from standard input (see README) and prints the log.
using System;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static void Main()
		{
			Start();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + line);
				if (!Commands.Run(line)) break;
			}
		}

		/// <summary>Registers everything and loads the Title scene, as the engine does at launch.</summary>
		public static void Start()
		{
			Scenes.Register();
			Engine.LoadSceneNow("Title");
			Engine.Frames(2);
		}
	}
}

// Stand-in for the Unity player's start: makes the start object (GameInitializer) and runs the frame loop until quit.
using System;
using System.IO;
using gartaVel.Engine.Log;
using UnityEngine;
using UnityEngine.StandIn;

namespace Player
{
	static class Program
	{
		/// <summary>dotnet run --project stubs/Player [-- --data DIR]; DIR holds persistentDataPath and PlayerPrefs (default ./PlayerData).</summary>
		static int Main(string[] args)
		{
			for (int i = 0; i < args.Length - 1; ++i)
			{
				if (args[i] == "--data")
				{
					Engine.DataPath = Path.GetFullPath(args[i + 1]);
				}
			}
			Directory.CreateDirectory(Engine.DataPath);

			new GameObject("GameInitializer").AddComponent<GameInitializer>();
			new FrameLoop().Run();

			// The logger's worker is a foreground thread: without this the process would not end.
			LoggerLT.EndLogger();
			return 0;
		}
	}
}

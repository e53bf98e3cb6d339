// Stand-in for UnityEngine.Application: the data folder of the run, frame rate, opened URLs (recorded, not opened) and quit.
using System.Collections.Generic;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The URLs OpenURL got, in order, so a run can see them.</summary>
		public static readonly List<string> OpenedURLs = new List<string>();

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(Engine.DataPath);
				return Engine.DataPath;
			}
		}

		public static int targetFrameRate { get; set; } = -1;

		/// <summary>Asks the host to end the frame loop (Engine.QuitRequested).</summary>
		public static void Quit()
		{
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			OpenedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}
	}
}

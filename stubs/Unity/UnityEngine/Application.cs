// Stand-in for UnityEngine.Application: the data folder of the run, frame rate and opened URLs (recorded, not opened).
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

		public static void OpenURL(string url)
		{
			OpenedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}
	}
}

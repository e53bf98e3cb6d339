// Stand-in for UnityEngine.Time: frame time kept by the engine loop, and real time since start.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		/// <summary>Seconds the last frame took (set by the engine loop).</summary>
		public static float deltaTime { get; internal set; }

		/// <summary>Game time at the start of this frame (the sum of the frame deltas).</summary>
		public static float time { get; internal set; }

		public static float realtimeSinceStartup
		{
			get { return (float)clock.Elapsed.TotalSeconds; }
		}
	}
}

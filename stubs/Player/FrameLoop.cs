// Stand-in for the Unity player loop's host side: about 30 frames a second, with the typed commands of standard input run between frames.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine.StandIn;

namespace Player
{
	class FrameLoop
	{
		const double FrameSeconds = 1.0 / 30.0;

		/// <summary>Unity's cap on one frame's delta, so a slow frame does not jump game time.</summary>
		const double MaximumDeltaTime = 1.0 / 3.0;

		readonly BlockingCollection<string> lines = new BlockingCollection<string>();
		readonly Stopwatch clock = Stopwatch.StartNew();
		readonly Commands commands;
		double waitUntil;

		public FrameLoop()
		{
			commands = new Commands(seconds => waitUntil = clock.Elapsed.TotalSeconds + seconds);
		}

		/// <summary>Runs until "quit", the end of standard input or Application.Quit.</summary>
		public void Run()
		{
			Thread reader = new Thread(ReadLines) { IsBackground = true };
			reader.Start();

			double last = clock.Elapsed.TotalSeconds;
			while (Engine.QuitRequested == false)
			{
				while (clock.Elapsed.TotalSeconds >= waitUntil && lines.TryTake(out string line))
				{
					if (line == null || commands.Run(line) == false)
					{
						return;
					}
				}

				double now = clock.Elapsed.TotalSeconds;
				Engine.Frame((float)Math.Min(now - last, MaximumDeltaTime));
				last = now;

				double rest = FrameSeconds - (clock.Elapsed.TotalSeconds - now);
				if (rest > 0)
				{
					Thread.Sleep(TimeSpan.FromSeconds(rest));
				}
			}
		}

		/// <summary>Standard input, one command a line; its end is given as null (taken as quit).</summary>
		void ReadLines()
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				lines.Add(line);
			}
			lines.Add(null);
		}
	}
}

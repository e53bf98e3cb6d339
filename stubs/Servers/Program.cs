// Stand-in servers' program: starts the stand-in chat server, game server and patch server on 127.0.0.1.
using System;
using System.IO;
using System.Threading;

namespace Servers
{
	static class Program
	{
		static int Arg(string[] args, string name, int fallback)
		{
			int i = Array.IndexOf(args, name);
			return i >= 0 && i + 1 < args.Length ? int.Parse(args[i + 1]) : fallback;
		}

		static void Main(string[] args)
		{
			int chatPort = Arg(args, "--chat-port", 5101);
			int gamePort = Arg(args, "--game-port", 5102);
			int patchPort = Arg(args, "--patch-port", 5103);
			Game.DataTransferRoutes.CodeValidity = TimeSpan.FromSeconds(Arg(args, "--transfer-code-seconds", 48 * 3600));
			// Each stand-in server is started here.
			new Chat.ChatServer(chatPort).Start();
			new Game.GameServer(gamePort).Start();
			new Patch.PatchServer(patchPort, Path.Combine(AppContext.BaseDirectory, "Patch")).Start();
			Console.WriteLine("stand-in servers running; Ctrl+C ends them");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}

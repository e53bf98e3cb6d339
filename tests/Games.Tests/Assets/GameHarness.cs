// Test host of the game layer: the stand-in servers on free ports, a copy of Resources pointing
// the client at them (and of the patch server's folder), and the frame loop run until a condition holds.
using System;
using System.IO;
using System.Threading;
using Servers;
using Servers.Chat;
using Servers.Game;
using Servers.Patch;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Games.Tests.Assets
{
	/// <summary>The engine stand-in is one static world: tests that run frames share this collection.</summary>
	[CollectionDefinition("Engine", DisableParallelization = true)]
	public class EngineCollection { }

	public sealed class GameHarness : IDisposable
	{
		public readonly GameServer GameServer;
		public readonly Servers.Chat.ChatServer ChatServer;
		public readonly PatchServer PatchServer;
		/// <summary>The patch server's own copy of its folder, for a test to change and Load again.</summary>
		public readonly string PatchFolder;
		readonly string root = Path.Combine(Path.GetTempPath(), "games-tests-" + Guid.NewGuid().ToString("N"));

		/// <param name="gameServerRunning">false: the settings name a port nothing listens on (so too patchServerRunning).</param>
		public GameHarness(bool gameServerRunning = true, int chatHoldMilliseconds = 2000, bool patchServerRunning = true)
		{
			GameServer = new GameServer(HttpStandIn.FreePort());
			ChatServer = new Servers.Chat.ChatServer(HttpStandIn.FreePort(), chatHoldMilliseconds);
			PatchFolder = Path.Combine(root, "Patch");
			CopyFolder(Path.Combine(AppContext.BaseDirectory, "Patch"), PatchFolder);
			PatchServer = new PatchServer(HttpStandIn.FreePort(), PatchFolder);
			if (gameServerRunning)
				GameServer.Start();
			ChatServer.Start();
			if (patchServerRunning)
				PatchServer.Start();

			string resources = Path.Combine(root, "Resources");
			CopyFolder(Path.Combine(AppContext.BaseDirectory, "Resources"), resources);
			File.WriteAllText(Path.Combine(resources, "ClientSettings.json"),
				"{\"GameServerUrl\":\"http://127.0.0.1:" + GameServer.Port + "\",\"ChatServerUrl\":\"http://127.0.0.1:" + ChatServer.Port +
				"\",\"PatchServerUrl\":\"http://127.0.0.1:" + PatchServer.Port + "/LTPatchFiles/\"}");
			Engine.ResourcesPath = resources;
			Resources.UnloadUnusedAssets();
			UseDevice("device1");
		}

		/// <summary>Points persistentDataPath and PlayerPrefs at this device's own folder.</summary>
		public void UseDevice(string name)
		{
			Engine.DataPath = Path.Combine(root, name);
			Directory.CreateDirectory(Engine.DataPath);
		}

		/// <summary>Starts the game as the Player does, taps OK on the patch download's question and runs frames until the start is done.</summary>
		public void StartGame()
		{
			ClearScene();
			new GameObject("GameInitializer").AddComponent<GameInitializer>();
			Engine.Frame(0.05f);
			RunUntil(() => GameInitializer.IsInitialized || PatchQuestion() != null);
			PatchQuestion()?.OnButtonClicked_OK();
			RunUntil(() => GameInitializer.IsInitialized);
		}

		/// <summary>The patch download's question, once it is open.</summary>
		public UiWinSimpleConfirm PatchQuestion()
		{
			var confirm = MainUiConnector.Instance?.WindowStack.Peek() as UiWinSimpleConfirm;
			return confirm != null && confirm.CurrentState == UiWindow.WindowState.Open ? confirm : null;
		}

		/// <summary>Runs frames of 50 ms until the condition holds; fails after the time-out.</summary>
		public void RunUntil(Func<bool> condition, double timeoutSeconds = 15)
		{
			DateTime end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
			while (!condition())
			{
				Assert.True(DateTime.UtcNow < end, "condition not reached in time");
				Frames(0.05);
			}
		}

		/// <summary>Runs game time forward in 50 ms frames, letting web replies arrive.</summary>
		public void Frames(double seconds)
		{
			for (double t = 0; t < seconds; t += 0.05)
			{
				Engine.Frame(0.05f);
				Thread.Sleep(5);
			}
		}

		public T Find<T>(string path) where T : Component
		{
			GameObject gameObject = GameObject.Find(path);
			return gameObject == null ? null : gameObject.GetComponent<T>();
		}

		static void ClearScene()
		{
			foreach (GameObject gameObject in Engine.Roots)
				UnityEngine.Object.Destroy(gameObject);
			Engine.Frame(0.05f);
		}

		static void CopyFolder(string from, string to)
		{
			foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
			{
				string target = Path.Combine(to, Path.GetRelativePath(from, file));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target);
			}
		}

		public void Dispose()
		{
			ClearScene();
			GameServer.Stop();
			ChatServer.Stop();
			PatchServer.Stop();
			try { Directory.Delete(root, true); } catch (IOException) { }
		}
	}
}

/*
 * Checks how the client patches itself at start against the harness's patch server, saving
 * everything into Application.persistentDataPath. It first requests bytes 0-5 of the patch list to
 * read the version, then the whole list and each changed bundle, or one bundles.zip when many
 * bundles changed. AddBundle writes extra bundles into the server's folder and PatchServer.Load
 * picks them up. StartUntilPatchQuestion stops at the patch question so a test can answer it. The
 * rest covers CRC retries, large-patch prompts, server failures, zip extraction, the build target,
 * atlases and icon textures.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Inn.Network.API.Definitions.PacketInfo;
using UnityEngine;
using Xunit;

namespace Games.Tests.Assets
{
	[Collection("Engine")]
	public class PatchTests
	{
		const string ListPath = "/LTPatchFiles/STAGE/patchlist_client_fennerastage.txt";
		const string Bundles = "/LTPatchFiles/STAGE/Android/";

		/// <summary>
		/// Reads a downloaded file's bytes by its name in the data folder.
		/// </summary>
		static byte[] DataFile(string name) => File.ReadAllBytes(Path.Combine(Application.persistentDataPath, name));

		static void AddBundle(GameHarness harness, string bundle, string entry, byte[] data, string target = "Android")
		{
			// Bundles sit under a folder named for the build target, "Android" unless given.
			string folder = Path.Combine(harness.PatchFolder, "LTPatchFiles", "STAGE", target, bundle);
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(Path.Combine(folder, entry), data);
		}

		static void StartUntilPatchQuestion(GameHarness harness)
		{
			new GameObject("GameInitializer").AddComponent<GameInitializer>();
			harness.RunUntil(() => harness.PatchQuestion() != null);
		}

		[Fact]
		public void AFirstStartDownloadsEachChangedBundleAndTheListAndASecondStartOnlyReadsTheVersion()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				var received = harness.PatchServer.Received;
				// The first two requests are the ranged version read and the whole list, which has
				// no range.
				Assert.Equal(new[] { (ListPath, "bytes=0-5"), (ListPath, null) }, received.Take(2));
				int bundles = harness.PatchServer.Files.Keys.Count(path => path.EndsWith(".unity3d"));
				Assert.Equal(bundles, received.Skip(2).Count(r => r.Path.EndsWith(".unity3d")));
				// Beyond the list, only the .unity3d bundles are requested, one request each.
				Assert.Equal(2 + bundles, received.Count);
				Assert.Equal(harness.PatchServer.Files[ListPath], DataFile("patchlist_client_fennerastage.txt"));
				Assert.Equal(harness.PatchServer.Files[Bundles + "prefab.atlas_common.unity3d"], DataFile("prefab.atlas_common.unity3d"));
				ResourceManager resourceManager = GameInstance.Instance.ResourceManager;
				Assert.Equal("Downloading 100%", resourceManager.LoadingProgressValue.text);
				Assert.False(resourceManager.PatchLoadingBar.gameObject.activeSelf);
				Assert.False(resourceManager.TitlePanel.SkipButton.activeSelf);

				received.Clear();
				harness.StartGame();
				// With the version unchanged, a second start makes only the ranged read.
				Assert.Equal(new[] { (ListPath, "bytes=0-5") }, received);
			}
		}

		[Fact]
		public void AHundredChangedBundlesComeAsTheTargetsPackWhichIsUnzippedIntoTheDataFolder()
		{
			using (var harness = new GameHarness())
			{
				// A hundred changed bundles make the client fetch the target's bundles.zip instead
				// of each bundle. The zip is removed once it is unpacked.
				for (int i = 0; i < 100; ++i)
					AddBundle(harness, "texture.filler" + i + ".unity3d", "Filler" + i + ".png.txt", new byte[] { 1 });
				harness.PatchServer.Load();
				harness.StartGame();

				Assert.Equal(new[] { Bundles + "bundles.zip" }, harness.PatchServer.Received.Skip(2).Select(r => r.Path));
				Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.zip"));
				Assert.Equal(harness.PatchServer.Files[Bundles + "texture.filler99.unity3d"], DataFile("texture.filler99.unity3d"));
				Assert.Equal(harness.PatchServer.Files[ListPath], DataFile("patchlist_client_fennerastage.txt"));
				Assert.NotNull(GameInstance.Instance.ResourceManager.AtlasLoader.GetAtlas("Common"));
			}
		}

		[Fact]
		public void ABundleWhoseCrcDoesNotMatchTheListIsDownloadedAgainWhenThePlayerAsks()
		{
			using (var harness = new GameHarness())
			{
				string path = Bundles + "prefab.atlas_common.unity3d";
				byte[] good = harness.PatchServer.Files[path];
				// The served bytes are swapped under a lock on Files.
				lock (harness.PatchServer.Files)
					harness.PatchServer.Files[path] = new byte[] { 1, 2, 3 };
				StartUntilPatchQuestion(harness);
				harness.PatchQuestion().OnButtonClicked_OK();
				harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() is UiWinSimpleNotification);
				// The mismatching CRC brings a notification. Half a second later there is still
				// only one request, so nothing retries until the player accepts.
				harness.Frames(0.5);
				Assert.Equal(1, harness.PatchServer.Received.Count(r => r.Path == path));
				lock (harness.PatchServer.Files)
					harness.PatchServer.Files[path] = good;
				((UiWinSimpleNotification)MainUiConnector.Instance.WindowStack.Peek()).OnButtonClicked_OK();
				harness.RunUntil(() => GameInitializer.IsInitialized);

				Assert.Equal(2, harness.PatchServer.Received.Count(r => r.Path == path));
				Assert.Equal(good, DataFile("prefab.atlas_common.unity3d"));
			}
		}

		[Fact]
		public void APatchOverTenMegabytesIsAskedInMBAndPlaysTheTitleSceneWithASkipButtonAtTheEnd()
		{
			using (var harness = new GameHarness())
			{
				// Eleven MiB of seeded random bytes keep the patch over ten megabytes and the same
				// on every run.
				byte[] noise = new byte[11 * 1024 * 1024];
				new System.Random(1).NextBytes(noise);
				AddBundle(harness, "texture.big.unity3d", "Big.png.txt", noise);
				harness.PatchServer.Load();
				StartUntilPatchQuestion(harness);
				Assert.Matches(@"^There is a 11\.\d\dMB update", harness.PatchQuestion().MessageLabel.text);

				// Cancel asks whether to quit; cancelling that asks for the patch again.
				harness.PatchQuestion().OnButtonClicked_Cancel();
				// This waits on the message text, since each step reuses the question window type.
				harness.RunUntil(() => harness.PatchQuestion()?.MessageLabel.text == ConstString.UI_ApplicationExitMsg);
				harness.PatchQuestion().OnButtonClicked_Cancel();
				harness.RunUntil(() => harness.PatchQuestion()?.MessageLabel.text.StartsWith("There is") == true);

				MainTitlePanel title = GameInstance.Instance.ResourceManager.TitlePanel;
				Assert.False(title.LoadingScene.gameObject.activeSelf);
				harness.PatchQuestion().OnButtonClicked_OK();
				harness.Frames(0.1);
				Assert.True(title.LoadingScene.gameObject.activeSelf);
				Assert.False(title.SkipButton.activeSelf);
				harness.RunUntil(() => GameInitializer.IsInitialized, 60);
				// The skip button appears only once initialization completes.
				Assert.True(title.SkipButton.activeSelf);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void AnUnreachablePatchServerOrAMissingListShowsTheErrorPopupAndTheStartStopsThere(bool listMissing)
		{
			// When listMissing is false the patch server is not running, so it is unreachable.
			// When true it runs but has no list. Both cases must end on the same popup.
			using (var harness = new GameHarness(patchServerRunning: listMissing))
			{
				lock (harness.PatchServer.Files)
					harness.PatchServer.Files.Remove(ListPath);
				new GameObject("GameInitializer").AddComponent<GameInitializer>();
				harness.RunUntil(() => MainUiConnector.Instance != null && MainUiConnector.Instance.WindowStack.Peek() is UiWinErrorNotification);
				var popup = (UiWinErrorNotification)MainUiConnector.Instance.WindowStack.Peek();
				Assert.Equal("Download PatchList Failed, Please Restart the game", popup.MessageLabel.text);
				harness.Frames(0.5);
				Assert.False(GameInitializer.IsInitialized);
				// After the failure, initialization never completes and no patch list is saved.
				Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "patchlist_client_fennerastage.txt")));
			}
		}

		[Fact]
		public void AZipThatCannotBeUnpackedIsPassedOverAndKeptForTheNextStart()
		{
			using (var harness = new GameHarness())
			{
				// A folder stands where the zip's file would go.
				Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "texture.blocked.unity3d"));
				using (ZipArchive zip = ZipFile.Open(Path.Combine(Application.persistentDataPath, "bundles.zip"), ZipArchiveMode.Create))
					zip.CreateEntry("texture.blocked.unity3d");
				harness.StartGame();
				// The entry cannot be written over the folder, yet the start completes and the zip
				// is kept.
				Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "bundles.zip")));
			}
		}

		[Fact]
		public void AnAssetIsDownloadedForTheGamesBuildTarget()
		{
			using (var harness = new GameHarness())
			{
				AddBundle(harness, "prefab.atlas_common.unity3d", "Atlas_Common.prefab.txt", new byte[] { 7 }, "iOS");
				harness.PatchServer.Load();
				harness.StartGame();
				// buildTargetName is changed after the start, so DownloadAssetFile reads from the
				// iOS folder.
				GameInstance.Instance.buildTargetName = "iOS";
				Assert.Equal(harness.PatchServer.Files["/LTPatchFiles/STAGE/iOS/prefab.atlas_common.unity3d"], GameInstance.Instance.ResourceManager.DownloadAssetFile("prefab.atlas_common"));
			}
		}

		[Fact]
		public void TheStartLoadsTheDefaultAtlasAndAnEventAtlasComesAndGoesWithItsEvent()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				AtlasLoader loader = GameInstance.Instance.ResourceManager.AtlasLoader;
				Assert.Equal("Atlas_Common", loader.GetAtlas("Common").spriteMaterial.name);
				Assert.Null(loader.GetAtlas("Summer"));

				EventInfo events = GameInstance.Instance.PlayerData.AccountData.EventInfo;
				// The event atlas is present only while the event spans now. Its begin is two
				// hours ago and its end is the given number of hours from now.
				Action<int> reloadWithEventEndingInHours = hours =>
				{
					events.CollaborationDungeonEventInfo = new EventTimeInfo { EventBeginTime = TimeManager.Now.AddHours(-2), EventEndTime = TimeManager.Now.AddHours(hours) };
					bool reloaded = false;
					loader.ReloadEventAtlas(() => reloaded = true);
					harness.RunUntil(() => reloaded);
				};
				reloadWithEventEndingInHours(1);
				Material summerMaterial = loader.GetAtlas("Summer").spriteMaterial;
				Assert.Equal("Atlas_Summer", summerMaterial.name);

				reloadWithEventEndingInHours(-1);
				Assert.Null(loader.GetAtlas("Summer"));
				// Unity's == treats a destroyed object as null, so this shows the old material was
				// destroyed, not just dropped.
				Assert.True(summerMaterial == null);
				Assert.NotNull(loader.GetAtlas("Common").spriteMaterial);

				reloadWithEventEndingInHours(1);
				Assert.Equal("Atlas_Summer", loader.GetAtlas("Summer").spriteMaterial.name);

				// A prefab that does not load gives no atlas, and nothing throws for its material.
				reloadWithEventEndingInHours(-1);
				// Deleting the downloaded bundle makes the next reload fail to load its prefab.
				File.Delete(Path.Combine(Application.persistentDataPath, "prefab.atlas_summer.unity3d"));
				var log = new StringWriter();
				TextWriter console = Console.Error;
				// Console.Error is captured to check for logged exceptions, and restored in
				// finally even if the reload throws.
				Console.SetError(log);
				try { reloadWithEventEndingInHours(1); }
				finally { Console.SetError(console); }
				Assert.Null(loader.GetAtlas("Summer"));
				Assert.DoesNotContain("[Exception]", log.ToString());
			}
		}

		[Fact]
		public void AnIconLoadsFromItsBundleAndTheIconItReplacesIsReleasedThroughItsManager()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				GameInstance game = GameInstance.Instance;
				UITexture icon = new GameObject("icon").AddComponent<UITexture>();
				// Runs the texture coroutine on ResourceManager, lets a tenth of a second pass,
				// and returns what the icon then shows.
				Func<System.Collections.IEnumerator, Texture> show = routine =>
				{
					game.ResourceManager.StartCoroutine(routine);
					harness.Frames(0.1);
					return icon.mainTexture;
				};

				Texture skill = show(game.SkillIconTextureResourceManager.SetTextureCoroutine(icon, "Icon_Skill_Slash"));
				Assert.Equal("Icon_Skill_Slash", skill.name);
				Texture item = show(game.ItemIconTextureResourceManager.SetTextureCoroutine(icon, "Icon_AdventTicket"));
				Assert.Equal("Icon_AdventTicket", item.name);
				// Replacing the skill icon destroys the skill texture, which Unity's == then
				// reports as null.
				Assert.True(skill == null);

				// An item icon's bundle is only reserved for release, until the pool releases all.
				show(game.SkillIconTextureResourceManager.SetTextureCoroutine(icon, "Icon_Skill_Slash"));
				// The item texture survives its replacement until ReleaseAll on the reservation
				// pool destroys it.
				Assert.True(item != null);
				game.TextureResourceCacheRemoveReservationPool.ReleaseAll();
				harness.Frames(0.1);
				Assert.True(item == null);
			}
		}
	}
}

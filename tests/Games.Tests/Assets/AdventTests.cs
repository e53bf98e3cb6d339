using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Inn.Network.API.Definitions.PacketInfo;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Games.Tests.Assets
{
	/// <summary>
	/// The tests change static state such as Engine.ResourcesPath and GameInstance.Instance, and
	/// xUnit runs the tests of one collection one after another.
	/// </summary>
	[Collection("Engine")]
	public class AdventTests
	{
		/// <summary>Starts the game with the server's account changed once, before it is first retrieved.</summary>
		static void StartGame(GameHarness harness, Action<AccountInfo> change)
		{
			// The wrapper is installed before harness.StartGame so that the first retrieve goes
			// through it. It applies change to the original handler's result and then restores the
			// original, so a second StartGame in the same test gets no further change from it.
			var retrieve = harness.GameServer.Handlers["/account/retrieve"];
			harness.GameServer.Handlers["/account/retrieve"] = (session, content) =>
			{
				var account = (AccountInfo)retrieve(session, content);
				change(account);
				harness.GameServer.Handlers["/account/retrieve"] = retrieve;
				return account;
			};
			harness.StartGame();
		}

		/// <summary>Moves the advent's dungeon phase far off, so that it is in preparation now.</summary>
		static void PreparationNow()
		{
			// Edits the files in place by plain text replacement, and every test calls it before
			// harness.StartGame. When a searched text is not in the file, Replace leaves the file
			// as it was.
			string spec = Path.Combine(Engine.ResourcesPath, "Spec");
			File.WriteAllText(Path.Combine(spec, "AdventTimeSpec_Data.json"), File.ReadAllText(Path.Combine(spec, "AdventTimeSpec_Data.json")).Replace("638718912000000000", "645000000000000000"));
			File.WriteAllText(Path.Combine(spec, "AdventSpec_Data.json"), File.ReadAllText(Path.Combine(spec, "AdventSpec_Data.json")).Replace("\"PreparatoryTime\": 168", "\"PreparatoryTime\": 175200"));
		}

		static T Top<T>() where T : UiWindow
		{
			// Null when the top window is of another type; the tests use this to check that a
			// window did not open.
			return MainUiConnector.Instance.WindowStack.Peek() as T;
		}

		/// <summary>
		/// With nothing cleared, only Episode 1 is listed; clearing Advent_1_1 adds Episode 2. The
		/// point labels do not depend on cleared, so both rows expect 150.
		/// </summary>
		[Theory]
		[InlineData(new string[0], new[] { "Episode 1" })]
		[InlineData(new[] { "Advent_1_1" }, new[] { "Episode 1", "Episode 2" })]
		public void AFlagOfTheMapListsTheOpenedStagesOfItsDungeonAsTheAccountClearedThem(string[] cleared, string[] listed)
		{
			using (var harness = new GameHarness())
			{
				StartGame(harness, account => account.ClearedAdventDungeonStageNames = cleared.ToList());
				UiWinPopUpAdventDungeonMap map = UiWinPopUpAdventDungeonMap.Create();
				Assert.Equal("Sunken Temple", map.DungeonFlags[0].DungeonNameLabel.text);

				map.DungeonFlags[0].OnFlagClicked();
				var selection = Top<UiWinPopUpAdventStageSelection>();
				// The stub collects depth first, so the items come in the order the list holds
				// them.
				var items = selection.StageListController.ListContents.gameObject.GetComponentsInChildren<UiWinPopUpAdventStageListItem>();
				Assert.Equal(listed, items.Select(item => item.EpisodeLabel.text));
				Assert.Equal("150", selection.AdventPointValueLabel.text);
				Assert.Equal("150 points to go", selection.AchievementControl.RemainPointLabel.text);
			}
		}

		[Fact]
		public void TheRewardListMarksTheCurrentAndTheNextRewardForTheAccountsPoints()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UiWinPopUpAdventDungeonMap.Create().DungeonFlags[0].OnFlagClicked();
				Top<UiWinPopUpAdventStageSelection>().OnRewardListButtonClicked();

				// The account's 150 points lie between the 100 and 300 thresholds, so the 100 row
				// is marked current and the 300 row is marked next.
				var rows = Top<UIWinPopUpAdventDungeonRewards>().RewardList.gameObject.GetComponentsInChildren<AdventRewardListItem>();
				Assert.Equal(new[] { "100", "300", "600" }, rows.Select(row => row.AchievePointLabel.text));
				Assert.Equal(new[] { true, false, false }, rows.Select(row => row.CurrentRewardMark.activeSelf));
				Assert.Equal(new[] { false, true, false }, rows.Select(row => row.NextRewardMark.activeSelf));
				Assert.Equal("Item 100001, Gold 3000", rows[2].RewardItemLabel.text);
			}
		}

		/// <summary>
		/// Advent_1_1 by stamina enters and leaves 30 stamina. Advent_2_1 by stamina is refused and
		/// leaves 50. By ticket with 2 tickets it enters and leaves 0; with 1 ticket it is refused
		/// and leaves 1.
		/// </summary>
		[Theory]
		[InlineData("Advent_1_1", false, 2, true, 30, 2)]
		[InlineData("Advent_2_1", false, 2, false, 50, 2)]
		[InlineData("Advent_2_1", true, 2, true, 50, 0)]
		[InlineData("Advent_2_1", true, 1, false, 50, 1)]
		public void PartySelectionEntersWithStaminaOrTicketsOnlyWhenTheAccountHasEnough(string stage, bool useTicket, int tickets, bool entered, int stamina, int ticketsLeft)
		{
			using (var harness = new GameHarness())
			{
				StartGame(harness, account => account.MiscItemInventory["101"].StackCount = tickets);
				var stageSpec = GameInstance.Instance.AdventDungeonStageSpec.CurrentAdventAllStageSpecs.Find(s => s.UniqueName == stage);
				var window = UiWinPopUpAdventDungeonPartySelection.Create(stageSpec);
				Assert.Equal(tickets.ToString(), window.TicketValueLabel.text);

				if (useTicket)
					window.OnTicketEnterButtonClicked();
				else
					window.OnStaminaEnterButtonClicked();
				harness.Frames(1);

				var enters = harness.GameServer.Received.Where(r => r.Route == "/adventdungeon/enter").ToList();
				Assert.Equal(entered ? 1 : 0, enters.Count);
				// On entry every hero is in party 1; on refusal a notification is on top instead.
				Assert.Equal(entered, GameInstance.Instance.PlayerData.HeroManager.Heroes.All(hero => hero.OwnerPartyID == 1));
				Assert.Equal(!entered, Top<UiWinSimpleNotification>() != null);
				Assert.Equal(stamina, GameInstance.Instance.PlayerData.AccountData.Stamina);
				Assert.Equal(ticketsLeft, GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(100001));

				// The server keeps what it took.
				harness.StartGame();
				// The wrapper is gone by now, so these values come straight from the server's
				// account.
				Assert.Equal(stamina, GameInstance.Instance.PlayerData.AccountData.Stamina);
				Assert.Equal(ticketsLeft, GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(100001));
			}
		}

		[Fact]
		public void ThePreparationShowsMaterialsAndRewardsAndStartsTheQuestOnlyWhileItIsOpen()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// Without PreparationNow the advent is not in preparation, so Create gives null.
				Assert.Null(UiWinPopUpAdventPrepare.Create());
			}
			using (var harness = new GameHarness())
			{
				PreparationNow();
				harness.StartGame();
				Assert.Null(UiWinPopUpAdventDungeonMap.Create());
				MainUiConnector.Instance.WindowStack.CloseAllWindowStack();
				UiWinPopUpAdventPrepare window = UiWinPopUpAdventPrepare.Create();

				Assert.Equal("Episode 1: Gather supplies", window.EpisodeTitleLabel.text);
				Assert.Equal(new[] { "5/5", "1/3" }, window.Materials.Take(2).Select(m => m.Icon.MiscItemIconControl.CountLabel.text));
				Assert.Equal(new[] { "icon_crystal", "Icon_AdventTicket" }, window.Rewards.Take(2).Select(r => r.Icon.IconSprite.spriteName));
				Assert.False(window.Rewards[2].Icon.IconSprite.gameObject.activeSelf);
				Assert.True(window.StartButton.activeSelf);

				window.OnClickStartButton();
				// The loop runs until the client's current quest index becomes 1; a prepare window
				// made afterwards no longer shows the start button.
				harness.RunUntil(() => GameInstance.Instance.PlayerData.AdventQuestDataManager.CurrentQuestIndex == 1);
				Assert.Equal("{\"QuestID\":1}", harness.GameServer.Received.Last(r => r.Route == "/adventquest/start").Content);
				Assert.False(UiWinPopUpAdventPrepare.Create().StartButton.activeSelf);
			}
		}

		[Theory]
		[InlineData(false, true)]
		[InlineData(true, false)]
		public void TheExplorationMissionsLinkOpensTheAreasReadyWindowOrRefusesAnAreaThatIsNotUnlocked(bool unlocked, bool refused)
		{
			using (var harness = new GameHarness())
			{
				PreparationNow();
				StartGame(harness, account =>
				{
					account.AdventQuestInfo = new AdventQuestInfo { ClearedQuests = new List<int> { 1 }, CurrentQuest = new CurrentAdventQuestInfo { CurrentQuestIndex = 2 } };
					account.UnlockedExplorationRegions = unlocked ? new List<int> { 1 } : new List<int>();
				});
				// The main view is instantiated, and a region with one open spot for exploration
				// spec 1 is added to its map by hand before the prepare window is made.
				UnityEngine.Object.Instantiate(Resources.Load("UI2/MainView"));
				var spot = new GameObject("Spot1").AddComponent<UiExplorationRegionSpot>();
				spot.targetSpec = GameInstance.Instance.ExplorationSpec.GetSpec(1);
				spot.currentState = UiExplorationRegionSpot.State.Open;
				var region = new GameObject("Region").AddComponent<UiExplorationRegionItem>();
				region.SpotList = new List<UiExplorationRegionSpot> { spot };
				MainViewTargetGroupController.Instance.ExplorationView.Map.RegionItems.Add(region);
				UiWinPopUpAdventPrepare window = UiWinPopUpAdventPrepare.Create();
				Assert.StartsWith("Explore Whispering Forest (Old Trail)", window.ClearConditionLabel.text);

				window.OnClickLinkButton();
				Assert.Equal(refused, Top<UiWinSimpleNotification>() != null);
				// When the top window is not the ready window, ?. gives null, which is what the
				// refused row expects.
				Assert.Equal(refused ? null : "Whispering Forest : Old Trail", Top<UiWinPopUpExplorationReady>()?.RegionName.text);
			}
		}

		[Fact]
		public void TheBossRescueLinkEntersItsScenarioStageForStamina()
		{
			using (var harness = new GameHarness())
			{
				PreparationNow();
				StartGame(harness, account => account.AdventQuestInfo = new AdventQuestInfo { ClearedQuests = new List<int> { 1, 2 }, CurrentQuest = new CurrentAdventQuestInfo { CurrentQuestIndex = 3 } });
				UnityEngine.Object.Instantiate(Resources.Load("UI2/MainView"));
				UiWinPopUpAdventPrepare.Create().OnClickLinkButton();
				var selection = Top<UIWinPopUpDungeonPartySelection>();
				// The test waits for Open before calling ConditionCheckSuccessHandler, and for
				// Closed before reading the enter request.
				harness.RunUntil(() => selection.CurrentState == UiWindow.WindowState.Open);
				selection.ConditionCheckSuccessHandler();
				harness.RunUntil(() => selection.CurrentState == UiWindow.WindowState.Closed);

				Assert.StartsWith("{\"TargetStageSpec\":\"Scenario_1_1\",\"PartyMembers\":[1,2,3]", harness.GameServer.Received.Single(r => r.Route == "/scenariodungeon/enter").Content);
				Assert.Equal(40, GameInstance.Instance.PlayerData.AccountData.Stamina);
				Assert.All(GameInstance.Instance.PlayerData.HeroManager.Heroes, hero => Assert.Equal(1, hero.OwnerPartyID));
				harness.StartGame();
				Assert.Equal(40, GameInstance.Instance.PlayerData.AccountData.Stamina);
			}
		}

		/// <summary>
		/// With 1 ore, quest 1 stays current and 7 of item 200001 are kept. With 3 ore, it clears
		/// (index 0, one cleared), and 5 are taken, leaving 2.
		/// </summary>
		[Theory]
		[InlineData(1, false)]
		[InlineData(3, true)]
		public void TheGatheringQuestClearsOnlyWhenTheAccountHoldsItsMaterialsAndTakesThem(int ore, bool clears)
		{
			using (var harness = new GameHarness())
			{
				PreparationNow();
				StartGame(harness, account =>
				{
					account.MiscItemInventory["103"].StackCount = ore;
					account.AdventQuestInfo = new AdventQuestInfo { ClearedQuests = new List<int>(), CurrentQuest = new CurrentAdventQuestInfo { CurrentQuestIndex = 1 } };
				});
				UiWinPopUpAdventPrepare.Create().OnClickRewardButton();
				harness.Frames(1);
				// The == true makes a missing notification count as false.
				Assert.Equal(!clears, Top<UiWinSimpleNotification>()?.MessageLabel.text.EndsWith("NotEnoughMaterial") == true);

				// The server keeps the quest's state and the materials.
				harness.StartGame();
				AdventQuestDataManager quests = GameInstance.Instance.PlayerData.AdventQuestDataManager;
				Assert.Equal(clears ? new[] { 0, 1 } : new[] { 1, 0 }, new[] { quests.CurrentQuestIndex, quests.ClearedQuestCount });
				Assert.Equal(clears ? 2 : 7, GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(200001));
			}
		}
	}
}

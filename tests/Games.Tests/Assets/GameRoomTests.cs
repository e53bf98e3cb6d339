/*
 * Drives the game-room screen's machines against the harness's game server. It keeps the server's
 * AccountInfo so that server state (GameMachineInfo, gems, medals) can be checked next to the
 * client's. StartInGameRoom captures that AccountInfo by wrapping the retrieve handler, waits for
 * the start's daily reset and opens the room. Use taps a machine and picks a hero, ShortenPlays
 * makes plays finish after half a second, and Top waits until a window of a given type is open on
 * top. The level theory builds a GameMachineManager without starting the game.
 */
using System.Linq;
using Inn.Network.API.Definitions.PacketInfo;
using UnityEngine;
using Xunit;

namespace Games.Tests.Assets
{
	[Collection("Engine")]
	public class GameRoomTests
	{
		[Fact]
		public void AHeroOnAMachineShowsOnItsItemWithTheTimeLeftAndCancelFreesIt()
		{
			using (var harness = new GameHarness())
			{
				AccountInfo account = StartInGameRoom(harness);
				// This puts hero 1 on machine 1.
				UiGameMachineItem item = Use(harness, 1, 1);
				Assert.Equal("Hero_Warrior", item.UsingHeroIconHolder.Icon.IconSprite.spriteName);
				// A one-hour play shows 00:59 and some seconds, and the first use of three today.
				Assert.StartsWith("00:59:", item.RemainingTimeLabel.text);
				Assert.Equal("1 / 3", item.UseCntLabel.text);
				Assert.Equal(1, account.GameMachineInfo[1].UsingHeroId);

				item.OnCancelButtonClicked();
				// Cancelling asks for confirmation. After OK, the server drops the machine's entry
				// and the hero's UsingGameMachine is cleared.
				Top<UiWinSimpleConfirm>(harness).OnButtonClicked_OK();
				harness.RunUntil(() => item.StartGroup.activeSelf);
				Assert.Empty(account.GameMachineInfo);
				Assert.Null(GameInstance.Instance.PlayerData.HeroManager.FindById(1).UsingGameMachine);
			}
		}

		[Theory]
		[InlineData(3, "0", 10)]
		[InlineData(1, "5", 15)]
		public void CompletionAfterThePlayShowsTheMedalsAndPaysThemWithTheBonusIfTheHeroMeetsTheCondition(long heroId, string bonusText, int medals)
		{
			using (var harness = new GameHarness())
			{
				AccountInfo account = StartInGameRoom(harness);
				// Recommend condition index 0 is set on the server for machine 0. Hero 1 meets it
				// for a 5-medal bonus (10 + 5 = 15); hero 3 does not (bonus "0", total 10).
				account.GameMachineRecommendConditionIndexList[0] = 0;
				ShortenPlays(harness);
				UiGameMachineItem item = Use(harness, 0, heroId);
				harness.RunUntil(() => item.OnDoneButtonGroup.activeSelf);

				item.OnCompleteButtonClicked();
				var result = Top<UiWinPopUpGameMachineResult>(harness);
				Assert.Equal("10", result.BasicRewadMedalLabel.text);
				Assert.Equal(bonusText, result.RecommendConditionRewardMedalLabel.text);
				// The client's medal count is awaited first, then compared with the server's, so
				// both sides hold the same total.
				harness.RunUntil(() => GameInstance.Instance.PlayerData.AccountData.GameRoomMedal == medals);
				Assert.Equal(medals, account.gameroommedal);
				Assert.Empty(account.GameMachineInfo);

				result.OnExitButtonClicked();
				harness.RunUntil(() => item.StartGroup.activeSelf);
			}
		}

		[Fact]
		public void ImmediateCompletionCostsGemsAndIsRefusedWhenTheyAreShort()
		{
			using (var harness = new GameHarness())
			{
				AccountInfo account = StartInGameRoom(harness);
				UiGameMachineItem item = Use(harness, 1, 3);
				item.OnImmediatelyCompleteButtonClicked();
				var confirm = Top<UiWinSimpleConfirmUseGem>(harness);
				Assert.Equal("Use 60 gems to complete it now?", confirm.MessageLabel.text);
				// Completing at once costs 60 gems, leaving 40 on both server and client. Machine
				// 1's reward brings medals to 30.
				confirm.OnButtonClicked_OK();
				Top<UiWinPopUpGameMachineResult>(harness).OnExitButtonClicked();
				harness.RunUntil(() => item.StartGroup.activeSelf);
				Assert.Equal(40, account.gem);
				Assert.Equal(40, GameInstance.Instance.PlayerData.AccountData.GemCount);
				Assert.Equal(30, account.gameroommedal);

				Use(harness, 1, 3);
				item.OnImmediatelyCompleteButtonClicked();
				Top<UiWinSimpleConfirmUseGem>(harness).OnButtonClicked_OK();
				// An exact type comparison is used here: a window whose type only derives from
				// UiWinSimpleConfirm does not end the wait.
				harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek()?.GetType() == typeof(UiWinSimpleConfirm));
				Assert.Equal(ConstString.UI_NotEnoughGemSoThenWouldYouWantToBuyGemMsg, ((UiWinSimpleConfirm)MainUiConnector.Instance.WindowStack.Peek()).MessageLabel.text);
				// With 40 gems short of 60, the client refuses before sending: the server has
				// still received only the first completeusing request.
				Assert.Equal(1, harness.GameServer.Received.Count(r => r.Route == "/gameroom/completeusing"));
				Assert.Equal(40, account.gem);
			}
		}

		[Fact]
		public void RetryPlaysAgainWithTheLastHeroAndRetryAndPickAreRefusedOnceTheDailyCountIsOver()
		{
			using (var harness = new GameHarness())
			{
				AccountInfo account = StartInGameRoom(harness);
				ShortenPlays(harness);
				UiGameMachineItem item = Use(harness, 0, 2);
				harness.RunUntil(() => item.OnDoneButtonGroup.activeSelf);
				item.OnCompleteButtonClicked();
				// Retry reuses the last hero, 2, and counts as the second play of three.
				Top<UiWinPopUpGameMachineResult>(harness).OnRetryButtonClicked();
				harness.RunUntil(() => item.gameObject.activeInHierarchy && item.UsingInfoGroup.activeSelf);
				Assert.Equal(2, account.GameMachineInfo[0].UsingHeroId);
				Assert.Equal("2 / 3", item.UseCntLabel.text);

				harness.RunUntil(() => item.OnDoneButtonGroup.activeSelf);
				// Setting the client's play count to 3 reaches the daily limit. Both Retry and
				// picking a hero are then refused with the same notice, and the server sees no
				// third use request.
				GameInstance.Instance.PlayerData.AccountData.GameMachinePlayCnt[0] = 3;
				item.OnCompleteButtonClicked();
				Top<UiWinPopUpGameMachineResult>(harness).OnRetryButtonClicked();
				Assert.Equal(ConstString.UI_GameRoom_GuestSlot_DailyPlayCountOver, Top<UiWinSimpleNotification>(harness).MessageLabel.text);
				item.OnUseBedButtonClicked();
				Top<UiWinPopUpSelectGameMachineUser>(harness).OnHeroSelected(1);
				Assert.Equal(ConstString.UI_GameRoom_GuestSlot_DailyPlayCountOver, Top<UiWinSimpleNotification>(harness).MessageLabel.text);
				Assert.Equal(2, harness.GameServer.Received.Count(r => r.Route == "/gameroom/usegamemachine"));
			}
		}

		[Fact]
		public void TheStartResetsThePlayCountsOnceTheInitTimeHasPassedAndARestartLoadsTheMachinesInUse()
		{
			using (var harness = new GameHarness())
			{
				AccountInfo account = StartInGameRoom(harness);
				UiGameMachineItem item = Use(harness, 1, 3);
				Assert.Equal("1 / 3", item.UseCntLabel.text);

				// A restart loads the machine in use from the server: hero 3 is linked both ways
				// with machine 1, and the finish time and play count match.
				harness.StartGame();
				var machine = GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor()[1];
				Assert.Equal(3, machine.User.InstanceID);
				Assert.Same(machine, machine.User.UsingGameMachine);
				Assert.Equal(account.GameMachineInfo[1].FinishTime, machine.FinishTime);
				Assert.Equal(1, GameInstance.Instance.PlayerData.AccountData.GameMachinePlayCnt[1]);

				// Setting the init time to now makes the next start treat the reset as due, so the
				// count returns to 0 / 3.
				account.GameRoomGuestInitTime = TimeManager.Now;
				StartInGameRoom(harness);
				harness.RunUntil(() => GameObject.Find("GameMachineItem1").GetComponent<UiGameMachineItem>().UseCntLabel.text == "0 / 3");
			}
		}

		[Theory]
		[InlineData(2, 0f, 2)]
		[InlineData(6, 5f, 5)]
		[InlineData(13, 11.5f, 5)]
		[InlineData(31, 21f, 5)]
		public void TheRoomLevelGivesTheMachinesAndTheMedalBonusPercent(int level, float percent, int machines)
		{
			GameMachineManager manager = new GameObject("manager").AddComponent<GameMachineManager>();
			LevelInfo room = new LevelInfo { Level = level };
			manager.FirstAddGameMachine(new GameRoom_01_Actor(room));
			// Each row maps a room level to the bonus percent and machine count, for example level
			// 6 gives 5% and 5 machines.
			Assert.Equal(percent, manager.BasicRewardMedalPlusPercentValue);
			Assert.Equal(machines, manager.GetGameMachinesInFloor().Count);
			// A level up adds its machine with the next index.
			room.Level++;
			manager.AddGameMachine();
			Assert.Equal(Enumerable.Range(0, manager.GameMachineCnt), manager.GetGameMachinesInFloor().Select(machine => machine.Index));
			// The manager is destroyed so it does not stay in the shared scene for later tests.
			Object.Destroy(manager.gameObject);
		}

		/// <summary>Starts the game, waits for the start's daily reset and opens the game room.</summary>
		static AccountInfo StartInGameRoom(GameHarness harness)
		{
			AccountInfo account = null;
			var retrieve = harness.GameServer.Handlers["/account/retrieve"];
			// The wrapper passes the request on to the original handler and stores the AccountInfo
			// it returns. account stays null until the game's start calls retrieve.
			harness.GameServer.Handlers["/account/retrieve"] = (session, content) => account = (AccountInfo)retrieve(session, content);
			harness.StartGame();
			// The start's daily reset moves the guest init time past now. Waiting for that keeps
			// the reset from landing after the room opens.
			harness.RunUntil(() => GameInstance.Instance.PlayerData.AccountData.GameRoomGuestInitTime > TimeManager.Now);
			UiWinGameRoom.Create();
			Top<UiWinGameRoom>(harness);
			return account;
		}

		/// <summary>Plays end half a second after they start.</summary>
		static void ShortenPlays(GameHarness harness)
		{
			var use = harness.GameServer.Handlers["/gameroom/usegamemachine"];
			// The wrapped handler keeps the original result and start time, and moves only
			// FinishTime to 0.5 s after the start.
			harness.GameServer.Handlers["/gameroom/usegamemachine"] = (session, content) =>
			{
				var info = (UsingGameMachineInfo)use(session, content);
				info.FinishTime = info.StartTime.AddSeconds(0.5);
				return info;
			};
		}

		/// <summary>Taps the machine's use button and picks the hero in the popup.</summary>
		static UiGameMachineItem Use(GameHarness harness, int machine, long heroId)
		{
			// Machine items are found by scene name, "GameMachineItem" followed by the index.
			UiGameMachineItem item = GameObject.Find("GameMachineItem" + machine).GetComponent<UiGameMachineItem>();
			item.OnUseBedButtonClicked();
			Top<UiWinPopUpSelectGameMachineUser>(harness).OnHeroSelected(heroId);
			harness.RunUntil(() => item.gameObject.activeInHierarchy && item.UsingInfoGroup.activeSelf);
			return item;
		}

		static T Top<T>(GameHarness harness) where T : UiWindow
		{
			// Both the type and the Open state are awaited before casting, so a window still
			// opening is not returned.
			harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() is T top && top.CurrentState == UiWindow.WindowState.Open);
			return (T)MainUiConnector.Instance.WindowStack.Peek();
		}
	}
}

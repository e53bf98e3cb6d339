/*
 * Exercises the exploration windows in the running game: the ready popup, party selection, the
 * result, guerrilla difficulties, a region spot, and unlocked regions. OpenReady creates the ready
 * popup for a spec and a list of party hero ids, then steps frames until it is open. Texts turns a
 * holder's icons into "sprite label" strings so that the rewards shown can be compared as text.
 * Tests read GameServer.Received to check the requests the client sent, and wrap the server's
 * handlers to change their replies, such as the exploration's end time or its result.
 */
using System.Collections.Generic;
using System.Linq;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;
using UnityEngine;
using Xunit;

namespace Games.Tests.Assets
{
	[Collection("Engine")]
	public class ExplorationTests
	{
		/// <summary>
		/// Each id in party becomes a hero in the popup's starting party, in the given order.
		/// </summary>
		static UiWinPopUpExplorationReady OpenReady(GameHarness harness, int specIndex, params long[] party)
		{
			var window = UiWinPopUpExplorationReady.Create(GameInstance.Instance.ExplorationSpec.GetSpec(specIndex), null, party.ToList());
			harness.RunUntil(() => window.CurrentState == UiWindow.WindowState.Open);
			return window;
		}

		static List<string> Texts(StandardIconDefaultHolders holders)
		{
			// Hidden icons and icons without item data are left out, so the list holds only the
			// items shown.
			return holders.Icons.Where(icon => icon.gameObject.activeSelf && icon.TargetItemData != null)
				.Select(icon => icon.IconSprite.spriteName + " " + icon.InfoLabel.text).ToList();
		}

		[Fact]
		public void TheReadyWindowShowsTheAreaAndPartyAndStartsWithTheModifiedPartyAndHelpItemWhichCountsForTheMainQuest()
		{
			using (var harness = new GameHarness())
			{
				// The account is on the main quest that counts explorations started with a help item whose passive finds (the Lantern).
				AccountInfo account = null;
				var retrieve = harness.GameServer.Handlers["/account/retrieve"];
				harness.GameServer.Handlers["/account/retrieve"] = (session, content) =>
				{
					// The server's own object is changed, so the server and the client agree on
					// the quest index, and the test can later read the server's progress from it.
					account = (AccountInfo)retrieve(session, content);
					account.MainQuestInfo.CurrentQuestIndex = 3;
					return account;
				};
				harness.StartGame();
				var window = OpenReady(harness, 1, 1, 2);
				Assert.Equal("Whispering Forest : Old Trail", window.RegionName.text);
				// The party power is shown against the required power, with the party figure
				// wrapped in colour markup. Heroes 1 and 2 give exactly the required 50.
				Assert.Equal("[63c132]50[-] / 50", window.PartyPowerText.text);
				Assert.Equal("00:01:00", window.DurationText.text);
				Assert.Equal(new[] { "icon_herb 2", "icon_ore 1" }, Texts(window.RewardItemHolders));
				Assert.True(window.ReadyToWorkMark.gameObject.activeSelf);

				window.OnClickedPartyModifyButton();
				var selection = MainUiConnector.Instance.WindowStack.FindWindow<UiWinPopUpExplorationPartySelection>();
				harness.RunUntil(() => selection.CurrentState == UiWindow.WindowState.Open);
				// Tapping the third hero icon adds hero 3 to the party. The power rises from 50 to
				// 95, so hero 3 adds 45.
				selection.HeroIconHolders.Icons[2].gameObject.SendMessage("OnClick");
				selection.OnConfirmButtonClicked();
				Assert.Equal("[63c132]95[-] / 50", window.PartyPowerText.text);

				window.HelpItemHolders.Icons[0].gameObject.SendMessage("OnClick");
				Assert.Equal("Lantern", window.HelpItemNameText.text);
				window.ConditionCheckSuccessHandler();
				// Hero 3 belongs to a party only once the start reply has been applied, so the
				// checks below see the finished start.
				harness.RunUntil(() => GameInstance.Instance.PlayerData.HeroManager.FindById(3).OwnerPartyID != 0);

				var sent = harness.GameServer.Received.Single(r => r.Route == "/exploration/start").Content;
				// The request carries the modified party 1, 2, 3 and help item 2001.
				Assert.Equal("{\"ExplorationId\":1,\"PartyMembers\":[1,2,3],\"HelpItemIndex\":2001}", sent);
				Assert.Equal(1, GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(2001));
				// The gold falls from 10000 by the exploration's cost of 100.
				Assert.Equal(10000 - 100, GameInstance.Instance.PlayerData.AccountData.GoldCount);
				Assert.Equal(1, GameInstance.Instance.PlayerData.MainQuestInfo.CurrentProgress);
				// The client counts the progress at once; the server's count arrives later through
				// its own request, whose body is the new count.
				harness.RunUntil(() => account.MainQuestInfo.CurrentProgress == 1);
				Assert.Equal("1", harness.GameServer.Received.Single(r => r.Route == "/mainquest/updatecount").Content);
			}
		}

		[Fact]
		public void TheResultStacksTheRewardsFreesThePartyAndRetryOpensTheReadyWindowAgain()
		{
			using (var harness = new GameHarness())
			{
				var start = harness.GameServer.Handlers["/exploration/start"];
				var finish = harness.GameServer.Handlers["/exploration/finish"];
				harness.GameServer.Handlers["/exploration/start"] = (session, content) =>
				{
					var info = (ExplorationInfo)start(session, content);
					// An end time one second ahead lets the exploration finish within the test's
					// time-out.
					info.EndTime = UTCDateTime.Now.AddSeconds(1);
					return info;
				};
				harness.GameServer.Handlers["/exploration/finish"] = (session, content) =>
				{
					finish(session, content);
					// The fixed result lists item 1001 twice (3 and 4) and item 1002 once.
					return new ExplorationResultInfo
					{
						EarnedExplorationPoint = 2, RewardGem = 3,
						RewardItems = new List<ItemInfo> { new ItemInfo { BaseItemIndex = 1001, StackCount = 3 }, new ItemInfo { BaseItemIndex = 1002, StackCount = 1 }, new ItemInfo { BaseItemIndex = 1001, StackCount = 4 } },
					};
				};
				harness.StartGame();
				OpenReady(harness, 1, 1, 2).ConditionCheckSuccessHandler();

				UiWinPopUpExplorationResult result = null;
				harness.RunUntil(() => (result = MainUiConnector.Instance.WindowStack.Peek() as UiWinPopUpExplorationResult) != null
					&& result.ItemReward.GemIcon.activeSelf);
				// The two stacks of 1001 are merged: 3 + 4 = 7.
				Assert.Equal(new[] { "icon_herb 7", "icon_ore 1" }, Texts(result.ItemReward.RewardIconHolders));
				Assert.Equal("3", result.ItemReward.GemCountLabel.text);
				// Finishing frees both heroes, which leaves their party id at 0.
				Assert.All(new long[] { 1, 2 }, id => Assert.Equal(0, GameInstance.Instance.PlayerData.HeroManager.FindById(id).OwnerPartyID));

				harness.Frames(0.2);
				result.OnRetryButtonClicked();
				var again = MainUiConnector.Instance.WindowStack.FindWindow<UiWinPopUpExplorationReady>();
				harness.RunUntil(() => again.CurrentState == UiWindow.WindowState.Open);
				Assert.Null(MainUiConnector.Instance.WindowStack.FindWindow<UiWinPopUpExplorationResult>());
				// The retried popup has the same party as before: heroes 1 and 2, in that order.
				Assert.Equal(new[] { "Hero_Warrior", "Hero_Archer" }, again.PartyMemberHolders.Icons.Take(2).Select(icon => icon.IconSprite.spriteName));
				again.ConditionCheckSuccessHandler();
				harness.RunUntil(() => harness.GameServer.Received.Count(r => r.Route == "/exploration/start") == 2);
			}
		}

		[Theory]
		[InlineData(1, "OnEasyButtonClicked", "50", 0)]
		[InlineData(101, "OnNormalButtonClicked", "80", 1)]
		[InlineData(201, "OnHardButtonClicked", "120", 2)]
		public void EachGuerrillaDifficultyShowsItsOwnSpec(int specIndex, string button, string required, int selected)
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				var window = OpenReady(harness, specIndex, 1);
				var guerrilla = window.GuerrillaInfo;
				Assert.Equal(required, window.RequiredPartyPower.text);
				// The spec opened selects its own difficulty icon, whose sprite number is selected
				// + 1: hard (2) shows "..._on_03".
				Assert.Equal("ui_icn_exploration_on_0" + (selected + 1), guerrilla.GuerrillaDifficultyIcons[selected].spriteName);

				// Easy is pressed first so that the row's own button is seen to change the
				// required power back from 50.
				guerrilla.OnEasyButtonClicked();
				Assert.Equal("50", window.RequiredPartyPower.text);
				guerrilla.gameObject.SendMessage(button);
				Assert.Equal(required, window.RequiredPartyPower.text);
				Assert.Equal("ui_img_button_divideh", guerrilla.GuerrillaDifficultyButtonSprites[selected].spriteName);
				// Exactly one difficulty button carries the highlighted sprite.
				Assert.Equal(1, guerrilla.GuerrillaDifficultyButtonSprites.Count(sprite => sprite.spriteName == "ui_img_button_divideh"));
			}
		}

		[Fact]
		public void TheCavesSpotOpensItsReadyWindowWhereNormalAndHardShowTheirPowerAndCost()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// The spot is built in code and given spec 2, so clicking it opens that spec's
				// ready popup.
				var spot = new GameObject("Spot2").AddComponent<UiExplorationRegionSpot>();
				spot.targetSpec = GameInstance.Instance.ExplorationSpec.GetSpec(2);
				spot.gameObject.SendMessage("OnSpotClicked");
				var window = MainUiConnector.Instance.WindowStack.FindWindow<UiWinPopUpExplorationReady>();
				window.GuerrillaInfo.OnNormalButtonClicked();
				Assert.Equal("130 250", window.RequiredPartyPower.text + " " + window.Cost.AmountLabel.text);
				window.GuerrillaInfo.OnHardButtonClicked();
				Assert.Equal("160 350", window.RequiredPartyPower.text + " " + window.Cost.AmountLabel.text);
			}
		}

		[Theory]
		[InlineData(true, "50", "100", "00:01:00", false)]
		[InlineData(false, "9", "0", "99:59:59", true)]
		public void TheTutorialFlagDecidesTheRequiredPowerCostTimeAndWhetherAWeakPartyMayStart(bool tutorialCleared, string required, string cost, string duration, bool starts)
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// The flag is set after the start and before the popup is created, so the popup
				// reads the new value.
				GameInstance.Instance.PlayerData.AccountData.IsExplorationTutoCleared = tutorialCleared;
				// Hero 2 alone is below 50 but not below 9. With the tutorial cleared, the start
				// is refused; with the tutorial not cleared, the start goes ahead.
				var window = OpenReady(harness, 1, 2);
				Assert.Equal(required, window.RequiredPartyPower.text);
				Assert.Equal(cost, window.Cost.AmountLabel.text);
				Assert.Equal(duration, window.DurationText.text);

				window.ConditionCheckSuccessHandler();
				harness.Frames(0.5);
				Assert.Equal(starts, harness.GameServer.Received.Any(r => r.Route == "/exploration/start"));
				var notice = MainUiConnector.Instance.WindowStack.Peek() as UiWinSimpleNotification;
				// The low-power notice is on top exactly when no start request was sent.
				Assert.Equal(!starts, notice != null && notice.MessageLabel.text == ConstString.UI_CannotStartExplorationPopUp_TooLowPartyPowerMsg);
			}
		}

		[Fact]
		public void TheUnlockedRegionsComeFromTheAccount()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				ExplorationRegionDataManager regions = GameInstance.Instance.PlayerData.ExplorationRegionDataManager;
				Assert.True(regions.IsUnlocked(2));
				// Region 2 is unlocked and region 3 is not, as the account's data sets them.
				Assert.False(regions.IsUnlocked(3));
			}
		}
	}
}

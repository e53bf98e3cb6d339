/*
 * Covers the mercenary broker window and its trades in the running game: the request list, a list
 * row's conditions, the detail and trade windows, and accepted and refused volunteers. OpenBroker
 * starts the game, creates the broker and waits until it is open with its countdown filled in. Top
 * returns the window on top of the stack, which the tests use to reach each window that a click
 * has just opened. Volunteer taps a named hero in the trade window and waits for the popup that
 * answers the trade. The tests check labels, the requests the server received and the player's
 * hero list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inn.Network.API.Definitions.PacketInfo;
using UnityEngine;
using Xunit;

namespace Games.Tests.Assets
{
	[Collection("Engine")]
	public class MercenaryBrokerTests
	{
		/// <summary>Starts the game and opens the broker; the new account's list is out of date, so the window's free update runs first.</summary>
		static UiWinMercenaryBroker OpenBroker(GameHarness harness)
		{
			harness.StartGame();
			UiWinMercenaryBroker broker = UiWinMercenaryBroker.Create();
			// An empty countdown label means the broker info has not arrived yet, so the wait
			// needs both the Open state and some text.
			harness.RunUntil(() => broker.CurrentState == UiWindow.WindowState.Open && broker.RemainTimeLabel.text.Length > 0);
			return broker;
		}

		static UiWindow Top()
		{
			return MainUiConnector.Instance.WindowStack.Peek();
		}

		[Fact]
		public void TheBrokerShowsTheSpecsRequestsAndCountsDownToTheNextUpdateAfterOneFreeUpdate()
		{
			using (var harness = new GameHarness())
			{
				UiWinMercenaryBroker broker = OpenBroker(harness);
				MercenaryBrokerInfo info = GameInstance.Instance.MercenaryBrokerManager.GetCurrentBrokerInfo();
				// The label counts whole minutes rounded up, so one minute is added before
				// splitting: 2h 59m 30s left becomes "3h 0m".
				TimeSpan left = info.NextUpdateTime.Subtract(TimeManager.Now).Add(TimeSpan.FromMinutes(1));

				Assert.Equal(string.Format("New requests in {0}h {1}m", (int)left.TotalHours, left.Minutes), broker.RemainTimeLabel.text);
				Assert.Equal("Hands for the road", broker.OrdinaryRequest.TitleLabel.text);
				Assert.True(broker.OrdinaryRequest.ClearConditionSingle.activeSelf);
				Assert.Equal("Any hero", broker.OrdinaryRequest.ClearConditionSingleLabel.text);
				// The special requests appear in the order of TradeIds, each titled by its spec's
				// language entry.
				Assert.Equal(
					info.TradeIds.Select(id => GameInstance.Instance.MercenaryBrokerLang.FindByName(GameInstance.Instance.MercenaryBrokerSpec.GetSpec(id).UITitleName)),
					broker.SpecialRequestList.gameObject.GetComponentsInChildren<MercenaryRequestControl>().Select(c => c.TitleLabel.text));

				harness.Frames(1.5);
				// Another 1.5 seconds of frames still shows a single update request, so the free
				// update is not sent again.
				Assert.Single(harness.GameServer.Received, r => r.Route == "/mercenarybroker/update");
			}
		}

		[Fact]
		public void TheNewAccountsMainQuestMarksTheBrokersRequestsAndNotTheExplorationHelpItems()
		{
			using (var harness = new GameHarness())
			{
				UiWinMercenaryBroker broker = OpenBroker(harness);
				// Every request control in the broker shows the main quest mark, while the help
				// item select in a ready popup does not.
				Assert.All(broker.gameObject.GetComponentsInChildren<MercenaryRequestControl>(), request => Assert.True(request.MainQuestNotiIcon.gameObject.activeSelf));
				var ready = UiWinPopUpExplorationReady.Create(GameInstance.Instance.ExplorationSpec.GetSpec(1), null, new List<long>());
				Assert.False(ready.HelpItemSelectMainQuestNotiIcon.gameObject.activeSelf);
			}
		}

		[Theory]
		[InlineData(2001, "1", ", Tanker class")]
		[InlineData(2002, "1", ", Lv.20+, Magician class")]
		[InlineData(2003, "1", null)]
		public void AListRowShowsTheGradeAndEachConditionThatIsSet(int specId, string grade, string conditions)
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// The row is built straight from its prefab and filled with one spec, without the
				// broker window.
				var row = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI2/Window/MercenaryBroker/MercenaryRequestListItem")).GetComponent<MercenaryRequestListItem>();
				row.OnSetItemData(0, GameInstance.Instance.MercenaryBrokerSpec.GetSpec(specId));
				MercenaryRequestControl control = row.RequestItem;

				Assert.False(control.ClearConditionSingle.activeSelf);
				Assert.True(control.ClearConditionMultiple.activeSelf);
				Assert.Equal(grade, control.ClearConditionGradeLabel.text);
				// The label for multiple conditions is shown only when the spec sets conditions
				// beyond the grade; spec 2003 sets none.
				Assert.Equal(conditions != null, control.ClearConditionMultipleLabel.gameObject.activeSelf);
				if (conditions != null)
					Assert.Equal(conditions, control.ClearConditionMultipleLabel.text);
			}
		}

		[Fact]
		public void TheDetailViewOpensTheTradeDetailWhichOpensTheTradeOrReturnsAndCloseTakesTheTopWindowFirst()
		{
			using (var harness = new GameHarness())
			{
				UiWinMercenaryBroker broker = OpenBroker(harness);
				broker.OrdinaryRequest.OnDetailViewButtonClicked();
				var detail = (UiWinMercenaryTradeDetail)Top();
				harness.RunUntil(() => detail.CurrentState == UiWindow.WindowState.Open);

				Assert.Equal("[Caravan master]", detail.ClientName.text);
				Assert.Equal("Our caravans always need guards. Any hero will do.", detail.DetailDescriptionLabel.text);
				Assert.Equal("Any hero", detail.RequestInfo.ClearConditionSingleLabel.text);
				Assert.Equal("x1", detail.RewardIconControl.HonorPointLabel.text);

				detail.OnVolunteerButtonClicked();
				var trade = (UiWinMercenaryTrade)Top();
				harness.RunUntil(() => trade.CurrentState == UiWindow.WindowState.Open);
				// With the trade window on top, the broker's close removes only the trade, which
				// leaves the detail on top.
				broker.OnClickedCloseButton();
				harness.RunUntil(() => Top() == detail && detail.gameObject.activeSelf);

				detail.OnReturnButtonClicked();
				harness.RunUntil(() => Top() == broker && broker.gameObject.activeSelf);
				broker.OnClickedCloseButton();
				// Once the broker is on top, its close removes the broker itself.
				Assert.Null(MainUiConnector.Instance.WindowStack.FindWindow<UiWinMercenaryBroker>());
			}
		}

		[Fact]
		public void AVolunteerWhoMeetsTheRequestIsTradedAndOneWhoDoesNotIsRefused()
		{
			using (var harness = new GameHarness())
			{
				UiWinMercenaryBroker broker = OpenBroker(harness);
				// The request for the gate is picked by its title among the special requests.
				broker.SpecialRequestList.gameObject.GetComponentsInChildren<MercenaryRequestControl>().Single(c => c.TitleLabel.text == "A shield for the gate").OnVolunteerButtonClicked();
				var trade = (UiWinMercenaryTrade)Top();
				harness.RunUntil(() => trade.CurrentState == UiWindow.WindowState.Open);
				HeroDataManager heroes = GameInstance.Instance.PlayerData.HeroManager;

				Volunteer(harness, trade, "Archer");
				Assert.Contains("MercenaryBroker_WrongHeroClass", ((UiWinSimpleNotification)Top()).MessageLabel.text);
				// The refused Archer stays, so the hero count remains 3.
				Assert.Equal(3, heroes.Heroes.Count);
				((UiWinSimpleNotification)Top()).OnButtonClicked_OK();

				Volunteer(harness, trade, "Warrior");
				Assert.Contains("Gem x1", ((UiWinSimpleNotification)Top()).MessageLabel.text);
				// The last request names hero 1, the Warrior, as the hero to trade.
				Assert.Contains("\"HeroListToTrade\":[1]", harness.GameServer.Received.Last().Content);
				Assert.Null(heroes.FindById(1));
				// The traded Warrior leaves both the player's heroes and the candidate list.
				Assert.Equal(new[] { "Archer", "Mage" }, trade.CandidateList.gameObject.GetComponentsInChildren<MercenaryCandidateListItem>().Select(c => c.NameLabel.text));
			}
		}

		/// <summary>Taps the hero in the candidate list, then the trade button, and waits for the answer's popup.</summary>
		static void Volunteer(GameHarness harness, UiWinMercenaryTrade trade, string heroName)
		{
			// The trade window must be on top and active again after the previous popup closed,
			// before its list is tapped.
			harness.RunUntil(() => Top() == trade && trade.gameObject.activeSelf);
			trade.CandidateList.gameObject.GetComponentsInChildren<MercenaryCandidateListItem>().Single(c => c.NameLabel.text == heroName).OnClicked();
			trade.OnTradeButtonClicked();
			harness.RunUntil(() => Top() is UiWinSimpleNotification popup && popup.CurrentState == UiWindow.WindowState.Open);
		}
	}
}

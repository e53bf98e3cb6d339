/*
 * Drives the event quest and the daily-receipt product through the running game and its local game
 * server, checking both the client's data and the server's account. Each test wraps the server's
 * account retrieve through ServerAccount before StartGame, so that the wrapper sees the start's
 * retrieve and the returned function can later read the server's account. Story and Icon step
 * frames until a given story script or quest icon is on screen, then return it so the test can tap
 * it. A second StartGame reloads the client, so data read from GameInstance is fetched again after
 * it.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;
using Servers.Game;
using Server.Definitions.PacketInfo;
using Xunit;

namespace Games.Tests.Assets
{
	/// <summary>
	/// Shares the "Engine" collection, so these tests never run frames at the same time as other
	/// tests in it.
	/// </summary>
	[Collection("Engine")]
	public class EventQuestTests
	{
		[Fact]
		public void TheEventQuestGoesFromItsNewQuestDialogAtTheStartThroughStartAndCompletionToTheNextQuest()
		{
			using (var harness = new GameHarness())
			{
				// With no alter, the client receives the server's own account object, so both
				// sides read the same data.
				Func<AccountInfo> server = ServerAccount(harness, null);
				harness.StartGame();
				EventQuestDataManager quests = GameInstance.Instance.PlayerData.EventQuestDataManager;
				Story(harness, "EventQuest_1_Appear").OnButtonClicked_Skip();
				// The server's first DialogShown flag is set once the Appear story is skipped;
				// after the restart the client reports it through CheckDialogShown(1).
				harness.RunUntil(() => server().EventQuestInfo.DialogShown[0]);

				harness.StartGame();
				// The manager is read again so that the checks below use the data loaded by this
				// start.
				quests = GameInstance.Instance.PlayerData.EventQuestDataManager;
				Assert.True(quests.CheckDialogShown(1));
				Icon(harness, EventQuestManager.NewQuestIconSpriteName).OnClick();
				Story(harness, "EventQuest_1_Start").OnButtonClicked_Skip();
				Assert.Equal(server().EventQuestInfo.CurrentInstanceID, quests.CurrentInstanceID);

				Icon(harness, EventQuestManager.QuestCompletableIconSpriteName).OnClick();
				Story(harness, "EventQuest_1_Complete").OnButtonClicked_Skip();
				// Waiting for the open notification makes sure the completion reply has arrived
				// before the server's cleared list is read.
				harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() is UiWinSimpleNotification notice && notice.CurrentState == UiWindow.WindowState.Open);
				Assert.Equal(new[] { 1 }, server().EventQuestInfo.ClearedQuests);
				// After quest 1 is cleared, the server holds instance 0 and quest index 2.
				Assert.Equal((0, 2), (server().EventQuestInfo.CurrentInstanceID, server().EventQuestInfo.CurrentQuestIndex));
				((UiWinSimpleNotification)MainUiConnector.Instance.WindowStack.Peek()).OnButtonClicked_OK();

				// This story is not skipped, so the second dialog flag stays unset.
				Story(harness, "EventQuest_2_Appear");
				Assert.Equal(2, quests.CurrentQuestSpec.Id);
				Icon(harness, EventQuestManager.NewQuestIconSpriteName);
				// Of the five flags, only the first is true, because quest 2's Appear story was
				// never skipped.
				harness.RunUntil(() => server().EventQuestInfo.DialogShown.SequenceEqual(new[] { true, false, false, false, false }));
			}
		}

		[Fact]
		public void AnEndedEventHasNoCurrentQuestAndShowsNothing()
		{
			using (var harness = new GameHarness())
			{
				// Only the client's copy has its end time set to yesterday; the server's account
				// keeps its own end time.
				ServerAccount(harness, account => account.EventInfo.EventQuestEventInfo.EventEndTime = UTCDateTime.Now.AddDays(-1));
				harness.StartGame();
				Assert.Null(GameInstance.Instance.PlayerData.EventQuestDataManager.CurrentQuestSpec);
				// Half a second of frames gives any popup or icon time to appear before the checks
				// find none.
				harness.Frames(0.5);
				Assert.Null(MainUiConnector.Instance.WindowStack.Peek());
				Assert.Null(harness.Find<MainQuestNotifyIcon>("MainQuestNotifyIcon(Clone)"));
			}
		}

		[Fact]
		public void TheDailyProductIsTakenOnceAUtcDayAndASecondTakeTheSameDayIsRefused()
		{
			using (var harness = new GameHarness())
			{
				// The account bought a daily-receipt product whose day has come.
				long gem = 0;
				var retrieve = harness.GameServer.Handlers["/account/retrieve"];
				// This wrapper is installed before ServerAccount's, so ServerAccount calls it and
				// the server's account holds the added service.
				harness.GameServer.Handlers["/account/retrieve"] = (session, content) =>
				{
					var bought = (AccountInfo)retrieve(session, content);
					// Only the first retrieve adds service 1; gem keeps the balance from that
					// moment. A receive time of yesterday makes the product due.
					if (bought.DailyReceiptProductServices.Count == 0)
						(gem, bought.DailyReceiptProductServices[1]) = (bought.gem, new DailyReceiptProductServiceInfo { ProductIndex = 1, ServiceEndTime = UTCDateTime.Now.AddDays(30), NextReceiveTime = UTCDateTime.Now.AddDays(-1) });
					return bought;
				};
				Func<AccountInfo> server = ServerAccount(harness, null);
				harness.StartGame();
				UTCDateTime tomorrow = new UTCDateTime(DateTime.UtcNow.Date.AddDays(1));
				// After the take, the next receive time is midnight at the start of the next UTC
				// day; a take at 15:00 UTC gives 00:00 the following day.
				harness.RunUntil(() => GameInstance.Instance.PlayerData.DailyReceiptProductServiceManager.FindServiceInfo(1).NextReceiveTime == tomorrow);
				Assert.Equal(gem + DailyReceiptRoutes.GemsOfTheDay, server().gem);

				// A second device still holding the service as it was before today's take.
				ServerAccount(harness, account => account.DailyReceiptProductServices[1].NextReceiveTime = UTCDateTime.Now.AddDays(-1));
				harness.StartGame();
				harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() is UiWinSimpleNotification);
				Assert.EndsWith("DailyReceiptProduct_NotYet", ((UiWinSimpleNotification)MainUiConnector.Instance.WindowStack.Peek()).MessageLabel.text);
				Assert.Equal(gem + DailyReceiptRoutes.GemsOfTheDay, server().gem);
				// Both devices sent a take, but the gems were added only once.
				Assert.Equal(2, harness.GameServer.Received.Count(r => r.Route == "/account/takedailyreceiptproduct"));
			}
		}

		/// <summary>The server's own account behind each retrieve; the client gets a copy changed by alter, if given.</summary>
		static Func<AccountInfo> ServerAccount(GameHarness harness, Action<AccountInfo> alter)
		{
			AccountInfo account = null;
			var retrieve = harness.GameServer.Handlers["/account/retrieve"];
			harness.GameServer.Handlers["/account/retrieve"] = (session, content) =>
			{
				// The account is replaced on every retrieve, so the function below returns the
				// most recent one, or null before the first retrieve.
				account = (AccountInfo)retrieve(session, content);
				if (alter == null)
					return account;
				// The JSON round trip gives a separate object, so alter changes only what the
				// client receives.
				AccountInfo copy = JsonSerializer.Deserialize<AccountInfo>(JsonSerializer.Serialize(account));
				alter(copy);
				return copy;
			};
			return () => account;
		}

		static UiWinStoryPlayer Story(GameHarness harness, string scriptName)
		{
			// The script name and the Open state must both match, so a story that is still opening
			// or a different story is not returned.
			harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() is UiWinStoryPlayer story
				&& story.ScriptNameLabel.text == scriptName && story.CurrentState == UiWindow.WindowState.Open);
			return (UiWinStoryPlayer)MainUiConnector.Instance.WindowStack.Peek();
		}

		static MainQuestNotifyIcon Icon(GameHarness harness, string spriteName)
		{
			// The ?. keeps the wait going while the icon object has not been created yet.
			harness.RunUntil(() => harness.Find<MainQuestNotifyIcon>("MainQuestNotifyIcon(Clone)")?.Icon.spriteName == spriteName);
			return harness.Find<MainQuestNotifyIcon>("MainQuestNotifyIcon(Clone)");
		}
	}
}

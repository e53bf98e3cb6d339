/*
 * Checks the game's start-up, window stack, back key, string table and web client against a
 * GameHarness. The start tests read the routes the game server records. A first start creates an
 * account and runs the daily resets, while a later start logs in with the saved token. A harness
 * without a running server shows how a failed login ends. The other tests open windows with their
 * Create methods and call the back-key handler, the string table manager and a WebClient directly,
 * running frames until each asynchronous step has happened.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Network.API.Definitions.Types;
using Servers;
using UnityEngine;
using Xunit;

namespace Games.Tests.Assets
{
	[Collection("Engine")]
	public class StartTests
	{
		[Fact]
		public void FirstStartCreatesTheAccountAndResetsTheGameRoomAndTheNextLogsInWithTheSavedTokenTheSameDay()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				string accountId = GameInstance.Instance.PlayerData.AccountData.PrivateID;
				// Requests arrive over several frames, so the test waits for all five before
				// checking their order.
				harness.RunUntil(() => harness.GameServer.Received.Count == 5);
				Assert.Equal(new[] { "/account/create", "/auth/login", "/account/retrieve", "/eventquest/updatedialogstatus", "/gameroom/gamemachineplaycntandrecommendconditioninitialization" }, harness.GameServer.Received.Select(r => r.Route));
				Assert.True(File.Exists(GameInstance.Instance.LocalAccountAccessTokenSavePath));
				Assert.StartsWith("Guest", GameInstance.Instance.PlayerData.AccountData.UserName);

				// Clearing the record lets the second start's requests be checked on their own.
				// With the token saved and the resets already done that day, only login and
				// retrieve are sent, and the account stays the same.
				harness.GameServer.Received.Clear();
				harness.StartGame();
				harness.Frames(1);
				Assert.Equal(new[] { "/auth/login", "/account/retrieve" }, harness.GameServer.Received.Select(r => r.Route));
				Assert.Equal(accountId, GameInstance.Instance.PlayerData.AccountData.PrivateID);
			}
		}

		[Fact]
		public void AFailedLoginShowsTheFailureAndDoesNotPassAsInitialized()
		{
			using (var harness = new GameHarness(gameServerRunning: false))
			{
				// Without StartGame the initializer is added by hand, and the test waits until the
				// UI exists and a notification is on top.
				new GameObject("GameInitializer").AddComponent<GameInitializer>();
				harness.RunUntil(() => MainUiConnector.Instance != null && MainUiConnector.Instance.WindowStack.Peek() is UiWinSimpleNotification);
				var popup = (UiWinSimpleNotification)MainUiConnector.Instance.WindowStack.Peek();
				// With no server running, the login fails with a client time-out message and
				// IsInitialized stays false.
				Assert.Contains("ClientTimeOut", popup.MessageLabel.text);
				Assert.False(GameInitializer.IsInitialized);
			}
		}

		[Fact]
		public void TheWindowStackHidesTheWindowBelowAndShowsItAgainWhenTheTopCloses()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UiWindowStack stack = MainUiConnector.Instance.WindowStack;
				bool confirmed = false;
				UiWinSimpleNotification below = UiWinSimpleNotification.CreateA1("first");
				// Opening takes frames, so each window is waited on until it is open.
				harness.RunUntil(() => below.CurrentState == UiWindow.WindowState.Open);
				UiWinSimpleConfirm top = UiWinSimpleConfirm.CreateB1("second", () => confirmed = true);
				// The window below is hidden only once the top window has opened.
				harness.RunUntil(() => top.CurrentState == UiWindow.WindowState.Open && !below.gameObject.activeSelf);

				Assert.Same(top, stack.Peek());
				Assert.Same(below, stack.FindWindow<UiWinSimpleNotification>());
				// A later window gets a greater depth, so it is drawn above the earlier one.
				Assert.True(top.WindowDepth > below.WindowDepth);

				// OK runs the confirm's callback, and after frames for the close the window below
				// is shown and on top again.
				top.OnButtonClicked_OK();
				harness.Frames(0.5);
				Assert.True(confirmed);
				Assert.Same(below, stack.Peek());
				Assert.True(below.gameObject.activeSelf);
				Assert.Null(stack.FindWindow<UiWinSimpleConfirm>());

				// CloseAllWindowStack empties the stack at once, so Peek then gives null.
				stack.CloseAllWindowStack();
				Assert.Null(stack.Peek());
			}
		}

		/// <summary>Once the top window is open, presses the back key as the Player's "send GameInstance OnEscapeKeyPressed" does; that window comes on top.</summary>
		static void BackKey(GameHarness harness, UiWindow top)
		{
			harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek().CurrentState == UiWindow.WindowState.Open);
			GameInstance.Instance.gameObject.SendMessage("OnEscapeKeyPressed");
			harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() == top);
		}

		[Fact]
		public void TheBackKeyClosesTheTopWindowOneAtATime()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// The window on top after start is the screen the back key must finally return to.
				UiWindow below = MainUiConnector.Instance.WindowStack.Peek();
				UiWinSettingPopup.Create();
				BackKey(harness, below);

				UiWinMercenaryBroker broker = UiWinMercenaryBroker.Create();
				// After two windows are opened, each back key closes only the top one: first back
				// to the broker, then to the starting screen.
				UiWinPopUpExplorationReady.Create(GameInstance.Instance.ExplorationSpec.GetSpec(1), null, new List<long>());
				BackKey(harness, broker);
				BackKey(harness, below);
			}
		}

		[Fact]
		public void TheStringTableFillsConstStringInTheChosenLanguage()
		{
			using (new GameHarness())
			{
				var manager = new ConstStringDataSpecManager(new SpecLoader<ConstStringDataSpec>("ConstString_Data"));
				// Each fill overwrites the static ConstString fields: the Korean row gives the
				// Korean guest name, and the Japanese row gives "Guest".
				manager.FillConstString(LanguageType.Korean);
				Assert.Equal("손님", ConstString.Guest);
				manager.FillConstString(LanguageType.Japanese);
				Assert.Equal("Guest", ConstString.Guest);
				// An unknown name gives null rather than throwing.
				Assert.Null(manager.GetValue("NoSuchName", LanguageType.English));
			}
		}

		[Fact]
		public void TheWebClientPassesOnlyA200AsSuccessAndMapsARefusedConnectionTo408()
		{
			using (var harness = new GameHarness())
			{
				// This WebClient is made on its own, outside the game, and pointed at the harness
				// server's port.
				WebClient webClient = new GameObject("web").AddComponent<WebClient>();
				var answers = new List<(int Status, string Text)>();
				webClient.ServerUrl = "http://127.0.0.1:" + harness.GameServer.Port;
				// Both requests are in flight together, so their answers may come in either order,
				// and the checks use Contains.
				webClient.Request("/account/isexistusername", "{\"Content\":\"nobody\"}", new Dictionary<string, string>(), (status, text, header) => answers.Add((status, text)));
				webClient.Request("/no/such/route", "{}", new Dictionary<string, string>(), (status, text, header) => answers.Add((status, text)));
				harness.RunUntil(() => answers.Count == 2);
				// The test expects nothing to answer on this port, so the request fails and is
				// reported as 408 with "unknown error".
				webClient.ServerUrl = "http://127.0.0.1:" + HttpStandIn.FreePort();
				webClient.Request("/account/create", "{}", new Dictionary<string, string>(), (status, text, header) => answers.Add((status, text)));
				harness.RunUntil(() => answers.Count == 3);

				Assert.Contains((200, "{\"ReturnValue\":false}"), answers);
				Assert.Contains(answers, a => a.Status == 404);
				Assert.Equal((408, "unknown error"), answers[2]);
			}
		}
	}
}

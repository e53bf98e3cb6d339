/*
 * Checks the chat window and the game's chat messages against the harness's chat server. The
 * helpers open the window and wait for it, submit typed text, and read the rendered lines. They
 * also turn a chat callback into a wait on the harness loop and log in a second user through a
 * separate ChatAPI. Tests run the loop until the expected lines appear, then assert on lines,
 * labels, popups and the game Chat's channel data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ChatServer.Client;
using ChatServer.Client.Base.RawClients;
using ChatServer.Definition.Channel;
using ChatServer.Definition.Packet;
using Games.Tests.Chat;
using gartaVel.Engine.Serialize.SerializerWrapper;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;
using Xunit;

namespace Games.Tests.Assets
{
	/// <summary>
	/// The chat window and the game's chat messages against the stand-in chat server: the game's
	/// player is the game's own Chat; the other chat user is a plain ChatAPI, as the engine holds
	/// one game at a time.
	/// </summary>
	[Collection("Engine")]
	public class ChatTests
	{
		/// <summary>
		/// Create gives null here because the window opens later; the loop runs until the chat
		/// window is on top and fully open.
		/// </summary>
		static UIWinChat OpenWindow(GameHarness harness)
		{
			Assert.Null(UIWinChat.Create());
			harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() is UIWinChat window && window.CurrentState == UiWindow.WindowState.Open);
			return (UIWinChat)MainUiConnector.Instance.WindowStack.Peek();
		}

		static void Submit(UIWinChat window, string text)
		{
			window.ChatTextInput.value = text;
			window.OnTextInputSubmit();
		}

		static string[] Lines(UIWinChat window)
		{
			return window.ChatTextList.Lines.ToArray();
		}

		/// <summary>
		/// For user name Tester and text hi, this gives "[66ccff]Tester[-]: hi".
		/// </summary>
		static string Own(string text)
		{
			return "[66ccff]" + GameInstance.Instance.PlayerData.AccountData.UserName + "[-]: " + text;
		}

		/// <summary>
		/// Null when the top window is not a notification.
		/// </summary>
		static string Popup()
		{
			return (MainUiConnector.Instance.WindowStack.Peek() as UiWinSimpleNotification)?.MessageLabel.text;
		}

		/// <summary>
		/// The callback gets a halt reason, which is null on success; the loop runs until the
		/// callback fires, and the test fails if a reason came.
		/// </summary>
		static void Call(GameHarness harness, Action<CallbackDelegate> call)
		{
			var done = new TaskCompletionSource<string>();
			call(haltReason => done.SetResult(haltReason));
			harness.RunUntil(() => done.Task.IsCompleted);
			Assert.Null(done.Task.Result);
		}

		/// <summary>
		/// Its failover handler always answers NONE, and it comes back already logged in with the
		/// given name, user id and guild id, which may be null.
		/// </summary>
		static ChatAPI OtherUser(GameHarness harness, string name, string gameUserID, string guildID = null)
		{
			string url = "http://127.0.0.1:" + harness.ChatServer.Port;
			var api = new ChatAPI(new HttpWebClient(url), new HttpWebClient(url), new JsonSerializerWrapper(), (status, content) => FailoverActions.NONE);
			Call(harness, cb => api.Auth.Login(PlatformTypes.DEV, "token", gameUserID, name, LanguageType.English, guildID, cb));
			return api;
		}

		static void Say(GameHarness harness, ChatAPI api, string sender, string text)
		{
			var message = new SendMessagePacket { SenderName = sender, MessageType = "general_message", MessageParameters = new Dictionary<string, string> { { "message", text } } };
			Call(harness, cb => api.GeneralChannel.SendMessage(message, cb));
		}

		[Fact]
		public void TheWindowSendsTheTypedLineAndShowsTheOtherUsersLineButSendsNoEmptyOne()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UIWinChat window = OpenWindow(harness);
				ChatAPI other = OtherUser(harness, "Other", "900");
				LongPollingChannelMessage received = null;
				// The long poll is registered before the player submits anything.
				other.LongPollingChannel.GetMessage((ret, haltReason) => received = ret);

				// The blank line sends nothing: the other user gets exactly one message, the
				// hello.
				Submit(window, "   ");
				Submit(window, "hello");
				harness.RunUntil(() => received != null);
				ReceiveMessagePacket sent = Assert.Single(received.GeneralChannelMessages);
				Assert.Equal((GameInstance.Instance.PlayerData.AccountData.UserName, "hello"), (sent.SenderName, sent.MessageParameters["message"]));

				Say(harness, other, "Other", "hi there");
				harness.RunUntil(() => Lines(window).Length == 2);
				Assert.Equal(new[] { Own("hello"), "Other: hi there" }, Lines(window));
				Assert.Equal("Channel 0", window.ChannelTextLabel.text);

				window.OnCloseButton();
				// After the close, the chat bar shows the latest line, which is the other user's.
				harness.Frames(0.2);
				Assert.Null(MainUiConnector.Instance.WindowStack.FindWindow<UIWinChat>());
				Assert.Equal("Other: hi there", MainTopPanel.Instance.ChatBar.MessageLabel.text);
			}
		}

		[Fact]
		public void ATypedChannelNumberMovesThePlayerSoTheOldChannelsLinesGoAndStopComing()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UIWinChat window = OpenWindow(harness);
				ChatAPI other = OtherUser(harness, "Other", "900");
				Say(harness, other, "Other", "before");
				harness.RunUntil(() => Lines(window).Length > 0);

				// The next submitted line is taken as a channel number. "in zero" is said after
				// the player moved to 5, so it never arrives. "in five" arrives once the other
				// user joins 5, and the earlier "before" line is gone.
				window.OnClickChangeChannelButton();
				Submit(window, "5");
				harness.RunUntil(() => window.ChannelTextLabel.text == "Channel 5");
				Say(harness, other, "Other", "in zero");
				Call(harness, cb => other.GeneralChannel.ChangeChannel(5, cb));
				Say(harness, other, "Other", "in five");

				harness.RunUntil(() => Lines(window).Contains("Other: in five"));
				Assert.Equal(new[] { "Other: in five" }, Lines(window));
				Assert.Equal(5, GameInstance.Instance.Chat.UserData.ChannelIndex);
			}
		}

		[Fact]
		public void TheGuildButtonMovesThePlayerToTheGuildChannelOfItsMembers()
		{
			using (var harness = new GameHarness())
			{
				// device2 creates the account that acts as a guild member; device1 then starts the
				// game under test.
				harness.UseDevice("device2");
				harness.StartGame();
				AccountData member = GameInstance.Instance.PlayerData.AccountData;
				harness.UseDevice("device1");
				harness.StartGame();
				UIWinChat window = OpenWindow(harness);
				ChatAPI other = OtherUser(harness, member.UserName, member.UserID.ToString(), "1");
				Say(harness, other, member.UserName, "in general");
				Call(harness, cb => other.GeneralChannel.ChangeToGuildChannel(1, cb));

				// In the guild channel, "Stranger" is dropped even though the same user sends it,
				// and the general line said before the move does not show.
				window.OnGuildButton();
				harness.RunUntil(() => GameInstance.Instance.Chat.UserData.ChannelType == "Guild");
				Say(harness, other, "Stranger", "not a member");
				Say(harness, other, member.UserName, "guild hello");

				harness.RunUntil(() => Lines(window).Contains(member.UserName + ": guild hello"));
				Assert.Equal(new[] { member.UserName + ": guild hello" }, Lines(window));
				Assert.Equal(("ui_img_button_divideh", "ui_img_button_divide"), (window.GuildChatButtonBackground.spriteName, window.EntireChatButtonBackground.spriteName));
			}
		}

		[Fact]
		public void TheWindowRefusesTheGuildChannelWithoutAGuildAndChannelNumbersFrom200()
		{
			using (var harness = new GameHarness())
			{
				// A null guild answer leaves the player without a guild, so the guild button is
				// drawn off and pressing it only shows a popup.
				harness.GameServer.Handlers["/guild/getinfo"] = (session, content) => null;
				harness.StartGame();
				UIWinChat window = OpenWindow(harness);
				Assert.Equal("ui_img_button_divide_off", window.GuildChatButtonBackground.spriteName);

				window.OnGuildButton();
				Assert.Equal(ConstString.UI_GuildNotJoined, Popup());
				Assert.Equal("General", GameInstance.Instance.Chat.UserData.ChannelType);

				window.OnClickChangeChannelButton();
				// Channel 200 is refused with a popup, and after some time the index is still 0.
				Submit(window, "200");
				Assert.Equal(ConstString.UI_AvailableChannelsMsg, Popup());
				harness.Frames(0.3);
				Assert.Equal(0, GameInstance.Instance.Chat.UserData.ChannelIndex);
			}
		}

		[Fact]
		public void GameEventMessagesOfGrade5AndUpShowWhileTheSystemMessageSwitchIsOn()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UIWinChat window = OpenWindow(harness);
				// While the switch is off, the grade messages below give no line, but the own line
				// does.
				Assert.Equal(ConstString.UI_SystemMessageOFF, window.SystemMessageControlButtonLabel.text);

				SendChatMessageOverGrade5.TrySendChatMessageOver5GradeHero(new HeroInfo { UniqueName = "Hero_Mage" }, false);
				SendChatMessageOverGrade5.TrySendChatMessageOver5GradeHero(new HeroInfo { UniqueName = "Hero_Paladin" }, false);
				SendChatMessageOverGrade5.TrySendChatMessageOver5GradeEquip(new ItemInstance { BaseItemIndex = 400002, Options = new int[0], OptionValues = new float[0] }, true);
				SendChatMessageOverGrade5.TrySendChatMessageOver5GradeEquip(new ItemInstance { BaseItemIndex = 400001, Options = new[] { 7 }, OptionValues = new[] { 2f }, InnerGrade = ItemInnerGrade.Grade2 }, true);
				Submit(window, "after");
				harness.RunUntil(() => Lines(window).Length > 0);
				Assert.Equal(new[] { Own("after") }, Lines(window));

				// Turning the switch on stores 1 and shows the held system lines in sent order
				// ahead of "after". Only the Paladin and item 400001 calls give a line.
				window.OnClick_SystemMessageControlButton();
				Assert.Equal((ConstString.UI_SystemMessageON, "ui_img_button_divide2"), (window.SystemMessageControlButtonLabel.text, window.SystemMessageControlButtonSprite.spriteName));
				Assert.Equal(1, GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.SystemMessage));
				Assert.Equal(new[]
				{
					Own("Got the 5-star hero Paladin from the cash shop!"),
					Own("Got a 5-star item Dragon Sword (grade 2) from the honour shop!"),
					Own("after"),
				}, Lines(window));
			}
		}

		[Fact]
		public void EachMessageTypeRendersByItsTemplateAndAnUnknownTypeByTheUnknownOne()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UIWinChat window = OpenWindow(harness);
				// The switch is turned on first so that the hero and item types are shown too.
				window.OnClick_SystemMessageControlButton();
				ChatAPI other = OtherUser(harness, "Ann", "900");
				SendMessagePacket item = global::Assets._02.Scripts.Chat.MessageSenders.GenerateTakeItemMessageHelper.GenerateTakeItemWithoutLocationLevelMessage(400001, new[] { 4 }, new[] { 1.5f }, Rarity.Grade5, ItemInnerGrade.Grade3, "cash_shop", "Ann");
				var messages = new[]
				{
					("general_message", new Dictionary<string, string> { { "message", "Damn it" } }),
					("take_hero", new Dictionary<string, string> { { "take_location_type", "honor_shop" }, { "hero_grade_number", "5" }, { "hero_unique_name", "Hero_Paladin" } }),
					(item.MessageType, item.MessageParameters),
					("guildshop_productpurchased", new Dictionary<string, string> { { "guildshop_product_lang", "Gold Chest" } }),
					("no_such_type", new Dictionary<string, string>()),
				};
				foreach (var (type, parameters) in messages)
				{
					var message = new SendMessagePacket { SenderName = "Ann", MessageType = type, MessageParameters = parameters };
					Call(harness, cb => other.GeneralChannel.SendMessage(message, cb));
				}

				// The general text comes out censored, and the unknown type gets the fixed unknown
				// line.
				harness.RunUntil(() => Lines(window).Length == messages.Length);
				Assert.Equal(new[]
				{
					"Ann: **** it",
					"Ann: Got the 5-star hero Paladin from the honour shop!",
					"Ann: Got a 5-star item Dragon Sword (grade 3) from the cash shop!",
					"Ann: Gold Chest was bought in the guild shop.",
					"Ann: (This message cannot be shown.)",
				}, Lines(window));
			}
		}

		[Fact]
		public void WithoutTheChatServerTheWindowShowsTheFailureAndSendsNothing()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UIWinChat window = OpenWindow(harness);
				// Stopping the server ends the login after a while, and the window then shows the
				// failure in yellow tags.
				harness.ChatServer.Stop();
				harness.RunUntil(() => GameInstance.Instance.Chat.IsLogined == false, 10);
				Assert.Equal(new[] { "[ffff00]" + ConstString.UI_ChatServerConnectFailed + "[-]" }, Lines(window));

				// Without a login, the submitted line brings up the failure popup. A new Create
				// then opens no window and shows the same popup.
				Submit(window, "lost");
				Assert.Equal(ConstString.UI_ChatServerConnectFailed, Popup());
				MainUiConnector.Instance.WindowStack.CloseAllWindowStack();

				Assert.Null(UIWinChat.Create());
				harness.RunUntil(() => Popup() != null);
				Assert.Equal(ConstString.UI_ChatServerConnectFailed, Popup());
				Assert.Null(MainUiConnector.Instance.WindowStack.FindWindow<UIWinChat>());
			}
		}
	}
}

/*
 * Tests a ChatAPI built from two HttpWebClient instances, a JsonSerializerWrapper and a failover
 * that returns NONE, against ChatStandIn servers on free loopback ports. The SDK replies through
 * callbacks, so Call turns each call into a Task: the callback completes a TaskCompletionSource,
 * and the Task fails after ten seconds if no callback comes. Tests can then await replies one
 * after another. Every server, whether the constructor starts it or a failover does, goes into one
 * list that Dispose stops. Helpers log users in, send text messages on the general channel and
 * read the long-polling channel, and the tests check message routing, packet indexes, tokens,
 * failover and halt reasons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ChatServer.Client;
using ChatServer.Client.Base.RawClients;
using ChatServer.Definition.Channel;
using ChatServer.Definition.Packet;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Serialize.SerializerWrapper;
using Inn.Network.API.Definitions.Types;
using Servers;
using Xunit;
using ChatStandIn = Servers.Chat.ChatServer;

namespace Games.Tests.Chat
{
	/// <summary>
	/// The chat SDK as the game builds it (two IWebClients, the JSON wrapper, a default failover)
	/// against the stand-in chat server on a free loopback port.
	/// </summary>
	public class ChatApiTests : IDisposable
	{
		/// <summary>
		/// Holds every server Start has run, including ones started from inside a failover
		/// callback, so Dispose stops all of them and none keeps its port.
		/// </summary>
		readonly List<ChatStandIn> servers = new List<ChatStandIn>();
		readonly string url;

		public ChatApiTests()
		{
			// xUnit builds a new instance for each test, so each test gets its own server on a
			// fresh port and no users or messages carry over.
			url = Start(HttpStandIn.FreePort());
		}

		public void Dispose()
		{
			servers.ForEach(server => server.Stop());
		}

		string Start(int port)
		{
			ChatStandIn server = new ChatStandIn(port, 5000);
			server.Start();
			servers.Add(server);
			// This base URL is what NewApi hands to both web clients.
			return "http://127.0.0.1:" + port;
		}

		static ChatAPI NewApi(string url)
		{
			// Because the failover always answers NONE, a failed reply is never resent for APIs
			// built here.
			return new ChatAPI(new HttpWebClient(url), new HttpWebClient(url), new JsonSerializerWrapper(), (status, content) => FailoverActions.NONE);
		}

		static Task<string> Call(Action<CallbackDelegate> call)
		{
			// RunContinuationsAsynchronously stops SetResult from running the awaiting test code
			// inline on the thread that invoked the SDK callback.
			TaskCompletionSource<string> done = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
			// Only the halt reason is kept; tests treat null as success, as LoggedIn's Assert.Null
			// shows.
			call(haltReason => done.SetResult(haltReason));
			// WaitAsync throws TimeoutException after ten seconds, so a callback that never fires
			// fails the test instead of hanging it.
			return done.Task.WaitAsync(TimeSpan.FromSeconds(10));
		}

		static Task<T> Call<T>(Action<CallbackDelegate<T>> call)
		{
			TaskCompletionSource<T> done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
			// The halt reason is dropped here; only the returned value reaches the test.
			call((ret, haltReason) => done.SetResult(ret));
			return done.Task.WaitAsync(TimeSpan.FromSeconds(10));
		}

		static Task<string> Login(ChatAPI api, string gameUserID, string guildID)
		{
			// The display name is derived as "name " + gameUserID, so "alice" becomes "name
			// alice", which later asserts compare against.
			return Call(cb => api.Auth.Login(PlatformTypes.DEV, "access", gameUserID, "name " + gameUserID, LanguageType.English, guildID, cb));
		}

		static async Task<ChatAPI> LoggedIn(string url, string gameUserID, string guildID = null)
		{
			ChatAPI api = NewApi(url);
			Assert.Null(await Login(api, gameUserID, guildID));
			return api;
		}

		static Task<string> Send(ChatAPI api, string text)
		{
			// SenderName is null before login because UserData is null then. The text rides in
			// MessageParameters under "text", which Texts reads back.
			SendMessagePacket message = new SendMessagePacket { MessageType = "Text", SenderName = api.UserData?.DisplayName, MessageParameters = new Dictionary<string, string> { { "text", text } } };
			return Call(cb => api.GeneralChannel.SendMessage(message, cb));
		}

		static Task<LongPollingChannelMessage> GetMessage(ChatAPI api)
		{
			return Call<LongPollingChannelMessage>(cb => api.LongPollingChannel.GetMessage(cb));
		}

		static Task<LongPollingChannelMessage> Immediately(ChatAPI api)
		{
			return Call<LongPollingChannelMessage>(cb => api.LongPollingChannel.GetMessageImmediately(cb));
		}

		/// <summary>
		/// Throws KeyNotFoundException if any message lacks a "text" parameter.
		/// </summary>
		static string[] Texts(LongPollingChannelMessage messages)
		{
			return messages.GeneralChannelMessages.Select(message => message.MessageParameters["text"]).ToArray();
		}

		[Fact]
		public async Task GetMessage_ReturnsMessagesInOrder_ThenHoldsUntilTheNext()
		{
			ChatAPI alice = await LoggedIn(url, "alice"), bob = await LoggedIn(url, "bob");
			await Send(alice, "one");
			await Send(alice, "two");

			// Both messages were queued before bob polled, so one poll returns them together in
			// send order.
			LongPollingChannelMessage first = await GetMessage(bob);
			Assert.Equal(new[] { "one", "two" }, Texts(first));
			Assert.Equal(new[] { "alice", "name alice", "General" }, new[] { first.GeneralChannelMessages[0].GameUserID, first.GeneralChannelMessages[0].SenderName, first.GeneralChannelMessages[0].ChannelType });

			// This poll is deliberately not awaited; after 300 ms it must still be pending, which
			// shows GetMessage holds until a new message arrives.
			Task<LongPollingChannelMessage> held = GetMessage(bob);
			await Task.Delay(300);
			Assert.False(held.IsCompleted);
			await Send(alice, "three");
			Assert.Equal(new[] { "three" }, Texts(await held));
		}

		[Fact]
		public async Task ChangeChannel_AndChangeToGuildChannel_SeparateMessageStreams()
		{
			// alice and bob log in with guild "1"; carol and dave log in with none.
			ChatAPI alice = await LoggedIn(url, "alice", "1"), bob = await LoggedIn(url, "bob", "1");
			ChatAPI carol = await LoggedIn(url, "carol"), dave = await LoggedIn(url, "dave");
			Assert.Null(await Call(cb => alice.GeneralChannel.ChangeToGuildChannel(1, cb)));
			Assert.Null(await Call(cb => bob.GeneralChannel.ChangeToGuildChannel(1, cb)));
			Assert.Null(await Call(cb => carol.GeneralChannel.ChangeChannel(7, cb)));

			await Send(alice, "guild");
			await Send(carol, "seven");

			Assert.Equal(new[] { "guild" }, Texts(await Immediately(bob)));
			Assert.Equal(new[] { "seven" }, Texts(await Immediately(carol)));
			// dave stays in the default channel, so his immediate poll is empty: he sees neither
			// the guild message nor the channel-7 one.
			Assert.Empty(Texts(await Immediately(dave)));
			Assert.Equal(("Guild", 1), (bob.UserData.ChannelType, bob.UserData.ChannelIndex));
			Assert.Equal(("General", 7), (carol.UserData.ChannelType, carol.UserData.ChannelIndex));
		}

		[Fact]
		public async Task EchoCalls_ReturnTheirData()
		{
			ChatAPI api = NewApi(url);
			Assert.Equal("ping", await Call<string>(cb => api.Test.NoAuthSessionEcho("ping", cb)));
			Assert.Equal("pong", await Call<string>(cb => api.Test.NoAuthSessionEcho2("pong", cb)));
		}

		[Fact]
		public async Task PacketIndex_StaysZeroBeforeLogin_AndAdvancesAfter()
		{
			HttpWebClient web = new HttpWebClient(url);
			ChatAPI api = new ChatAPI(web, new HttpWebClient(url), new JsonSerializerWrapper(), (status, content) => FailoverActions.NONE);
			await Call<string>(cb => api.Test.NoAuthSessionEcho("before", cb));
			await Login(api, "alice", null);
			for (int i = 0; i < 3; i++)
				await Call<string>(cb => api.Test.NoAuthSessionEcho("after", cb));

			// Only the first client's recorded request bodies are parsed; the echoes and the login
			// all go through it.
			RequestPacket[] sent = web.Sent.Select(JsonSerializer.Deserialize<RequestPacket>).ToArray();
			// Five packets are sent in this order: the echo before login, the login, then three
			// echoes. The first two carry index 0 and no token. The three after login carry 0, 1,
			// 2 and the login's token.
			Assert.Equal(new long[] { 0, 0, 0, 1, 2 }, sent.Select(packet => packet.PacketIndex));
			string token = api.UserData.Token;
			Assert.Equal(new[] { null, null, token, token, token }, sent.Select(packet => packet.Token));
		}

		[Fact]
		public async Task Reply_KeepsUserDataFieldsItLeavesNull()
		{
			ChatAPI api = await LoggedIn(url, "alice", "1");
			string token = api.UserData.Token;
			Assert.NotNull(token);
			Assert.Null(await Call(cb => api.GeneralChannel.ChangeToGuildChannel(9, cb)));
			// The channel-change reply sets the channel fields, while token, display name and user
			// ID keep their login values.
			Assert.Equal((token, "name alice", "alice", "Guild", 9), (api.UserData.Token, api.UserData.DisplayName, api.UserData.GameUserID, api.UserData.ChannelType, api.UserData.ChannelIndex));
		}

		[Theory]
		[InlineData(FailoverActions.Retry, new[] { "a" })]
		[InlineData(FailoverActions.NONE, new string[0])]
		public async Task FailedReply_ReachesFailover_RetryResends_NoneMovesOn(FailoverActions action, string[] firstEchoed)
		{
			// Nothing listens on the port until the failover starts the server there.
			int port = HttpStandIn.FreePort();
			// Nothing listens on this port yet, so the first request fails and reaches the
			// failover.
			ChatAPI api = NewApi("http://127.0.0.1:" + port);
			List<int> failures = new List<int>();
			FailoverDelegate failover = (status, content) =>
			{
				failures.Add(status);
				// The failover starts a server on that same port, so a resend, or the next
				// request, reaches a live server.
				Start(port);
				return action;
			};
			List<string> echoed = new List<string>();

			// "a" is sent without waiting. With Retry it is resent to the now-running server and
			// echoed; with NONE it is dropped, its callback never runs and echoed stays empty.
			api.Test.NoAuthSessionEcho("a", (ret, haltReason) => echoed.Add(ret), failover);
			// Awaiting "b" orders the checks: by the time "b" is answered, "a" has already been
			// resent or dropped.
			Assert.Equal("b", await Call<string>(cb => api.Test.NoAuthSessionEcho("b", cb, failover)));

			Assert.Equal(firstEchoed, echoed);
			// The failover runs exactly once, since "b" goes to the server the failover started.
			Assert.Single(failures);
			// The failed status cannot be 200, because no server answered.
			Assert.NotEqual(200, failures[0]);
		}

		[Fact]
		public async Task ACallbackThatThrowsIsReportedAndLeavesTheNextRequestAlone()
		{
			HttpWebClient web = new HttpWebClient(url);
			List<int> failures = new List<int>();
			ChatAPI api = new ChatAPI(web, new HttpWebClient(url), new JsonSerializerWrapper(), (status, content) =>
			{
				failures.Add(status);
				return FailoverActions.Retry;
			});
			// This callback throws. The test expects the failover to be called once with status
			// 200.
			api.Test.NoAuthSessionEcho("a", (ret, haltReason) => throw new InvalidOperationException("callback"));
			Assert.Equal("b", await Call<string>(cb => api.Test.NoAuthSessionEcho("b", cb)));
			Assert.Equal(new[] { 200 }, failures);
			// The next request, "b", is answered and appears exactly once among the sent bodies.
			Assert.Single(web.Sent, sent => sent.Contains("\"b\""));
		}

		[Fact]
		public async Task CallWithoutLogin_GetsHaltReason()
		{
			ChatAPI api = NewApi(url);
			// Without login, both calls end with ChatStandIn.NotLoggedIn as their halt reason, and
			// UserData stays null afterwards.
			Assert.Equal(ChatStandIn.NotLoggedIn, await Send(api, "x"));
			Assert.Equal(ChatStandIn.NotLoggedIn, await Call(cb => api.GeneralChannel.ChangeChannel(3, cb)));
			Assert.Null(api.UserData);
		}
	}
}

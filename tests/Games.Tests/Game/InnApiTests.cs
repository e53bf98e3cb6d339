/*
 * Tests InnAPI, the game server's client, against a GameServer started on a free loopback port for
 * each test. The failover given to InnAPI records every ServerFailureType in a shared list and
 * then defers to onFailure. onFailure answers NONE unless a test swaps it. Replies come through
 * callbacks, so each test waits on a TaskCompletionSource through Wait, which fails after fifteen
 * seconds. server.Received records each request's route, account, packet index and content, and
 * server.Handlers can be replaced per route to force failures or odd replies. The tests cover
 * signing after login, one call of every service class through reflection, failure-type mapping,
 * retry, and dropping failed or unreadable requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using gartaVel.Engine.Serialize;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.Network;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;
using Servers;
using Servers.Game;
using Xunit;

namespace Games.Tests.Game
{
	/// <summary>The game server's client (InnAPI over RawClient) against the stand-in game server.</summary>
	public class InnApiTests : IDisposable
	{
		readonly GameServer server = new GameServer(HttpStandIn.FreePort());
		/// <summary>
		/// Every failure type reported to the failover of any InnAPI built by Api, in arrival
		/// order. Tests that expect no failures assert it empty.
		/// </summary>
		readonly List<ServerFailureType> failures = new List<ServerFailureType>();
		/// <summary>
		/// Not readonly, so a test can switch it to Retry before sending.
		/// </summary>
		Func<ServerFailureType, FailoverActions> onFailure = f => FailoverActions.NONE;
		readonly InnAPI api;

		public InnApiTests()
		{
			server.Start();
			api = Api(server.Port);
		}

		public void Dispose() => server.Stop();

		/// <summary>
		/// The lambda reads onFailure on every failure, so changing the field after the InnAPI is
		/// built still takes effect.
		/// </summary>
		InnAPI Api(int port) => new InnAPI("http://127.0.0.1:" + port, new VersionInfo { MajorVersion = 1 }, new Chat.HttpWebClient(""),
			f => { lock (failures) failures.Add(f); return onFailure(f); });

		static T Wait<T>(TaskCompletionSource<T> done, string what = "reply")
		{
			// Task.Wait with a timeout returns false instead of throwing, so the assert names what
			// never arrived; Result then rethrows any exception the task holds.
			Assert.True(done.Task.Wait(15000), "no " + what);
			return done.Task.Result;
		}

		void Create(string token)
		{
			var created = new TaskCompletionSource<bool>();
			// The null third argument leaves this call with no failover of its own.
			api.Account.Create(new CreateAccountRequestInfo { UserName = "name-" + token, AccessToken = token }, () => created.SetResult(true), null);
			Wait(created);
		}

		[Fact]
		public void CreateLoginRetrieve_SignsWithTheKeyOfTheLogin()
		{
			Create("token-a");
			var login = new TaskCompletionSource<AuthLoginToClient>();
			api.Auth.Login(new LoginRequestInfo { AccessToken = "token-a" }, login.SetResult, null);
			AuthLoginToClient reply = Wait(login);
			string accountID = reply.AccountID;
			// After login, the raw client's ApiKey equals the key returned by the login, and later
			// requests are signed with it.
			Assert.Equal(reply.apikey, api.RawClient.ApiKey);

			var retrieved = new TaskCompletionSource<AccountInfo>();
			api.Account.Retrieve(retrieved.SetResult);
			AccountInfo account = Wait(retrieved);
			Assert.Equal(("name-token-a", accountID), (account.name, account.accountId));
			// Create and login restart the packet index at 0; the server knows the retrieve's
			// account only by verifying its JWT with the key of that login.
			Assert.Equal(new[] { ("/account/create", (string)null, 0), ("/auth/login", null, 0), ("/account/retrieve", accountID, 1) },
				server.Received.Select(r => (r.Route, r.Account, r.PacketIndex)));
			Assert.Empty(failures);
		}

		/// <summary>One method of each service class with its route; Account and Auth come first so the rest is signed.</summary>
		static readonly string[] Calls =
		{
			"Account.Create /account/create", "Auth.Login /auth/login", "AdventDungeon.Enter /adventdungeon/enter",
			"AdventQuest.StartAdventQuest /adventquest/start", "Alchemy.StartProduction /alchemy/start",
			"AppleReviewStatus.GetAppleReviewStatus /applereviewstatus/getstatus", "Arena.Enter /arena/enter",
			"AttendCheck.UpdateAndGet /attendcheck/updateandget", "AutoEarning.HarvestMaintenanceExpense /autoearning/maintenanceexpense",
			"AutoSkill.TurnOn /autoskill/turnon", "BedRoom.UseBed /bedroom/use", "CashShop.BuyProduct /cashshop/buyproduct",
			"CollectEvent.GetProduct /collectevent/getreward", "CompatibleVersion.GetVersionsInfo /compatibleversion/getversionsinfo",
			"Coupon.GetCouponRewardsFromUserInputCode /coupon/getreward_userinputcode", "D1RetentionReward.GetReward /d1retentionreward/getreward",
			"D5RetentionReward.GetInfo /d5retntionreward/getinfo", "DataTransfer.IssueCode /datatransfer/issuecode",
			"DungeonHeroDeath.AllHeroDeath /dungeonherodeath/allhero", "EventDungeon.Enter /eventdungeon/enter",
			"EventInfoRetrieve.Retrieve /eventinforetrieve/retrieve", "EventQuest.StartEventQuest /eventquest/start",
			"Exploration.Start /exploration/start", "FacebookFriend.Invite /fbfriend/invite", "Formation.LevelupFormation /formation/levelup",
			"Friend.GetFriendSystemData /friend/getfriendsystemdata", "GameRateRecord.Record /gamerate/record", "GameRoom.Start /gameroom/start",
			"GemGoldDetail.GetInfo /gemgolddetail/getinfo", "GuerrillaDungeon.Enter /guerrilladungeon/enter", "Guild.GetGuildInfo /guild/getinfo",
			"GuildRaid.GetExplorationInfo /guildraid/getexplorationinfo", "GuildRaidDungeon.Enter /guildraiddungeon/enter",
			"GuildShop.BuyProduct /guildshop/buyproduct", "Hero.HireNotifyCheck /hero/hirenoticheck", "HonorArena.Enter /honorarena/enter",
			"HonorScenarioDungeon.EnterWorldFirst /honorscenario/enterworldfirst", "HonorShop.Gacha /honorshop/gacha", "Hotkey.Command /hotkey",
			"InAppPurchase.VerifyGoogleReceipt /iap/verifygoogle", "Infinite.Status /infinite/status", "InfiniteDungeon.Enter /infinitedungeon/enter",
			"InfiniteParty.Add /infiniteparty/add", "InfiniteShop.Purchase /infiniteshop/purchase", "InnCustomize.StartFloorReinforce /inncustomize/start",
			"Intro.Battle /intro/battle", "Inventory.SaleMiscItems /inventory/salemiscs", "Item.ModifyBegin /item/modifybegin",
			"LogError.ReportError /log/error", "LuckyShop.GetShopList /luckyshop/getlist", "MailBox.RunAction /mailbox/runaction",
			"MainQuest.StartMainQuest /mainquest/start", "MaintenanceStatus.GetMaintenanceEndTime /maintenancestatus/getstatus",
			"MercenaryBroker.Trade /mercenarybroker/trade", "Party.Add /party/add", "PubRequest.RefreshPubRequest /pubrequest/refresh",
			"PurchaseLimitByAge.CheckAgeLimit /purchaselimitbyage/checkagelimit", "Quest.ResetWeeklyMission /quest/resetweeklymission",
			"Restaurant.StartProduction /restaurant/start", "RetryDungeon.Retry /retrydungeon/retry", "ScenarioDungeon.Enter /scenariodungeon/enter",
			"Stamina.UpdateAndGetStamina /stamina/updateandgetstamina", "Store.RegisterEquipmentsToSell /store/registerequipmentstosell",
			"TouchEvent.GetTrash /touchevent/gettrash", "TrainingRoom.Reinforce /trainingroom/reinforce", "Tutorial.FinishIntroTutorial /tutorial/finish",
			"Version.GetVersion /version", "WeeklyDungeon.Enter /weeklydungeon/enter",
		};

		[Fact]
		public async Task EachServiceClass_SendsItsRouteAndContent_AndGetsTheDecodedReply()
		{
			// 68 distinct class names guard against a class being listed twice in Calls.
			Assert.Equal(68, Calls.Select(c => c.Split('.')[0]).Distinct().Count());
			// Routes that keep state are tested with their screens; here each answers a default of its reply type.
			foreach (string route in server.Handlers.Keys.Where(r => r != "/account/create" && r != "/auth/login").ToList())
				server.Handlers.Remove(route);
			foreach (string call in Calls)
			{
				// Splitting on '.' and ' ' turns "Auth.Login /auth/login" into "Auth", "Login" and
				// "/auth/login": the InnAPI property, the method name and the expected route.
				string[] parts = call.Split('.', ' ');
				object service = typeof(InnAPI).GetProperty(parts[0]).GetValue(api);
				// The non-generic overload with the fewest parameters is picked, so Sample has as
				// few arguments to build as possible.
				MethodInfo method = service.GetType().GetMethods().Where(m => m.Name == parts[1] && !m.IsGenericMethod).OrderBy(m => m.GetParameters().Length).First();
				// Stays null when the method takes a plain CallbackDelegate, which carries no
				// reply value to check.
				Type callback = method.GetParameters().Select(p => p.ParameterType).FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(CallbackDelegate<>));
				var done = new TaskCompletionSource<object>();
				// Every parameter, callbacks included, comes from Sample, so whichever callback
				// the method fires completes done.
				object[] args = method.GetParameters().Select(p => Sample(p.ParameterType, done)).ToArray();
				// Invoke runs under Task.Run with a five-second limit, so a call that blocks fails
				// the test; the reply itself is awaited by Wait.
				await Task.Run(() => method.Invoke(service, args)).WaitAsync(TimeSpan.FromSeconds(5));
				object reply = Wait(done, "reply to " + call);

				// Calls run one at a time and each waits for its reply, so the last received
				// request belongs to this call.
				var received = server.Received.Last();
				Assert.Equal(parts[2], received.Route);
				// Each argument travels in the content, wrapped or as it is; a call without one sends null or {}.
				string[] sent = args.Where(a => a != null && !(a is Delegate)).Select(JsonSerializer.Serialize).ToArray();
				// Contains, not equality, lets an argument arrive wrapped inside a larger request
				// object.
				Assert.True(sent.Length == 0 ? received.Content == "null" || received.Content == "{}" : sent.All(received.Content.Contains), call + " sent " + received.Content);
				// For reference-type reply types the decoded reply must be of that type; value
				// types only need some reply to arrive.
				if (callback != null && !callback.GetGenericArguments()[0].IsValueType)
					Assert.IsAssignableFrom(callback.GetGenericArguments()[0], reply);
			}
			// Every request after create and login carried an account, so each one was signed with
			// the login's key.
			Assert.All(server.Received.Skip(2), r => Assert.NotNull(r.Account));
			Assert.Empty(failures);
		}

		/// <summary>
		/// Builds one argument of a given parameter type. Callbacks complete done, failover
		/// parameters get null, strings and the string members of objects get "s7", enums get 1 and
		/// primitives 7. Arrays get one default element, and anything else comes from its
		/// parameterless constructor. The "s7" values give the content check text to find.
		/// </summary>
		static object Sample(Type type, TaskCompletionSource<object> done)
		{
			if (type == typeof(CallbackDelegate))
				return (CallbackDelegate)(() => done.SetResult(null));
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(CallbackDelegate<>))
				return typeof(InnApiTests).GetMethod(nameof(Capture), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(type.GetGenericArguments()).Invoke(null, new object[] { done });
			if (type == typeof(FailoverDelegate))
				return null;
			if (type == typeof(string))
				return "s7";
			if (type.IsEnum)
				return Enum.ToObject(type, 1);
			if (type.IsPrimitive)
				return Convert.ChangeType(7, type);
			if (type.IsArray)
				return Array.CreateInstance(type.GetElementType(), 1);
			// Requires a parameterless constructor; a type without one makes CreateInstance throw.
			object value = Activator.CreateInstance(type);
			foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(string)))
				field.SetValue(value, "s7");
			foreach (var property in type.GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite && p.GetIndexParameters().Length == 0))
				property.SetValue(value, "s7");
			return value;
		}

		/// <summary>
		/// Adapts a typed callback to the object-typed source by boxing its value.
		/// </summary>
		static CallbackDelegate<T> Capture<T>(TaskCompletionSource<object> done) => value => done.SetResult(value);

		[Fact]
		public void FailureType_ReachesTheCallersFailover()
		{
			Create("token-b");
			var failed = new TaskCompletionSource<ServerFailureType>();
			// The token already has an account from Create, so the second create reports
			// AlreadyHaveAccount to this call's own failover. The null success callback is never
			// reached.
			api.Account.Create(new CreateAccountRequestInfo { UserName = "other", AccessToken = "token-b" }, null, f => { failed.SetResult(f); return FailoverActions.NONE; });
			Assert.Equal(ServerFailureType.AlreadyHaveAccount, Wait(failed));
		}

		[Fact]
		public void Retry_ResendsTheSameIndex()
		{
			int tries = 0;
			// The handler throws on the first try only and returns 5 on the second.
			server.Handlers["/touchevent/getgold"] = (s, c) => ++tries == 1 ? throw new GameServerException(ServerFailureType.ServerIsMaintenance) : 5;
			// With Retry, the failover makes the client resend the failed request.
			onFailure = f => FailoverActions.Retry;
			var gold = new TaskCompletionSource<int>();
			api.TouchEvent.GetGold(gold.SetResult);
			Assert.Equal(5, Wait(gold));
			// Both tries carry index 0, so the resend reuses the index of the failed packet.
			Assert.Equal(new[] { 0, 0 }, server.Received.Select(r => r.PacketIndex));
			Assert.Equal(new[] { ServerFailureType.ServerIsMaintenance }, failures);
		}

		[Fact]
		public void None_DropsTheFailedRequestAndSendsTheNext()
		{
			// gettrash always fails, and onFailure keeps its default of NONE.
			server.Handlers["/touchevent/gettrash"] = (s, c) => throw new GameServerException(ServerFailureType.ServerIsMaintenance);
			var trash = new TaskCompletionSource<int>();
			var gold = new TaskCompletionSource<int>();
			api.TouchEvent.GetTrash(trash.SetResult);
			api.TouchEvent.GetGold(gold.SetResult);
			// GetGold was queued behind the failing GetTrash and still gets its reply.
			Assert.Equal(0, Wait(gold));
			// With NONE, the dropped request's callback never runs.
			Assert.False(trash.Task.IsCompleted);
			// The index advances only after a decoded 200, so the next request reuses 0.
			Assert.Equal(new[] { ("/touchevent/gettrash", 0), ("/touchevent/getgold", 0) }, server.Received.Select(r => (r.Route, r.PacketIndex)));
		}

		/// <summary>
		/// Its Self field points back to itself, so the object graph is a cycle and the request
		/// content cannot be serialized.
		/// </summary>
		class Looped { public Looped Self; }

		[Fact]
		public void AReplyOrARequestThatCannotBeReadFreesTheQueueForTheNext()
		{
			// The reply is a string where the client expects an int, so decoding fails.
			server.Handlers["/touchevent/getgold"] = (s, c) => "not a number";
			Looped looped = new Looped();
			looped.Self = looped;
			var trash = new TaskCompletionSource<int>();
			api.TouchEvent.GetGold(gold => { });
			// This request never reaches the server; the Received check below shows only getgold
			// and gettrash.
			api.RawClient.RequestHelper.Request<Looped, int>("/touchevent/gettrash", looped, null);
			api.TouchEvent.GetTrash(trash.SetResult);
			Assert.Equal(0, Wait(trash));
			// The unreadable reply and the unserializable request each free the queue, so the
			// third request is sent and answered.
			Assert.Equal(new[] { "/touchevent/getgold", "/touchevent/gettrash" }, server.Received.Select(r => r.Route));
		}

		/// <summary>Answers each request at once with a failure type that this client's enum does not name.</summary>
		class NewFailureTypeWebClient : IWebClient
		{
			public void Request(string path, string content, Dictionary<string, string> header, WebCallback callback)
			{
				// Status 400 with an empty body; the failure type comes only through the
				// "failuretype" header.
				callback(400, "", new Dictionary<string, string> { { "failuretype", "SomeLaterFailure" } });
			}
		}

		[Fact]
		public void AFailureTypeThatIsNotKnownReachesTheFailoverAsNotExist()
		{
			var failed = new TaskCompletionSource<ServerFailureType>();
			// The empty URL and default VersionInfo are enough, because this web client answers
			// without contacting anything.
			new InnAPI("", new VersionInfo(), new NewFailureTypeWebClient(), f => FailoverActions.NONE).RawClient.RequestHelper
				.Request<int>("/touchevent/getgold", null, f => { failed.SetResult(f); return FailoverActions.NONE; });
			Assert.Equal(ServerFailureType.NotExist, Wait(failed));
		}

		[Theory]
		[InlineData(false, "/nosuchroute", ServerFailureType.NotExist)]
		[InlineData(true, "/touchevent/getgold", ServerFailureType.ClientTimeOut)]
		public void ReplyWithoutFailureType_MapsByStatus(bool closedPort, string route, ServerFailureType expected)
		{
			var failed = new TaskCompletionSource<ServerFailureType>();
			(closedPort ? Api(HttpStandIn.FreePort()) : api).RawClient.RequestHelper.Request<int>(route, null, f => { failed.SetResult(f); return FailoverActions.NONE; });
			Assert.Equal(expected, Wait(failed));
		}
	}
}

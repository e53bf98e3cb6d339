// Stand-in for the game's server: answers the routes of 008's service classes with in-memory state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;
using JWT;
using Newtonsoft.Json.Linq;

namespace Servers.Game
{
	/// <summary>
	/// POST {Version, Content}: plain JSON before login, then an HS256 JWT signed with the session's
	/// API key. Replies {"ReturnValue": ...} (signed the same way); a failure is a non-200 reply with
	/// the ServerFailureType name in the "failuretype" header. A route without a handler answers a
	/// default value of its reply type from routes.txt.
	/// </summary>
	public class GameServer : HttpStandIn
	{
		public readonly Dictionary<string, Func<GameSession, JToken, object>> Handlers = new Dictionary<string, Func<GameSession, JToken, object>>();
		public readonly List<(string Route, string Account, int PacketIndex, string Content)> Received = new List<(string, string, int, string)>();
		readonly Dictionary<string, Type> replyTypes = new Dictionary<string, Type>();
		internal readonly Dictionary<string, AccountInfo> accounts = new Dictionary<string, AccountInfo>();
		readonly List<GameSession> sessions = new List<GameSession>();

		public GameServer(int port) : base(port)
		{
			using (var reader = new StreamReader(typeof(GameServer).Assembly.GetManifestResourceStream("routes.txt")))
				foreach (string[] line in reader.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim().Split(' ', 2)))
					replyTypes[line[0]] = line[1] == "-" ? null : ResolveType(line[1]);

			Handlers["/account/isexistusername"] = (session, content) => accounts.Values.Any(a => a.name == content.ToObject<string>());
			Handlers["/account/create"] = (session, content) =>
			{
				var request = Read<CreateAccountRequestInfo>(content);
				if (accounts.ContainsKey(request.AccessToken))
					throw new GameServerException(ServerFailureType.AlreadyHaveAccount);
				if (accounts.Values.Any(a => a.name == request.UserName))
					throw new GameServerException(ServerFailureType.UserNameExist);
				AccountInfo created = NewAccount();
				created.accountId = Guid.NewGuid().ToString("N");
				created.userId = accounts.Count + 1;
				created.name = request.UserName;
				created.name_timestamp = created.AccountCreateTime = UTCDateTime.Now;
				created.language = request.LanguageType.ToString();
				accounts[request.AccessToken] = created;
				return null;
			};
			Handlers["/auth/login"] = (session, content) =>
			{
				AccountInfo account;
				if (!accounts.TryGetValue(Read<LoginRequestInfo>(content).AccessToken, out account))
					throw new GameServerException(ServerFailureType.NonexistentAccount);
				var created = new GameSession { Account = account, SessionIndex = sessions.Count + 1, ApiKey = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)) };
				sessions.Add(created);
				return new AuthLoginToClient { AccountID = account.accountId, SessionIndex = created.SessionIndex, apikey = created.ApiKey, apikey_timestamp = UTCDateTime.Now };
			};
			Handlers["/account/retrieve"] = (session, content) => AccountOf(session);
			DataTransferRoutes.Register(this);
			SettingRoutes.Register(this);
			GuildRoutes.Register(this);
			ExplorationRoutes.Register(this);
			GameRoomRoutes.Register(this);
			MercenaryBrokerRoutes.Register(this);
			AdventRoutes.Register(this);
			EventQuestRoutes.Register(this);
			MainQuestRoutes.Register(this);
			DailyReceiptRoutes.Register(this);
		}

		protected override Task Handle(HttpListenerContext context, string body)
		{
			string route = context.Request.Url.AbsolutePath;
			int packetIndex;
			int.TryParse(context.Request.Headers["packetindex"], out packetIndex);
			GameSession session = null;
			string reply;
			try
			{
				lock (this)
				{
					string json = body;
					if (!body.StartsWith("{"))
					{
						session = sessions.FirstOrDefault(s => Verifies(body, s.ApiKey)) ?? throw new GameServerException(ServerFailureType.SessionExpired);
						json = JsonWebToken.Decode(body, session.ApiKey, true);
					}
					JToken content = JObject.Parse(json)["Content"];
					Received.Add((route, session?.Account.accountId, packetIndex, content?.ToString(Newtonsoft.Json.Formatting.None)));
					Console.WriteLine("game " + route + " account=" + (session?.Account.accountId ?? "-") + " packetindex=" + packetIndex);

					if (session != null && session.LastPacketIndex == packetIndex)
						reply = session.LastReply;
					else
					{
						Func<GameSession, JToken, object> handler;
						if (!Handlers.TryGetValue(route, out handler) && !replyTypes.ContainsKey(route))
						{
							Reply(context, 404, route);
							return Task.CompletedTask;
						}
						object value = handler != null ? handler(session, content) : DefaultOf(replyTypes[route]);
						reply = JsonSerializer.Serialize(new { ReturnValue = value });
						if (session != null)
						{
							session.LastPacketIndex = packetIndex;
							session.LastReply = reply;
						}
					}
				}
			}
			catch (GameServerException e)
			{
				context.Response.Headers["failuretype"] = e.FailureType.ToString();
				Reply(context, 400, e.FailureType.ToString());
				return Task.CompletedTask;
			}
			Reply(context, 200, session == null ? reply : JsonWebToken.Encode(reply, session.ApiKey));
			return Task.CompletedTask;
		}

		static AccountInfo NewAccount()
		{
			return Embedded<AccountInfo>("NewAccount.json");
		}

		/// <summary>A JSON file embedded in this program (Servers.csproj: the client's spec tables and NewAccount.json), as T.</summary>
		internal static T Embedded<T>(string name)
		{
			using (var reader = new StreamReader(typeof(GameServer).Assembly.GetManifestResourceStream(name)))
				return JsonSerializer.Deserialize<T>(reader.ReadToEnd());
		}

		/// <summary>The session's account; a request without a session has expired.</summary>
		internal static AccountInfo AccountOf(GameSession session)
		{
			return session?.Account ?? throw new GameServerException(ServerFailureType.SessionExpired);
		}

		/// <summary>A request's content as T.</summary>
		internal static T Read<T>(JToken content)
		{
			return JsonSerializer.Deserialize<T>(content.ToString());
		}

		static bool Verifies(string token, string key)
		{
			try { JsonWebToken.Decode(token, key, true); return true; }
			catch (Exception) { return false; }
		}

		static object DefaultOf(Type type)
		{
			if (type == null)
				return null;
			if (type.IsArray)
				return Array.CreateInstance(type.GetElementType(), 0);
			return type == typeof(string) ? "" : Activator.CreateInstance(type);
		}

		/// <summary>Reads a C# type name of routes.txt: "A.B.C", "A.B.C[]" or "A.B.List&lt;X, Y&gt;".</summary>
		static Type ResolveType(string name)
		{
			if (name.EndsWith("[]"))
				return ResolveType(name.Substring(0, name.Length - 2)).MakeArrayType();
			int open = name.IndexOf('<');
			if (open < 0)
				return Type.GetType(name) ?? typeof(VersionInfo).Assembly.GetType(name) ?? typeof(UTCDateTime).Assembly.GetType(name, true);
			Type[] arguments = name.Substring(open + 1, name.Length - open - 2).Split(',').Select(a => ResolveType(a.Trim())).ToArray();
			return ResolveType(name.Substring(0, open) + "`" + arguments.Length).MakeGenericType(arguments);
		}
	}
}

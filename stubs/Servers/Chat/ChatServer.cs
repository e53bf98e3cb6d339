// Stand-in for the chat server: answers the chat SDK's service routes with users, channels and messages held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ChatServer.Client.Base.RawClients;
using ChatServer.Definition.Channel;
using ChatServer.Definition.Packet;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;

namespace Servers.Chat
{
	/// <summary>
	/// POST /ChatServer/Implementation/Services/&lt;Service&gt;/&lt;Method&gt; with the client's request
	/// packet; always 200 with {ReturnValue, HaltReason, UserData}. General channels are keyed by
	/// index, a guild channel by the guild id given at login. A repeated (token, IdempotentChannel,
	/// PacketIndex) gets the reply it had before, so a retried request is not carried out twice.
	/// </summary>
	public class ChatServer : HttpStandIn
	{
		const string RoutePrefix = "/ChatServer/Implementation/Services/";
		public const string NotLoggedIn = "NotLoggedIn";
		public const string NotInGuild = "NotInGuild";

		class ChatUser
		{
			public UserData Data;
			public string GuildID;
			/// <summary>Messages of the current channel already handed to this user.</summary>
			public int Received;
			/// <summary>Per IdempotentChannel: the last packet index and the reply it got.</summary>
			public Dictionary<int, KeyValuePair<long, string>> Replies = new Dictionary<int, KeyValuePair<long, string>>();
		}

		readonly TimeSpan holdTime;
		readonly object sync = new object();
		readonly Dictionary<string, ChatUser> usersByToken = new Dictionary<string, ChatUser>();
		readonly Dictionary<string, string> publicUserCodes = new Dictionary<string, string>();
		readonly Dictionary<string, List<ReceiveMessagePacket>> channels = new Dictionary<string, List<ReceiveMessagePacket>>();
		TaskCompletionSource<bool> messageArrived = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

		/// <param name="holdMilliseconds">How long GetMessage is held open without a message; well under the client's 60 s.</param>
		public ChatServer(int port, int holdMilliseconds = 30000) : base(port)
		{
			holdTime = TimeSpan.FromMilliseconds(holdMilliseconds);
		}

		protected override async Task Handle(HttpListenerContext context, string body)
		{
			string path = context.Request.Url.AbsolutePath;
			if (context.Request.HttpMethod != "POST" || !path.StartsWith(RoutePrefix))
			{
				Reply(context, 404, "no such route");
				return;
			}
			string reply = await Answer(path.Substring(RoutePrefix.Length), JsonSerializer.Deserialize<RequestPacket>(body));
			if (reply == null)
				Reply(context, 404, "no such route");
			else
				Reply(context, 200, reply);
		}

		async Task<string> Answer(string method, RequestPacket request)
		{
			ChatUser user;
			lock (sync)
			{
				usersByToken.TryGetValue(request.Token ?? "", out user);
				KeyValuePair<long, string> last;
				if (user != null && user.Replies.TryGetValue(request.IdempotentChannel, out last) && last.Key == request.PacketIndex)
					return last.Value;
			}

			ResponsePacket<object> response = new ResponsePacket<object>();
			bool needsLogin = !method.StartsWith("AuthService/") && !method.StartsWith("TestService/");
			if (needsLogin && user == null)
				response.HaltReason = NotLoggedIn;
			else switch (method)
			{
				case "AuthService/Login":
					user = Login(request);
					break;
				case "TestService/NoAuthSessionEcho":
				case "TestService/NoAuthSessionEcho2":
					response.ReturnValue = Parameter<string>(request, 0);
					break;
				case "GeneralChannelService/SendMessage":
					SendMessage(user, Parameter<SendMessagePacket>(request, 0));
					break;
				case "GeneralChannelService/ChangeChannel":
					Enter(user, "General", Parameter<int>(request, 0));
					break;
				case "GeneralChannelService/ChangeToGuildChannel":
					if (string.IsNullOrEmpty(user.GuildID))
						response.HaltReason = NotInGuild;
					else
						Enter(user, "Guild", Parameter<int>(request, 0));
					break;
				case "LongPollingChannelService/GetMessageImmediately":
					lock (sync)
						response.ReturnValue = TakeUnread(user);
					break;
				case "LongPollingChannelService/GetMessage":
					response.ReturnValue = await GetMessage(user, DateTime.UtcNow + holdTime);
					break;
				default:
					return null;
			}

			lock (sync)
			{
				if (user != null)
				{
					response.UserData = Copy(user.Data);
					// The token goes out with the login reply only; the client keeps it.
					if (method != "AuthService/Login")
						response.UserData.Token = null;
				}
				string reply = JsonSerializer.Serialize(response);
				if (user != null && request.Token != null)
					user.Replies[request.IdempotentChannel] = new KeyValuePair<long, string>(request.PacketIndex, reply);
				return reply;
			}
		}

		/// <summary>Parameters: platformType, gameServerAccessToken, gameUserID, userName, language, guildID.</summary>
		ChatUser Login(RequestPacket request)
		{
			string userID = Parameter<PlatformTypes>(request, 0) + "/" + Parameter<string>(request, 2);
			lock (sync)
			{
				string code;
				if (!publicUserCodes.TryGetValue(userID, out code))
					publicUserCodes[userID] = code = (publicUserCodes.Count + 1).ToString("X8");
				ChatUser user = new ChatUser
				{
					GuildID = Parameter<string>(request, 5),
					Data = new UserData
					{
						GameUserID = Parameter<string>(request, 2),
						UserID = userID,
						DisplayName = Parameter<string>(request, 3),
						PublicUserCode = code,
						Token = Guid.NewGuid().ToString("N"),
						ChannelType = "General",
						// Channel 0 of the user's language; each language has 200 general channels.
						ChannelIndex = (int)Parameter<LanguageType>(request, 4) * 200,
					},
				};
				user.Received = Channel(user).Count;
				usersByToken[user.Data.Token] = user;
				return user;
			}
		}

		void SendMessage(ChatUser user, SendMessagePacket message)
		{
			lock (sync)
			{
				Channel(user).Add(new ReceiveMessagePacket
				{
					GameUserID = user.Data.GameUserID,
					PublicUserCode = user.Data.PublicUserCode,
					SenderName = message.SenderName,
					WriteTime = UTCDateTime.Now,
					MessageType = message.MessageType,
					MessageParameters = message.MessageParameters,
					ChannelType = user.Data.ChannelType,
				});
				messageArrived.TrySetResult(true);
				messageArrived = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
			}
		}

		/// <summary>Answers as soon as the user's channel has a message not yet handed over, or empty at the deadline.</summary>
		async Task<LongPollingChannelMessage> GetMessage(ChatUser user, DateTime deadline)
		{
			while (true)
			{
				Task arrived;
				lock (sync)
				{
					LongPollingChannelMessage unread = TakeUnread(user);
					if (unread.GeneralChannelMessages.Length > 0 || DateTime.UtcNow >= deadline)
						return unread;
					arrived = messageArrived.Task;
				}
				TimeSpan left = deadline - DateTime.UtcNow;
				await Task.WhenAny(arrived, Task.Delay(left > TimeSpan.Zero ? left : TimeSpan.Zero));
			}
		}

		LongPollingChannelMessage TakeUnread(ChatUser user)
		{
			List<ReceiveMessagePacket> channel = Channel(user);
			ReceiveMessagePacket[] unread = channel.Skip(user.Received).ToArray();
			user.Received = channel.Count;
			return new LongPollingChannelMessage { GeneralChannelMessages = unread };
		}

		void Enter(ChatUser user, string channelType, int channelIndex)
		{
			lock (sync)
			{
				user.Data.ChannelType = channelType;
				user.Data.ChannelIndex = channelIndex;
				user.Received = Channel(user).Count;
			}
		}

		List<ReceiveMessagePacket> Channel(ChatUser user)
		{
			string key = user.Data.ChannelType == "Guild" ? "Guild/" + user.GuildID : "General/" + user.Data.ChannelIndex;
			List<ReceiveMessagePacket> channel;
			if (!channels.TryGetValue(key, out channel))
				channels[key] = channel = new List<ReceiveMessagePacket>();
			return channel;
		}

		static T Parameter<T>(RequestPacket request, int index)
		{
			return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(request.Parameters[index]));
		}

		static UserData Copy(UserData data)
		{
			return JsonSerializer.Deserialize<UserData>(JsonSerializer.Serialize(data));
		}
	}
}

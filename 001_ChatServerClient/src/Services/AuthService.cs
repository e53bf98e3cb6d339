/*
 * Sends the login request to the chat server over the default connection. The request carries the
 * platform type, the game server's access token, the user ID, the name, the language and the guild
 * ID. The three Login overloads differ only in how much result handling the caller supplies: a
 * callback and a failover, a callback only, or neither.
 */
using ChatServer.Client.Base.RawClients;
using Inn.Network.API.Definitions.Types;

namespace ChatServer.Client.Services
{
	public class AuthService
	{
		private RawClient defaultChannelClient;
		private RawClient longPollingChannelClient;

		public AuthService(RawClient defaultChannelClient, RawClient longPollingChannelClient)
		{
			this.defaultChannelClient = defaultChannelClient;
			this.longPollingChannelClient = longPollingChannelClient;
		}
		/// <summary>
		/// 使用平台驗證後取得的 accessToken 嘗試登入
		/// </summary>
		public void Login(PlatformTypes platformType, string gameServerAccessToken, string gameUserID, string userName, LanguageType language, string guildID, CallbackDelegate  callback, FailoverDelegate failOver)
		{
			// The values travel by position in this array, in parameter order, so their order must
			// match what the Login endpoint expects.
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/AuthService/Login", new object[]{ platformType , gameServerAccessToken , gameUserID , userName , language , guildID  }, callback, failOver);
		}
		public void Login(PlatformTypes platformType, string gameServerAccessToken, string gameUserID, string userName, LanguageType language, string guildID, CallbackDelegate  callback)
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/AuthService/Login", new object[]{ platformType , gameServerAccessToken , gameUserID , userName , language , guildID  }, callback);
		}
		public void Login(PlatformTypes platformType, string gameServerAccessToken, string gameUserID, string userName, LanguageType language, string guildID)
		{
			// A null callback means the caller gets no notice of the outcome, and no failover is
			// passed here either.
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/AuthService/Login", new object[]{ platformType , gameServerAccessToken , gameUserID , userName , language , guildID  }, null);
		}
	}
}

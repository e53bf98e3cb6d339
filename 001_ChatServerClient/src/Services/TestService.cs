/*
 * Calls two echo endpoints, both over the default connection; each sends a string to the server
 * and hands back the string the server returns. Each endpoint has three overloads, and the typed
 * ones pass a CallbackDelegate<string> so the reply arrives as a string.
 */
using ChatServer.Client.Base.RawClients;

namespace ChatServer.Client.Services
{
	public class TestService
	{
		private RawClient defaultChannelClient;
		private RawClient longPollingChannelClient;

		public TestService(RawClient defaultChannelClient, RawClient longPollingChannelClient)
		{
			this.defaultChannelClient = defaultChannelClient;
			this.longPollingChannelClient = longPollingChannelClient;
		}
		/// <summary>
		/// 這是測試用的 API (NoAuth, Session 限定), 功能就是把收到的資料回傳回去
		/// </summary>
		public void NoAuthSessionEcho(string data, CallbackDelegate<string>  callback, FailoverDelegate failOver)
		{
			// data is sent unmodified as the only argument, and a null or empty string is
			// forwarded as is.
			defaultChannelClient.RawRequest<string>("/ChatServer/Implementation/Services/TestService/NoAuthSessionEcho", new object[]{ data  }, callback, failOver);
		}
		public void NoAuthSessionEcho(string data, CallbackDelegate<string>  callback)
		{
			defaultChannelClient.RawRequest<string>("/ChatServer/Implementation/Services/TestService/NoAuthSessionEcho", new object[]{ data  }, callback);
		}
		public void NoAuthSessionEcho(string data)
		{
			// This is an untyped request with a null callback, so the echoed string is discarded
			// and this form only exercises the round trip.
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/TestService/NoAuthSessionEcho", new object[]{ data  }, null);
		}
		/// <summary>
		/// 這是測試用的 API (NoAuth, Session 限定), 功能就是把收到的資料回傳回去
		/// </summary>
		public void NoAuthSessionEcho2(string data, CallbackDelegate<string>  callback, FailoverDelegate failOver)
		{
			// Identical to NoAuthSessionEcho except for the endpoint path, so any difference in
			// behaviour lies on the server.
			defaultChannelClient.RawRequest<string>("/ChatServer/Implementation/Services/TestService/NoAuthSessionEcho2", new object[]{ data  }, callback, failOver);
		}
		public void NoAuthSessionEcho2(string data, CallbackDelegate<string>  callback)
		{
			defaultChannelClient.RawRequest<string>("/ChatServer/Implementation/Services/TestService/NoAuthSessionEcho2", new object[]{ data  }, callback);
		}
		public void NoAuthSessionEcho2(string data)
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/TestService/NoAuthSessionEcho2", new object[]{ data  }, null);
		}
	}
}

/*
 * Fetches chat messages in two ways: GetMessage sends a request that the server may hold open
 * until a message exists, while GetMessageImmediately returns at once. The held request goes over
 * the dedicated long-polling client and the immediate one goes over the default client. That way a
 * pending poll does not occupy the connection used for login, sending messages and changing
 * channels.
 */
using ChatServer.Client.Base.RawClients;
using ChatServer.Definition.Channel;

namespace ChatServer.Client.Services
{
	public class LongPollingChannelService
	{
		private RawClient defaultChannelClient;
		private RawClient longPollingChannelClient;

		public LongPollingChannelService(RawClient defaultChannelClient, RawClient longPollingChannelClient)
		{
			this.defaultChannelClient = defaultChannelClient;
			this.longPollingChannelClient = longPollingChannelClient;
		}
		/// <summary>
		/// 取得訊息 (請務必使用另外一個 Connection), 有訊息時會立即返回, 否則 server 會 hold 住直到有訊息時才返回
		/// </summary>
		public void GetMessage(CallbackDelegate<LongPollingChannelMessage>  callback, FailoverDelegate failOver)
		{
			// The request has no arguments, so the array is empty rather than null, and the typed
			// overload hands the callback a LongPollingChannelMessage.
			longPollingChannelClient.RawRequest<LongPollingChannelMessage>("/ChatServer/Implementation/Services/LongPollingChannelService/GetMessage", new object[]{  }, callback, failOver);
		}
		public void GetMessage(CallbackDelegate<LongPollingChannelMessage>  callback)
		{
			longPollingChannelClient.RawRequest<LongPollingChannelMessage>("/ChatServer/Implementation/Services/LongPollingChannelService/GetMessage", new object[]{  }, callback);
		}
		public void GetMessage()
		{
			// Uses the untyped RawRequest with a null callback, so the returned message is not
			// delivered to any handler.
			longPollingChannelClient.RawRequest("/ChatServer/Implementation/Services/LongPollingChannelService/GetMessage", new object[]{  }, null);
		}
		/// <summary>
		/// 立即取得訊息 (聊天小幫手專用)
		/// </summary>
		public void GetMessageImmediately(CallbackDelegate<LongPollingChannelMessage>  callback, FailoverDelegate failOver)
		{
			defaultChannelClient.RawRequest<LongPollingChannelMessage>("/ChatServer/Implementation/Services/LongPollingChannelService/GetMessageImmediately", new object[]{  }, callback, failOver);
		}
		public void GetMessageImmediately(CallbackDelegate<LongPollingChannelMessage>  callback)
		{
			defaultChannelClient.RawRequest<LongPollingChannelMessage>("/ChatServer/Implementation/Services/LongPollingChannelService/GetMessageImmediately", new object[]{  }, callback);
		}
		public void GetMessageImmediately()
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/LongPollingChannelService/GetMessageImmediately", new object[]{  }, null);
		}
	}
}

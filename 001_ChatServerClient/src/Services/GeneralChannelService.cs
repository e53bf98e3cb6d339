/*
 * Wraps the general-channel endpoints: sending a message, switching to another channel by index,
 * and switching to a channel while making the guild channel the active chat channel. Every call
 * goes over the default connection, never the long-polling one, so these requests do not share a
 * connection with a held GetMessage poll. Each operation has three overloads: callback plus
 * failover, callback only, or nothing.
 */
using ChatServer.Client.Base.RawClients;
using ChatServer.Definition.Channel;
using ChatServer.Definition.Packet;

namespace ChatServer.Client.Services
{
	public class GeneralChannelService
	{
		private RawClient defaultChannelClient;
		private RawClient longPollingChannelClient;

		public GeneralChannelService(RawClient defaultChannelClient, RawClient longPollingChannelClient)
		{
			this.defaultChannelClient = defaultChannelClient;
			this.longPollingChannelClient = longPollingChannelClient;
		}
		/// <summary>
		/// 發送訊息到目前的 Channel
		/// </summary>
		public void SendMessage(SendMessagePacket message, CallbackDelegate  callback, FailoverDelegate failOver)
		{
			// The packet is sent as the only element of the argument array, and its contents are
			// not checked here.
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/SendMessage", new object[]{ message  }, callback, failOver);
		}
		public void SendMessage(SendMessagePacket message, CallbackDelegate  callback)
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/SendMessage", new object[]{ message  }, callback);
		}
		public void SendMessage(SendMessagePacket message)
		{
			// This is the fire-and-forget form: it passes a null callback and no failover
			// argument, so this method hands nothing back to the caller.
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/SendMessage", new object[]{ message  }, null);
		}
		/// <summary>
		/// 變更至其他channel
		/// </summary>
		public void ChangeChannel(int channelIndex, CallbackDelegate  callback, FailoverDelegate failOver)
		{
			// channelIndex is forwarded as is, with no range or sign check on the client side, so
			// any int, negative values included, reaches the server.
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/ChangeChannel", new object[]{ channelIndex  }, callback, failOver);
		}
		public void ChangeChannel(int channelIndex, CallbackDelegate  callback)
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/ChangeChannel", new object[]{ channelIndex  }, callback);
		}
		public void ChangeChannel(int channelIndex)
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/ChangeChannel", new object[]{ channelIndex  }, null);
		}
		/// <summary>
		/// 變更至其他channel, 並變更聊天頻道為工會頻道
		/// </summary>
		public void ChangeToGuildChannel(int channelIndex, CallbackDelegate  callback, FailoverDelegate failOver)
		{
			// Takes the same argument as ChangeChannel; only the endpoint path differs, and the
			// path is what selects the guild-channel behaviour.
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/ChangeToGuildChannel", new object[]{ channelIndex  }, callback, failOver);
		}
		public void ChangeToGuildChannel(int channelIndex, CallbackDelegate  callback)
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/ChangeToGuildChannel", new object[]{ channelIndex  }, callback);
		}
		public void ChangeToGuildChannel(int channelIndex)
		{
			defaultChannelClient.RawRequest("/ChatServer/Implementation/Services/GeneralChannelService/ChangeToGuildChannel", new object[]{ channelIndex  }, null);
		}
	}
}

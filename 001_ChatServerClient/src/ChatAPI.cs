/*
 * Builds the client-side entry point for the chat server. It creates two RawClients, one over the
 * default web client and one over the long-polling web client, and both share one serializer, one
 * failover delegate and one user-data holder. Every service object gets both clients and picks,
 * per call, which connection carries its request.
 */
using ChatServer.Client.Base.RawClients;
using ChatServer.Client.Services;
using ChatServer.Definition.Channel;
using ChatServer.Definition.Packet;
using Inn.Network.API.Definitions.Network;
using Inn.Network.API.Definitions.Types;
using gartaVel.Engine.Serialize.SerializerWrapper;

namespace ChatServer.Client
{
	/// <summary>
	/// ChatServer 的前端 SDK, 負責通訊
	/// </summary>
	public class ChatAPI
	{
		/// <summary>
		/// 玩家資料, ChatServer 本身不負責登入, 因此必須從外部設置
		/// </summary>
		public IUserDataReadOnly UserData { get { return userDataHolder.UserData; } }

		/// <summary>
		/// Both RawClients receive this single instance, so UserData always reads the same holder
		/// the clients were built with.
		/// </summary>
		private UserDataHolder userDataHolder = new UserDataHolder();

		public AuthService Auth { get; private set; }
		public GeneralChannelService GeneralChannel { get; private set; }
		public LongPollingChannelService LongPollingChannel { get; private set; }
		public TestService Test { get; private set; }
		/// <summary>
		/// defaultFailover goes to both clients at construction, and service overloads without a
		/// failOver argument pass none of their own.
		/// </summary>
		public ChatAPI(IWebClient defaultChannel, IWebClient longPollingChannel, ISerializerWrapper serializerWrapper, FailoverDelegate defaultFailover)
		{
			RawClient defaultChannelClient = new RawClient(defaultChannel, serializerWrapper, userDataHolder, 0, defaultFailover);
			RawClient longPollingChannelClient = new RawClient(longPollingChannel, serializerWrapper, userDataHolder, 1, defaultFailover);

			this.Auth = new AuthService(defaultChannelClient, longPollingChannelClient);
			this.GeneralChannel = new GeneralChannelService(defaultChannelClient, longPollingChannelClient);
			this.LongPollingChannel = new LongPollingChannelService(defaultChannelClient, longPollingChannelClient);
			this.Test = new TestService(defaultChannelClient, longPollingChannelClient);
		}
	}
}

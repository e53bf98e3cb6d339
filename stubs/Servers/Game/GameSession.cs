// Stand-in for the game server's session: one login of an account, with its API key.
using Inn.Network.API.Definitions.PacketInfo;

namespace Servers.Game
{
	public class GameSession
	{
		public AccountInfo Account;
		public int SessionIndex;
		public string ApiKey;
		/// <summary>The last packet index answered and its reply, resent when the index comes again.</summary>
		public int LastPacketIndex = -1;
		public string LastReply;
	}
}

// Stand-in for the game server's main quest count: the account's running main quest counts one per update.
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Servers.Game
{
	/// <summary>updatecount counts one for the running instance; another instance ID is refused.</summary>
	static class MainQuestRoutes
	{
		public static void Register(GameServer server)
		{
			server.Handlers["/mainquest/updatecount"] = (session, content) =>
			{
				MainQuestInfo quest = GameServer.AccountOf(session).MainQuestInfo;
				long instanceID = content.ToObject<long>();
				if (quest == null || instanceID == 0 || quest.CurrentInstanceID != instanceID)
					throw new GameServerException(ServerFailureType.MainQuestNotStarted);
				quest.CurrentProgress++;
				return null;
			};
		}
	}
}

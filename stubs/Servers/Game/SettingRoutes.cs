// Stand-in for the game server's routes of the settings popup: the midnight push choice, the gem and gold detail, and the account reset.
using System.Collections.Generic;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Servers.Game
{
	static class SettingRoutes
	{
		public static void Register(GameServer server)
		{
			// Each account's midnight push choice, by account id.
			var midnightPush = new Dictionary<string, bool>();

			server.Handlers["/account/updatemidnightpush"] = (session, content) =>
			{
				midnightPush[session.Account.accountId] = content.ToObject<bool>();
				return null;
			};
			// The paid part of the gem and gold balances, and the rest (free).
			server.Handlers["/gemgolddetail/getinfo"] = (session, content) => new GemGoldDetailInfo
			{
				ChargedGem = session.Account.paidgem,
				FreeGem = session.Account.gem - session.Account.paidgem,
				ChargedGold = session.Account.paidgold,
				FreeGold = session.Account.gold - session.Account.paidgold,
			};
			// The account of that access token is deleted; the token signs in to nothing from then on.
			server.Handlers["/account/resetaccount"] = (session, content) =>
			{
				if (!server.accounts.Remove(content.ToObject<LoginRequestInfo>().AccessToken))
					throw new GameServerException(ServerFailureType.NonexistentAccount);
				return null;
			};
		}
	}
}

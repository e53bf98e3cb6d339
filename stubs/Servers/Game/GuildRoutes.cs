// Stand-in for the game server's guild routes: an account's guild, made of the accounts that hold its id.
using System;
using System.Linq;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Servers.Game
{
	/// <summary>An account with guildId 0 is in no guild; a new account is in guild 1 (NewAccount.json), a new guild at level 1 on every floor.</summary>
	static class GuildRoutes
	{
		public static void Register(GameServer server)
		{
			server.Handlers["/guild/getinfo"] = (session, content) =>
			{
				long guildId = session.Account.guildId;
				if (guildId == 0)
					return null;
				return new GuildInfo
				{
					ID = guildId,
					Name = "Guild " + guildId,
					Level = 1,
					FloorStatus = Enum.GetValues<GuildFloorType>().Where(floor => floor != GuildFloorType.MAX).ToDictionary(floor => floor, floor => new GuildFloorStatusInfo { FloorType = floor, Level = 1 }),
					MemberInfos = server.accounts.Values.Where(a => a.guildId == guildId).Select(a => new GuildMemberInfo { UserName = a.name, AccountLevel = a.level }).ToList(),
				};
			};
		}
	}
}

// Stand-in for the game server's guild routes: an account's guild, made of the accounts that hold its id.
using System.Linq;
using Inn.Network.API.Definitions.PacketInfo;

namespace Servers.Game
{
	/// <summary>An account with guildId 0 is in no guild; a new account is in guild 1 (NewAccount.json).</summary>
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
					MemberInfos = server.accounts.Values.Where(a => a.guildId == guildId).Select(a => new GuildMemberInfo { UserName = a.name, AccountLevel = a.level }).ToList(),
				};
			};
		}
	}
}

/*
 * Sends guild raid dungeon enter, return and help-item requests. Each shows the loading indicator
 * until it succeeds or its failover gives the request up.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class GuildRaidDungeon
    {
        RawClientRequestHelper client;
        /// <summary>
        /// 길드 레이드 던전에 요청을 보낼 클래스의 생성자입니다
        /// </summary>
        /// <param name="rawClient"></param>
        public GuildRaidDungeon(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Enter(GuildRaidDungeonEnterInfo requestInfo, CallbackDelegate<GuildRaidDungeonEnterPermitInfo> callback, FailoverDelegate failover)
        {
            // Only Enter takes a caller failover. A Retry from it keeps the indicator up for the
            // retried request.
            client.RequestWithLoading("/guildraiddungeon/enter", requestInfo, callback, failover);
        }

        public void Return(GuildRaidDungeonReturnInfo requestInfo, CallbackDelegate<GuildRaidDungeonReturnPermitInfo> callback)
        {
            client.RequestWithLoading("/guildraiddungeon/return", requestInfo, callback);
        }

        public void UseHelpItem(int helpItemUniqueIndex, CallbackDelegate callback)
        {
            // Giving inT as object selects the content-plus-CallbackDelegate overload. The int
            // index is boxed and sent as the request content, and the callback receives no value.
            client.RequestWithLoading<object>("/guildraiddungeon/usehelpitem", helpItemUniqueIndex, callback);
        }
    }
}

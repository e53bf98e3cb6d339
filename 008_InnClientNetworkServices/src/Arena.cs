/*
 * Wraps the arena endpoints, one method per server path, all sent through the request helper taken
 * from the raw client at construction. Requests that need several values, such as a leaderboard
 * range, are packed into a request object here. Single values, such as the victory flag or a user
 * ID, are sent as the bare body. Only BeginBattle and EndBattle accept a failover delegate.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;

using System;

namespace Inn.Client.Network.Services
{
    public class Arena
    {
        private RawClients.RawClientRequestHelper client;

        public Arena(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void Enter(RawClients.CallbackDelegate callback)
        {
            // No body and no type argument are given, so only the path is sent and the callback
            // receives no payload.
            client.RequestWithLoading(@"/arena/enter", callback);
        }
        public void BeginBattle(ArenaBeginRequestInfo request, RawClients.CallbackDelegate<ArenaPlayerInfo> callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<ArenaBeginRequestInfo, ArenaPlayerInfo>(@"/arena/beginbattle", request, callback, failover);
        }
        public void EndBattle(bool isVictory, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<bool>(@"/arena/endbattle", isVictory, callback, failover);
        }
        public void Calculate(RawClients.CallbackDelegate<ArenaSeasonRewardInfo> callback)
        {
            client.RequestWithLoading<ArenaSeasonRewardInfo>(@"/arena/calculate", callback);
        }
        public void Status(RawClients.CallbackDelegate<ArenaStatusInfo> callback)
        {
            client.RequestWithLoading<ArenaStatusInfo>(@"/arena/status", callback);
        }
        /// <summary>
        /// start and end are copied into the request object exactly as given. Nothing here checks
        /// that start does not exceed end.
        /// </summary>
        public void SelectLeaderboard(Int64 start, Int64 end, RawClients.CallbackDelegate<ArenaRankerShortProfile[]> callback)
        {
            client.RequestWithLoading<ArenaLeaderboardSelectRequestInfo, ArenaRankerShortProfile[]>(@"/arena/selectleaderboard", new ArenaLeaderboardSelectRequestInfo() { Start = start, End = end }, callback);
        }
        public void GetPartyInfo(Int64 userID, RawClients.CallbackDelegate<ArenaPlayerInfo> callback)
        {
            client.RequestWithLoading<Int64, ArenaPlayerInfo>(@"/arena/getpartyinfo", userID, callback);
        }
    }
}

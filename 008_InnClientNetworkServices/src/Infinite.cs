/*
 * Wraps the infinite-mode endpoints for status, leaderboard slices, resetting a round and reading
 * another user's party. All of them go through the raw client's request helper with callbacks and
 * no failover.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;

using System;

namespace Inn.Client.Network.Services
{
    public class Infinite
    {
        private RawClients.RawClientRequestHelper client;

        public Infinite(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void Status(RawClients.CallbackDelegate<InfiniteStatusInfo> callback)
        {
            client.RequestWithLoading<InfiniteStatusInfo>(@"/infinite/status", callback);
        }
        /// <summary>
        /// start and end are packed into an InfiniteLeaderboardSelectRequestInfo exactly as given,
        /// in the same way as the arena leaderboard call.
        /// </summary>
        public void SelectLeaderboard(Int64 start, Int64 end, RawClients.CallbackDelegate<InfiniteRankerShortProfile[]> callback)
        {
            client.RequestWithLoading<InfiniteLeaderboardSelectRequestInfo, InfiniteRankerShortProfile[]>(@"/infinite/selectleaderboard", new InfiniteLeaderboardSelectRequestInfo() { Start = start, End = end }, callback);
        }
        /// <summary>
        /// The round number is sent as the bare body, and the reply uses the same
        /// InfiniteStatusInfo type that Status returns.
        /// </summary>
        public void ResetRound(int round, RawClients.CallbackDelegate<InfiniteStatusInfo> callback)
        {
            client.RequestWithLoading<int, InfiniteStatusInfo>(@"/infinite/resetround", round, callback);
        }
        public void GetPartyInfo(Int64 userID, RawClients.CallbackDelegate<InfinitePlayerInfo> callback)
        {
            client.RequestWithLoading<Int64, InfinitePlayerInfo>(@"/infinite/getpartyinfo", userID, callback);
        }
    }
}

/*
 * Manages infinite-mode parties on the server: adding one, updating it by instance ID, removing it
 * and marking it as the recent formation. Add builds an InfinitePartyHeroInfo with no instance ID,
 * while Update and Remove reuse InfinitePartyInfo, which carries one. Add and Update both return
 * the resulting InfinitePartyInfo.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;

using System;
using System.Collections.Generic;

namespace Inn.Client.Network.Services
{
    public class InfiniteParty
    {
        private RawClients.RawClientRequestHelper client;

        public InfiniteParty(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// The heroList reference is placed in the request object as given, and nothing here checks
        /// its keys or values.
        /// </summary>
        public void Add(int specID, Dictionary<int, Int64> heroList, RawClients.CallbackDelegate<InfinitePartyInfo> callback)
        {
            client.RequestWithLoading<InfinitePartyHeroInfo, InfinitePartyInfo>(@"/infiniteparty/add", new InfinitePartyHeroInfo() { FormationSpecIndex = specID, HeroList = heroList }, callback);
        }
        public void Update(Int64 instanceID, int specID, Dictionary<int, Int64> heroList, RawClients.CallbackDelegate<InfinitePartyInfo> callback)
        {
            client.RequestWithLoading<InfinitePartyInfo, InfinitePartyInfo>(@"/infiniteparty/update", new InfinitePartyInfo() { InstanceID = instanceID, FormationSpecIndex = specID, HeroList = heroList }, callback);
        }
        public void Remove(Int64 instanceID, RawClients.CallbackDelegate<Int64> callback)
        {
            // Only InstanceID comes from the caller; FormationSpecIndex is fixed at 0 and HeroList
            // at null. The callback receives an Int64 rather than a party object.
            client.RequestWithLoading<InfinitePartyInfo, Int64>(@"/infiniteparty/remove", new InfinitePartyInfo() { InstanceID = instanceID, FormationSpecIndex = 0, HeroList = null }, callback);
        }
        public void UpdateRecentFormation(Int64 instanceID, RawClients.CallbackDelegate callback)
        {
            // Sends the bare instance ID rather than a party object, and the callback receives no
            // payload.
            client.RequestWithLoading<Int64>(@"/infiniteparty/updaterecent", instanceID, callback);
        }
    }
}

/*
 * Edits saved party formations on the server through add, update and remove. It also sends three
 * recent formation updates: general, basic arena and honor arena. Each method builds or forwards
 * its payload and posts it through RequestWithLoading.
 */
using System.Collections.Generic;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class Party
    {
        RawClientRequestHelper client;

        public Party(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        //Add Party Specification
        public void Add(int specID, Dictionary<int, long> heroList,
            CallbackDelegate<PartyInfo> callback)
        {
            // Add sets only the spec index and hero list on a PartyHeroInfo and gets a full
            // PartyInfo back.
            var info = new PartyHeroInfo();
            info.FormationSpecIndex = specID;
            info.HeroList = heroList;
            this.client.RequestWithLoading("/party/add", info, callback);
        }

        //Update Party Specification
        public void Update(long instanceID, int specID, Dictionary<int, long> heroList,
            CallbackDelegate<PartyInfo> callback)
        {
            var info = new PartyInfo();
            info.InstanceID = instanceID;
            info.FormationSpecIndex = specID;
            // heroList is stored exactly as given, with no null or empty check.
            info.HeroList = heroList;

            this.client.RequestWithLoading("/party/update", info, callback);
        }

        //Remove Party Specification
        public void Remove(long instanceID, CallbackDelegate<long> callback)
        {
            // Remove gives a real value only to InstanceID, setting the spec index to 0 and the
            // hero list to null. Its callback receives a long.
            var info = new PartyInfo()
            {
                InstanceID = instanceID,
                FormationSpecIndex = 0,
                HeroList = null,
            };
            this.client.RequestWithLoading("/party/remove", info, callback);
        }

        //Update Recent Formation
        public void UpdateRecentFormation(long instanceID, CallbackDelegate callback)
        {
            // The three recent formation calls send the bare instance ID and differ only in their
            // route.
            this.client.RequestWithLoading("/party/updaterecent", instanceID, callback);
        }

        //Update Recent Formation On Basic Arena
        public void UpdateRecentFormationOnBasicArena(long instanceID, CallbackDelegate callback)
        {
            this.client.RequestWithLoading("/party/updaterecentbasicarena", instanceID, callback);
        }

        //Update Recent Formation On Honor Arena
        public void UpdateRecentFormationOnHonorArena(long instanceID, CallbackDelegate callback)
        {
            this.client.RequestWithLoading("/party/updaterecenthonorarena", instanceID, callback);
        }
    }
}

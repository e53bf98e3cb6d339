/*
 * Sends a list of friend ids to the invite endpoint and passes the server's bool reply to the
 * callback.
 */
using System.Collections.Generic;
using Inn.Client.Network.RawClients;

namespace Inn.Client.Network.Services
{
    public class FacebookFriend
    {
        private RawClient rawClient;
        private RawClientRequestHelper client;

        public FacebookFriend(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        public void Invite(List<string> friendIds, CallbackDelegate<bool> callback)
        {
            // No loading indicator and no failover are used, so a failure goes to the default
            // failover.
            client.Request<List<string>, bool>("/fbfriend/invite", friendIds, callback);
        }
    }
}

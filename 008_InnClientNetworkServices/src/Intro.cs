/*
 * Reports two intro steps to the server: the intro battle and the synopsis view.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class Intro
    {
        RawClientRequestHelper client;

        public Intro(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// The type argument object is given explicitly because a null payload has no type to
        /// infer.
        /// </summary>
        public void Battle(CallbackDelegate callback)
            => client.Request<object>("/intro/battle", null, callback);

        public void SawSynopsis(FailoverDelegate failover)
            => client.Request("/intro/synopsis", failover);
    }
}

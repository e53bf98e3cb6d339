/*
 * Holds the login result sent to the client: account, session index and an API key with its
 * timestamp.
 */
using gartaVel.Engine.Time;
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class AuthLoginToClient
    {
        public string AccountID;
        public int SessionIndex;
        public string apikey;
        public UTCDateTime apikey_timestamp;
    }
}

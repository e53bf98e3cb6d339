/*
 * Sends test hotkey commands to a single route, and both overloads post the same
 * HotkeyForTestInfo.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class Hotkey
    {
        RawClientRequestHelper client;

        public Hotkey(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Command(HotkeyForTestInfo requestInfo, CallbackDelegate callback = null)
            => client.Request("/hotkey", requestInfo, callback);

        /// <summary>
        /// The generic form lets the caller pick the reply type T. The other overload has no typed
        /// reply and may leave out its callback.
        /// </summary>
        public void Command<T>(HotkeyForTestInfo requestInfo, CallbackDelegate<T> callback)
            => client.Request("/hotkey", requestInfo, callback);
    }
}

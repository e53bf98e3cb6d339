/*
 * Asks the server to enter the honor scenario world-first dungeon, with no request content and the
 * loading indicator shown.
 */
using Inn.Client.Network.RawClients;

namespace Inn.Client.Network.Services
{
    /// <summary>
    /// 명예의 토벌전 던젼 서비스
    /// </summary>
    public class HonorScenarioDungeon
    {
        private RawClient rawClient;
        private RawClientRequestHelper client;

        public HonorScenarioDungeon(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        public void EnterWorldFirst(CallbackDelegate callback)
        {
            // The empty object body and the valueless callback both come from the helper's
            // CallbackDelegate overload.
            client.RequestWithLoading("/honorscenario/enterworldfirst", callback);
        }
    }
}

/*
 * Requests gem and gold detail information from the server with one loading call that has no body,
 * and passes the GemGoldDetailInfo result to the callback.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class GemGoldDetail
    {
        private RawClient rawClient;
        /// <summary>
        /// The helper that every request goes through, taken from the raw client passed in.
        /// </summary>
        private RawClientRequestHelper client;

        public GemGoldDetail(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 보석상세정보를 가져옴
        /// </summary>
        public void GetInfo(CallbackDelegate<GemGoldDetailInfo> callback)
        {
            client.RequestWithLoading<GemGoldDetailInfo>("/gemgolddetail/getinfo", callback);
        }
    }
}

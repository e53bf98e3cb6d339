/*
 * Sends store receipt checks and the SKU list request through RequestWithLoading. The Google and
 * Apple checks share IAPRequestInfo and IAPResponseInfo and differ only in their route.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class InAppPurchase
    {
        /// <summary>
        /// Taken from the RawClient at construction and reused by all three calls.
        /// </summary>
        RawClientRequestHelper client;

        public InAppPurchase(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        //구글 영수증을 검증한다.
        public void VerifyGoogleReceipt(IAPRequestInfo requestInfo, CallbackDelegate<IAPResponseInfo> callback)
            => client.RequestWithLoading("/iap/verifygoogle", requestInfo, callback);

        //애플 영수증을 검증한다.
        public void VerifyAppleReceipt(IAPRequestInfo requestInfo, CallbackDelegate<IAPResponseInfo> callback)
            => client.RequestWithLoading("/iap/verifyapple", requestInfo, callback);

        //SKU 정보들을 가져온다.
        public void GetAllSKUs(CallbackDelegate<IAPSKUInfo> callback)
            => client.RequestWithLoading("/iap/getsku", callback);
    }
}

/*
 * Asks the server for a single boolean review status through a loading request with no request
 * body, and passes the value straight to the callback.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class AppleReviewStatus
    {
        RawClientRequestHelper client;

        public AppleReviewStatus(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void GetAppleReviewStatus(CallbackDelegate<bool> callback)
        {
            client.RequestWithLoading<bool>("/applereviewstatus/getstatus", callback);
        }
    }
}

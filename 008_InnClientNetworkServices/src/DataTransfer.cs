/*
 * Covers account data transfer: issuing a transfer code, performing the transfer, and checking
 * whether an account ID exists. Each is a loading request through the raw client's request helper.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class DataTransfer
    {
        private RawClient rawClient;
        private RawClientRequestHelper client;

        public DataTransfer(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        public void IssueCode(CallbackDelegate<DataTransferIssuedCodeInfo> callback)
        {
            client.RequestWithLoading<DataTransferIssuedCodeInfo>("/datatransfer/issuecode", callback);
        }

        public void TransferData(DataTransferRequestInfo req, CallbackDelegate callback, FailoverDelegate failover)
        {
            // Only this call accepts a failover delegate, which the helper receives alongside the
            // callback.
            client.RequestWithLoading<DataTransferRequestInfo>("/datatransfer/transfer", req, callback, failover);
        }
        
        public void CheckAccountExists(string accountID, CallbackDelegate<string> callback)
        {
            // Sends the account ID string as the whole body and expects a string back in the
            // callback.
            client.RequestWithLoading<string, string>("/datatransfer/checkaccount", accountID, callback);
        }
    }
}

/*
 * Sends error log entries to the server through the shared request helper, with separate endpoints
 * for before and after login.
 */
namespace Inn.Client.Network.Services
{
    using gartaVel.Engine.Log;
    using Inn.Client.Network.RawClients;

    public class LogError
    {
        private RawClientRequestHelper client;

        public LogError(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// The caller's failover delegate picks Retry, RunDefaultFailover or NONE for each failure
        /// type, and the callback receives a long from the server.
        /// </summary>
        public void ReportErrorBeforeLogin(LogContent requestInfo, CallbackDelegate<long> callback, FailoverDelegate failover)
        {
            this.client.Request<LogContent, long>(
                "/log/errorbeforelogin",
                requestInfo,
                callback,
                failover
                );
        }

        public void ReportError(LogContent requestInfo, CallbackDelegate<long> callback, FailoverDelegate failover)
        {
            this.client.Request<LogContent, long>(
                "/log/error",
                requestInfo,
                callback,
                failover
                );
        }
    }
}

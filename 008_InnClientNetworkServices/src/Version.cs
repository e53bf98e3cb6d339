namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions;

    /// <summary>
    /// 버전 API
    /// </summary>
    public class Version
    {
        /// <summary>
        /// Version check service.
        /// </summary>
        private RawClientRequestHelper client;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="rawClient"></param>
        public Version(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// 버전을 요청한다.
        /// </summary>
        /// <param name="callback">result VersionInfo</param>
        public void GetVersion(CallbackDelegate<VersionInfo> callback)
        {
            // No request body; only the callback receives the version info.
            this.client.RequestWithLoading<VersionInfo>(
                "/version",
                callback
                );
        }
    }
}

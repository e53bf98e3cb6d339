/*
 * Asks the server when maintenance ends, through two overloads that use separate routes.
 */
using Inn.Client.Network.RawClients;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Inn.Client.Network.Services
{
    public class MaintenanceStatus
    {
        RawClientRequestHelper client;

        public MaintenanceStatus(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void GetMaintenanceEndTime(CallbackDelegate<UTCDateTime> callback)
            => this.client.RequestWithLoading("/maintenancestatus/getstatus", callback);

        /// <summary>
        /// Passing a LanguageType selects the second route and returns a MaintenanceStatusInfo
        /// instead of a bare UTCDateTime. This parameter is the only difference between the two
        /// overloads.
        /// </summary>
        public void GetMaintenanceEndTime(LanguageType request, CallbackDelegate<MaintenanceStatusInfo> callback)
            => this.client.RequestWithLoading("/maintenancestatus/getstatus2", request, callback);
    }
}

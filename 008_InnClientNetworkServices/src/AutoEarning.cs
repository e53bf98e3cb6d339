/*
 * Sends a maintenance-expense harvest request for one level ID and returns the earned info through
 * the callback. The ID is wrapped in a request object, and the call uses plain Request rather than
 * the loading variant.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;

using System;

namespace Inn.Client.Network.Services
{
    public class AutoEarning
    {
        private RawClients.RawClientRequestHelper client;

        public AutoEarning(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void HarvestMaintenanceExpense(Int64 targetLevelId, RawClients.CallbackDelegate<EarnedMaintenanceExpenseInfo> callback)
        {
            client.Request<EarnMaintenanceExpenseRequestInfo, EarnedMaintenanceExpenseInfo>(@"/autoearning/maintenanceexpense", new EarnMaintenanceExpenseRequestInfo() { TargetLevelId = targetLevelId }, callback);
        }
    }
}

/*
 * Sends inventory changes: extending an inventory, selling equipment or misc items, and refreshing
 * one inventory type. Most calls build or take a request object and post it through
 * RequestWithLoading. Only the refresh gets reply data.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class Inventory
    {
        RawClientRequestHelper client;

        public Inventory(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Extend(InventoryType targetInventoryType, CallbackDelegate callback)
        {
            var requestInfo = new ExtendInventoryRequestInfo();
            requestInfo.TargetInventoryType = targetInventoryType;

            this.client.RequestWithLoading("/inventory/extend", requestInfo, callback);
        }

        /// <summary>
        /// The array is assigned with no copy and no checks, so an empty list or repeated IDs go
        /// into the request unchanged.
        /// </summary>
        public void SaleEquipments(long[] equipItemInstanceIdList, CallbackDelegate callback)
        {
            var requestInfo = new SaleInventoryEquipItemsRequestInfo();
            requestInfo.EquipItemInstanceIdList = equipItemInstanceIdList;

            this.client.RequestWithLoading("/inventory/saleequips", requestInfo, callback);
        }

        public void SaleMiscItems(SaleInventoryMiscItemsRequestInfo requestInfo, CallbackDelegate callback)
        {
            this.client.RequestWithLoading("/inventory/salemiscs", requestInfo, callback);
        }

        /// <summary>
        /// Same route and payload as SaleMiscItems, but sent through Request instead of
        /// RequestWithLoading.
        /// </summary>
        public void SaleMiscItemsOnLoading(SaleInventoryMiscItemsRequestInfo requestInfo, CallbackDelegate callback)
            => this.client.Request("/inventory/salemiscs", requestInfo, callback);

        /// <summary>
        /// Sends the enum value itself as the payload rather than a request object.
        /// </summary>
        public void RefreshInventory(InventoryType targetInventoryType, CallbackDelegate<InventoryRefreshResultInfo> callback)
            => this.client.RequestWithLoading("/inventory/refreshinventory", targetInventoryType, callback);
    }
}

/*
 * One peddler item: the item, its price ratio and the ID of the user who purchased it.
 */
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Peddlers
{
    public class PeddlerItemInfo
    {
        public ItemInfo Item { get; set; }

        public float PriceRatio { get; set; }

        public long PurchasedUserID { get; set; }
    }
}

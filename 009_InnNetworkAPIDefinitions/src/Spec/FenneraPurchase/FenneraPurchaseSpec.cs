/*
 * A CashShopSpec row with one extra purchase channel field; it inherits TotalSupplyAmount
 * unchanged.
 */
using Inn.Network.API.Definitions.Spec.CashShop;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.FenneraPurchase
{
    public class FenneraPurchaseSpec : CashShopSpec
    {
        public FuntownPurchaseChannelType ChannelType;
    }
}

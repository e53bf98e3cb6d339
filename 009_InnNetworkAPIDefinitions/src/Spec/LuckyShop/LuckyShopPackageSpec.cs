/*
 * One item index and count in a lucky shop package row.
 */
namespace Inn.Network.API.Definitions.Spec.LuckyShop
{
    public class LuckyShopPackageSpec
    {
        public int UniqueIndex;
        public int ItemIndex;
        public int ItemCount;
    }
}

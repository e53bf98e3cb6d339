/*
 * A gold range with its Frequency; this class does not check the min against the max.
 */
namespace Inn.Network.API.Definitions.Spec.LuckyShop
{
    public class LuckyShopGoldGachaSpec
    {
        public int MinValue;
        public int MaxValue;
        public int Frequency;
    }
}

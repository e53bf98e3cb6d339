/*
 * For each pub level: a request gain cap and an extra gold percentage held as a float.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class PubRequestEnchantSpec
    {
        public int PubLevel;
        public int RequestGainMax;
        public float AdditionalGoldPercentage;
    }
}

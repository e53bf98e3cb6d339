/*
 * Material gacha row that adds a min and max reward amount; nothing here checks that the min does
 * not exceed the max.
 */
namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeShopMaterialGachaSpec
    {
        public int TableIndex;
        public int MaterialGachaID;
        public int RewardAmountMin;
        public int RewardAmountMax;
        public int Frequency;
    }
}

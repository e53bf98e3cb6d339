/*
 * Describes one arcade shop slot: display strings, a gacha type, four gacha table indexes,
 * daily-item settings, a purchase cap and a price. The four table indexes are independent fields,
 * and this class does not choose among them by GachaType.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeShopDataSpec
    {
        public int UniqueIndex;
        public string UiNameID;
        public string IconName;
        public string UiNameSubTextID;
        public int SlotIndex;
        public ArcadeShopGachaType GachaType;
        public int RewardGachaTableIndex;
        public int HeroGachaTableIndex;
        public int EquipGachaTableIndex;
        public int MaterialGachaTableIndex;
        public bool IsDailyItem;
        public int DailyItemFrequency;
        public int MaxPurchaseCount;
        public int Price;
    }
}

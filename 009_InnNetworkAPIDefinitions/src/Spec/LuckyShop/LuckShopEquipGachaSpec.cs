/*
 * An equipment gacha ID with its Frequency for one lucky shop slot.
 */
namespace Inn.Network.API.Definitions.Spec.LuckyShop
{
    public class LuckShopEquipGachaSpec
    {
        public int SlotID;
        public int EquipGachaID;
        public int Frequency;
    }
}

/*
 * One equipment gacha row: a table index, an equipment gacha ID and its integer Frequency.
 */
namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeShopEquipGachaSpec
    {
        public int TableIndex;
        public int EquipGachaID;
        public int Frequency;
    }
}

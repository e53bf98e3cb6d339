/*
 * Same shape as the equipment gacha row, but it points at a hero gacha ID.
 */
namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeShopHeroGachaSpec
    {
        public int TableIndex;
        public int HeroGachaID;
        public int Frequency;
    }
}

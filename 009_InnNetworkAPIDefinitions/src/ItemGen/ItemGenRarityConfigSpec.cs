/*
 * Pairs a rarity with a frequency and an option count, both starting at zero.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenRarityConfigSpec
    {
        public Rarity ConfigRarity;
        public int Frequency = 0;
        public int OptionCount = 0;
    }
}

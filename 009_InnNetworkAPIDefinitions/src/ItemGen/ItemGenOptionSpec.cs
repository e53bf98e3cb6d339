/*
 * Defines one item option: index, option type, creation source (NONE by default), rarity,
 * frequency, the ParamType it affects, and a value range from ValueMin to ValueMax.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenOptionSpec
    {
        /// <summary>
        /// Static and writable; zero is the value ItemGenRecipe.GetValidOptionCount counts as an
        /// empty option slot.
        /// </summary>
        public static int InvalidOptionIndex = 0;

        public int UniqueIndex;
        public ItemOptionType OptionType;
        public ItemSourceType CreatePlace = ItemSourceType.NONE;
        public Rarity Rarity;
        public int Frequency = 0;
        public ParamType ParamType;
        public float ValueMin = 0.0f;
        public float ValueMax = 0.0f;
        public string UiDescriptionId = null;
        public bool IsHonor;
    }
}

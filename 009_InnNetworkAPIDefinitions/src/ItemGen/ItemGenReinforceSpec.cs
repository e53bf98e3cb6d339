/*
 * Describes the cost to reinforce an item of one category, rarity and honor flag across
 * ReinforceLvMin to ReinforceLvMax: gold plus five material id and quantity pairs. Materials and
 * Quantitiies stay null until other code fills them.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenReinforceSpec
    {
        public ItemReinforceCategory Type = ItemReinforceCategory.NONE;
        public bool IsHonor;
        public Rarity Rarity;
        public int ReinforceLvMin = 0;
        public int ReinforceLvMax = 0;
        public int GoldCost = 0;
        public int Material1 = 0;
        public int Quantity1 = 0;
        public int Material2 = 0;
        public int Quantity2 = 0;
        public int Material3 = 0;
        public int Quantity3 = 0;
        public int Material4 = 0;
        public int Quantity4 = 0;
        public int Material5 = 0;
        public int Quantity5 = 0;

        public List<int> Materials = null;
        public List<int> Quantitiies = null;
    }
}

/*
 * Describes one item modification cost for a rarity: gold cost, running time, five material id and
 * quantity pairs, three fix costs, blacksmith points and an honor flag. Materials and FixCosts are
 * list forms of the numbered fields, but nothing here builds them, so they stay null until set.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenModifySpec
    {
        public Rarity Rarity;
        public int Cost         = 0;
        public int RunningTime = 0;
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
        public int FixCost1 = 0;
        public int FixCost2 = 0;
        public int FixCost3 = 0;
        public int BlacksmithPoint = 0;
        public int RewardBlacksmithPoint = 0;
        public bool IsHonor;
        public List<KeyValuePair<int, int>> Materials;
        public List<int> FixCosts;
    }
}

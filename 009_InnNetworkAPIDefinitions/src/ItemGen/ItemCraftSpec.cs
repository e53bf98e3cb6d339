/*
 * Describes one crafting recipe row as flat fields: recipe and drop-set indices, a gold cost, five
 * material id and quantity pairs, and an icon name that defaults to null.
 */
namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemCraftSpec
    {
        public int RecipeIndex = 0;
        public int DropSetID = 0;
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
        public string TargetSilhouetteIconName = null;
    }
}

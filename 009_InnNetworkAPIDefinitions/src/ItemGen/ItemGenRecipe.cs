/*
 * Describes one item recipe: identity, base item and set, product cost, five option ids, main
 * value bonuses, four material pairs and array forms of the options and bonuses. Options,
 * MainValueBonus and SubValueBonus start as five-element arrays of zeros and are not filled from
 * Option1 to Option5 or MainValueBonus2 to MainValueBonus5 here.
 */
namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenRecipe
    {
        public static int InvalidIndex = 0;

        public int UniqueIndex;
        public string UiName;
        public int BaseItemId = 0;
        public int SetIndex = 0;
        public bool IsPreOpen = false;
        public string IconName;

        public int ProductCost = 0;

        public int Option1 = 0;
        public int Option2 = 0;
        public int Option3 = 0;
        public int Option4 = 0;
        public int Option5 = 0;

        public float  MainValueBonus2 = 0;
        public float  MainValueBonus3 = 0;
        public float  MainValueBonus4 = 0;
        public float  MainValueBonus5 = 0;

        //
        // Materials.
        //
        public int Material1    = 0;
        public int Quantity1    = 0;

        public int Material2    = 0;
        public int Quantity2    = 0;

        public int Material3    = 0;
        public int Quantity3    = 0;

        public int Material4    = 0;
        public int Quantity4    = 0;

        /// <summary>
        /// Null by default; ItemGenMaterials.ParseFrom builds a matching value from Material1 to
        /// Material4 but does not store it here.
        /// </summary>
        public ItemGenMaterials Materials;

        //
        // Options.
        //
        public int GetValidOptionCount()
        {
            // Counts entries of Options that differ from ItemGenOptionSpec.InvalidOptionIndex,
            // which is zero; with Options {12, 0, 7, 0, 0} it returns 2. Option1 to Option5 are
            // not read, and a null Options array throws.
            int count = 0;

            for (int i= 0; i < Options.Length; i++)
            {
                if( Options[i]  != ItemGenOptionSpec.InvalidOptionIndex )
                    count++;
            }
            return count;
        }

        public int[] Options = new int[5];
        public float[] MainValueBonus = new float[5];
        public float[] SubValueBonus = new float[5];

        public int ProductTimeInSec = 0;

        public int HeroExp = 0;
        public Types.ProductType ProductCategory;
        public int RecipeLevel = 0;   
    }
}

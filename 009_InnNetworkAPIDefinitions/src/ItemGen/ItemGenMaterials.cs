/*
 * Holds four material entries in a fixed-size array and builds them from the four Material and
 * Quantity pairs of an ItemGenRecipe.
 */
namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenMaterials
    {
        public const int MaxCount = 4;

        /// <summary>
        /// Length is MaxCount, and the slots stay null until ParseFrom or other code fills them.
        /// </summary>
        public ItemGenMaterial[] List = new ItemGenMaterial[MaxCount];


        /// <summary>
        /// Copies recipe Material1 to Material4 and Quantity1 to Quantity4 into slots 0 to 3; a
        /// recipe with Material2 = 0 still gets a slot 1 entry with index 0, so empty pairs are
        /// kept, not skipped. A null recipe throws NullReferenceException.
        /// </summary>
        public static  ItemGenMaterials ParseFrom(ItemGenRecipe recipe)
        {
            ItemGenMaterials materials    = new ItemGenMaterials();

            // Puts an empty entry in every slot first; while MaxCount is 4, the next four lines
            // replace all of them.
            for (int i = 0; i < materials.List.Length; i++)
                materials.List[i] = new ItemGenMaterial();

            materials.List[0] = new ItemGenMaterial() { ItemUniqueIndex = recipe.Material1, Count = recipe.Quantity1 }; ;
            materials.List[1] = new ItemGenMaterial() { ItemUniqueIndex = recipe.Material2, Count = recipe.Quantity2 }; ;
            materials.List[2] = new ItemGenMaterial() { ItemUniqueIndex = recipe.Material3, Count = recipe.Quantity3 }; ;
            materials.List[3] = new ItemGenMaterial() { ItemUniqueIndex = recipe.Material4, Count = recipe.Quantity4 }; ;

            return materials;
        }
    }
}

/*
 * Pairs an item unique index with a count, one entry of an ItemGenMaterials list.
 */
namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenMaterial
    {
        public int ItemUniqueIndex;
        public int Count;
    }
}

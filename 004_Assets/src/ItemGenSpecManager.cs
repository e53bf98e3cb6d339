using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The base items by index, and items made from them.
/// </summary>
public class ItemGenSpecManager
{
    private List<ItemGenBaseSpec> baseSpecs;
    private Dictionary<int, ItemGenBaseSpec> baseSpecsByIndex = new Dictionary<int, ItemGenBaseSpec>();

    public ItemGenSpecManager(ISpecLoader<ItemGenBaseSpec> baseSpecLoader)
    {
        baseSpecs = baseSpecLoader.GetAllSpecList();
        foreach (ItemGenBaseSpec spec in baseSpecs)
        {
            baseSpecsByIndex[spec.UniqueIndex] = spec;
        }
    }

    /// <summary>
    /// The table's own list: callers filter it with FindAll, which copies.
    /// </summary>
    public List<ItemGenBaseSpec> GetAllIItemSpecs()
    {
        return baseSpecs;
    }

    /// <summary>
    /// Null for an index the table lacks.
    /// </summary>
    public ItemGenBaseSpec FindBaseSpec(int baseItemIndex)
    {
        ItemGenBaseSpec spec;
        baseSpecsByIndex.TryGetValue(baseItemIndex, out spec);
        return spec;
    }

    /// <summary>
    /// A stack of count of that base item.
    /// </summary>
    public ItemInstance CreateMiscItem(int baseItemIndex, int count)
    {
        return new ItemInstance(FindBaseSpec(baseItemIndex), count);
    }

    /// <summary>
    /// The first base item of that sub category and rarity, or null.
    /// </summary>
    public ItemGenBaseSpec FindBaseSpec(ItemSubCategory subCategory, Rarity rarity)
    {
        return this.baseSpecs.Find(spec => spec.ItemSubCategory == subCategory && spec.Rarity == rarity);
    }
}

using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The base item table (SharedConstants.SpecName_ItemGenSpec_BaseItem).
/// </summary>
public class ItemGenSpecManager
{
    private List<ItemGenBaseSpec> baseSpecs;

    public ItemGenSpecManager(ISpecLoader<ItemGenBaseSpec> specLoader)
    {
        this.baseSpecs = specLoader.GetAllSpecList();
    }

    /// <summary>
    /// The base item of that index, or null.
    /// </summary>
    public ItemGenBaseSpec FindBaseSpec(int uniqueIndex)
    {
        return this.baseSpecs.Find(spec => spec.UniqueIndex == uniqueIndex);
    }

    /// <summary>
    /// The first base item of that sub category and rarity, or null.
    /// </summary>
    public ItemGenBaseSpec FindBaseSpec(ItemSubCategory subCategory, Rarity rarity)
    {
        return this.baseSpecs.Find(spec => spec.ItemSubCategory == subCategory && spec.Rarity == rarity);
    }
}

using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.ItemGen;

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
}

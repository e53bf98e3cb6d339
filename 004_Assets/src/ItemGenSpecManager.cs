using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.ItemGen;

/// <summary>
/// The items' base specs of the spec table, by unique index.
/// </summary>
public class ItemGenSpecManager
{
    private Dictionary<int, ItemGenBaseSpec> baseSpecs = new Dictionary<int, ItemGenBaseSpec>();

    public ItemGenSpecManager(ISpecLoader<ItemGenBaseSpec> baseSpecLoader)
    {
        foreach (ItemGenBaseSpec spec in baseSpecLoader.GetAllSpecList())
        {
            baseSpecs[spec.UniqueIndex] = spec;
        }
    }

    /// <summary>
    /// Null for an index the table lacks.
    /// </summary>
    public ItemGenBaseSpec FindBaseSpec(int uniqueIndex)
    {
        ItemGenBaseSpec spec;
        baseSpecs.TryGetValue(uniqueIndex, out spec);
        return spec;
    }
}

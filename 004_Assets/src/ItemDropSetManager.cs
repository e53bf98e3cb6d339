using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The drop sets by id.
/// </summary>
public class ItemDropSetManager
{
    private Dictionary<int, ItemDropSetSpec> specs = new Dictionary<int, ItemDropSetSpec>();

    public ItemDropSetManager(ISpecLoader<ItemDropSetSpec> specLoader)
    {
        foreach (ItemDropSetSpec spec in specLoader.GetAllSpecList())
        {
            specs[spec.id] = spec;
        }
    }

    /// <summary>
    /// Null for an id the table lacks.
    /// </summary>
    public ItemDropSetSpec FindById(int id)
    {
        ItemDropSetSpec spec;
        specs.TryGetValue(id, out spec);
        return spec;
    }
}

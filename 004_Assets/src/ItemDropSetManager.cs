using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The drop sets (SharedConstants.SpecName_DropSetSpec_Data); each set's baseItemIdList holds the
/// items of its slots that are set, in slot order.
/// </summary>
public class ItemDropSetManager
{
    private List<ItemDropSetSpec> specs;

    public ItemDropSetManager(ISpecLoader<ItemDropSetSpec> specLoader)
    {
        this.specs = specLoader.GetAllSpecList();
        foreach (ItemDropSetSpec spec in this.specs)
        {
            foreach (int itemId in new int[] { spec.Item1, spec.Item2, spec.Item3, spec.Item4, spec.Item5 })
            {
                if (itemId != 0)
                {
                    spec.baseItemIdList.Add(itemId);
                }
            }
        }
    }

    public ItemDropSetSpec FindById(int id)
    {
        return this.specs.Find(spec => spec.id == id);
    }
}

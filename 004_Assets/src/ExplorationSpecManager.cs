using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The exploration areas by spec index (area + 100 x guerrilla difficulty).
/// </summary>
public class ExplorationSpecManager
{
    private Dictionary<int, ExplorationSpec> specs = new Dictionary<int, ExplorationSpec>();

    public ExplorationSpecManager(ISpecLoader<ExplorationSpec> specLoader)
    {
        foreach (ExplorationSpec spec in specLoader.GetAllSpecList())
        {
            specs[spec.UniqueIndex] = spec;
        }
    }

    /// <summary>
    /// Null for an index the table lacks.
    /// </summary>
    public ExplorationSpec GetSpec(int uniqueIndex)
    {
        ExplorationSpec spec;
        specs.TryGetValue(uniqueIndex, out spec);
        return spec;
    }
}

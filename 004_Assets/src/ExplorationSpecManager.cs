using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The exploration areas (SharedConstants.SpecName_ExplorationSpec).
/// </summary>
public class ExplorationSpecManager
{
    private List<ExplorationSpec> specs;

    public ExplorationSpecManager(ISpecLoader<ExplorationSpec> specLoader)
    {
        this.specs = specLoader.GetAllSpecList();
    }

    public List<ExplorationSpec> GetAllSpecs()
    {
        return this.specs;
    }

    /// <summary>
    /// The area of that index, or null.
    /// </summary>
    public ExplorationSpec GetSpec(int uniqueIndex)
    {
        return this.specs.Find(spec => spec.UniqueIndex == uniqueIndex);
    }
}

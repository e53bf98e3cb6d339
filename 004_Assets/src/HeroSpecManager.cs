using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The hero table (SharedConstants.SpecName_HeroSpec).
/// </summary>
public class HeroSpecManager
{
    private List<HeroSpec> specs;

    public HeroSpecManager(ISpecLoader<HeroSpec> specLoader)
    {
        this.specs = specLoader.GetAllSpecList();
    }

    /// <summary>
    /// The hero of that unique name, or null.
    /// </summary>
    public HeroSpec FindByName(string uniqueName)
    {
        return this.specs.Find(spec => spec.UniqueName == uniqueName);
    }
}

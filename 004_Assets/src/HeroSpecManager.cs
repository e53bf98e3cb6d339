using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The heroes' specs by unique name.
/// </summary>
public class HeroSpecManager
{
    private List<HeroSpec> specs;

    public HeroSpecManager(ISpecLoader<HeroSpec> specLoader)
    {
        specs = specLoader.GetAllSpecList();
    }

    /// <summary>
    /// The heroes a player can own.
    /// </summary>
    public IEnumerable<HeroSpec> CollectableHeroSpecs
    {
        get { return specs.FindAll(spec => spec.IsCollectable); }
    }

    /// <summary>
    /// Null for a name the table lacks.
    /// </summary>
    public HeroSpec FindByName(string uniqueName)
    {
        return specs.Find(spec => spec.UniqueName == uniqueName);
    }
}

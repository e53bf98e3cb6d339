using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The passive skills; each row's ID stands for one skill at one level.
/// </summary>
public class PassiveSkillSpecManager
{
    private Dictionary<int, PassiveSkillSpec> specs = new Dictionary<int, PassiveSkillSpec>();

    public PassiveSkillSpecManager(ISpecLoader<PassiveSkillSpec> specLoader)
    {
        foreach (PassiveSkillSpec spec in specLoader.GetAllSpecList())
        {
            specs[spec.ID] = spec;
        }
    }

    /// <summary>
    /// Null for an ID the table lacks (0 is no passive).
    /// </summary>
    public PassiveSkillSpec GetSpecByIdAndLevel(int idAndLevel)
    {
        PassiveSkillSpec spec;
        specs.TryGetValue(idAndLevel, out spec);
        return spec;
    }
}

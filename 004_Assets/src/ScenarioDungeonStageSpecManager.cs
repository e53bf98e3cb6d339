using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;

/// <summary>
/// The scenario dungeon's stages of the spec table, by unique name.
/// </summary>
public class ScenarioDungeonStageSpecManager
{
    private Dictionary<string, ScenarioDungeonStageSpec> specs = new Dictionary<string, ScenarioDungeonStageSpec>();

    public ScenarioDungeonStageSpecManager(ISpecLoader<ScenarioDungeonStageSpec> specLoader)
    {
        foreach (ScenarioDungeonStageSpec spec in specLoader.GetAllSpecList())
        {
            specs[spec.UniqueName] = spec;
        }
    }

    /// <summary>
    /// Null for a name the table lacks.
    /// </summary>
    public ScenarioDungeonStageSpec FindByName(string uniqueName)
    {
        ScenarioDungeonStageSpec spec;
        specs.TryGetValue(uniqueName, out spec);
        return spec;
    }
}

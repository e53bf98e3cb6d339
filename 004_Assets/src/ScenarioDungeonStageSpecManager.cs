using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;

/// <summary>
/// The scenario dungeon stages (SharedConstants.SpecName_StageSpec_Scenario).
/// </summary>
public class ScenarioDungeonStageSpecManager
{
    private List<ScenarioDungeonStageSpec> specs;

    public ScenarioDungeonStageSpecManager(ISpecLoader<ScenarioDungeonStageSpec> specLoader)
    {
        this.specs = specLoader.GetAllSpecList();
    }

    /// <summary>
    /// The stage of that unique name, or null.
    /// </summary>
    public StageSpec FindByName(string uniqueName)
    {
        return this.specs.Find(spec => spec.UniqueName == uniqueName);
    }
}

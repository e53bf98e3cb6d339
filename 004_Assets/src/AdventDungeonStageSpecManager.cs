using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;

/// <summary>
/// The advent dungeon stages (SharedConstants.SpecName_AdventDungeonStageSpec): each advent's stages
/// are its group, split into dungeons by DungeonIndex and ordered by StageIndex.
/// </summary>
public class AdventDungeonStageSpecManager
{
    private List<AdventDungeonStageSpec> specs;

    public AdventDungeonStageSpecManager(ISpecLoader<AdventDungeonStageSpec> specLoader)
    {
        this.specs = specLoader.GetAllSpecList();
        this.specs.Sort((a, b) => a.StageIndex.CompareTo(b.StageIndex));
    }

    public List<AdventDungeonStageSpec> CurrentAdventAllStageSpecs
    {
        get
        {
            int adventGroupID = GameInstance.Instance.AdventSpecManager.AdventGroupID;
            return this.specs.FindAll(spec => spec.GroupID == adventGroupID);
        }
    }

    /// <summary>
    /// The stage with the lowest StageIndex of that dungeon of that advent, or null.
    /// </summary>
    public AdventDungeonStageSpec FindFirstAdventDungeonStage(int adventUniqueId, int dungeonIndex)
    {
        return this.specs.Find(spec => spec.GroupID == adventUniqueId && spec.DungeonIndex == dungeonIndex);
    }

    /// <summary>
    /// The stage before this one in its dungeon, or null for the first.
    /// </summary>
    public AdventDungeonStageSpec FindPreviousStage(AdventDungeonStageSpec stageSpec)
    {
        return this.specs.FindLast(spec => spec.GroupID == stageSpec.GroupID && spec.DungeonIndex == stageSpec.DungeonIndex && spec.StageIndex < stageSpec.StageIndex);
    }
}

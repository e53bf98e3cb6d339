using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec.Battle.Stage;

/// <summary>
/// Which stages the account has opened and cleared, from the account the game server returned. An
/// advent stage is open when it is the first of its dungeon or the stage before it is cleared; a
/// scenario stage is open when the server lists it as unlocked.
/// </summary>
public class StageClearInfoManager
{
    private List<string> clearedAdventDungeonStageNames = new List<string>();
    private List<string> unlockedScenarioDungeonStageNames = new List<string>();
    private List<string> clearedScenarioDungeonStageNames = new List<string>();

    public void Set(AccountInfo accountInfo)
    {
        this.clearedAdventDungeonStageNames = accountInfo.ClearedAdventDungeonStageNames ?? new List<string>();
        this.unlockedScenarioDungeonStageNames = accountInfo.UnlockedScenarioDungeonStageNames ?? new List<string>();
        this.clearedScenarioDungeonStageNames = accountInfo.ClearedScenarioDungeonStageNames ?? new List<string>();
    }

    public bool IsCleared(StageSpec stageSpec)
    {
        if (stageSpec is AdventDungeonStageSpec)
        {
            return this.clearedAdventDungeonStageNames.Contains(stageSpec.UniqueName);
        }
        return this.clearedScenarioDungeonStageNames.Contains(stageSpec.UniqueName);
    }

    public bool IsOpened(StageSpec stageSpec)
    {
        AdventDungeonStageSpec adventStageSpec = stageSpec as AdventDungeonStageSpec;
        if (adventStageSpec != null)
        {
            AdventDungeonStageSpec previousStage = GameInstance.Instance.AdventDungeonStageSpec.FindPreviousStage(adventStageSpec);
            return previousStage == null || this.IsCleared(previousStage);
        }
        return this.unlockedScenarioDungeonStageNames.Contains(stageSpec.UniqueName);
    }
}

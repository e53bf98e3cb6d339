using Inn.Network.API.Definitions.Spec.Battle.Stage;

/// <summary>
/// Which stages the player has cleared, as the account says.
/// </summary>
public class StageClearInfoManager
{
    public bool IsCleared(StageSpec stageSpec)
    {
        return GameInstance.Instance.PlayerData.AccountData.ClearedScenarioDungeonStageNames.Contains(stageSpec.UniqueName);
    }
}

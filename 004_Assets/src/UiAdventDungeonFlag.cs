using Inn.Network.API.Definitions.Spec.Battle.Stage;
using UnityEngine;

/// <summary>
/// One dungeon's flag on the advent map: its name and icon from the dungeon's first stage, enabled
/// while that stage is open; a tap opens the dungeon's stage selection.
/// </summary>
public class UiAdventDungeonFlag : MonoBehaviour
{
    public int DungeonIndex;

    public UISprite FlagSprite;
    public UILabel DungeonNameLabel;

    public void Init(int adventGroupID)
    {
        AdventDungeonStageSpec firstStageSpec = GameInstance.Instance.AdventDungeonStageSpec.FindFirstAdventDungeonStage(adventGroupID, DungeonIndex);

        DungeonNameLabel.text = GameInstance.Instance.LocationNameLangSpec.FindByName(firstStageSpec.DungeonUiNameId);
        FlagSprite.spriteName = GameInstance.Instance.StageClearInfoManager.IsOpened(firstStageSpec)
            ? firstStageSpec.DungeonEnabledIconName : firstStageSpec.DungeonDisabledIconName;
    }

    public void OnFlagClicked()
    {
        UiWinPopUpAdventStageSelection.Create(DungeonIndex);
    }
}

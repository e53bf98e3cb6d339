/*
 * One row of the advent stage list. The list sets its data, the row fills the episode number,
 * localized name and reward point labels, and its battle button opens party selection for that
 * stage.
 */
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using UnityEngine;

public class UiWinPopUpAdventStageListItem : BaseListItem
{
    #region Inspector

    public UILabel EpisodeLabel;
    public UILabel EpisodeNameLabel;

    public UILabel AcquirableRewardPointLabel;
    public UILabel RewardPointLabel;

    public UILabel BattleButtonLabel;

    public UISprite DungeonSprite;

    #endregion

    UiWinPopUpAdventStageListItem.Data ConnectedData;

    AdventDungeonStageSpec stageSpec;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        // The list passes untyped objects. A wrong type is logged and the row keeps its previous
        // labels and stage.
        ConnectedData = obj as UiWinPopUpAdventStageListItem.Data;

        if (ConnectedData == null)
        {
            DebugLath.LogError("Failed to convert to UiWinPopUpAdventStageListItem.Data");
            return;
        }

        UpdateFrom();
    }

    void UpdateFrom()
    {
        // The stage is cached in a field because the battle button click needs it after data
        // binding.
        stageSpec = ConnectedData.StageSpec;

        // 에피소드 라벨
        EpisodeLabel.text = string.Format(ConstString.UI_AdventDungeonListEpisodeFormat, stageSpec.StageIndex);

        // 에피소드명
        EpisodeNameLabel.text = GameInstance.Instance.StageNameAdventLangSpec.FindByName(stageSpec.UiStageNameId);

        // 리워드 포인트
        RewardPointLabel.text = stageSpec.RewardPoint.ToString();
        BattleButtonLabel.text = ConstString.UI_AdventDungeonReadyButton;

        AcquirableRewardPointLabel.text = ConstString.UI_AcquirableAdventPoint;
    }

    #region UI Events

    /// <summary>
    /// This uses the stage from the most recent successful binding. If none succeeded, a null stage
    /// is passed.
    /// </summary>
    public void OnBattleButtonClicked()
    {
        UiWinPopUpAdventDungeonPartySelection.Create(stageSpec);
    }

    #endregion

    /// <summary>
    /// The wrapper type the stage list controller builds for each opened stage.
    /// </summary>
    public class Data
    {
        public AdventDungeonStageSpec StageSpec;

    }
}

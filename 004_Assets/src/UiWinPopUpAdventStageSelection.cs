/*
 * A window for choosing a stage within one advent dungeon. Create pushes the prefab and calls Init
 * with the dungeon index. Init titles the window from that dungeon's first stage, shows the
 * player's advent points and the remaining time, and hands the opened stages to the list
 * controller. Button handlers open the reward list, guarded by the remaining-time control, and a
 * help window.
 */
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using System.Collections.Generic;
using UnityEngine;

public class UiWinPopUpAdventStageSelection : UiWindow
{
    #region Inspector Fields

    public UiWinPopUpAdventStageListController StageListController;
    public AdventDungeonAchievementControl AchievementControl;
    public AdventRemainTimeControl RemainTimeControl;

    public UILabel DungeonTitleLabel;
    public UILabel RewardListButtonLabel;

    public UILabel AdventPointTextLabel;
    public UILabel AdventPointValueLabel;

    #endregion

    AdventSpec adventSpec;
    AdventDungeonStageSpec firstStageSpec;

    int dungeonIndex;

    #region Local Functions

    /// <summary>
    /// The index identifies the dungeon within the current advent spec and is stored before any
    /// lookup uses it.
    /// </summary>
    public static UiWinPopUpAdventStageSelection Create(int index)
    {
        var winUi = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/AdventDungeon/WinAdventDungeonStageSelection")
            as UiWinPopUpAdventStageSelection;
        winUi.Init(index);
        winUi.Show();
        return winUi;
    }

    public void Init(int index)
    {
        dungeonIndex = index;

        adventSpec = GameInstance.Instance.AdventSpecManager.CurrentSpec;
        // The dungeon title comes from the first stage of this dungeon in the current advent, so
        // that stage must exist.
        firstStageSpec = GameInstance.Instance.AdventDungeonStageSpec.FindFirstAdventDungeonStage(adventSpec.UniqueID, dungeonIndex);

        DungeonTitleLabel.text = GameInstance.Instance.LocationNameLangSpec.FindByName(firstStageSpec.DungeonUiNameId);

        RewardListButtonLabel.text = ConstString.UI_Pvp_RewardList;

        AdventPointTextLabel.text = ConstString.AdventPoint;
        // The custom format adds group separators and keeps a single digit for zero. For example,
        // 1234567 becomes "1,234,567" and 0 becomes "0".
        AdventPointValueLabel.text = string.Format("{0:###,###,###,##0}", GameInstance.Instance.PlayerData.AccountData.AdventPoint);

        RemainTimeControl.Init(GameInstance.Instance.AdventSpecManager.FinishDungeonTime);
        AchievementControl.Init();

        // AvailableStages already keeps only opened stages, and the controller repeats the same
        // opened check on each one.
        StageListController.AddListContents(AvailableStages);
    }

    /// <summary>
    /// Builds a new list on each read. It keeps stages of the current advent whose DungeonIndex
    /// matches and that the clear-info manager reports as opened.
    /// </summary>
    List<StageSpec> AvailableStages
    {
        get
        {
            List<StageSpec> specList = new List<StageSpec>();

            var stageList = GameInstance.Instance.AdventDungeonStageSpec.CurrentAdventAllStageSpecs.FindAll(x => x.DungeonIndex == dungeonIndex);
            foreach (var item in stageList)
            {
                var stageSpec = item as StageSpec;
                if (GameInstance.Instance.StageClearInfoManager.IsOpened(stageSpec))
                {
                    specList.Add(stageSpec);
                }
            }

            return specList;
        }
    }
    #endregion

    #region UI Event Functions
    public void OnRewardListButtonClicked()
    {
        // The reward list opens only while the remaining-time control reports the advent as
        // active. Otherwise a notice is shown.
        if (RemainTimeControl.AdventIsNotActive)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_AdventDungeonNotOpenedMsg);
            return;
        }

        UIWinPopUpAdventDungeonRewards.Create();
    }

    public void OnMoreInfoButtonClicked()
    {
        UiWinMoreInfo.Create(ConstString.UI_TitleAdventDungeon, "Battle_Advent");
    }
    #endregion
}

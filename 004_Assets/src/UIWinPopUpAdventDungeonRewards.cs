/*
 * Shows a popup that lists every advent reward spec. Create pushes the window prefab, then calls
 * Init before Show, so the window is filled before it appears. Init sets the fixed header texts
 * and loads all specs from the spec manager. AddListContents then wraps each spec in an
 * AdventRewardListItem.Data and hands the whole list to RewardList.
 */
using UnityEngine;
using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;

public class UIWinPopUpAdventDungeonRewards : UiWindow 
{


    public UILabel MainTitleLabel;
    public AdvenceListContent RewardList;

    public UILabel RewardStageLabel;
    public UILabel RewardAchievePointLabel;
    public UILabel RewardItemLabel;

    /// <summary>
    /// Holds the spec manager's list as read in Init and is not re-read while the window is open.
    /// </summary>
    List<AdventRewardSpec> allSpecs;

    public static UIWinPopUpAdventDungeonRewards Create()
    {
        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/AdventDungeon/WinPopUpAdventDungeonRewards")
            as UIWinPopUpAdventDungeonRewards;
        ui.Init();
        ui.Show();

        return ui;
    }

    void Init()
    {
        MainTitleLabel.text = ConstString.UI_AdventRewardList;
        allSpecs = GameInstance.Instance.AdventRewardSpecManager.AllSpecs;

        RewardStageLabel.text = ConstString.UI_AdventRewardStage;
        RewardAchievePointLabel.text = ConstString.UI_AdventRewardAchievePoint;
        RewardItemLabel.text = ConstString.UI_AdventRewardItem;

        AddListContents(allSpecs);
    }

    /// <summary>
    /// Builds one new Data per spec, in list order. An empty list sends an empty collection to
    /// SetData.
    /// </summary>
    public void AddListContents(List<AdventRewardSpec> specList)
    {
        List<object> datas = new List<object>();
        for(int i = 0; i < specList.Count; ++i)
        {
            AdventRewardListItem.Data data = new AdventRewardListItem.Data();
            data.rewardSpec = specList[i];
            datas.Add(data);
        }
        RewardList.SetData(datas, true);
    }
}

/*
 * Shows the result popup at the end of an exploration. Create pushes the window, then Init frees
 * the party's heroes, merges duplicate reward items, fills labels and rewards, and hooks the
 * escape key. ShowResult plays the reward animation and then sets coroutineCompleted. The exit,
 * retry and escape handlers do nothing until that flag is set. Both buttons close the window and
 * run the returnParty coroutine supplied by the caller, and retry also reopens the ready popup
 * with the same spec, party and pushParty.
 */
using System.Collections;
using System.Collections.Generic;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;

public class UiWinPopUpExplorationResult : UiWinPopUpResultBase
{
    public UILabel MainTitleLabel;
    public UILabel MiddleGroupLabel;
    public UILabel MasteryGainLabel;

    public UILabel RetryButtonLabel;
    public UILabel ExitButtonLabel;

    ExplorationSpec partyExplorationSpec;

    List<long> partyMemberIdList;

    IEnumerator returnParty;
    IEnumerator pushParty;

    Inn.Network.API.Definitions.PacketInfo.ExplorationResultInfo resultInfo;

    public static UiWinPopUpExplorationResult Create(
        Inn.Network.API.Definitions.PacketInfo.ExplorationResultInfo info,
        ExplorationSpec spec,
        List<long> partyMemberIdList,
        IEnumerator returnParty,
        IEnumerator pushParty)
    {
        // The prefab at this path must carry a UiWinPopUpExplorationResult component, or the cast
        // yields null and Init fails.
        var window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Exploration/WinPopUpExplorationResult") as UiWinPopUpExplorationResult;
        window.Init(info, spec, partyMemberIdList, returnParty, pushParty);
        window.Show();

        return window;
    }

    void Init(Inn.Network.API.Definitions.PacketInfo.ExplorationResultInfo info, 
        ExplorationSpec spec,
        List<long> partyMemberIdList,
        IEnumerator returnParty,
        IEnumerator pushParty)
    {
        GameInstance.Instance.GlobalEffectSoundManager.PlayExploreResultPopUpSound();

        // Clearing the flag here blocks the buttons and escape until ShowResult has finished.
        coroutineCompleted = false;

        resultInfo = info;

        this.partyExplorationSpec = spec;
        this.partyMemberIdList = partyMemberIdList;
        this.returnParty = returnParty;
        this.pushParty = pushParty;

        // Wraps the earned points in a blue BBCode colour tag, and [-] closes the colour again.
        MasteryGainLabel.text = string.Format(
            "[{1}]+{0}[-]", info.EarnedExplorationPoint.ToString(), BBCodeProcedure.GetBBCode(BBCodeType.Blue));

        // Each party hero loses its party ownership and its exploration action as soon as the
        // result appears.
        SetPartyFree();

        Gold.StartAnimation(0);


        // Merges the reward list before InitBaseWithAdditionalGemIcon reads info.RewardItems, so
        // each item type appears once.
        StackRewardItems(info);

        InitBaseWithAdditionalGemIcon(
            partyMemberIdList,
            info.RewardItems,
            info.RewardGem);

        SetButtonLabels();

        MainTitleLabel.text = ConstString.UI_ExplorationComplete;
        if (TopGroupLabel != null) TopGroupLabel.text = ConstString.UI_Exploration_FoundedDungeon;
        MiddleGroupLabel.text = ConstString.UI_ResultWinSubtitle;
        BottomGroupLabel.text = ConstString.UI_Exploration_MasteryPointIncreased;
        ExternalInputController.Instance.SetEscapeKeyEvent(OnEscapeKeyPressed);
    }

    private void SetButtonLabels()
    {
        ExitButtonLabel.text = ConstString.UI_ExplorationResultExitButtonText;
        RetryButtonLabel.text = ConstString.UI_ExplorationResultRetryButtonText;
    }

    /// <summary>
    /// Sums stack counts per BaseItemIndex, so entries (10, 3) and (10, 2) become one item 10 with
    /// 5. The list in info is rewritten in place, which means the caller's object sees the merged
    /// list too.
    /// </summary>
    void StackRewardItems(Inn.Network.API.Definitions.PacketInfo.ExplorationResultInfo info)
    {
        var rewardItems = new Dictionary<int, int>();
        for (int i = 0; i < info.RewardItems.Count; ++i)
        {
            var item = info.RewardItems[i];
            if (rewardItems.ContainsKey(item.BaseItemIndex))
                rewardItems[item.BaseItemIndex] += item.StackCount;
            else
                rewardItems[item.BaseItemIndex] = item.StackCount;
        }

        // Every merged entry is rebuilt from the item spec as a misc item, so only the index and
        // the summed count carry over.
        info.RewardItems.Clear();
        var itemGenSpecManager = GameInstance.Instance.ItemGenSpec;

        foreach (var rewardItem in rewardItems)
        {
            info.RewardItems.Add(itemGenSpecManager.CreateMiscItem(rewardItem.Key, rewardItem.Value).Pack());
        }
    }

    protected override IEnumerator ShowResult()
    {
        yield return StartCoroutine(ItemReward.ShowReward());
        coroutineCompleted = true;
    }

    void SetPartyFree()
    {
        var heroDataManager = GameInstance.Instance.PlayerData.HeroManager;
        for (int i = 0; i < partyMemberIdList.Count; ++i)
        {
            var hero = heroDataManager.FindById(partyMemberIdList[i]);
            hero.OwnerPartyID = 0;
            hero.ActionType.ClearActionType(HeroActionType.Exploration);
        }
    }

    public void OnExitButtonClicked()
    {
        if (!coroutineCompleted)
            return;

        OnButtonClicked_Base_Close();
        // The coroutine runs on GameInstance instead of this window, so closing the window does
        // not stop it.
        GameInstance.Instance.StartCoroutine(returnParty);
        CheckNewMainQuest();
    }

    public void OnRetryButtonClicked()
    {
        if (!coroutineCompleted)
            return;

        OnButtonClicked_Base_Close();
        GameInstance.Instance.StartCoroutine(returnParty);
        // Reopens the ready popup with the same spec, party and push coroutine, so the same
        // exploration can start again.
        UiWinPopUpExplorationReady.Create(partyExplorationSpec, pushParty, partyMemberIdList);
        CheckNewMainQuest();
    }

    /// <summary>
    /// Escape behaves like the exit button, then clears the escape handler so a later press does
    /// not reach this closed window.
    /// </summary>
    void OnEscapeKeyPressed()
    {
        if (coroutineCompleted)
        {
            OnExitButtonClicked();
            ExternalInputController.Instance.ResetEscapeKeyEvent();
        }
    }
}

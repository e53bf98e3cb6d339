/*
 * Shows a popup with a game machine's base and bonus medal rewards and offers exit or retry.
 * Create pushes the window onto the window stack, fills its labels, shows it and routes the escape
 * key to the exit handler. Exit, and retry once the request's callback runs, both close the popup
 * and reinitialise the guest tab of any open game room window.
 */
using UnityEngine;
using Inn.Network.API.Definitions.Spec.Arcade;

/// <summary>
/// UI Window for showing Game Machine Result
/// </summary>
public class UiWinPopUpGameMachineResult : UiWindow
{
    #region UI Object

    public UILabel MainTitleLabel;
    public UILabel MiddleGroupLabel;
    public UILabel BasicRewadMedalLabel;
    public UILabel RecommendConditionRewardMedalLabel;
    public UILabel RetryButtonLabel;
    public UILabel ExitButtonLabel;
    public UILabel BasicRewadTextLabel;
    public UILabel RecommendConditionRewardTextLabel;

    #endregion UI Object

    #region Methods

    public static UiWinPopUpGameMachineResult Create(int basicRewadMedal, int recommendConditionRewardMedal,int index)
    {
        // The "as" cast gives null if the pushed window is not this type, and the Init call below
        // would then throw.
        var controller = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/GameRoom/GameRoomGuest/WinPopUpGameMachineResult") as UiWinPopUpGameMachineResult;
        controller.Init(basicRewadMedal, recommendConditionRewardMedal,index);
        controller.Show();
        ExternalInputController.Instance.SetEscapeKeyEvent(controller.OnExitButtonClicked);
        return controller;
    }

    /// <summary>
    /// Set in Init and used by retry to index both the account's play counts and the guest spec
    /// array.
    /// </summary>
    private int gameMachineIndex;
    private void Init(int basicRewadMedal, int recommendConditionRewardMedal,int index)
    {
        gameMachineIndex = index;
        // The "#,##0" format groups thousands, so 12345 shows as "12,345" with the current
        // culture's separator.
        BasicRewadMedalLabel.text = basicRewadMedal.ToString("#,##0");
        RecommendConditionRewardMedalLabel.text = recommendConditionRewardMedal.ToString("#,##0");
        GameInstance.Instance.GlobalEffectSoundManager.PlayExploreResultPopUpSound();
        MainTitleLabel.text = ConstString.UI_GameRoom_GuestRewardNotice_Title;
        MiddleGroupLabel.text = ConstString.UI_GameRoom_GuestRewardNotice_SubTitle;
        BasicRewadTextLabel.text = ConstString.UI_GameRoom_GuestRewardNotice_BaseReward;
        RecommendConditionRewardTextLabel.text = ConstString.UI_GameRoom_GuestRewardNotice_BonusReward;

        SetButtonLabels();
    }

    private void SetButtonLabels()
    {
        ExitButtonLabel.text = ConstString.UI_ExplorationResultExitButtonText;
        RetryButtonLabel.text = ConstString.UI_ExplorationResultRetryButtonText;
    }

    #endregion Methods

    #region UI Event

    public void OnExitButtonClicked()
    {
        CloseAndInitParent();
    }

    public void OnRetryButtonClicked()
    {
        ArcadeGuestSpec[] guestSpecs = GameInstance.Instance.ArcadeGuestSpec.ArcadeGuestSpecArray;
        
        // Retry stops once this machine's play count reaches its spec's MaxPlayCount; for example,
        // a count of 5 with a max of 5 shows the notice and sends no request.
        if ((GameInstance.Instance.PlayerData.AccountData.GameMachinePlayCnt[gameMachineIndex]) >=
              guestSpecs[gameMachineIndex].MaxPlayCount)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_GameRoom_GuestSlot_DailyPlayCountOver);
            return;
        }
        // Passes CloseAndInitParent as the callback instead of closing here.
        GameInstance.Instance.GameMachineManager.RequestForUsingGameMachine(gameMachineIndex,
           AccountProcedure.GetGameMachineRecentUseHeroId(gameMachineIndex), CloseAndInitParent);
    }

    private void CloseAndInitParent()
    {
        // Clears the escape binding made in Create before the window closes.
        ExternalInputController.Instance.ResetEscapeKeyEvent();
        OnButtonClicked_Base_Close();
        
        var gameroom = MainUiConnector.Instance.WindowStack.FindWindow<UiWinGameRoom>();
        // The game room window may not be on the stack, in which case no refresh happens.
        if (gameroom != null)
        {
            gameroom.UiGameRoomGuestTabController.Init();
        }
    }

    #endregion UI Event
}

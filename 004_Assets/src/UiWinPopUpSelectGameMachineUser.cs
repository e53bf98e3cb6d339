/// <summary>
/// Picks the hero to play on a game machine: lists the heroes on no machine; the picked one starts
/// playing and the popup closes.
/// </summary>
public class UiWinPopUpSelectGameMachineUser : UiWindow
{
    /// <summary>
    /// The open popup and its machine, so a reset of the game room can refresh it; null and -1
    /// while it is closed.
    /// </summary>
    public static UiWinPopUpSelectGameMachineUser UiWinPopUpSelectGameMachineUserOnTarget;
    public static int OnTargetGameMachineIndex = -1;

    public UITextList HeroList;

    public static UiWinPopUpSelectGameMachineUser Create(int gameMachineIndex)
    {
        UiWinPopUpSelectGameMachineUser window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/GameRoom/GameRoomGuest/WinPopUpSelectGameMachineUser") as UiWinPopUpSelectGameMachineUser;
        window.Init(gameMachineIndex);
        window.Show();
        return window;
    }

    public void Init(int gameMachineIndex)
    {
        UiWinPopUpSelectGameMachineUserOnTarget = this;
        OnTargetGameMachineIndex = gameMachineIndex;

        this.HeroList.Clear();
        foreach (HeroData hero in GameInstance.Instance.PlayerData.HeroManager.Heroes)
        {
            if (hero.UsingGameMachine == null)
            {
                this.HeroList.Add(hero.InstanceID + " " + GameInstance.Instance.HeroName(hero.UniqueName) + " Lv." + hero.CurrentLevel);
            }
        }
    }

    /// <summary>
    /// A hero of the list was picked, by its instance id.
    /// </summary>
    public void OnHeroSelected(long heroInstanceID)
    {
        if (GameInstance.Instance.PlayerData.AccountData.GameMachinePlayCnt[OnTargetGameMachineIndex] >=
              GameInstance.Instance.ArcadeGuestSpec.ArcadeGuestSpecArray[OnTargetGameMachineIndex].MaxPlayCount)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_GameRoom_GuestSlot_DailyPlayCountOver);
            return;
        }
        GameInstance.Instance.GameMachineManager.RequestForUsingGameMachine(OnTargetGameMachineIndex, heroInstanceID, delegate
        {
            this.OnButtonClicked_Base_Close();
            UiGameMachineItemProcedure.UiGameRoomGuestTabInit();
        });
    }

    protected override void OnClosedEvent()
    {
        UiWinPopUpSelectGameMachineUserOnTarget = null;
        OnTargetGameMachineIndex = -1;
    }
}

/// <summary>
/// The game room window; its guest tab lists the game machines.
/// </summary>
public class UiWinGameRoom : UiWindow
{
    public UiGameRoomGuest UiGameRoomGuestTabController;

    public static UiWinGameRoom Create()
    {
        UiWinGameRoom window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/GameRoom/WinGameRoom") as UiWinGameRoom;
        window.UiGameRoomGuestTabController.Init();
        window.Show();
        return window;
    }
}

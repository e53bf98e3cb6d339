/*
 * Pushes the alchemy room window onto the window stack from its prefab path, shows it and returns
 * it.
 */
using UnityEngine;

/// <summary>
/// The alchemy room's window.
/// </summary>
public class UiWinAlchemyRoom : UiWindow
{
    public static UiWinAlchemyRoom Create()
    {
        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Alchemy/WinAlchemyRoom")
            as UiWinAlchemyRoom;

        ui.Show();
        return ui;
    }
}

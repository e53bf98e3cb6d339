/*
 * Pushes the bedroom window onto the window stack from its prefab path and shows it.
 */
using UnityEngine;

/// <summary>
/// The bedroom's window.
/// </summary>
public class UiWinBedroom : UiWindow
{
    public static UiWinBedroom Create()
    {
        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Bedroom/WinBedroom")
            as UiWinBedroom;

        ui.Show();
        return ui;
    }
}

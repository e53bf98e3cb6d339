/*
 * Opens the restaurant window from its prefab on the window stack and shows it, filling in no
 * content.
 */
using UnityEngine;

/// <summary>
/// The restaurant's window.
/// </summary>
public class UiWinRestaurant : UiWindow
{
    public static UiWinRestaurant Create()
    {
        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Restaurant/WinRestaurant")
            as UiWinRestaurant;

        ui.Show();
        return ui;
    }
}

using System;
using UnityEngine;

/// <summary>
/// A message with one OK button, which closes the popup and runs the given action.
/// </summary>
public class UiWinSimpleNotification : UiWindow
{
    public UILabel MessageLabel;

    private Action onConfirm;

    public static UiWinSimpleNotification CreateA1(string message)
    {
        return CreateA1(message, null);
    }

    public static UiWinSimpleNotification CreateA1(string message, Action onConfirm)
    {
        UiWinSimpleNotification window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Common/WinSimpleNotificationA1") as UiWinSimpleNotification;
        window.MessageLabel.text = message;
        window.onConfirm = onConfirm;
        window.Show();
        return window;
    }

    public void OnButtonClicked_OK()
    {
        this.Hide();
        if (this.onConfirm != null)
        {
            this.onConfirm();
        }
    }
}

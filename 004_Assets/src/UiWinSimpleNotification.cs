using System;
using UnityEngine;

/// <summary>
/// A message with one OK button, which closes the popup and runs the given action.
/// </summary>
public class UiWinSimpleNotification : UiWindow
{
    public UILabel TitleLabel;
    public UILabel MessageLabel;
    public UILabel ButtonLabel;

    private Action onConfirm;

    public static UiWinSimpleNotification CreateA1(string message)
    {
        return CreateA1(message, null);
    }

    public static UiWinSimpleNotification CreateA1(string message, Action onConfirm)
    {
        return CreateA1(ConstString.UI_Title_Notice, message, ConstString.Confirm, onConfirm, true);
    }

    /// <summary>
    /// With a title and the button's own text; withCreateAnimation as in UiWindow.Show.
    /// </summary>
    public static UiWinSimpleNotification CreateA1(string title, string message, string buttonText, Action onConfirm, bool withCreateAnimation)
    {
        UiWinSimpleNotification window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Common/WinSimpleNotificationA1") as UiWinSimpleNotification;
        window.TitleLabel.text = title;
        window.MessageLabel.text = message;
        window.ButtonLabel.text = buttonText;
        window.onConfirm = onConfirm;
        window.Show(withCreateAnimation);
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

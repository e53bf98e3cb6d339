using UnityEngine;

/// <summary>
/// An error, with its title and message, and one OK button that closes it.
/// </summary>
public class UiWinErrorNotification : UiWindow
{
    public UILabel TitleLabel;
    public UILabel MessageLabel;

    public static UiWinErrorNotification Create(string title, string message)
    {
        UiWinErrorNotification window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Common/WinErrorNotification") as UiWinErrorNotification;
        window.TitleLabel.text = title;
        window.MessageLabel.text = message;
        window.Show();
        return window;
    }

    public void OnButtonClicked_OK()
    {
        this.Hide();
    }
}

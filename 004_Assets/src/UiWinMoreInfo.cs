using UnityEngine;

/// <summary>
/// A help window: a title and the help text of that name from the string table.
/// </summary>
public class UiWinMoreInfo : UiWindow
{
    public UILabel TitleLabel;
    public UILabel InfoLabel;

    public static UiWinMoreInfo Create(string title, string infoName)
    {
        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Common/WinMoreInfo")
            as UiWinMoreInfo;

        ui.TitleLabel.text = title;
        ui.InfoLabel.text = GameInstance.Instance.ConstStringDataSpecManager.GetValue(infoName, GameInstance.Instance.Language);
        ui.Show();
        return ui;
    }
}

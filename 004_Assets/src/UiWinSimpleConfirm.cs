using System;
using UnityEngine;

/// <summary>
/// A question with OK and Cancel buttons; each closes the popup and runs its action.
/// </summary>
public class UiWinSimpleConfirm : UiWindow
{
    public UILabel MessageLabel;

    private Action onConfirm;
    private Action onCancel;

    public static UiWinSimpleConfirm CreateB1(string message, Action onConfirm)
    {
        return CreateB1(message, onConfirm, null);
    }

    public static UiWinSimpleConfirm CreateB1(string message, Action onConfirm, Action onCancel)
    {
        return Create("UI2/Window/Common/WinSimpleConfirmB1", message, onConfirm, onCancel);
    }

    /// <summary>
    /// The confirm popup in the logout popup's look (a warning before the account is left).
    /// </summary>
    public static UiWinSimpleConfirm CreateLogoutPopup(string message, Action onConfirm)
    {
        return CreateLogoutPopup(message, onConfirm, null);
    }

    public static UiWinSimpleConfirm CreateLogoutPopup(string message, Action onConfirm, Action onCancel)
    {
        return Create("UI2/Window/Common/WinLogoutConfirm", message, onConfirm, onCancel);
    }

    /// <summary>
    /// Not enough gems for what the player asked: offers to buy gems (the gem shop is not in this
    /// build, so OK only closes the popup).
    /// </summary>
    public static UiWinSimpleConfirm CreateNotEnoughGemPopUp()
    {
        return CreateB1(ConstString.UI_NotEnoughGemSoThenWouldYouWantToBuyGemMsg, null);
    }

    protected static UiWinSimpleConfirm Create(string prefabPath, string message, Action onConfirm, Action onCancel)
    {
        UiWinSimpleConfirm window = MainUiConnector.Instance.WindowStack.PushWindow(prefabPath) as UiWinSimpleConfirm;
        window.MessageLabel.text = message;
        window.onConfirm = onConfirm;
        window.onCancel = onCancel;
        window.Show();
        return window;
    }

    public void SetMessageColor(Color color)
    {
        this.MessageLabel.color = color;
    }

    public void OnButtonClicked_OK()
    {
        this.Hide();
        if (this.onConfirm != null)
        {
            this.onConfirm();
        }
    }

    public void OnButtonClicked_Cancel()
    {
        this.Hide();
        if (this.onCancel != null)
        {
            this.onCancel();
        }
    }
}

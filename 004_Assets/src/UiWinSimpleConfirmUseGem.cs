using System;

/// <summary>
/// A question whether to spend gems, with the gem cost put into the message.
/// </summary>
public class UiWinSimpleConfirmUseGem : UiWinSimpleConfirm
{
    public static UiWinSimpleConfirmUseGem Create(int gemCost, string messageFormat, Action onConfirm, Action onCancel)
    {
        return Create("UI2/Window/Common/WinSimpleConfirmUseGem", string.Format(messageFormat, gemCost), onConfirm, onCancel) as UiWinSimpleConfirmUseGem;
    }
}

/*
 * Opens the story window, sets its script-name label and shows it. When the window's close event
 * fires, it runs the callback stored by SetOuterCallBack.
 */
using System;

/// <summary>
/// Plays a story script; once the story is closed, the outer callback runs.
/// </summary>
public class UiWinStoryPlayer : UiWindow
{
    public UILabel ScriptNameLabel;

    /// <summary>
    /// Null unless SetOuterCallBack was called; then closing runs nothing.
    /// </summary>
    private Action outerCallBack;

    public static UiWinStoryPlayer Create(string scriptName)
    {
        UiWinStoryPlayer window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/StoryPlayer/WinStoryPlayer") as UiWinStoryPlayer;
        window.ScriptNameLabel.text = scriptName;
        window.Show();
        return window;
    }

    /// <summary>
    /// A later call replaces the earlier callback. Only the one set when the window closes runs.
    /// </summary>
    public void SetOuterCallBack(Action callBack)
    {
        this.outerCallBack = callBack;
    }

    public void OnButtonClicked_Skip()
    {
        this.Hide();
    }

    /// <summary>
    /// Runs once per close event, with the callback stored at that moment.
    /// </summary>
    protected override void OnClosedEvent()
    {
        if (this.outerCallBack != null)
        {
            this.outerCallBack();
        }
    }
}

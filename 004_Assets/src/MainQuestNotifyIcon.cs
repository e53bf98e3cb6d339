using System;
using UnityEngine;

/// <summary>
/// A quest notify icon; a tap runs what the quest offers next.
/// </summary>
public class MainQuestNotifyIcon : MonoBehaviour
{
    public UISprite Icon;

    public Action OnClicked;

    public void OnClick()
    {
        if (this.OnClicked != null)
        {
            this.OnClicked();
        }
    }
}

using System;
using UnityEngine;

/// <summary>
/// A tap on an object inside a drag scroll view: a press that is let go without dragging counts as a
/// click (NGUI sends OnClick only then), and one held at least LongPressSeconds as a long press.
/// </summary>
public class ClickOnDragViewHandler : MonoBehaviour
{
    public const float LongPressSeconds = 0.5f;

    public event Action<GameObject, bool> OnClickedEvent;

    private float pressedTime;

    void OnPress(bool isDown)
    {
        if (isDown)
        {
            pressedTime = Time.realtimeSinceStartup;
        }
    }

    void OnClick()
    {
        if (OnClickedEvent != null)
        {
            OnClickedEvent(gameObject, Time.realtimeSinceStartup - pressedTime >= LongPressSeconds);
        }
    }
}

using System;
using UnityEngine;

/// <summary>
/// Passes NGUI's press and drag on a panel on as events: the press state, and the horizontal part of
/// each drag.
/// </summary>
public class PanelDragHandler : MonoBehaviour
{
    public event Action<bool> OnPressEvent;
    public event Action<float> OnDragHorizontalEvent;

    void OnPress(bool isDown)
    {
        if (OnPressEvent != null)
        {
            OnPressEvent(isDown);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (OnDragHorizontalEvent != null)
        {
            OnDragHorizontalEvent(delta.x);
        }
    }
}

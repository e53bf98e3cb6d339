using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The device's back (escape) key: each window that handles it sets its action while it is open
/// and resets it when it closes, so the window below gets the key again.
/// </summary>
public class ExternalInputController : MonoBehaviour
{
    public static ExternalInputController Instance { get; private set; }

    private Stack<Action> escapeKeyEvents = new Stack<Action>();

    private void Awake()
    {
        Instance = this;
    }

    public void SetEscapeKeyEvent(Action action)
    {
        this.escapeKeyEvents.Push(action);
    }

    public void ResetEscapeKeyEvent()
    {
        if (this.escapeKeyEvents.Count > 0)
        {
            this.escapeKeyEvents.Pop();
        }
    }

    /// <summary>
    /// The key was pressed: runs the action of the window that set it last.
    /// </summary>
    public void OnEscapeKeyPressed()
    {
        if (this.escapeKeyEvents.Count > 0)
        {
            this.escapeKeyEvents.Peek()();
        }
    }
}

using System;
using UnityEngine;

/// <summary>
/// The device's back (escape) key: one action, by default closing the top window; a window that
/// handles the key itself sets its action while it is open and resets it to the default.
/// </summary>
public class ExternalInputController : MonoBehaviour
{
    public static ExternalInputController Instance { get; private set; }

    private Action escapeKeyEvent = GameInstance.OnEscapeKeyPressed;

    private void Awake()
    {
        Instance = this;
    }

    public void SetEscapeKeyEvent(Action action)
    {
        this.escapeKeyEvent = action;
    }

    public void ResetEscapeKeyEvent()
    {
        this.escapeKeyEvent = GameInstance.OnEscapeKeyPressed;
    }

    /// <summary>
    /// The key was pressed: runs the action set last, or the default.
    /// </summary>
    public void OnEscapeKeyPressed()
    {
        this.escapeKeyEvent();
    }
}

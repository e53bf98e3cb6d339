using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The open windows, bottom to top. A pushed window is loaded from its prefab path, put on top
/// with panel depths above the one below, and the one below is hidden until it is on top again.
/// </summary>
public class UiWindowStack : MonoBehaviour
{
    private const int BaseDepth = 100;
    private const int DepthStep = 10;
    private const int AboveEverythingDepth = 10000;

    private List<UiWindow> windows = new List<UiWindow>();

    public UiWindow PushWindow(string prefabPath)
    {
        UiWindow below = this.Peek();
        UiWindow window = this.AddWindow(prefabPath, BaseDepth + this.windows.Count * DepthStep);
        if (below != null)
        {
            below.HideTemporarilyByNewWinddowStacked();
        }
        return window;
    }

    /// <summary>
    /// Puts the window on top above every depth the stack gives, leaving the one below shown.
    /// </summary>
    public UiWindow PutTopWindowAboveEverything(string prefabPath)
    {
        return this.AddWindow(prefabPath, AboveEverythingDepth + this.windows.Count * DepthStep);
    }

    private UiWindow AddWindow(string prefabPath, int depth)
    {
        GameObject windowObject = (GameObject)Instantiate(Resources.Load(prefabPath));
        windowObject.transform.parent = this.transform;

        UiWindow window = windowObject.GetComponent<UiWindow>();
        window.WindowStack = this;
        window.WindowDepth = depth;
        this.windows.Add(window);
        return window;
    }

    public UiWindow Peek()
    {
        return this.windows.Count > 0 ? this.windows[this.windows.Count - 1] : null;
    }

    /// <summary>
    /// The topmost window of that type, or null.
    /// </summary>
    public T FindWindow<T>() where T : UiWindow
    {
        return this.windows.OfType<T>().LastOrDefault();
    }

    public void CloseTopWindow()
    {
        UiWindow top = this.Peek();
        if (top != null)
        {
            top.Hide();
        }
    }

    /// <summary>
    /// Closes every window, top first; one that is not open yet is taken off the stack as it is.
    /// </summary>
    public void CloseAllWindowStack()
    {
        for (int i = this.windows.Count - 1; i >= 0; i--)
        {
            UiWindow window = this.windows[i];
            window.HideImmediately();
            if (this.windows.Contains(window))
            {
                this.RemoveWindowFromStack(window);
            }
        }
    }

    /// <summary>
    /// Takes the window off the stack and destroys it; the window below it, now on top, is shown
    /// again.
    /// </summary>
    public void RemoveWindowFromStack(UiWindow window)
    {
        bool wasTop = this.Peek() == window;
        this.windows.Remove(window);
        Destroy(window.gameObject);

        UiWindow top = this.Peek();
        if (wasTop && top != null)
        {
            top.ShowAgainWhenItBecomesTopWindow();
        }
    }
}

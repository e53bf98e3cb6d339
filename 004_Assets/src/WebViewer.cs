using UnityEngine;

/// <summary>
/// A web page shown inside a window.
/// </summary>
public class WebViewer : MonoBehaviour
{
    /// <summary>
    /// The address of the page shown.
    /// </summary>
    public string Url { get; private set; }

    public void Show(string url)
    {
        this.Url = url;
        this.gameObject.SetActive(true);
    }
}

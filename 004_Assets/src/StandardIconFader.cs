using UnityEngine;

/// <summary>
/// The grey cover of an icon that cannot be chosen.
/// </summary>
public class StandardIconFader : MonoBehaviour
{
    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}

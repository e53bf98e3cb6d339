using UnityEngine;

/// <summary>
/// The mark shown while a party is ready to set out.
/// </summary>
public class ReadyMarkTweener : MonoBehaviour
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

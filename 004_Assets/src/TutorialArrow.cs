using UnityEngine;

/// <summary>
/// The arrow a tutorial step points at a button with.
/// </summary>
public class TutorialArrow : MonoBehaviour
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

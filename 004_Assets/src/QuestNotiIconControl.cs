using UnityEngine;

/// <summary>
/// The quest notification mark on a button.
/// </summary>
public class QuestNotiIconControl : MonoBehaviour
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

using UnityEngine;

/// <summary>
/// The mark on a control that a quest asks the player to use.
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

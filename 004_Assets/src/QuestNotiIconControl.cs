using UnityEngine;

/// <summary>
/// The notice mark on a button: shown while something there waits for the player.
/// </summary>
public class QuestNotiIconControl : MonoBehaviour
{
    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}

using UnityEngine;

/// <summary>
/// The top bar of the main screen, with the chat bar that shows the newest chat message.
/// </summary>
public class MainTopPanel : MonoBehaviour
{
    public static MainTopPanel Instance { get; private set; }

    public ChatBar ChatBar;

    private void Awake()
    {
        Instance = this;
    }

    public void SetShowChatBar(bool show)
    {
        this.ChatBar.gameObject.SetActive(show);
    }
}

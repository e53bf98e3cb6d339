using UnityEngine;

/// <summary>
/// The chat bar of the main screen: its label shows the newest chat message.
/// </summary>
public class ChatBar : MonoBehaviour
{
    public UILabel MessageLabel;

    public void OnMessageListChanged()
    {
    }
}

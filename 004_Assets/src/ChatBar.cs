/*
 * Puts the newest chat message into the bar's label, with the sender's name before it when the
 * message has a sender. The label is emptied when there are no messages.
 */
using System.Linq;
using Assets._02.Scripts.Chat;
using ChatServer.Definition.Packet;
using UnityEngine;

/// <summary>
/// The chat bar of the main screen: its label shows the newest chat message.
/// </summary>
public class ChatBar : MonoBehaviour
{
    public UILabel MessageLabel;

    public void OnMessageListChanged()
    {
        ReceiveMessagePacket newest = GameInstance.Instance.Chat.MessageList.LastOrDefault();
        if (newest == null)
        {
            this.MessageLabel.text = string.Empty;
            return;
        }

        string message = ChatMessageTemplateProcessor.GenerateChatMessageListItem(newest).Message;
        if (string.IsNullOrEmpty(newest.SenderName) == false)
        {
            // The prefix is rendered from the "sender_name" template with the same packet, and is
            // placed before the message text.
            message = ChatMessageTemplateProcessor.GenerateChatMessageListItem("sender_name", newest).Message + message;
        }
        this.MessageLabel.text = message;
    }
}

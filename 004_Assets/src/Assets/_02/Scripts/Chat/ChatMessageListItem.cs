using System.Collections.Generic;

namespace Assets._02.Scripts.Chat
{
    /// <summary>
    /// A chat message as the views show it: its text rendered from the template of its type.
    /// </summary>
    public class ChatMessageListItem
    {
        public string GameUserID;
        public string Message;
        public Dictionary<string, string> Parameters;
        public string ActionType;
        public string SenderName;
    }
}

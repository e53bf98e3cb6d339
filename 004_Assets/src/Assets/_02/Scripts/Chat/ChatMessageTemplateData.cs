namespace Assets._02.Scripts.Chat
{
    /// <summary>
    /// One row of the ChatMessageTemplate table: the string-table entry that renders a message
    /// type, and what a tap on such a message does.
    /// </summary>
    public class ChatMessageTemplateData
    {
        public string MessageType;
        public string MessageTemplateName;
        public string ActionType;
    }
}

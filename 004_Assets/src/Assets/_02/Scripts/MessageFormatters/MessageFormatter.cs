using System.Collections.Generic;
using ChatServer.Definition.Packet;

namespace Assets._02.Scripts.MessageFormatters
{
    /// <summary>
    /// Renders a message template of the string table: {SenderName} and each {parameter name} are
    /// replaced by the message's own values.
    /// </summary>
    public static class MessageFormatter
    {
        public static string ChatMessageFormat(string templateName, ReceiveMessagePacket message)
        {
            string text = GameInstance.Instance.ConstStringDataSpecManager.GetValue(templateName, GameInstance.Instance.Language);
            text = text.Replace("{SenderName}", message.SenderName);
            foreach (KeyValuePair<string, string> parameter in message.MessageParameters)
            {
                text = text.Replace("{" + parameter.Key + "}", parameter.Value);
            }
            return text;
        }
    }
}

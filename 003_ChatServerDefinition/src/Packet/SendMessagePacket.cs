/*
 * Holds an outgoing chat message as plain get/set properties: its type, its string key-value
 * parameters and the sender's name.
 */
using System.Collections.Generic;

namespace ChatServer.Definition.Packet
{
    public class SendMessagePacket
    {
        private string _messageType;
        private Dictionary<string, string> _messageParameters;
        private string _senderName;

        public string MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        /// <summary>
        /// With no constructor here, this stays null until a caller assigns a dictionary, unlike
        /// ReceiveMessagePacket, which starts with an empty one.
        /// </summary>
        public Dictionary<string, string> MessageParameters
        {
            get { return _messageParameters; }
            set { _messageParameters = value; }
        }

        public string SenderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
    }
}

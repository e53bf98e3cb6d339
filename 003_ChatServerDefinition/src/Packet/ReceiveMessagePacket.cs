/*
 * Describes one chat message as the receiver sees it: the sender's identity and name, the write
 * time, a message type with string key-value parameters, and the channel type, each held in a
 * plain mutable field behind get/set properties.
 */
using System.Collections.Generic;
using gartaVel.Engine.Time;

namespace ChatServer.Definition.Packet
{
    public class ReceiveMessagePacket
    {
        private string _gameUserId;
        private string _publicUserCode;
        private string _senderName;
        private UTCDateTime _writeTime;
        private string _messageType;
        private Dictionary<string, string> _messageParameters;
        private string _channelType;

        /// <summary>
        /// Starting with an empty dictionary lets callers add parameters to a new packet at once,
        /// though the setter can still replace it, even with null.
        /// </summary>
        public ReceiveMessagePacket()
        {
            MessageParameters = new Dictionary<string, string>();
        }

        public string GameUserID
        {
            get { return _gameUserId; }
            set { _gameUserId = value; }
        }

        public string PublicUserCode
        {
            get { return _publicUserCode; }
            set { _publicUserCode = value; }
        }

        public string SenderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }

        public UTCDateTime WriteTime
        {
            get { return _writeTime; }
            set { _writeTime = value; }
        }

        public string MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        /// <summary>
        /// The getter hands back the stored dictionary itself, so edits made through it change this
        /// packet's parameters.
        /// </summary>
        public Dictionary<string, string> MessageParameters
        {
            get { return _messageParameters; }
            set { _messageParameters = value; }
        }

        public string ChannelType
        {
            get { return _channelType; }
            set { _channelType = value; }
        }
    }
}

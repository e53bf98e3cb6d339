/*
 * Carries a batch of received chat packets for one channel in a single settable array property,
 * with no copying, checks or default array.
 */
using ChatServer.Definition.Packet;


namespace ChatServer.Definition.Channel
{
    public class LongPollingChannelMessage
    {
        /// <summary>
        /// 채널에 접속한 유저가 보낸 텍스트 리스트
        /// </summary>
        private ReceiveMessagePacket[] _generalChannelMessages;
        public ReceiveMessagePacket[] GeneralChannelMessages
        {
            get { return _generalChannelMessages; }
            set { _generalChannelMessages = value; }
        }
    }
}

/*
 * Stores a user's identifiers, display name, access token and channel placement as mutable
 * properties, and implements IUserDataReadOnly so that code typed against that interface sees only
 * the getters.
 */
namespace ChatServer.Definition.Packet
{
    /// <summary>
    /// The interface declares these same seven properties with getters only; this class adds a
    /// public setter to each.
    /// </summary>
    public class UserData : IUserDataReadOnly
    {
        private string _gameUserId;
        private string _userId;
        private string _displayName;
        private string _publicUserCode;
        private string _token;
        private string _channelType;
        private int _channelIndex;

        public string GameUserID
        {
            get { return _gameUserId; }
            set { _gameUserId = value; }
        }

        public string UserID
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string PublicUserCode
        {
            get { return _publicUserCode; }
            set { _publicUserCode = value; }
        }

        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }

        public string ChannelType
        {
            get { return _channelType; }
            set { _channelType = value; }
        }

        /// <summary>
        /// As an int, the channel index is 0 until it is set, while every string property here
        /// starts out null.
        /// </summary>
        public int ChannelIndex
        {
            get { return _channelIndex; }
            set { _channelIndex = value; }
        }
    }
}

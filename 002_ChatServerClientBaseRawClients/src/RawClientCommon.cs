/*
 * Declares the callback and failover delegate types RawClient takes, the request and response
 * packet shapes it serializes, and the UserDataHolder it fills on first success and later merges
 * replies into.
 */
using ChatServer.Definition.Packet;

namespace ChatServer.Client.Base.RawClients
{
    public delegate void CallbackDelegate(string haltReason);

    public delegate void CallbackDelegate<T>(T ret, string haltReason);

    /// <summary>
    /// Receives the HTTP status (0 when the request could not be built) and the body or exception
    /// text; the returned FailoverActions tells RawClient what to do with the blocked request.
    /// </summary>
    public delegate FailoverActions FailoverDelegate(int statusCode, string responseContent);

    public enum FailoverActions
    {
        /// <summary>
        /// Drops the current request and starts the next queued one; as the enum's zero value it is
        /// also what an unset FailoverActions means.
        /// </summary>
        NONE,
        /// <summary>
        /// Resends the same request after a one-second pause.
        /// </summary>
        Retry,
        /// <summary>
        /// Hands the same status and content to RawClient's default failover.
        /// </summary>
        RunDefaultFailover
    }

    #region 패킷 규격
    public class RequestPacket
    {
        long packetIndex;
        /// <summary>
        /// Filled by RawClient from its counter at each send, not by the caller.
        /// </summary>
        public long PacketIndex
        {
            get { return packetIndex; }
            set { packetIndex = value; }
        }

        int idempotentChannel;
        public int IdempotentChannel
        {
            get { return idempotentChannel; }
            set { idempotentChannel = value; }
        }

        string token;
        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        object[] parameters;
        public object[] Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
    }

    public class ResponsePacket<T>
    {
        T returnValue;
        public T ReturnValue
        {
            get { return returnValue; }
            set { returnValue = value; }
        }

        public string HaltReason { get; set; }

        public UserData UserData { get; set; }
    }
    #endregion

    #region RawClient가 가지는 사용자 정보
    public class UserDataHolder
    {
        UserData userData;
        public UserData UserData
        {
            get { return userData; }
            set { userData = value; }
        }

        /// <summary>
        /// 전달받은 data로 UserData를 갱신해준다.
        /// 원래 UserData에 대입되어 있던 값은 data에 대입되어있지 않은 경우 유지된다.
        /// data에 대입되어 있던 값이 null이 아닌 경우에만 UserData의 값을 바꾼다.
        /// 단 ChannelIndex는 int인데 0으로 보낸 경우와 대입하지 않은 경우를 구분할 수 없으므로 예외로 처리된다.
        /// </summary>
        public void PartialUpdateUserData(UserData data)
        {
            // Precondition: UserData must already be set, since fields are written into it;
            // RawClient reaches this only after its null branch has assigned UserData.
            if (data != null)
            {
                if (data.DisplayName != null)
                {
                    UserData.DisplayName = data.DisplayName;
                }

                if (data.Token != null)
                {
                    UserData.Token = data.Token;
                }

                if (data.UserID != null)
                {
                    UserData.UserID = data.UserID;
                }

                if (data.PublicUserCode != null)
                {
                    UserData.PublicUserCode = data.PublicUserCode;
                }
                if(data.GameUserID != null)
                {
                    UserData.GameUserID = data.GameUserID;
                }

                if (data.ChannelType != null)
                {
                    UserData.ChannelType = data.ChannelType;
                }

                // Example: a stored ChannelIndex of 3 and a reply that leaves it at 0 end with
                // ChannelIndex 0.
                UserData.ChannelIndex = data.ChannelIndex;
            }
        }
    }
    #endregion
}

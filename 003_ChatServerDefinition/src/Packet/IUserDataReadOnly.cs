namespace ChatServer.Definition.Packet
{
    /// <summary>
    /// Read-only view of a player's record; UserData implements it with public setters, so a cast
    /// back can still change values.
    /// </summary>
    public interface IUserDataReadOnly
    {
        /// <summary>
        /// 게임 내 사용자를 식별하기 위한 문자열
        /// </summary>
        string GameUserID { get; }

        /// <summary>
        /// 게임 외 사용자를 식별하기 위한 문자열
        /// </summary>
        string UserID { get; }

        /// <summary>
        /// 사용자 닉네임
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// 사용자 ID에 해당하는 공개 사용자 코드
        /// </summary>
        string PublicUserCode { get; }

        /// <summary>
        /// 액세스 인증을 위한 토큰
        /// </summary>
        string Token { get; }

        /// <summary>
        /// 채널 타입
        /// </summary>
        string ChannelType { get; }

        /// <summary>
        /// 접속한 채널
        /// </summary>
        int ChannelIndex { get; }
    }
}

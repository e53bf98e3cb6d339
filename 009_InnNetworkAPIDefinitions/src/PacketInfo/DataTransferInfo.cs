using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 전문 코드 발급
    public class DataTransferIssuedCodeInfo
    {
        // 전문 코드
        public string Code;

        // 유효기간
        public UTCDateTime ExpiryDate;
    }

    // 데이터 전문
    public class DataTransferRequestInfo
    {
        // 닉네임 확인
        public string UserName = null;

        // 전문 코드
        public string Code = null;

        // 계정 연동 정보
        public PlatformTypes PlatformType;
        /// <summary>
        /// The string fields start null, so a request left unfilled carries no name, code or token.
        /// </summary>
        public string AccessToken = null;
    }
}

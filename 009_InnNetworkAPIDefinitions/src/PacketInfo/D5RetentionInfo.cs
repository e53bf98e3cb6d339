using gartaVel.Engine.Time;

namespace Inn.Network.API.Definitions.PacketInfo
{
    /// <summary>
    /// State for the D5 retention reward. NextReceivedIndex starts at 0 and ShowPopup at false
    /// unless set.
    /// </summary>
    public class D5RetentionInfo
    {
        public UTCDateTime EndTime; // 이벤트 종료 시점
        public UTCDateTime LastReceivedTime; // 마지막 수령 시점
        public int NextReceivedIndex = 0; // 다음 수령일차
        public bool ShowPopup = false; // 팝업 보여주기 여부
    }
}

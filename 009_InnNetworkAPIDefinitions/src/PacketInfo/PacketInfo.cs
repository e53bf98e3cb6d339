using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class AutoSkillInfo
    {
        public StageType StageType { get; set; }
    }

    /// <summary>
    /// Time window and value of one event. How EventValue is scaled depends on the event, as noted
    /// below.
    /// </summary>
    public class EventTimeInfo
    {
        public UTCDateTime EventBeginTime { get; set; }

        public UTCDateTime EventEndTime { get; set; }

        // EventValue
        // - 이벤트에 따라 1.0f 배율로 저장되거나, 100.0f배율로 저장될 수 있기 때문에,
        // - 그때 그때 확인해서 가져다가 사용.
        public int EventValue { get; set; }

        public string EventValueString { get; set; }
        
        public Dictionary<LanguageType, string> EventName { get; set; }

        /// <summary>
        /// The range is half-open: active from EventBeginTime up to, but not including,
        /// EventEndTime. With begin 10:00 and end 12:00, 10:00 is active and 12:00 is not. If the
        /// end is not after the begin, the event is never active.
        /// </summary>
        public bool IsEventActivated(UTCDateTime now)
        {
            // 시작 시점과 종료 시점을 비교해서 이벤트 활성화 여부를 판단.
            return now >= EventBeginTime && now < EventEndTime;
        }
    }

    public class GuildReinforceUserDetailRequestInfo
    {
        public long UserID;
        public GuildFloorType FloorType;
    }

    public class MaintenanceStatusInfo
    {
        public UTCDateTime EndTime;
        public string Message;
    }

    public class PurchaseLimitByAgeInfo
    {
        public int Year; // 2015
        public int Month; // 4 of April
    }
}

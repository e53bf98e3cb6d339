using gartaVel.Engine.Time;

namespace gartaVel.Engine.Types
{
    /// <summary>
    /// 로그 컨텐츠
    /// </summary>
    public class LogContent
    {
        /// <summary>
        /// 인젝터에 의해 주입된 시간
        /// </summary>
        public UTCDateTime time;

        /// <summary>
        /// 로그 메시지
        /// </summary>
        public string Message;
        
        /// <summary>
        /// 로그 타입
        /// </summary>
        public LogTypes LogType;

        /// <summary>
        /// Fields are left at defaults: time is tick 0 UTC, Message is null and LogType is Log
        /// until set.
        /// </summary>
        public LogContent()
        {

        }
    }
}

/*
 * One queued log entry: its type, message text and capture time.
 */
using gartaVel.Engine.Time;
using System;

namespace gartaVel.Engine.Log
{
    public class LogContent
    {
        public LogTypes LogType;
        public String Message;
        public UTCDateTime time;
    }
}

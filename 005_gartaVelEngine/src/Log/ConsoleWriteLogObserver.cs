/*
 * Prints each message the logger dispatches to the console as [HH:mm:ss]<type>:message,
 * subscribing when constructed and unsubscribing on Dispose.
 */
using gartaVel.Engine.Time;
using System;

namespace gartaVel.Engine.Log
{
    public class ConsoleWriteLogObserver: IDisposable
    {
        public ConsoleWriteLogObserver()
        {
            Console.WriteLine("Write Log Observer Enabled!");
            LoggerLT.NewMessage += OnNewMessage;
        }

        void OnNewMessage(LogTypes type, string message, UTCDateTime time)
        {
            // The time is converted with ToLocalTime, so a Warning "disk low" logged at 14:03:07
            // local time prints [14:03:07]<Warning>:disk low.
            Console.WriteLine(string.Format("[{0}]<{1}>:{2}", String.Format("{0:HH:mm:ss}", time.ToLocalTime()), type, message));
        }

        public void Dispose()
        {
            LoggerLT.NewMessage -= OnNewMessage;
        }
    }
}

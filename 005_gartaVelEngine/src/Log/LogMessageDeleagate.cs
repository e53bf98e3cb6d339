using gartaVel.Engine.Time;
namespace gartaVel.Engine.Log
{
    /// <summary>
    /// Handler of LoggerLT.NewMessage, called for each log entry the worker delivers.
    /// </summary>
    public delegate void LogMessageDeleagate(LogTypes type, string message, UTCDateTime time);
}

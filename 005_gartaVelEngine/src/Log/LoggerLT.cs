/*
 * Queues log messages from any thread and hands them, in order, to NewMessage subscribers on one
 * worker thread. The static per-type methods only enqueue a timestamped LogContent under the queue
 * lock. Queued entries wait until CreateSingletonLogger creates the instance whose constructor
 * starts WorkerProc. EndLogger stops and waits for that worker, then clears the instance so a
 * later create starts a new one.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using gartaVel.Engine.Time;
namespace gartaVel.Engine.Log
{
    public class LoggerLT
    {
        #region Thread Safe Sinleton
        static object criticalSection = new object();
        private static LoggerLT instance = null;
        #endregion Thread Safe Sinleton
        
        private static LogMessageDeleagate dw;

        private static Queue<LogContent> logQueue = new Queue<LogContent>();
        private Thread workerThread;

        /// <summary>
        /// Subscribing an empty handler first keeps dw non-null, so the worker's Invoke always has
        /// a target even when no observer is attached.
        /// </summary>
        static LoggerLT()
        {
            NewMessage += (type, message, time) =>
            {
            };
        }
        
        public static event LogMessageDeleagate NewMessage
        {
            add
            {
                // Lock-free subscribe: the combined delegate is stored only if dw still equals the
                // snapshot it was built from; otherwise the exchange returns the newer value and
                // the loop retries with it.
                LogMessageDeleagate a = LoggerLT.dw;
                LogMessageDeleagate log;
                do
                {
                    log = a;
                    LogMessageDeleagate value2 = (LogMessageDeleagate)Delegate.Combine(log, value);
                    a = Interlocked.CompareExchange<LogMessageDeleagate>(ref LoggerLT.dw, value2, log);
                }
                while ((object)a != (object)log);
            }
            remove
            {
                // Same compare-and-swap loop as add, using Delegate.Remove; removing a handler
                // that was never added leaves the list unchanged.
                LogMessageDeleagate a = LoggerLT.dw;
                LogMessageDeleagate log;
                do
                {
                    log = a;
                    LogMessageDeleagate value2 = (LogMessageDeleagate)Delegate.Remove(log, value);
                    a = Interlocked.CompareExchange<LogMessageDeleagate>(ref LoggerLT.dw, value2, log);
                }
                while ((object)a != (object)log);
            }
        }

        //스레드 제작 관련 변수

        //스레드에 의한 실행을 확인하기 위해 static이 아닌 일반 변수를 사용합니다.
        private volatile bool threadMustExit = false;

        protected LoggerLT()
        {
            // The worker starts at once and also drains entries that were queued before the logger
            // was created.
            workerThread = new Thread(WorkerProc);
            workerThread.Start();
        }

        #region 로거 입/출력

        //일반 로그 전송 (log)
        public static void Log(string message)
        {
            // The text is queued unchanged, so braces in it stay literal; the params overloads run
            // string.Format, which throws FormatException on unmatched braces or missing
            // arguments.
            AddLog(LogTypes.Log, message);
        }

        //주의 알림 로그 전송 (notice)
        public static void Notice(string message)
        {
            AddLog(LogTypes.Notice, message);
        }

        //경고 메시지 로그 전송 (warning)
        public static void Warning(string message)
        {
            AddLog(LogTypes.Warning, message);
        }

        //예외 메시지 로그 전송 (exception)
        public static void Exception(string message)
        {
            AddLog(LogTypes.Exception, message);
        }

        //오류 메시지 로그 전송 (error)
        public static void Error(string message)
        {
            AddLog(LogTypes.Error, message);
        }
        
        //의심 트래픽 로그 전송 (suspicious)
        public static void ReportSuspicious(string message)
        {
            AddLog(LogTypes.Suspicious, message);
        }

        //일반 로그 전송 (log)
        public static void Log(string message, params object[] param)
        {
            // Formatting runs on the caller's thread before queuing, e.g. Log("{0} of {1}", 3, 5)
            // queues "3 of 5".
            AddLog(LogTypes.Log, string.Format(message, param));
        }

        //주의 알림 로그 전송 (notice)
        public static void Notice(string message, params object[] param)
        {
            AddLog(LogTypes.Notice, string.Format(message, param));
        }

        //경고 메시지 로그 전송 (warning)
        public static void Warning(string message, params object[] param)
        {
            AddLog(LogTypes.Warning, string.Format(message, param));
        }

        //예외 메시지 로그 전송 (exception)
        public static void Exception(string message, params object[] param)
        {
            AddLog(LogTypes.Exception, string.Format(message, param));
        }

        //오류 메시지 로그 전송 (error)
        public static void Error(string message, params object[] param)
        {
            AddLog(LogTypes.Error, string.Format(message, param));
        }

        //의심 트래픽 로그 전송 (suspicious)
        public static void ReportSuspicious(string message, params object[] param)
        {
            AddLog(LogTypes.Suspicious, string.Format(message, param));
        }

        private static void AddLog(LogTypes logType, string message)
        {
            // Locking logQueue pairs with the lock in WorkerProc, because Queue<T> is not safe for
            // concurrent use; the timestamp is the enqueue time, not the delivery time.
            lock(logQueue)
            {
                LogContent newContent = new LogContent
                {
                    LogType = logType,
                    Message = message,
                    time = UTCDateTime.Now
                };

                logQueue.Enqueue(newContent);
            }
        }

        #endregion 로거 입/출력

        //스레드 관련 
        public static void CreateSingletonLogger()
        {
            lock (criticalSection)
            {
                // A second call keeps the existing instance and worker and only queues a notice.
                if (instance == null)
                {
                    instance = new LoggerLT();
                    Notice("로거가 초기화되었습니다.");
                }
                else Notice("로거가 이미 초기화되었습니다.");
            }
        }

        private void WorkerProc()
        {
            int IntervalMsec = 1;
            // Each pass dequeues at most one entry under the lock, calls subscribers outside it so
            // handlers don't block producers, then sleeps 1 ms, so delivery tops out near one
            // entry per millisecond.
            while (threadMustExit == false)
            {
                LogContent logContent = null;
                lock (logQueue)
                {
                    if (logQueue.Count > 0)
                    {
                        logContent = logQueue.Dequeue();
                    }
                }

                if (logContent != null)
                {
                    dw.Invoke(logContent.LogType, logContent.Message, logContent.time);
                }                
                
                Thread.Sleep(IntervalMsec);
            }
        }

        public static void EndLogger()
        {
            lock (criticalSection)
            {
                // Checking the flag makes repeat calls no-ops; the worker sees the volatile flag
                // at its next loop test, and Join waits at most 10 seconds for it.
                if (instance != null && instance.threadMustExit == false)
                {
                    instance.threadMustExit = true;

                    if (instance.workerThread != null)
                    {
                        instance.workerThread.Join(10 * 1000);
                        instance.workerThread = null;
                    }

                    instance = null;

                    Notice("로거가 종료되었습니다.");
                }
            }
        }
    }
}

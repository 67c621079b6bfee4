/*
 * Passes each ILogWriter call to a wrapped NLog Logger. It converts levels by using the enum's
 * integer value as an index into a fixed table of NLog levels.
 */
using System;
using NLog;

namespace BralaNor.Global.Log
{
    /// <summary>
    /// This object is provided to allow code which has a long-standing dependency
    /// on NLog to keep using that library. For new CODE, you should use the ILogWriter
    /// interface and implement objects as needed.
    /// </summary>
    public class NLogAdapter : ILogWriter
    {
        private Logger _log;


        public NLogAdapter (Logger pLog)
        {
            _log = pLog;
        }


        /// <summary>
        /// A simple array used to map log levels through.
        /// </summary>
        private static readonly NLog.LogLevel[] NLogLevel = new NLog.LogLevel[] {
            NLog.LogLevel.Trace,
            NLog.LogLevel.Debug,
            NLog.LogLevel.Info,
            NLog.LogLevel.Warn,
            NLog.LogLevel.Error,
            NLog.LogLevel.Fatal
        };


        public bool IsEnabled (Log.LogLevel pLevel)
        {
            // Relies on LogLevel's order matching the table. For example, Warn is 3, which selects
            // NLog.LogLevel.Warn. A value outside 0 to 5 throws IndexOutOfRangeException.
            return _log.IsEnabled (NLogLevel [(int)pLevel]);
        }

        public void Log (string pMessage, Log.LogLevel pLevel)
        {
            _log.Log (NLogLevel [(int)pLevel], pMessage);
        }

        public void Log (string pMessage, Log.LogLevel pLevel, Exception pException)
        {
            // Uses NLog's LogException so the exception object reaches NLog along with the
            // message.
            _log.LogException (NLogLevel [(int)pLevel], pMessage, pException);
        }
    }
}

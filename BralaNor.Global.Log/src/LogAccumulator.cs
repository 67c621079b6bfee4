/*
 * Forwards every message to an inner log. When the level reaches a chosen minimum, it also keeps a
 * copy in an in-memory list and tracks the highest level seen. Callers log through it, then read
 * GetItems and HighestObservedLevel afterwards. The list is a plain List with no locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BralaNor.Global.Log
{
    /// <summary>
    /// A log which assumes a single thread is interested in log detail,
    /// and accumulates a limited set of log messages. This might be
    /// used (for example) to append detail logs to a master batch log.
    /// </summary>
    public class LogAccumulator : ILogWriter
    {
        private ILogWriter _innerLog;
        private LogLevel _minLevel;

        /// <summary>
        /// Grows without limit until Clear. GetItems wraps this same list.
        /// </summary>
        private List<LogItem> _items;
        /// <summary>
        /// Starts at Trace, the lowest level, so the first stored item sets it.
        /// </summary>
        private LogLevel _highestObservedLevel;

        /// <summary>
        /// Accumulates all messages.
        /// </summary>
        public LogAccumulator (ILogWriter pInnerLog)
            : this (pInnerLog, LogLevel.Trace)
        {
        }

        /// <summary>
        /// Accumulates all messages at or above the specified level.
        /// </summary>
        public LogAccumulator (ILogWriter pInnerLog, LogLevel pMinLevel)
        {
            _innerLog = pInnerLog;
            _minLevel = pMinLevel;
            _items = new List<LogItem> ();
            _highestObservedLevel = LogLevel.Trace;
        }

        /// <summary>
        /// Resets the log so it can be reused.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
            _highestObservedLevel = LogLevel.Trace;
        }


        /// <summary>
        /// Returns the highest level among the items accumulated.
        /// </summary>
        /// <returns></returns>
        public LogLevel HighestObservedLevel { get { return _highestObservedLevel; } }

        /// <summary>
        /// Returns a read-only view of the items accumulated. The items are
        /// not snapshot, so they will update if new items are logged.
        /// </summary>
        /// <returns></returns>
        public IList<LogItem> GetItems ()
        {
            return _items.AsReadOnly ();
        }

        public bool IsEnabled (LogLevel pLevel)
        {
            // True if either the inner log wants the level or the accumulator would store it. For
            // example, an inner log with Debug off and a minimum of Trace gives true for Debug.
            return _innerLog.IsEnabled (pLevel) || pLevel >= _minLevel;
        }

        public void Log (string pMessage, LogLevel pLevel)
        {
            // The inner log gets every message regardless of the minimum. Only storage is
            // filtered.
            _innerLog.Log (pMessage, pLevel);
            if (pLevel >= _minLevel)
            {
                // Compares as integers using the enum order. For example, a highest of Info (2)
                // followed by a Warn (3) gives Warn.
                _highestObservedLevel = (LogLevel)Math.Max ((int)_highestObservedLevel, (int)pLevel);
                _items.Add (new LogItem (pMessage, pLevel));
            }
        }

        public void Log (string pMessage, LogLevel pLevel, Exception pException)
        {
            _innerLog.Log (pMessage, pLevel, pException);
            if (pLevel >= _minLevel)
            {
                _highestObservedLevel = (LogLevel)Math.Max ((int)_highestObservedLevel, (int)pLevel);
                _items.Add (new LogItem (pMessage, pLevel, pException));
            }
        }
    }
}

/*
 * Discards every message. Its one shared instance reports every level disabled, so callers that
 * test IsEnabled skip building messages altogether.
 */
using System;

namespace BralaNor.Global.Log
{
    /// <summary>
    /// Cheaper than a stub object in many cases: this adapter silently throws away
    /// every log call. Most useful for disabling logging to zip speed.
    /// </summary>
    public class NullLog : ILogWriter
    {
        /// <summary>
        /// Constant singleton object for use as needed.
        /// </summary>
        public static NullLog Instance = new NullLog ();

        private NullLog ()
        {
        }

        public bool IsEnabled (LogLevel pLevel)
        {
            // A constant false lets a LogAccumulator wrapping this log decide by its own minimum
            // alone.
            return false;
        }

        public void Log (string pMessage, LogLevel pLevel)
        {
        }

        public void Log (string pMessage, LogLevel pLevel, Exception pException)
        {
        }
    }
}

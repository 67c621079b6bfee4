/*
 * Holds one log request: its message, level and optional exception, plus the time and managed
 * thread ID captured when the object is built. LogAccumulator stores these, and
 * NorraTixHelper.Format turns them into text only when needed. All properties can be set after
 * construction.
 */
using System;
using System.Threading;

namespace BralaNor.Global.Log
{
    /// <summary>
    /// Represents an individual log request. Provides just enough information
    /// to allow a log message to be formulated. Often, there is no point in
    /// formatting a logfile message unless the log message will actually be
    /// written out
    /// </summary>
    public class LogItem
    {
        /// <summary>
        /// Halps create a log message. Records the timestamp and thread ID.
        /// </summary>
        public LogItem (string pMessage, LogLevel pLevel)
            : this (pMessage, pLevel, null)
        {
        }

        /// <summary>
        /// Constructs an item based on materials which are available very cheaply in
        /// order to avoid performance penalty during logging. These items can then
        /// be transformed into a meaningful logfile message later.
        /// </summary>
        public LogItem (string pMessage, LogLevel pLevel, Exception pException)
        {
            Level = pLevel;
            // Local time with its UTC offset, taken at construction, so it records when the item
            // was made rather than when it is formatted.
            Timestamp = DateTimeOffset.Now;
            // Managed thread ID of the constructing thread. Format prints this number.
            ThreadID = Thread.CurrentThread.ManagedThreadId;
            Message = pMessage;
            // Null when built with the two-argument constructor. Format then prints the message
            // line alone.
            Exception=pException;
        }

        /// <summary>
        /// The level of the log message
        /// </summary>
        public LogLevel Level{ get; set; }

        /// <summary>
        /// The time at which the message was written.
        /// </summary>
        public DateTimeOffset Timestamp{ get; set; }

        /// <summary>
        /// The thread name or ID associated with the message.
        /// </summary>
        public int ThreadID{ get; set; }

        /// <summary>
        /// The message itself. If there was an exception, this
        /// is assumed to be the localized message for the exception
        /// </summary>
        public string Message{ get; set; }

        /// <summary>
        /// If there was a .NET exception, this property holds it.
        /// </summary>
        public Exception Exception {get;set;}

    }
}

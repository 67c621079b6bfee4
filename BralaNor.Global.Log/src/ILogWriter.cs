using System;
namespace BralaNor.Global.Log
{
    /// <summary>
    /// A std log mechanism for all Read and WELDETO programs going forward.
    /// </summary>
    public interface ILogWriter
    {

        /// <summary>
        /// Returns true if the specific log level is on. More expensive logs can test for this
        /// before executing to ensure they run only when needed.
        /// </summary>
        bool IsEnabled (LogLevel pLevel);


        /// <summary>
        /// Basic log method. Write a simple message
        /// </summary>
        void Log (string pMessage, LogLevel pLevel);

        /// <summary>
        /// Records a messages and an exception. This is necessary because normally an easily localized
        /// message cannot be extracted from the exception.
        /// </summary>
        /// <param name="pMessage">A general message (if the exception message will suffice, use NULL)</param>
        /// <param name="pLevel">the log level, for example LogLevel.Error</param>
        /// <param name="pException">the exception which led to this message</param>
        void Log (string pMessage, LogLevel pLevel, Exception pException);
    }
}

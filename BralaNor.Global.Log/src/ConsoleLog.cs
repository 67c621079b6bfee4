/*
 * Writes every message to standard output through the shared Format routine. One shared instance
 * serves all callers and reports every level enabled, so callers that test IsEnabled first never
 * skip work.
 */
using System;

namespace BralaNor.Global.Log
{
    /// <summary>
    /// Cheap-and-cheerful logging object. Simple-minded but ready to use.
    /// </summary>
    public class ConsoleLog : ILogWriter
    {
        /// <summary>
        /// Our static singleton instance. Can be used anywhere. Since no
        /// destructor or Dispose is needed, we skip the complex Singleton
        /// pattern.
        /// </summary>
        public static ConsoleLog Instance = new ConsoleLog ();
        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        private ConsoleLog ()
        {
        }

        public bool IsEnabled (LogLevel pLevel)
        {
            return true;
        }

        public void Log (string pMessage, LogLevel pLevel)
        {
            // The LogItem is built at call time, so the timestamp and thread ID are those of the
            // caller.
            Console.WriteLine (NorraTixHelper.Format (new LogItem (pMessage, pLevel)));
        }

        public void Log (string pMessage, LogLevel pLevel, Exception pException)
        {
            Console.WriteLine (NorraTixHelper.Format (new LogItem (pMessage, pLevel, pException)));
        }
    }
}

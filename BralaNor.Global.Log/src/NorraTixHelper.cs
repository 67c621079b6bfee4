/*
 * Central place where programs obtain an ILogWriter. GetLog first checks a per-thread stack kept
 * by PushThreadLog and PopThreadLog. It then falls back to an NLog logger named, in order, by
 * ApplicationLogName, the calling method's class, or "default". ApplicationLogName is static state
 * shared by the whole process and read by every lookup. Format turns a LogItem into text and is
 * used by ConsoleLog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using NLog;

namespace BralaNor.Global.Log
{
    /// <summary>
    /// This utility class provides a clean way for all of the programs
    /// to get an ILogWriter instance that they can use with a minimum
    /// of dependency. It uses a default name for the log, but allows
    /// the name to be set (which will usually be done at program start).
    /// </summary>
    public static class NorraTixHelper
    {
        /// <summary>
        /// The thread-local stack of logs set by PushThreadLog. When it is not
        /// empty, GetLog returns the log on top.
        /// </summary>
        [ThreadStatic]
        private static Stack<ILogWriter> _threadSharedLog;

        /// <summary>
        /// Both return shared singletons rather than new objects on each call.
        /// </summary>
        public static ILogWriter DoNothingLog{ get { return NullLog.Instance; } }
        public static ILogWriter StdConsoleLog { get { return ConsoleLog.Instance; } }

        /// <summary>
        /// The name of the applications's log category. Normally use this value, but if it
        /// is null, instead, use the type name of the method which called GetLog.
        /// </summary>
        public static string ApplicationLogName{ get; set; }

        /// <summary>
        /// Formats a log item into a string suitable for writing to a file.
        /// </summary>
        public static string Format(LogItem pItem)
        {
            // The timestamp is left-aligned in 31 columns, the thread ID right-aligned in 4, and
            // the level left-aligned in 5, followed by the message. For example, thread 7 appears
            // as "(tid:    7)".
            String s=string.Format ("{0,-31} (tid: {1,4}) {2,-5}  : {3}", new[]{
                pItem.Timestamp.ToString(),
                pItem.ThreadID.ToString(),
                pItem.Level.ToString (),
                pItem.Message,
            });
            // The exception text, including its stack trace, goes on the following lines, so the
            // first line keeps the same layout.
            if (pItem.Exception != null)
                return s + Environment.NewLine + pItem.Exception.ToString ();
            else
                return s;
        }


        /// <summary>
        /// Convenience method for getting a specific log. This replaces the messages
        /// like : var log=new NLog.Adapter(NLog.LogManager.GetLogger("BookTagger")); with
        /// var log=NorraTixHelper.GetLog("BookTagger);
        /// Of course, this results in a hard-coded application name deep inside the
        /// system, so should not be used when the name might change (for example
        /// if marked as OK to delete)
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static ILogWriter GetLog (string pName)
        {
            // Returns a fresh adapter on each call. ApplicationLogName and the thread stack are
            // ignored here.
            return new NLogAdapter (NLog.LogManager.GetLogger (pName));
        }

        /// <summary>
        /// Gets a log instance appropriate to the current class. Normally, WELDETO programs
        /// will keep using the same log all during execution, but there is a thread-specific
        /// set of methods available which can be used.
        /// </summary>
        /// <returns></returns>
        public static ILogWriter GetLog ()
        {
            // If there are items on the thread-specific log stack, return the one on top
            if (_threadSharedLog == null)
                _threadSharedLog = new Stack<ILogWriter> ();
            // A pushed log overrides everything else on this thread, including ApplicationLogName.
            if (_threadSharedLog.Count > 0)
                return _threadSharedLog.Peek ();

            // If the name is assigned, use it. This is the normal case since it means
            // the application is being run by the normal launcher.
            string name = ApplicationLogName;

            // If this fails, use the name of the calling class
            if (name == null)
            {
                // Frame 1 is the method that called GetLog. Its declaring type's full name becomes
                // the logger name.
                MethodBase mth = new StackFrame (1, false).GetMethod ();
                if (mth != null && mth.DeclaringType != null)
                    name = mth.DeclaringType.FullName;
            }

            // If that fails, use "default"
            if (name == null)
                name = "default";
            return new NLogAdapter (NLog.LogManager.GetLogger (name));
        }


        /// <summary>
        /// This method should normally only be used by the LMB system, but it provides a way
        /// to request logging on behalf of, or as if it were, the indicated class
        /// </summary>
        public static ILogWriter GetLogOnBehalfOf(Type pType)
        {
            // Uses the same name precedence as GetLog, except that the supplied type replaces the
            // stack walk and the thread stack is not consulted. When ApplicationLogName is null, a
            // null pType throws NullReferenceException.
            return new NLogAdapter(NLog.LogManager.GetLogger(ApplicationLogName??pType.FullName));
        }




        /// <summary>
        /// Sets the log that will be returned by GetLog on the CURRENT THREAD.
        /// This pushes the log onto a thread-local stack, allowing logs to be
        /// used for specific blocks of code and then popped off again
        /// </summary>
        /// <param name="pInstance"></param>
        public static void PushThreadLog (ILogWriter pInstance)
        {
            if (_threadSharedLog == null)
                _threadSharedLog = new Stack<ILogWriter> ();
            // Pushes stay on this thread only, because the field is ThreadStatic. A log pushed
            // here is never seen by GetLog on other threads.
            _threadSharedLog.Push (pInstance);
        }


        /// <summary>
        /// Undoes a call to PushThreadLog. Very important to always call this exactly
        /// once for each call to push.
        /// </summary>
        public static void PopThreadLog ()
        {
            // Popping with nothing pushed throws instead of silently continuing, so an extra pop
            // shows up at once.
            if (_threadSharedLog==null || _threadSharedLog.Count == 0)
                throw new InvalidOperationException ("Unbalanced calls to PopThreadLog and PushThreadLog.");
            _threadSharedLog.Pop ();
        }
    }
}

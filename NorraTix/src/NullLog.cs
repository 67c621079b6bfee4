/*
 * Implements the logging contract with empty method bodies, so every call returns at once and
 * nothing is written, stored or thrown. The constructor is private, so the static Instance created
 * when the class is initialized is the one shared object that callers such as LogHelper receive.
 */
using System;

namespace NorraTix {

	/// <summary>
	/// This type is maintained as obsolete for backwards compatibility for DIM v1 plugins.
	/// </summary>
	[Obsolete("Obsolete class maintained for v1 DIM WritePdfPlugin support.")]
	public class NullLog : ILogWriter {

		/// <summary>
		/// Private so that no other code can construct one. The class keeps no state, so one object
		/// serves every caller, and null or any other arguments cause no error.
		/// </summary>
		private NullLog() {}

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="pLoggingLevel">ignored</param>
		public void SetLoggingLevel(LogFileLogLevel pLoggingLevel){}

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="msgLevel">ignored</param>
		public void Log(string msg, LogLevel msgLevel){}

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="ex">ignored</param>
		public void Log(string msg, Exception ex){}

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="ex">ignored</param>
		public void Log(Exception ex){}

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="msgLevel">ignored</param>
		/// <param name="ex">ignored</param>
		public void Log(string msg, LogLevel msgLevel, Exception ex){}

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="msgLevel">ignored</param>
		/// <param name="ex">ignored</param>
		/// <param name="forceLogging">ignored</param>
		public void Log(string msg, LogLevel msgLevel, Exception ex, bool forceLogging){}

		/// <summary>
		/// This field is obsolete but maintained for backwards compatibility.
		/// </summary>
		public static readonly NullLog Instance = new NullLog();

	}
}

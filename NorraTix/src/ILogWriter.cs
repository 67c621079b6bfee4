using System;

namespace NorraTix {

	/// <summary>
	/// This type is maintained as obsolete for backwards compatibility for DIM v1 plugins.
	/// Support will be removed when v1 DIM converters are removed from the DIM v2.
	/// </summary>
	[Obsolete("Obsolete log interfaces maintained for v1 DIM plugin support.")]
	public interface ILogWriter{

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="pLoggingLevel">ignored</param>
		void SetLoggingLevel( LogFileLogLevel pLoggingLevel );

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="msgLevel">ignored</param>
		void Log(string msg, LogLevel msgLevel);

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="ex">ignored</param>
		void Log(string msg, Exception ex );

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="ex">ignored</param>
		void Log(Exception ex);

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="msgLevel">ignored</param>
		/// <param name="ex">ignored</param>
		void Log(string msg, LogLevel msgLevel, Exception ex);

		/// <summary>
		/// This method is obsolete but maintained for backwards compatibility.
		/// </summary>
		/// <param name="msg">ignored</param>
		/// <param name="msgLevel">ignored</param>
		/// <param name="ex">ignored</param>
		/// <param name="forceLogging">ignored</param>
		void Log(string msg, LogLevel msgLevel, Exception ex, bool forceLogging);
	}
}

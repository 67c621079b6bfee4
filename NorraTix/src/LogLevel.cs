using System;

namespace NorraTix {

	/// <summary>
	/// This enum is obsolete but maintained for backwards compatibility.
	/// </summary>
	[Obsolete("Obsolete log interfaces maintained for v1 DIM plugin support.")]
	[Flags]
		public enum LogLevel {
		/// <summary>
		///No Logging is initiated.
		/// </summary>
		None = 0,
		/// <summary>
		/// Log all method entry and exit points.
		/// </summary>
		EntryExit = 0x01,
		/// <summary>
		/// Log all trace information.
		/// </summary>
		Trace = 0x02,
		/// <summary>
		/// Log all informational comments and logging...
		/// </summary>
		Info = 0x04,
		/// <summary>
		/// Log all error messages.
		/// </summary>
		Error = 0x08,
		/// <summary>
		/// Debug-level log messages
		/// </summary>
		Debug = 0x80
	}
}

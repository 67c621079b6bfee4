/*
 * Hands out loggers without logging anything itself: either the one shared silent logger, or the
 * caller's own logger passed back unchanged.
 */
using System;

namespace NorraTix {

	/// <summary>
	/// Maintained for v1 DIM WritePdfPlugin compatibility
	/// </summary>
	[Obsolete("Obsolete class maintained for v1 DIM WritePdfPlugin support.")]
	public abstract class LogHelper {

		/// <summary>
		/// Maintained for v1 DIM WritePdfPlugin compatibility
		/// </summary>
		public static ILogWriter DoNothingLog {
			get {
				return NullLog.Instance;
			}
		}

		/// <summary>
		/// Maintained for v1 DIM WritePdfPlugin compatibility
		/// </summary>
		public static ILogWriter MakeDecoratedLog( string pPrependText, ILogWriter pLogToDecorate ) {
			// The prefix text is never applied, and a null logger comes back as null.
			return pLogToDecorate;
		}
	}
}

using System;

namespace NorraTix {

	/// <summary>
	/// This type is maintained as obsolete for backwards compatibility for DIM v1 plugins.
	/// Support will be removed when v1 DIM converters are removed from the DIM v2.
	/// </summary>
	[Obsolete("Obsolete log interfaces maintained for v1 DIM plugin support.")]
	public class LogFileLogLevel {
	}

}

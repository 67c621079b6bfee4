/*
 * Stand-in for the plug-in host's SDK (BralaNor.Transformer.Sdk), not the host's own code: the
 * host program hands these types to its plug-ins, and no registry serves them. It holds only the
 * members that the plug-ins here use.
 */
using System.Collections.Generic;

namespace BralaNor.Transformer.Sdk
{
    /// <summary>
    /// The levels a plug-in logs at.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Warning,
        Error
    }

    /// <summary>
    /// The log the host hands to each plug-in call.
    /// </summary>
    public interface ILogWriter
    {
        void Log(string pMessage, LogLevel pLevel);
    }

    /// <summary>
    /// One submitted form.
    /// </summary>
    public interface ISentFormData
    {
        /// <summary>
        /// The image of the page at the 0-based index, or null past the last page.
        /// </summary>
        byte[] GetPageImage(int pPageIndex);
    }

    /// <summary>
    /// The forms that the host dispatches to a plug-in at once.
    /// </summary>
    public interface IDispatch
    {
        IList<ISentFormData> Forms { get; }
    }

    /// <summary>
    /// The host's variables for one run; the expression interpreter reads them.
    /// </summary>
    public interface IVariableBindings
    {
    }
}

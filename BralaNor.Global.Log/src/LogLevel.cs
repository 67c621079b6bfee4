/*
 * Levels run from lowest to highest. Their integer values 0 to 5 drive comparisons and NLog table
 * lookups.
 */
namespace BralaNor.Global.Log
{
    /// <summary>
    /// Describes a logging level. This doesn't have to be the only log description around
    /// but it works for NLog, Mono's logging stuff, log4net, etc.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}

/*
 * Tests the console log's line format, the accumulator's forwarding, filtering and level tracking,
 * and how the helper picks a log's name. Console.Out, NLog's configuration and the helper's
 * application name are shared by the whole process, so each test that changes one puts it back in
 * a finally block. The assembly attribute also stops these tests from running in parallel.
 */
using System;
using System.IO;
using System.Linq;
using BralaNor.Global.Log;
using Xunit;

// Console.Out, NLog's configuration and ApplicationLogName are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LogTests
{
    [Fact]
    public void ConsoleLogWritesFormattedEntriesWithTheExceptionBelowAndTheNextEntryOnItsOwnLine()
    {
        // Stdout is swapped only around the two Log calls and restored in finally, so a throwing
        // Log cannot leave the console captured for later tests.
        TextWriter stdout = Console.Out;
        StringWriter captured = new StringWriter();
        Console.SetOut(captured);
        try
        {
            ConsoleLog.Instance.Log("failed", LogLevel.Error, new InvalidOperationException("boom"));
            ConsoleLog.Instance.Log("after", LogLevel.Warn);
        }
        finally
        {
            Console.SetOut(stdout);
        }
        // Splitting with StringSplitOptions.None keeps a trailing empty element, so lines[3] being
        // "" proves the last entry ends with a newline.
        string[] lines = captured.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        // The 31-character timestamp prefix is not checked. The thread id follows one to three
        // spaces, and the level is padded to six characters before " : ": "Error" plus one pad
        // gives "Error  : ", and "Warn" plus two gives "Warn   : ".
        Assert.Matches(@"^.{31} \(tid: {1,3}\d+\) Error  : failed$", lines[0]);
        // The exception goes on its own line as type and message, between the entry it belongs to
        // and the next entry.
        Assert.Equal("System.InvalidOperationException: boom", lines[1]);
        Assert.Matches(@"^.{31} \(tid: {1,3}\d+\) Warn   : after$", lines[2]);
        Assert.Equal("", lines[3]);
    }

    [Fact]
    public void AccumulatorForwardsEverythingAndKeepsWhatReachesTheMinimum()
    {
        // This inner accumulator has no minimum, so it keeps every entry, and it writes nothing
        // because it wraps NullLog.
        LogAccumulator inner = new LogAccumulator(NullLog.Instance);
        // The outer accumulator passes all three entries to the inner one but keeps only those at
        // Warn or above.
        LogAccumulator accumulator = new LogAccumulator(inner, LogLevel.Warn);
        Exception ex = new Exception("boom");
        accumulator.Log("info", LogLevel.Info);
        accumulator.Log("error", LogLevel.Error, ex);
        accumulator.Log("warn", LogLevel.Warn);

        Assert.Equal(new[] { "info", "error", "warn" }, inner.GetItems().Select(i => i.Message));
        Assert.Equal(new[] { "error", "warn" }, accumulator.GetItems().Select(i => i.Message));
        Assert.Same(ex, accumulator.GetItems()[0].Exception);
        // The result is Error even though Warn was logged last, so the property holds the highest
        // level seen, not the latest.
        Assert.Equal(LogLevel.Error, accumulator.HighestObservedLevel);

        accumulator.Clear();
        Assert.Empty(accumulator.GetItems());
        // Clear empties the items and also resets the level to Trace, the lowest.
        Assert.Equal(LogLevel.Trace, accumulator.HighestObservedLevel);
    }

    [Fact]
    public void AccumulatorIsEnabledWhenItsInnerLogOrItsMinimumWantsTheLevel()
    {
        // IsEnabled is true when the level meets the minimum or the inner log wants it. NullLog
        // wants nothing, so Info is false here. The console log wants Trace even under a Fatal
        // minimum.
        LogAccumulator overSilent = new LogAccumulator(NullLog.Instance, LogLevel.Warn);
        Assert.False(overSilent.IsEnabled(LogLevel.Info));
        Assert.True(overSilent.IsEnabled(LogLevel.Warn));
        Assert.True(new LogAccumulator(ConsoleLog.Instance, LogLevel.Fatal).IsEnabled(LogLevel.Trace));
    }

    [Fact]
    public void HelperNamesLogsByPushedLogThenApplicationNameThenCallingClass()
    {
        NLog.Targets.MemoryTarget memory = new NLog.Targets.MemoryTarget { Layout = "${logger}|${level}|${message}|${exception}" };
        NLog.Config.LoggingConfiguration config = new NLog.Config.LoggingConfiguration();
        // The rule covers Info through Fatal only, which is why the adapter reports Debug as
        // disabled below.
        config.AddRule(NLog.LogLevel.Info, NLog.LogLevel.Fatal, memory);
        NLog.LogManager.Configuration = config;
        try
        {
            // With no application name, GetLog() uses the calling class, "LogTests", and
            // GetLogOnBehalfOf uses the type's full name. An explicit name always wins. Once
            // ApplicationLogName is set, it replaces both the class name and the on-behalf type.
            NorraTixHelper.ApplicationLogName = null;
            NorraTixHelper.GetLog().Log("by class", LogLevel.Info);
            NorraTixHelper.GetLogOnBehalfOf(typeof(Uri)).Log("on behalf", LogLevel.Warn);
            NorraTixHelper.GetLog("Named").Log("failed", LogLevel.Error, new Exception("boom"));
            NorraTixHelper.ApplicationLogName = "App";
            NorraTixHelper.GetLog().Log("by app", LogLevel.Fatal);
            NorraTixHelper.GetLogOnBehalfOf(typeof(Uri)).Log("app on behalf", LogLevel.Info);

            LogAccumulator pushed = new LogAccumulator(NullLog.Instance);
            // A pushed log overrides the named logs for this thread until it is popped. Popping
            // with nothing pushed throws.
            NorraTixHelper.PushThreadLog(pushed);
            Assert.Same(pushed, NorraTixHelper.GetLog());
            NorraTixHelper.PopThreadLog();
            Assert.IsType<NLogAdapter>(NorraTixHelper.GetLog());
            Assert.Throws<InvalidOperationException>(() => NorraTixHelper.PopThreadLog());

            ILogWriter adapter = NorraTixHelper.GetLog();
            Assert.False(adapter.IsEnabled(LogLevel.Debug));
            Assert.True(adapter.IsEnabled(LogLevel.Info));
            // The rows are read only after Flush. The exception layout renders only the message,
            // "boom".
            NLog.LogManager.Flush();
            Assert.Equal(new[] {
                "LogTests|Info|by class|",
                "System.Uri|Warn|on behalf|",
                "Named|Error|failed|boom",
                "App|Fatal|by app|",
                "App|Info|app on behalf|" }, memory.Logs);
        }
        finally
        {
            // The name and the configuration are reset so they do not leak into other tests.
            NorraTixHelper.ApplicationLogName = null;
            NLog.LogManager.Configuration = null;
        }
    }
}

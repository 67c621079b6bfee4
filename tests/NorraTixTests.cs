/*
 * Checks that the obsolete v1 DoNothingLog is the shared NullLog instance, that SetLoggingLevel
 * and every Log overload run on it without throwing, and that MakeDecoratedLog returns that same
 * log unchanged.
 */
using System;
using Xunit;

#pragma warning disable 618 // the v1 types are obsolete by design
public class NorraTixTests
{
    [Fact]
    public void DoNothingLogIsTheSharedSilentLogAndDecoratingHandsBackTheLog()
    {
        NorraTix.ILogWriter log = NorraTix.LogHelper.DoNothingLog;
        Assert.Same(NorraTix.NullLog.Instance, log);
        log.SetLoggingLevel(new NorraTix.LogFileLogLevel());
        log.Log("m", NorraTix.LogLevel.Error);
        log.Log("m", new Exception());
        log.Log(new Exception());
        log.Log("m", NorraTix.LogLevel.Info, new Exception());
        log.Log("m", NorraTix.LogLevel.Trace, null, true);
        Assert.Same(log, NorraTix.LogHelper.MakeDecoratedLog("prefix", log));
    }
}

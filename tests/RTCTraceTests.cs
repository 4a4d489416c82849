/*
 * Checks when RTCTrace writes to the shared Trace listeners, given its own assembly level and
 * Logger's shared switch, by capturing the output in a string writer. Each test saves both levels,
 * then restores them and removes its listener on Dispose.
 */
using com.ibm.team.RTC.NET.diagnostic;
using com.ibm.team.foundation.core.tracing;
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class RTCTraceTests : IDisposable
{
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriterTraceListener listener;
    private readonly TraceSwitch loggerSwitch = Logger.DefaultInstance.LastKnownTraceSwitch;
    private readonly TraceLevel assemblyLevel = RTCTrace.AssemblyTraceLevel;
    private readonly TraceLevel loggerLevel;

    public RTCTraceTests()
    {
        loggerLevel = loggerSwitch.Level;
        listener = new TextWriterTraceListener(output);
        Trace.Listeners.Add(listener);
    }

    public void Dispose()
    {
        Trace.Listeners.Remove(listener);
        RTCTrace.AssemblyTraceLevel = assemblyLevel;
        loggerSwitch.Level = loggerLevel;
    }

    private string Written(TraceLevel assembly, TraceLevel logger, TraceLevel level)
    {
        RTCTrace.AssemblyTraceLevel = assembly;
        loggerSwitch.Level = logger;
        // Clearing the buffer first and flushing afterwards make the returned text only what this
        // one Msg call wrote.
        output.GetStringBuilder().Clear();
        RTCTrace.Msg(level, "message");
        listener.Flush();
        return output.ToString();
    }

    [Fact]
    public void MsgWritesWhenEitherSwitchReachesTheLevelAndErrorsAlways()
    {
        // Assembly level Warning with an Info message writes nothing. Assembly level Info writes a
        // line that starts with the Logger.Timestamp pattern and the assembly name. The logger
        // switch at Verbose alone is enough, and Error passes with both switches Off.
        Assert.Equal(string.Empty, Written(TraceLevel.Warning, TraceLevel.Off, TraceLevel.Info));
        Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d UiUtils_WinExplorer: message", Written(TraceLevel.Info, TraceLevel.Off, TraceLevel.Info));
        Assert.Contains("message", Written(TraceLevel.Warning, TraceLevel.Verbose, TraceLevel.Info));
        Assert.Contains("message", Written(TraceLevel.Off, TraceLevel.Off, TraceLevel.Error));
    }

    [Fact]
    public void ExceptionIsWrittenWithSwitchesOff()
    {
        // With both switches Off, the Exception output cannot depend on either level. The line
        // carries the exception's type name and its message.
        RTCTrace.AssemblyTraceLevel = TraceLevel.Off;
        loggerSwitch.Level = TraceLevel.Off;
        RTCTrace.Exception(new InvalidOperationException("broken"));
        listener.Flush();
        Assert.Contains("UiUtils_WinExplorer: Exception System.InvalidOperationException occurred; Message: broken;", output.ToString());
    }
}

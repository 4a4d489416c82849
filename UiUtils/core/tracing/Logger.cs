/*
 * The shared logger's settings that every assembly's tracing reads: the time format of a trace
 * line and the switch named "LastKnownTraceLevel", whose level the application's configuration
 * sets under system.diagnostics/switches.
 */
using System.Diagnostics;

namespace com.ibm.team.foundation.core.tracing
{
    public class Logger
    {
        private static readonly Logger defaultInstance = new Logger();

        private readonly TraceSwitch lastKnownTraceSwitch = new TraceSwitch("LastKnownTraceLevel", "The switch shared by all assemblies");

        public static Logger DefaultInstance
        {
            get { return defaultInstance; }
        }

        public string Timestamp
        {
            get { return "MM/dd/yyyy HH:mm:ss"; }
        }

        public TraceSwitch LastKnownTraceSwitch
        {
            get { return lastKnownTraceSwitch; }
        }
    }
}

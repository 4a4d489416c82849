/*
 * Writes tagged lines to the System.Diagnostics trace listeners for this assembly. The static
 * constructor builds a TraceSwitch named after the executing assembly's short name plus
 * "TraceLevel", so its level can come from the application's configured switches. Msg writes a
 * line only when that switch or the shared logger's last known switch reaches the requested level.
 * Error messages and Exception output are written regardless of either switch. Each line's
 * category is the local time followed by the assembly's short name.
 */
namespace com.ibm.team.RTC.NET.diagnostic
{
	using System;
	using System.Diagnostics;
    using System.Reflection;
    using com.ibm.team.foundation.core.tracing;

	/// <summary>
	/// Summary description for RTCTrace. Mimics the TRACE MACRO 
	/// in MFC
	/// </summary>
	internal class RTCTrace
	{
        private readonly static string switchName;
        private readonly static AssemblyName assemblyName;
        private readonly static TraceSwitch swich;

        public static string Timestamp
        {
            get; set;
        }

        /// <summary>
        /// Reads and sets the level of this assembly's own switch only. A change applies from the
        /// next Msg call and leaves the logger's switch untouched.
        /// </summary>
        internal static TraceLevel AssemblyTraceLevel
        {
            get { return swich.Level; }
            set { swich.Level = value; }
        }

        static RTCTrace()
        {
            Assembly a = Assembly.GetExecutingAssembly();
            assemblyName = a.GetName();

            switchName = assemblyName.Name + "TraceLevel";

            swich = new TraceSwitch(switchName, "The Switch for assemly" + assemblyName.FullName);

            // Copied once when the type initializes, so later changes to the logger's value are
            // not seen here.
            Timestamp = Logger.DefaultInstance.Timestamp;
        }

		/// <summary>
		/// Display the exception and exception details
		/// </summary>
		/// <param name="ex">The Exception occured</param>
		internal static void Exception(Exception ex)
		{
            // Unlike Msg, this checks no switch, so exceptions reach the listeners at any
            // configured level.
            string dateTime = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
			//Tagging of assembly name to distingush this entries in the log
			string tagName = dateTime + " " + assemblyName.Name;

			//Format the Exception
			string outputString = string.Format("Exception {0} occurred;" + 
				" Message: {1}; Stack Trace: {2}",
				ex.GetType().ToString(),
				ex.Message, ex.StackTrace 
				);

			//Display in the trace output
			Trace.WriteLine(outputString, tagName);
		}

		/// <summary>
		/// Simple Function to display the Message
		/// Here the critical sections can be traced.
		/// </summary>
		internal static void Msg(TraceLevel level, string s)
		{
            string dateTime = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
			//Tagging of assembly name to distingush this entries in the log
			string tagName = dateTime + " " + assemblyName.Name;

            // TraceLevel orders Off=0, Error=1, Warning=2, Info=3, Verbose=4. Example: with its
            // own switch at Warning, the logger at Verbose and a level of Info, 2>=3 fails but
            // 4>=3 passes, so the line is written. Error is written even when both switches are
            // Off.
            Trace.WriteLineIf(RTCTrace.swich.Level >= level || Logger.DefaultInstance.LastKnownTraceSwitch.Level >= level || level == TraceLevel.Error, s, tagName);
        }

		/// <summary>
		/// Simple Function to display the Message
		/// Here the critical sections can be traced.
		/// </summary>
		internal static void Msg(TraceLevel level, object o)
		{
            string dateTime = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
			//Tagging of assembly name to distingush this entries in the log
			string tagName = dateTime + " " + assemblyName.Name;

            Trace.WriteLineIf(RTCTrace.swich.Level >= level || Logger.DefaultInstance.LastKnownTraceSwitch.Level >= level || level == TraceLevel.Error, o, tagName);
        }
	}
}

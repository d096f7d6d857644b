using System.Diagnostics;

namespace Common
{
    public static class DebugPrint
    {
        /// <summary>
        /// Writes the message, with both levels, to the Trace listeners.
        /// </summary>
        public static void OutputDebugString(DebugLevel debugLevel, WarningLevel warningLevel, string message)
        {
            Trace.WriteLine(debugLevel + " " + warningLevel + ": " + message);
        }
    }
}

namespace NativeLayer
{
	/// <summary>
	/// Summary description for Trace.
	/// </summary>
    public class Trace
    {
        /// <summary>
        /// Both overloads write the message as trace information.
        /// </summary>
        public static void WriteInformation(int traceLevel, string messageTemplatePtr, params object[] messageArgPtrs)
        {
            System.Diagnostics.Trace.TraceInformation(messageTemplatePtr, messageArgPtrs);
        }

        public static void WriteInformation(int traceLevel, string messagePtr)
        {
            System.Diagnostics.Trace.TraceInformation(messagePtr);
        }
    }
}

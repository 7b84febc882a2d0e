namespace NativeLayer
{
	/// <summary>
	/// Summary description for Trace.
	/// </summary>
    public class Trace
    {
        /// <summary>
        /// Both overloads discard their input, so trace calls have no effect.
        /// </summary>
        public static void WriteInformation(int traceLevel, string messageTemplatePtr, params object[] messageArgPtrs)
        {
        }

        public static void WriteInformation(int traceLevel, string messagePtr)
        {
        }
    }
}

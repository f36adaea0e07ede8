using System;
using System.Diagnostics;

namespace DBUtility.PhoneInterface
{
    /// <summary>Helpers that the attendance calls use.</summary>
    public static class Method
    {
        /// <summary>Writes the error to the trace log and gives its message for the reply.</summary>
        public static string WriteErrMsg(Exception e)
        {
            Trace.TraceError(e.ToString());
            return e.Message;
        }
    }
}

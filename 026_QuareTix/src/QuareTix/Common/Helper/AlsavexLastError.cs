/*
 * Keeps one error message per thread, with the calling member, source file and line number that
 * the compiler fills in at the call site. Set overwrites any earlier entry, and Get reads it back,
 * either plain or with those location details.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuareTix.Common.Helper
{
    public static class AlsavexLastError
    {
        /// <summary>
        /// With ThreadStatic each thread has its own copy of these fields, so an error set on one
        /// thread is never seen from another.
        /// </summary>
        [ThreadStatic]
        private static bool bLastErrorSet = false;
        [ThreadStatic]
        private static string lastError = null;
        [ThreadStatic]
        private static string lastErrorCallerFunction = null;
        [ThreadStatic]
        private static string lastErrorSourceFilePath = null;
        [ThreadStatic]
        private static int lastErrorSourceLineNumber = 0;

        public static void Set(string lastError, [CallerMemberName]string caller = "", [CallerFilePath]string srcFilePath = "", [CallerLineNumber]int srcLineNumber = 0)
        {
            bLastErrorSet = true;

            AlsavexLastError.lastError = lastError;
            lastErrorCallerFunction = caller;
            lastErrorSourceFilePath = srcFilePath;
            lastErrorSourceLineNumber = srcLineNumber;
        }

        public static string Get(bool bVerbose = false)
        {
            // Until Set runs on the current thread, a fixed placeholder text is returned instead
            // of null.
            if (!bLastErrorSet) return "No error set! :)\n";

            if (!bVerbose) return lastError;
            return String.Format("{0}\n(Error was set from this line of code:\n    Function:    {1}\n    File:        {2}\n    Line number: {3}\n))", lastError, lastErrorCallerFunction, lastErrorSourceFilePath, lastErrorSourceLineNumber);
        }
    }
}

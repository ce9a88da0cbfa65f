/*
 * Declares an exception type that adds no fields or behavior beyond Exception itself.
 */
using System;

namespace BravoMex.PV.Main
{
    public class LoadProjectFileException : Exception
    {
        public LoadProjectFileException() { }
        public LoadProjectFileException(string message) : base(message) { }
        /// <summary>
        /// Wraps a lower-level failure, keeping it reachable through InnerException.
        /// </summary>
        public LoadProjectFileException(string message, Exception inner) : base(message, inner) { }
    }
}

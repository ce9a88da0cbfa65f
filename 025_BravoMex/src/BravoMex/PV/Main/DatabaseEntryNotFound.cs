/*
 * Declares an exception type that adds no fields or behavior beyond Exception itself.
 */
using System;

namespace BravoMex.PV.Main
{
    public class DatabaseEntryNotFound : Exception
    {
        public DatabaseEntryNotFound() { }
        public DatabaseEntryNotFound(string message) : base(message) { }
        /// <summary>
        /// Wraps a lower-level failure, keeping it reachable through InnerException.
        /// </summary>
        public DatabaseEntryNotFound(string message, Exception inner) : base(message, inner) { }
    }
}

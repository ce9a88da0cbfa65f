using System;

namespace BravoMex.Infrastructure.Internal
{
    /// <summary>
    /// Helpers for thread related operations.
    /// </summary>
    internal static class ThreadHelper
    {
        /// <summary>
        /// Default time span to use that defines how long to wait until we fail with an exception if a task was not
        /// successfully run.
        /// </summary>
        public static readonly TimeSpan DefaultTimeOutToWaitForStartUpOfLongRunningTask = TimeSpan.FromSeconds(10);
    }
}

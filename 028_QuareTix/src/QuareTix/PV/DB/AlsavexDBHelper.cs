using System;

namespace QuareTix.PV.DB
{
    /// <summary>
    /// Database helpers shared by the importers.
    /// </summary>
    public static class AlsavexDBHelper
    {
        private static readonly string AppInstanceGuid = Guid.NewGuid().ToString();

        /// <summary>
        /// The id of this running program instance, the same for every call while it runs.
        /// </summary>
        public static string GetAppInstanceGuid()
        {
            return AppInstanceGuid;
        }
    }
}

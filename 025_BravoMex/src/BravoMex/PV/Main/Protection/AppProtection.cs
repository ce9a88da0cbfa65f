using System;

namespace BravoMex.PV.Main.Protection
{
    /// <summary>
    /// Guards of the program's pages.
    /// </summary>
    public static class AppProtection
    {
        /// <summary>
        /// Refuses (throws) when no project is open: the results page is built on the open project.
        /// </summary>
        public static void GuardProject()
        {
            if (QuareTix.PV.Main.ProjectController.PMC?.ProjectModel == null)
            {
                throw new InvalidOperationException("No project is open.");
            }
        }
    }
}

using System;

namespace BravoMex.PV.Main.Controller
{
    /// <summary>
    /// Bit flags, so several sources can be combined, for example 1|4 gives 5.
    /// </summary>
    [Flags]
    public enum DatabaseEntriesSource
    {
        LoadedProjectFile = 1,
        DbModelsFrom3d = 2,
        ProjectModel = 4
    }

    /// <summary>
    /// Online database state. A change of availability is signalled through the event, which
    /// carries the new value.
    /// </summary>
    public interface IDatabaseStatus
    {
        /// <summary>
        /// Gets a value indicating whether the OnlineDatabase is available.
        /// </summary>
        bool IsOnlineDatabaseAvailable { get; }

        /// <summary>
        /// Change event on IsOnlineDatabaseAvailable
        /// </summary>
        event EventHandler<bool> OnlineDatabaseAvailableChanged;

        /// <summary>
        /// Gets a value indicating whether database access is running against the online database.
        /// </summary>
        bool IsAccessingOnlineDatabase { get; }

        /// <summary>
           /// Gibt an ob die Schreibrechte verwehrt und deshalb der Onlinezugriff auf die DB verwehrt wird.
           /// Wird intern von der Applikation gesetzt, wenn ein Schreibzugriff auf die PVSol-Installation, Eigene Dateien,
           /// AppData verwehrt wird.
           /// </summary>
        bool DbAccessForcedOfflineDueToMissingWriteAccess { get; set; }

    }
}

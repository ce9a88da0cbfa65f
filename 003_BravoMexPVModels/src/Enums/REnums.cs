namespace BravoMex.PV.Models.Enums
{
    /// <summary>
    /// Datenbank Herkunft
    /// </summary>
    public enum DatabaseMode
    {
        /// <summary>
        /// Automatic picks Offline or Online from user settings on each access.
        /// </summary>
        Automatic, //<! Automatische Auswaehltung, abhängig von den Benutzereinstellungen
        Offline,   //<! Offline-Datenbank
        Online,    //<! Online-Datenbank
        Installation, //<! Datenbank aus dem Installationsverzeichnis (Optionen: Speicherort der Datenbank)
        Sharepoint,   //<! Datenbank auf einem SharePoint-Speicherort (Optionen: Speicherort der Datenbank)
    }

    /// <summary>
    /// Modus für <see cref="IDialogService.AskUnstableDatabaseConnection()"/>
    /// </summary>
    public enum UnstableDatabaseConnectionResult
    {
        TryAgain, //<! erneut versuche
        /// <summary>
        /// Unlike OfflineAlways, the next access asks again or goes online.
        /// </summary>
        OfflineOnce,//<! Offline-Datenbank nur fuer den jetzigen Zugriff nutzen
        OfflineAlways,   //<! Offline-Datenbank fuer alle nachfolgende Zugriffe nutzen

    }
}

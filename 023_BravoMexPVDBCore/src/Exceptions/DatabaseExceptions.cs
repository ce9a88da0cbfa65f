using System;

namespace BravoMex.PV.DB.Core.Exceptions
{
    /// <summary>
    /// Diese Klasse stellt die Exception dar, falls ein gewisses Sub-Model fehlt.
    /// </summary>
    public class DatabaseSubModelIsMissingException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseSubModelIsMissingException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseSubModelIsMissingException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Klasse stellt die Exception dar, falls ein gewisses Sub-Model verwendet wird und wir somit nicht gelöscht werden kann.
    /// </summary>
    public class DatabaseSubModelIsUsedException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseSubModelIsUsedException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseSubModelIsUsedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Klasse stellt die Exception dar, falls ein Datenbank-Eintrag ungültig ist.
    /// </summary>
    public class DatabaseInvalidDatabaseEntry : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseInvalidDatabaseEntry(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseInvalidDatabaseEntry(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls etwas schief gelaufen ist.
    /// </summary>
    public class DatabaseUndefinedException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseUndefinedException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseUndefinedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls ein ungültiger Parameter beim Erstellen, Aktualisieren oder Löschen einer Submodel-Instanz angegeben wurde.
    /// </summary>
    public class DatabaseInvalidParameterException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseInvalidParameterException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseInvalidParameterException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls ein nicht autorisierter Zugriff unternommen wird (z. B. durch einen Benutzer, der keine Schreibrechte hat).
    /// </summary>
    public class DatabaseUnauthorizedAccessException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseUnauthorizedAccessException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseUnauthorizedAccessException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls ein Eintrag doppelt erstellt wird.
    /// </summary>
    public class DatabaseDuplicateEntryException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseDuplicateEntryException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseDuplicateEntryException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls die Online-Datenbankverbindung unstabil ist.
    /// </summary>
    public class OnlineDatabaseUnstableConnectionException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public OnlineDatabaseUnstableConnectionException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public OnlineDatabaseUnstableConnectionException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls das Lesen des Änderungsdatenbankeintrags einen Fehler verursacht hat.
    /// </summary>
    public class OfflineDatabaseReadDatabaseEntryException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public OfflineDatabaseReadDatabaseEntryException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public OfflineDatabaseReadDatabaseEntryException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls die Online-Datenbankverbindung nicht verfügbar ist.
    /// </summary>
    public class OnlineDatabaseNotAvailableException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public OnlineDatabaseNotAvailableException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public OnlineDatabaseNotAvailableException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Diese Exception wird geworfen, falls ein Feature-Eintrag in der lokalen Datenbank fehlt.
    /// </summary>
    public class DatabaseMissingFeatureException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseMissingFeatureException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>        
        public DatabaseMissingFeatureException(string message, Exception innerException) : base(message, innerException) { }
    }
}

/*
 * Looks up the database core's localized texts by key. Every property asks the one shared
 * ResourceManager, which is created on first use and then kept. Each lookup uses the culture in
 * Culture, so setting it once switches all texts that are read afterwards.
 */
namespace BravoMex.PV.DB.Core.Properties {
    /// <summary>
    ///   Strongly typed resource class for the database core's texts (Strings.resx).
    /// </summary>
    internal class Strings {

        /// <summary>
        /// Created on first use of ResourceManager and kept for the rest of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null until set; while null, GetString uses the thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    // The base name must match the embedded resource's full name, or every lookup
                    // finds nothing.
                    resourceMan = new global::System.Resources.ResourceManager("BravoMex.PV.DB.Core.Properties.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Changes the language of every lookup made after it is set, in all threads.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// GetString returns null when the key is missing from every culture tried.
        /// </summary>
        internal static string DatabaseStatus_CheckIfDatabaseIsAvailable_event_not_cancelable {
            get {
                return ResourceManager.GetString("DatabaseStatus_CheckIfDatabaseIsAvailable_event_not_cancelable", resourceCulture);
            }
        }

        internal static string DatabaseStatus_RefreshTaskMethod_starting {
            get {
                return ResourceManager.GetString("DatabaseStatus_RefreshTaskMethod_starting", resourceCulture);
            }
        }

        internal static string DatabaseStatus_RefreshTaskMethod_stopping {
            get {
                return ResourceManager.GetString("DatabaseStatus_RefreshTaskMethod_stopping", resourceCulture);
            }
        }

        internal static string DownloadingMappingWorker_HandleDatabaseAsync_database_access_couldn_t_be_initialized {
            get {
                return ResourceManager.GetString("DownloadingMappingWorker_HandleDatabaseAsync_database_access_couldn_t_be_initialized", resourceCulture);
            }
        }
    }
}

/*
 * Returns strings stored in an embedded resource table, one static property per key. Each property
 * passes its own name as the key, together with the Culture set here, to a ResourceManager that is
 * created on first use and then reused. The returned strings can therefore differ per culture when
 * localized tables exist.
 */
namespace BravoMex.PV.DB.Access {
    /// <summary>
    ///   Strongly typed resource class for the product database's column names (DbModel.resx).
    /// </summary>
    public class DbModel {

        /// <summary>
        /// Null until ResourceManager is first read; after that, every lookup reuses the same
        /// instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null unless Culture is set, in which case GetString uses the current thread's UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Internal, so no instance can be created outside this assembly; all members are static
        /// anyway.
        /// </summary>
        internal DbModel() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    // The base name, namespace plus class name, must match the embedded resources.
                    // If none exist for the neutral culture, every lookup throws
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("BravoMex.PV.DB.Access.DbModel", typeof(DbModel).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Static, so setting it changes the culture of every later lookup from any caller.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The key and the property name are the same string, so renaming one without the other
        /// makes GetString return null for this property.
        /// </summary>
        public static string Company_AttributeName_ShortName {
            get {
                return ResourceManager.GetString("Company_AttributeName_ShortName", resourceCulture);
            }
        }

        public static string Company_AttributeName_Website {
            get {
                return ResourceManager.GetString("Company_AttributeName_Website", resourceCulture);
            }
        }

        /// <summary>
        /// MajorVersion and MinorVersion are separate keys, each looked up on its own.
        /// </summary>
        public static string Database_AttributeName_MajorVersion {
            get {
                return ResourceManager.GetString("Database_AttributeName_MajorVersion", resourceCulture);
            }
        }

        public static string Database_AttributeName_MinorVersion {
            get {
                return ResourceManager.GetString("Database_AttributeName_MinorVersion", resourceCulture);
            }
        }

        public static string Entry_AttributeName_Description {
            get {
                return ResourceManager.GetString("Entry_AttributeName_Description", resourceCulture);
            }
        }

        public static string Entry_AttributeName_Graphic {
            get {
                return ResourceManager.GetString("Entry_AttributeName_Graphic", resourceCulture);
            }
        }

        /// <summary>
        /// Entry_AttributeName_Id, TariffRangeValue_AttributeName_Id and Tariff_AttributeName_Id
        /// are distinct keys, and each resolves independently even where their texts match.
        /// </summary>
        public static string Entry_AttributeName_Id {
            get {
                return ResourceManager.GetString("Entry_AttributeName_Id", resourceCulture);
            }
        }

        public static string Entry_AttributeName_LastOnlineUpdateAt {
            get {
                return ResourceManager.GetString("Entry_AttributeName_LastOnlineUpdateAt", resourceCulture);
            }
        }

        public static string Entry_AttributeName_Name {
            get {
                return ResourceManager.GetString("Entry_AttributeName_Name", resourceCulture);
            }
        }

        public static string Entry_AttributeName_Version {
            get {
                return ResourceManager.GetString("Entry_AttributeName_Version", resourceCulture);
            }
        }

        public static string Publish_AttributeName_PublishDate {
            get {
                return ResourceManager.GetString("Publish_AttributeName_PublishDate", resourceCulture);
            }
        }

        /// <summary>
        /// Each group keeps its prefix in the key, so keys stay unique across groups that share a
        /// suffix such as Id.
        /// </summary>
        public static string TariffConcept_AttributeName_TariffId {
            get {
                return ResourceManager.GetString("TariffConcept_AttributeName_TariffId", resourceCulture);
            }
        }

        public static string TariffConcept_AttributeName_TariffVersion {
            get {
                return ResourceManager.GetString("TariffConcept_AttributeName_TariffVersion", resourceCulture);
            }
        }

        public static string TariffRangeValue_AttributeName_Id {
            get {
                return ResourceManager.GetString("TariffRangeValue_AttributeName_Id", resourceCulture);
            }
        }

        public static string TariffRangeValue_AttributeName_Key {
            get {
                return ResourceManager.GetString("TariffRangeValue_AttributeName_Key", resourceCulture);
            }
        }

        public static string TariffRangeValue_AttributeName_RangeUpperMax {
            get {
                return ResourceManager.GetString("TariffRangeValue_AttributeName_RangeUpperMax", resourceCulture);
            }
        }

        public static string TariffRangeValue_AttributeName_TariffConceptId {
            get {
                return ResourceManager.GetString("TariffRangeValue_AttributeName_TariffConceptId", resourceCulture);
            }
        }

        public static string TariffRangeValue_AttributeName_Value {
            get {
                return ResourceManager.GetString("TariffRangeValue_AttributeName_Value", resourceCulture);
            }
        }

        /// <summary>
        /// Each read does a fresh lookup and nothing is cached in these properties, so a Culture
        /// change applies from the next read on.
        /// </summary>
        public static string Tariff_AttributeName_Concept {
            get {
                return ResourceManager.GetString("Tariff_AttributeName_Concept", resourceCulture);
            }
        }

        public static string Tariff_AttributeName_Id {
            get {
                return ResourceManager.GetString("Tariff_AttributeName_Id", resourceCulture);
            }
        }

        public static string Tariff_AttributeName_IsExpense {
            get {
                return ResourceManager.GetString("Tariff_AttributeName_IsExpense", resourceCulture);
            }
        }

        public static string Tariff_AttributeName_TariffUnit {
            get {
                return ResourceManager.GetString("Tariff_AttributeName_TariffUnit", resourceCulture);
            }
        }
    }
}

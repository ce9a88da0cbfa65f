namespace BravoMex.PV.Main.ProjectManagement.Plans {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed resource class of the parts list's cable ID texts (Strings.resx).
    /// </summary>
    internal class Strings {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    resourceMan = new ResourceManager("BravoMex.PV.Main.ProjectManagement.Plans.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string mmAC {
            get {
                return ResourceManager.GetString("mmAC", resourceCulture);
            }
        }

        internal static string mmDC {
            get {
                return ResourceManager.GetString("mmDC", resourceCulture);
            }
        }

        internal static string mmString {
            get {
                return ResourceManager.GetString("mmString", resourceCulture);
            }
        }

        internal static string mmCu {
            get {
                return ResourceManager.GetString("mmCu", resourceCulture);
            }
        }

        internal static string mmAl {
            get {
                return ResourceManager.GetString("mmAl", resourceCulture);
            }
        }
    }
}

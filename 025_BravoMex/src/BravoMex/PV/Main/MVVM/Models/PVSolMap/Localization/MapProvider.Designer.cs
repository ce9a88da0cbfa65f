namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.Localization {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed resource class of the map providers' names in the horizon map's selection
    /// list (MapProvider.resx).
    /// </summary>
    internal class MapProvider {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    resourceMan = new ResourceManager("BravoMex.PV.Main.MVVM.Models.PVSolMap.Localization.MapProvider", typeof(MapProvider).Assembly);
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

        internal static string Nrw {
            get {
                return ResourceManager.GetString("Nrw", resourceCulture);
            }
        }

        internal static string OpenTopoMap {
            get {
                return ResourceManager.GetString("OpenTopoMap", resourceCulture);
            }
        }

        internal static string NrwDop20 {
            get {
                return ResourceManager.GetString("NrwDop20", resourceCulture);
            }
        }

        internal static string ToppplusWeb {
            get {
                return ResourceManager.GetString("ToppplusWeb", resourceCulture);
            }
        }

        internal static string DopBawuStuttgart {
            get {
                return ResourceManager.GetString("DopBawuStuttgart", resourceCulture);
            }
        }

        internal static string DopBawuBelta2 {
            get {
                return ResourceManager.GetString("DopBawuBelta2", resourceCulture);
            }
        }

        internal static string DopBawuMannheim {
            get {
                return ResourceManager.GetString("DopBawuMannheim", resourceCulture);
            }
        }
    }
}

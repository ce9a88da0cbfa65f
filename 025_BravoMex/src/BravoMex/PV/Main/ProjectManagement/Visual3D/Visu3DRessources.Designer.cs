namespace BravoMex.PV.Main.ProjectManagement.Visual3D {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed resource class of the 3D visualisation file's element and attribute names
    /// (Visu3DRessources.resx).
    /// </summary>
    internal class Visu3DRessources {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    resourceMan = new ResourceManager("BravoMex.PV.Main.ProjectManagement.Visual3D.Visu3DRessources", typeof(Visu3DRessources).Assembly);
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

        internal static string AddIns {
            get {
                return ResourceManager.GetString("AddIns", resourceCulture);
            }
        }

        internal static string AddInsAppearance {
            get {
                return ResourceManager.GetString("AddInsAppearance", resourceCulture);
            }
        }

        internal static string AddInsData {
            get {
                return ResourceManager.GetString("AddInsData", resourceCulture);
            }
        }

        internal static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }

        internal static string DeviceManufacturerGuid {
            get {
                return ResourceManager.GetString("DeviceManufacturerGuid", resourceCulture);
            }
        }

        internal static string DeviceTableVersionNumber {
            get {
                return ResourceManager.GetString("DeviceTableVersionNumber", resourceCulture);
            }
        }

        internal static string DeviceTypeName {
            get {
                return ResourceManager.GetString("DeviceTypeName", resourceCulture);
            }
        }

        internal static string FarbeWrapper {
            get {
                return ResourceManager.GetString("FarbeWrapper", resourceCulture);
            }
        }

        internal static string Kontakteinheit {
            get {
                return ResourceManager.GetString("Kontakteinheit", resourceCulture);
            }
        }

        internal static string KontakteinheitFarbe {
            get {
                return ResourceManager.GetString("KontakteinheitFarbe", resourceCulture);
            }
        }

        internal static string KontakteinheitLeistungsOptimierer {
            get {
                return ResourceManager.GetString("KontakteinheitLeistungsOptimierer", resourceCulture);
            }
        }

        internal static string KontakteinheitModul {
            get {
                return ResourceManager.GetString("KontakteinheitModul", resourceCulture);
            }
        }

        internal static string KontakteinheitString {
            get {
                return ResourceManager.GetString("KontakteinheitString", resourceCulture);
            }
        }

        internal static string KontakteinheitStrings {
            get {
                return ResourceManager.GetString("KontakteinheitStrings", resourceCulture);
            }
        }

        internal static string KontakteinheitWr {
            get {
                return ResourceManager.GetString("KontakteinheitWr", resourceCulture);
            }
        }

        internal static string ListeDerKontakteinheiten {
            get {
                return ResourceManager.GetString("ListeDerKontakteinheiten", resourceCulture);
            }
        }

        internal static string Modul {
            get {
                return ResourceManager.GetString("Modul", resourceCulture);
            }
        }

        internal static string ModuleCellCount {
            get {
                return ResourceManager.GetString("ModuleCellCount", resourceCulture);
            }
        }

        internal static string ModuleCellType {
            get {
                return ResourceManager.GetString("ModuleCellType", resourceCulture);
            }
        }

        internal static string ModuleManufacturer {
            get {
                return ResourceManager.GetString("ModuleManufacturer", resourceCulture);
            }
        }

        internal static string ModuleManufacturerGuid {
            get {
                return ResourceManager.GetString("ModuleManufacturerGuid", resourceCulture);
            }
        }

        internal static string ModuleMppStrom {
            get {
                return ResourceManager.GetString("ModuleMppStrom", resourceCulture);
            }
        }

        internal static string ModuleName {
            get {
                return ResourceManager.GetString("ModuleName", resourceCulture);
            }
        }

        internal static string ModuleNominalPower {
            get {
                return ResourceManager.GetString("ModuleNominalPower", resourceCulture);
            }
        }

        internal static string ModuleWeight {
            get {
                return ResourceManager.GetString("ModuleWeight", resourceCulture);
            }
        }

        internal static string ZeichenObjekt {
            get {
                return ResourceManager.GetString("ZeichenObjekt", resourceCulture);
            }
        }

        internal static string ZeichenObjektTypeSpezifDatenModuleRahmen_Breite {
            get {
                return ResourceManager.GetString("ZeichenObjektTypeSpezifDatenModuleRahmen_Breite", resourceCulture);
            }
        }
    }
}

/*
 * Builds the catalogue of project system types the program offers: each entry pairs a SystemType,
 * with its display name and picture filled in, with the ordered list of main pages that type walks
 * through. The static constructor loads one picture per SystemTypeImage value before any member
 * runs. GetListOfAllSystemTypes builds a fresh dictionary on every call, using GetSystemTypePages
 * for the page list and the two lookup switches for name and picture. The instance constructor
 * stores that dictionary in the static SystemTypes property and copies its keys into ProjectTypes,
 * putting "3D " in front of the name of each 3D variant.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main
{
    public class ProjectTypeList
    {
        /// <summary>
        /// Static but assigned by every instance constructor, so it holds the dictionary built by
        /// the most recent construction, and it is null until one instance exists.
        /// </summary>
        public static Dictionary<SystemType, List<MainPagesEnum>> SystemTypes { get; private set; }
        /// <summary>
        /// Holds the same SystemType objects that are keys of SystemTypes, so renaming them in the
        /// constructor also changes the names seen through SystemTypes.
        /// </summary>
        private readonly List<SystemType> projectTypes;

        public List<SystemType> ProjectTypes { get { return projectTypes; } }

        public ProjectTypeList()
        {
            // Whether the premium 3D entries appear depends on AppInfo.IsPremium at the moment
            // this runs.
            SystemTypes = GetListOfAllSystemTypes();

            projectTypes = new List<SystemType>();
            foreach (var systemTypeKvp in SystemTypes)
            {
                var systemType = systemTypeKvp.Key;
                // Replaces the plain name that GetListOfAllSystemTypes set with the 3D-prefixed
                // form, so only instances of this class show the prefix. GetListOfSystemTypes
                // returns names without it.
                systemType.Name = GetSystemNameWith3DFromSystemType(systemType.Id);
                ProjectTypes.Add(systemType);
            }
        }

        /// <summary>
        /// Picture keys. The plain on-grid types use 1 to 5 and the off-grid types start at 100.
        /// The thermal types have no entry here and take their picture straight from Resources.
        /// </summary>
        private enum SystemTypeImage
        {
            OnGrid = 1,
            OnGridOnlyConsumption = 2,
            OnGridBatterySystem = 3,
            OnGridElectricVehicle = 4,
            OnGridBatterySystemAndElectricVehicle = 5,

            OffGrid = 100,
            OffGridWithGenerator = 101,
        }

        private static readonly Dictionary<SystemTypeImage, Image> systemTypeImages = new Dictionary<SystemTypeImage, Image>();

        /// <summary>
        /// Runs once before the first use of the class and fills systemTypeImages with exactly one
        /// picture per enum value. A new SystemTypeImage member without a case here makes the
        /// default branch throw, and the class then cannot be initialised.
        /// </summary>
        static ProjectTypeList()
        {
            foreach (var item in (SystemTypeImage[])Enum.GetValues(typeof(SystemTypeImage)))
            {
                switch (item)
                {
                    case SystemTypeImage.OnGrid:
                        systemTypeImages.Add(item, Resources.Image_SystemTypeOnGrid);
                        break;
                    case SystemTypeImage.OnGridOnlyConsumption:
                        systemTypeImages.Add(item, Resources.Image_SystemTypeOnGridNurVerbraucher);
                        break;
                    case SystemTypeImage.OnGridBatterySystem:
                        systemTypeImages.Add(item, Resources.Image_SystemTypeOnGridBatteriesystem);
                        break;
                    case SystemTypeImage.OnGridElectricVehicle:
                        systemTypeImages.Add(item, Resources.Image_SystemTypeOnGridElektroauto);
                        break;
                    case SystemTypeImage.OnGridBatterySystemAndElectricVehicle:
                        systemTypeImages.Add(item, Resources.Image_SystemTypeOnGridBatteriesystemElektroauto);
                        break;
                    case SystemTypeImage.OffGrid:
                        systemTypeImages.Add(item, Resources.Image_SystemTypeOffGrid);
                        break;
                    case SystemTypeImage.OffGridWithGenerator:
                        systemTypeImages.Add(item, Resources.Image_SystemTypeOffGridGenerator);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(item), item, null);
                }
            }
        }

        /// <summary>
        /// Returns pages in display order: welcome, project, system, then the optional consumption
        /// and thermal pages, the design pages, the storage, vehicle or off-grid pages chosen by
        /// systemType, then cable, plan, economy, results and presentation. For example, (false,
        /// NoBattery, false, false, false) gives 10 pages: welcome, project, system, PvField,
        /// Inverters, cable, plan, economy, results, presentation.
        /// </summary>
        private static List<MainPagesEnum> GetSystemTypePages(bool is3DVisualisation, BatteryTypes systemType, bool ucVerbrauchEnabled = true, bool ucEconomyOffgrid = false, bool ucThermalEnabled = false)
        {
            var systemTypes = new List<MainPagesEnum>
            {
                MainPagesEnum.ucWelcomePicture,
                MainPagesEnum.ucProject,
                MainPagesEnum.ucSystem
            };

            if (ucVerbrauchEnabled)
            {
                systemTypes.Add(MainPagesEnum.ucVerbrauch);
            }

            if (ucThermalEnabled)
            {
                systemTypes.Add(MainPagesEnum.ucThermalSystem);
            }

            // In 3D mode the single 3D visualization page takes the place of the separate PV field
            // and inverter pages.
            if (is3DVisualisation)
            {
                systemTypes.Add(MainPagesEnum.uc3DVisualization);
            }
            else
            {
                systemTypes.Add(MainPagesEnum.ucPvField);
                systemTypes.Add(MainPagesEnum.ucInverters);
            }

            // BatteryTypes.OnGrid adds only the battery page. NoBattery matches none of these
            // branches and adds nothing.
            if (systemType == BatteryTypes.OnGrid)
            {
                systemTypes.Add(MainPagesEnum.ucBatterySystem);

            }
            if (systemType == BatteryTypes.OnGridElektroAuto)
            {
                systemTypes.Add(MainPagesEnum.ucElektroAuto);
            }
            // With both battery and vehicle, the vehicle page comes before the battery page.
            if (systemType == BatteryTypes.OnGridBatteryAndElektroAuto)
            {
                systemTypes.Add(MainPagesEnum.ucElektroAuto);
                systemTypes.Add(MainPagesEnum.ucBatterySystem);
            }
            // OffGridBackup matches this branch and the next one. OffGridPVWithBackUp3D, for
            // example, gets clusters then the generator page, 12 pages in all: welcome, project,
            // system, consumption, 3D visualization, clusters, generator, cable, plan, off-grid
            // economy, results, presentation.
            if (systemType == BatteryTypes.OffGrid || systemType == BatteryTypes.OffGridBackup)
            {
                systemTypes.Add(MainPagesEnum.ucClusters);
            }
            if (systemType == BatteryTypes.OffGridBackup)
            {
                systemTypes.Add(MainPagesEnum.ucZusatzgenerator);
            }

            systemTypes.Add(MainPagesEnum.ucCable);
            systemTypes.Add(MainPagesEnum.ucPlan);

            // Exactly one economy page is added, the off-grid one or the standard one, never both.
            if (ucEconomyOffgrid)
            {
                systemTypes.Add(MainPagesEnum.ucEconomyOffGrid);
            }
            else
            {
                systemTypes.Add(MainPagesEnum.ucEconomy);
            }
            systemTypes.Add(MainPagesEnum.ucResults);
            systemTypes.Add(MainPagesEnum.ucPresentation);

            return systemTypes;
        }

        /// <summary>
        /// Builds a new dictionary on each call, so the returned objects are fresh instances whose
        /// names have no "3D " prefix.
        /// </summary>
        public static List<SystemType> GetListOfSystemTypes()
        {
            var result = new List<SystemType>(GetListOfAllSystemTypes().Keys);
            return result;
        }

        /// <summary>
        /// Matches on Id and not on the object, because every call builds new SystemType instances.
        /// If no entry has that Id, for example a 3D type while the app is not premium,
        /// FirstOrDefault yields a default pair and the result is null.
        /// </summary>
        public static List<MainPagesEnum> GetListOfPagesForSystemType(SystemType systemType)
        {
            var result = GetListOfAllSystemTypes().FirstOrDefault(x => x.Key.Id.Equals(systemType.Id)).Value;
            return result;
        }

        /// <summary>
        /// Reihenfolge bestimmt Reihenfolge in der das Project pages zeigt
        /// </summary>
        private static Dictionary<SystemType, List<MainPagesEnum>> GetListOfAllSystemTypes()
        {
            var dict = new Dictionary<SystemType, List<MainPagesEnum>>();

            // Premium adds the eight 3D variants first, then the eight standard types follow in
            // every case, so a non-premium build offers only the eight non-3D types.
            if (ProgramManagement.ProgramManagement.AppInfo.IsPremium)
            {
                dict.Add(new SystemType(SystemTypeId.OnGridPremium3d),
                    GetSystemTypePages(true, BatteryTypes.NoBattery, false, false, false));

                // The named argument only labels the value. It is true here as in the next calls,
                // while the plain on-grid entries above pass false and so have no consumption
                // page.
                dict.Add(new SystemType(SystemTypeId.OnGridPVWithElectricityUsagePremium3d),
                    GetSystemTypePages(true, BatteryTypes.NoBattery, ucVerbrauchEnabled: true, false, false));

                dict.Add(new SystemType(SystemTypeId.OnGridPVWithBatteries3D),
                    GetSystemTypePages(true, BatteryTypes.OnGrid, ucVerbrauchEnabled: true, false, false));

                dict.Add(new SystemType(SystemTypeId.OnGridPVWithEMobility3D),
                    GetSystemTypePages(true, BatteryTypes.OnGridElektroAuto, ucVerbrauchEnabled: true, false, false));

                dict.Add(new SystemType(SystemTypeId.OnGridPVWithEMobilityAndBatteries3D),
                    GetSystemTypePages(true, BatteryTypes.OnGridBatteryAndElektroAuto, ucVerbrauchEnabled: true, false, false));

                dict.Add(new SystemType(SystemTypeId.OnGridPVWithThermal3D),
                    GetSystemTypePages(is3DVisualisation: true, BatteryTypes.NoBattery, ucVerbrauchEnabled: true, false, ucThermalEnabled: true));

                dict.Add(new SystemType(SystemTypeId.OffGridPV3D),
                GetSystemTypePages(true, BatteryTypes.OffGrid, ucVerbrauchEnabled: true, ucEconomyOffgrid: true, false));

                dict.Add(new SystemType(SystemTypeId.OffGridPVWithBackUp3D),
                    GetSystemTypePages(true, BatteryTypes.OffGridBackup, ucVerbrauchEnabled: true, ucEconomyOffgrid: true, false));
            }

            dict.Add(new SystemType(SystemTypeId.OnGridPVAdvanced), GetSystemTypePages(false, BatteryTypes.NoBattery, false, false, false));
            dict.Add(new SystemType(SystemTypeId.OnGridPVWithElectricityUsageAdvanced), GetSystemTypePages(false, BatteryTypes.NoBattery, ucVerbrauchEnabled: true, false, false));
            dict.Add(new SystemType(SystemTypeId.OnGridPVWithBatteries), GetSystemTypePages(false, BatteryTypes.OnGrid, ucVerbrauchEnabled: true, false, false));
            dict.Add(new SystemType(SystemTypeId.OnGridPVWithEMobility), GetSystemTypePages(false, BatteryTypes.OnGridElektroAuto, ucVerbrauchEnabled: true, false, false));
            dict.Add(new SystemType(SystemTypeId.OnGridPVWithEMobilityAndBatteries), GetSystemTypePages(false, BatteryTypes.OnGridBatteryAndElektroAuto, ucVerbrauchEnabled: true, false, false));
            dict.Add(new SystemType(SystemTypeId.OnGridPVWithThermal), GetSystemTypePages(is3DVisualisation: false, BatteryTypes.NoBattery, ucVerbrauchEnabled: true, false, ucThermalEnabled: true));

            dict.Add(new SystemType(SystemTypeId.OffGridPV), GetSystemTypePages(is3DVisualisation: false, BatteryTypes.OffGrid, ucVerbrauchEnabled: true, ucEconomyOffgrid: true, false));
            dict.Add(new SystemType(SystemTypeId.OffGridPVWithBackUp), GetSystemTypePages(is3DVisualisation: false, BatteryTypes.OffGridBackup, ucVerbrauchEnabled: true, ucEconomyOffgrid: true, false));

            // Name and picture are set after all entries are added. GetImageOfSystemType throws
            // for an Id it does not handle, so every Id added above needs a case there.
            foreach (var systemTypeListEntry in dict)
            {
                systemTypeListEntry.Key.Name = GetSystemNameFromSystemType(systemTypeListEntry.Key.Id);
                systemTypeListEntry.Key.SystemImage = GetImageOfSystemType(systemTypeListEntry.Key.Id);
            }

            return dict;
        }

        /// <summary>
        /// Each 3D variant shares its picture with its non-3D counterpart. Thermal types read
        /// Resources directly because SystemTypeImage has no thermal value. Any other Id throws.
        /// </summary>
        private static Image GetImageOfSystemType(SystemTypeId id)
        {
            switch (id)
            {
                case SystemTypeId.OnGridPremium3d:
                case SystemTypeId.OnGridPVAdvanced: return systemTypeImages[SystemTypeImage.OnGrid];

                case SystemTypeId.OnGridPVWithElectricityUsagePremium3d:
                case SystemTypeId.OnGridPVWithElectricityUsageAdvanced: return systemTypeImages[SystemTypeImage.OnGridOnlyConsumption];

                case SystemTypeId.OnGridPVWithBatteries3D:
                case SystemTypeId.OnGridPVWithBatteries: return systemTypeImages[SystemTypeImage.OnGridBatterySystem];

                case SystemTypeId.OnGridPVWithEMobility3D:
                case SystemTypeId.OnGridPVWithEMobility: return systemTypeImages[SystemTypeImage.OnGridElectricVehicle];

                case SystemTypeId.OnGridPVWithEMobilityAndBatteries3D:
                case SystemTypeId.OnGridPVWithEMobilityAndBatteries: return systemTypeImages[SystemTypeImage.OnGridBatterySystemAndElectricVehicle];

                case SystemTypeId.OnGridPVWithThermal3D:
                case SystemTypeId.OnGridPVWithThermal: return Resources.Image_SystemTypeOnGridWithThermal;

                case SystemTypeId.OffGridPV3D:
                case SystemTypeId.OffGridPV: return systemTypeImages[SystemTypeImage.OffGrid];

                case SystemTypeId.OffGridPVWithBackUp3D:
                case SystemTypeId.OffGridPVWithBackUp: return systemTypeImages[SystemTypeImage.OffGridWithGenerator];

                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }
        /// <summary>
        /// Like the picture lookup, 3D and non-3D variants share one resource string. Unlike it, an
        /// unknown Id returns an empty string and does not throw.
        /// </summary>
        public static string GetSystemNameFromSystemType(SystemTypeId id)
        {
            var result = string.Empty;
            switch (id)
            {
                case SystemTypeId.OnGridPremium3d:
                case SystemTypeId.OnGridPVAdvanced:
                    result = Resources.RS_PVSOL_OnGrid_System;
                    break;

                case SystemTypeId.OnGridPVWithElectricityUsagePremium3d:
                case SystemTypeId.OnGridPVWithElectricityUsageAdvanced:
                    result = Resources.RS_PVSOL_OnGrid_WithElecticityUsage_System;
                    break;

                case SystemTypeId.OnGridPVWithBatteries3D:
                case SystemTypeId.OnGridPVWithBatteries:
                    result = Resources.RS_PVSOL_OnGrid_WithBatteries_System;
                    break;

                case SystemTypeId.OnGridPVWithEMobility3D:
                case SystemTypeId.OnGridPVWithEMobility:
                    result = Resources.RS_PVSOL_OnGrid_WithEMobility_System;
                    break;

                case SystemTypeId.OnGridPVWithEMobilityAndBatteries3D:
                case SystemTypeId.OnGridPVWithEMobilityAndBatteries:
                    result = Resources.RS_PVSOL_OnGrid_WithEMobilityAndBattery_System;
                    break;

                case SystemTypeId.OnGridPVWithThermal3D:
                case SystemTypeId.OnGridPVWithThermal:
                    result = Resources.RS_PVSOL_OnGrid_WithThermal_System;
                    break;

                case SystemTypeId.OffGridPV3D:
                case SystemTypeId.OffGridPV:
                    result = Resources.RS_PVSOL_OffGridSystem;
                    break;

                case SystemTypeId.OffGridPVWithBackUp3D:
                case SystemTypeId.OffGridPVWithBackUp:
                    result = Resources.RS_PVSOL_OffGridSystemZusatzgenerator;
                    break;

                default:
                    result = "";
                    break;
            }
            return result;
        }
        /// <summary>
        /// Decides on 3D from the enum member's name, not from a flag. OnGridPVWithBatteries3D
        /// lowercases to "ongridpvwithbatteries3d", which contains "3d", so the result is "3D "
        /// plus the battery system name. OnGridPremium3d matches the same way.
        /// </summary>
        public static string GetSystemNameWith3DFromSystemType(SystemTypeId id)
        {
            var result = GetSystemNameFromSystemType(id);
            if (id.ToString().ToLower().Contains("3d"))
            {
                result = "3D " + result;
            }
            return result;
        }

    }


}

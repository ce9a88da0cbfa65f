/*
 * Decides whether a report content item is offered in the options and whether it belongs in a
 * given project's report. The item's model carries restriction flags.
 * IsContentItemPossiblePartOfReport tests every restriction the item has against the project and
 * returns false at the first one that is not met. IsContentItemPartOfReport also requires the
 * item's Checked flag. Several checks read static plan lists, configured file paths or files on
 * disk, so the result can change even when the project does not.
 */
using System;
using System.IO;
using System.Linq;

using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.Controller
{
    public class ReportContentItemController
    {
        #region members
        /// <summary>
        /// The item whose visibility flag and restrictions are evaluated; it is set once in the
        /// constructor and never reassigned.
        /// </summary>
        private readonly ReportContentItemModel _contentItemModel;
        #endregion

        #region ctor
        public ReportContentItemController(ReportContentItemModel contentItemModel)
        {
            // A null model throws here, so the methods below use _contentItemModel without null
            // checks.
            _contentItemModel = contentItemModel ?? throw new ArgumentException(nameof(contentItemModel));
        }
        #endregion

        #region public methods
        /// <summary>
        /// An item is shown only if VisibleInOptions is true, and an item restricted to ThreeD also
        /// needs isPremium. For example, visible and ThreeD-restricted gives false when isPremium
        /// is false and true when it is true.
        /// </summary>
        public bool IsContentItemVisibleInOptions(bool isPremium)
        {
            var flag = _contentItemModel.VisibleInOptions;

            // Using &= means a false VisibleInOptions stays false whatever the premium test gives.
            flag &= isPremium || !_contentItemModel.RestrictedTo(ReportContentItemSystemRestriction.ThreeD);

            return flag;
        }

        public bool IsContentItemPartOfReport(Models.ProjectModel projectModel)
        {
            // The && short-circuits, so Checked is read only when the project's restrictions allow
            // the item.
            return IsContentItemPossiblePartOfReport(projectModel) && _contentItemModel.Data.Checked;
        }

        public bool IsContentItemPossiblePartOfReport(Models.ProjectModel projectModel)
        {
            // The project flags are read once before the loop, and every restriction case reuses
            // these snapshots.
            var has3D = projectModel.SystemTypeInfo.Has3D;
            var hasBatterySystem = projectModel.SystemTypeInfo.HasBatterySystem;
            var hasElectricCar = projectModel.SystemTypeInfo.HasElectricCar;
            var hasOffGrid = projectModel.SystemTypeInfo.HasOffGrid;
            var hasOnGrid = projectModel.SystemTypeInfo.HasOnGrid;
            var hasBackUpGenerator = projectModel.SystemTypeInfo.HasBackUpGenerator;
            var moduleAreaList = projectModel.PvGeneratorModel.Data.ModuleAreaList;
            var hasConsumption = projectModel.SystemTypeInfo.HasConsumption;
            var hasThermal = projectModel.SystemTypeInfo.HasThermal;
            
            // The loop covers every enum value, so an item with several restrictions must meet all
            // of them. An item with no restrictions falls through to true.
            foreach (ReportContentItemSystemRestriction restriction in Enum.GetValues(typeof(ReportContentItemSystemRestriction)))
            {
                // None is skipped here, which means it never rules an item out.
                if((restriction != ReportContentItemSystemRestriction.None) && _contentItemModel.RestrictedTo(restriction))
                {
                    switch (restriction)
                    {
                        case ReportContentItemSystemRestriction.None:
                            break;
                        case ReportContentItemSystemRestriction.TwoD:
                            if (has3D)
                            {
                                return false;
                            }
                            break;
                        case ReportContentItemSystemRestriction.ThreeD:
                            if (!has3D)
                            {
                                return false;
                            }
                            break;
                        case ReportContentItemSystemRestriction.RoofPlan:
                            // At least one module area must use the Dachbelegung design type.
                            if (moduleAreaList.FirstOrDefault(ma => ma.Data.PvSystemDesignType == PvSystemDesignType.Dachbelegung) == null)
                            {
                                return false;
                            }
                            break;
                        case ReportContentItemSystemRestriction.PhotoPlan:
                            // First, at least one area must be flagged as having a photo plan.
                            if (moduleAreaList.FirstOrDefault(ma => ma.Data.HasPhotoplan) == null)
                            {
                                return false;
                            }
                            // Second, the picture must exist for some area. A PhotoPlanModel is
                            // built per area from the photo plan and startup directories until one
                            // is found, and it need not be the same area that passed the flag
                            // check.
                            if (moduleAreaList.FirstOrDefault(
                                    a => new PhotoPlanModel(a, ProgramManagement.ProgramManagement.Paths.PhotoplanDir,
                                                            ProgramManagement.ProgramManagement.Paths.StartUpDir)
                                        .PhotoPlanPictureExists()) == null)
                            {
                                return false;
                            }
                            break;
                        case ReportContentItemSystemRestriction.OffGrid:
                            // The item needs a pure off-grid system. Both operands of | are
                            // evaluated, so off-grid plus on-grid gives false.
                            if (!hasOffGrid | hasOnGrid)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.OnGrid:
                            // This is the mirror of OffGrid: the item needs on-grid and no
                            // off-grid.
                            if (!hasOnGrid | hasOffGrid)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.ElectricVehicle:
                            if (!hasElectricCar)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.BackupGenerator:
                            if (!hasBackUpGenerator)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.Battery:
                            // Any off-grid system qualifies, and so does an on-grid system with a
                            // battery. On-grid alone without a battery gives false.
                            if (!(hasOffGrid || (hasOnGrid & hasBatterySystem)))
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.Enev:
                            // The short-circuit means the climate location is read only for
                            // on-grid projects.
                            if (!hasOnGrid || !projectModel.MeteoModel.Data.ClimateLocationModel.IsGermany)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.BatterySystem:
                            if (!hasBatterySystem)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.Netmetering:
                            if (projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept !=
                                Einspeisekonzept.NetMetering)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasThreeDScreenshots:
                            // At least one report screenshot set must have a title other than the
                            // main 3D one. An empty collection gives false.
                            bool hasScreenshotsFor3DProjectReport =
                                projectModel.Visual3DModel.Data.ScreenshotsProjectReport.Any(
                                    shots => !shots.Title.Equals(ProjectFileStrings.xml_a_Main3D));

                            if (!hasScreenshotsFor3DProjectReport)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasDimensioningPlan:
                            // The dimensioning plans come from a static list, so a null list and
                            // an empty list both rule the item out.
                            if ((StandardVektoren.Bemassungsplaene == null) || (StandardVektoren.Bemassungsplaene.Count == 0))
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasStringPlan:
                            if ((StandardVektoren.Strangplaene == null) || (StandardVektoren.Strangplaene.Count == 0))
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasCablePlan:
                            // The cable plan uses the opposite lookup: the screenshot set titled
                            // as the main 3D view must exist and hold at least one shot.
                            var screenShot = projectModel.Visual3DModel.Data.ScreenshotsProjectReport.ScreenShotsForTitle(
                                ProjectFileStrings.xml_a_Main3D);

                            if (screenShot == null || screenShot.ScreenShots.Count == 0)
                            {
                                return false;
                            }
                           
                            break;
                        case ReportContentItemSystemRestriction.NoPolystring:
                            // The check walks every inverter in every wiring and fails as soon as
                            // one polystring-connected inverter has an MPP tracker with strings
                            // that are not free. With no wirings, or with only free strings, it
                            // passes.
                            var verschaltungen = new VerschaltungsGetter(projectModel).GetVerschaltung();
                            foreach (var verschaltung in verschaltungen)
                            {
                                foreach (var wrModel in verschaltung)
                                {
                                    foreach (var mppTracker in wrModel.Data.ListOfMppTrackers)
                                    {
                                        if(!mppTracker.Data.Strings.IsFree && wrModel.WithPolyStringConnection)
                                            return false;
                                    }
                                }

                            }

                            break;

                        case ReportContentItemSystemRestriction.Consumption:
                            if (!hasConsumption)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.ThermalSystem:
                            if (!hasThermal)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasResultDiagramsOfDiagramEditor:
                            // Any one of the three diagram lists from the diagram editor is
                            // enough.
                            var hasDiagramsInProjectReport =
                                projectModel.ResultModel.DataFromDiagrammeditorForProjectReport.KennlinienListe.Any() ||
                                projectModel.ResultModel.DataFromDiagrammeditorForProjectReport.CarpetplotListe.Any() ||
                                projectModel.ResultModel.DataFromDiagrammeditorForProjectReport.ZeitreihenListe
                                    .Any();

                            if (!hasDiagramsInProjectReport)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasFurtherPictures:
                            // At least one picture must be attached to the project info.
                            var hasImagesInProjectReport = projectModel.ProjectInfoModel.Data.AbbildungenModel.Any();

                            if (!hasImagesInProjectReport)
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasPowerOptimizer:

                            // The check fails only when the module areas have no module optimizer
                            // and the inverters have no power optimizer products either.
                            if (!projectModel.PvGeneratorModel.Data.ModuleAreaList.HasModulOptimizer &&
                                !projectModel.AllInverterModel.GetDistinctProductsPowerOptimizers().Any())
                            {
                                return false;
                            }

                            break;
                        case ReportContentItemSystemRestriction.HasOverviewPlan:
                        {
                            // File existence is checked at call time, so deleting the overview
                            // plan file changes the outcome.
                            if (!File.Exists(ProgramManagement.ProgramManagement.Paths.Visu3DUebersichtsplanFilePath))
                            {
                                return false;
                            }

                            break;
                        }

                        default:
                            // A restriction value without a case throws instead of passing
                            // silently, so every new enum value needs a case here.
                            throw new ArgumentOutOfRangeException(nameof(restriction), restriction, null);
                    }
                }
            }
            
            // Reached only when no applied restriction failed.
            return true;
        }
        #endregion
    }
}

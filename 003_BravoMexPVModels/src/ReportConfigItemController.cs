/*
 * Decides, for one report configuration node, whether it is offered in the options and whether it
 * goes into the report. IsConfigItemPossiblePartOfReport walks every value of the restriction enum
 * except None. For each restriction the node depends on, it tests the current project and returns
 * false at the first one that is not met. IsConfigItemPartOfReport additionally requires the
 * node's Checked flag. The project model is passed in on every call and never stored.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using BravoMex.Infrastructure.Common;
// ReSharper disable CommentTypo

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Diese Klasse dient zum Steuern der Anwendungslogik für alle Berichtsknoten
    /// mit deren ReportConfigItemModel
    /// </summary>
    public class ReportConfigItemController
    {
        // _configItemModel
        private readonly ReportConfigItemModel _configItemModel;

        // ctor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportConfigItemController(ReportConfigItemModel configItemModel)
        {
            // A null model is rejected at construction, so every method can read _configItemModel
            // without checking it; the exception thrown is ArgumentException.
            this._configItemModel = configItemModel ?? throw new System.ArgumentException("_configItemModelNullcheck");
        }

        // IsConfigItemVisibleInOptions
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConfigItemVisibleInOptions(bool isPremium)
        {
            // A hidden node is never offered. A visible node that depends on ThreeD is offered
            // only when isPremium is true, and every other visible node is offered to everyone.
            return this._configItemModel.IsVisibleInOptions && (isPremium || !this._configItemModel.IsDependingOn(ReportConfigItemSystemRestriction.ThreeD));
        }

        // IsConfigItemPartOfReport
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConfigItemPartOfReport(ProjectModel projectModel, string photoplanDir)
        {
            // Both conditions must hold: a ticked node is still left out when the project fails
            // its restrictions, and an unticked node is left out regardless.
            return this.IsConfigItemPossiblePartOfReport(projectModel, photoplanDir) && this._configItemModel.Data.Checked;
        }
        /// <summary>
        /// Hier können die Systemvoraussetzungen überprüft werden. 
        /// ACHTUNG- DER REPORT HAT KEINE EIGENE INSTANZ VON PROJEKTMODEL!
        /// DAHER IMMER AKTUELLES PROJEKTMODEL VERWENDEN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConfigItemPossiblePartOfReport(ProjectModel projectModel, string photoplanDir)
        {
            bool has3D = projectModel.SystemTypeInfo.Has3D;
            bool hasBatterySystem = projectModel.SystemTypeInfo.HasBatterySystem;
            bool hasElectricVehicle = projectModel.SystemTypeInfo.HasElectricCar;
            bool hasOffGrid = projectModel.SystemTypeInfo.HasOffGrid;
            bool hasOnGrid = projectModel.SystemTypeInfo.HasOnGrid;
            bool hasBackupGenerator = projectModel.SystemTypeInfo.HasBackUpGenerator;
            ModuleAreaList moduleAreaList = projectModel.PvGeneratorModel.Data.ModuleAreaList;

            // Restrictions combine with AND. A node depending on both ThreeD and Battery, for
            // example, must pass both checks, and the first failing one ends the loop with false.
            foreach (ReportConfigItemSystemRestriction reportConfigItemSystemRestriction in
                     Enum.GetValues(typeof(ReportConfigItemSystemRestriction)))
                if (reportConfigItemSystemRestriction !=
                    ReportConfigItemSystemRestriction.None && this._configItemModel
                        .IsDependingOn(reportConfigItemSystemRestriction))
                    switch (reportConfigItemSystemRestriction)
                    {
                        case ReportConfigItemSystemRestriction.None:
                            break;
                        case ReportConfigItemSystemRestriction.TwoD:
                            // TwoD and ThreeD exclude each other: a 2D node is dropped from 3D
                            // projects, and a 3D node is dropped from projects without 3D.
                            if (has3D) return false;
                            break;
                        case ReportConfigItemSystemRestriction.ThreeD:
                            if (!has3D) return false;
                            break;
                        case ReportConfigItemSystemRestriction.RoofPlan:
                            if (projectModel.PvGeneratorModel.Data
                                    .ModuleAreaList.FirstOrDefault(a =>
                                        a.Data.PvSystemDesignType ==
                                        PvSystemDesignType
                                            .Dachbelegung) == null)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.PhotoPlan:
                            // This takes two steps. First, at least one module area must be
                            // flagged HasPhotoplan. Second, at least one area, not necessarily the
                            // flagged one, must have its photoplan picture present under
                            // photoplanDir.
                            if (projectModel.PvGeneratorModel.Data
                                    .ModuleAreaList.FirstOrDefault(a =>
                                        a.Data
                                            .HasPhotoplan) == null)
                                return false;
                            if (!moduleAreaList.Any(a =>
                                    new PhotoPlanModel(a
                                            , photoplanDir)
                                        .PhotoPlanPictureExists()))
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.OffGrid:
                            // The non-short-circuit | evaluates both sides. Only a pure off-grid
                            // project passes, so a mixed on-grid and off-grid project fails.
                            if (!hasOffGrid | hasOnGrid)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.OnGrid:
                            // This mirrors OffGrid: only a pure on-grid project passes.
                            if (!hasOnGrid | hasOffGrid)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.ElectricVehicle:
                            if (!hasElectricVehicle)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.BackupGenerator:
                            if (!hasBackupGenerator)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.Battery:
                            // Any off-grid project passes, as does an on-grid project that also
                            // has a battery system; an on-grid project without a battery fails.
                            if (!hasOffGrid && !(hasOnGrid & hasBatterySystem))
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.Enev:
                            // Requires an on-grid project whose climate location is in Germany.
                            // The location is read only when the project is on-grid.
                            if (!hasOnGrid || !projectModel.MeteoModel.Data
                                    .ClimateLocationModel.IsGermany)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.BatterySystem:
                            if (!hasBatterySystem)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.Netmetering:
                            if (projectModel.EconomyModel.Data
                                    .BilanzierungsModel.Data.Einspeisekonzept !=
                                Enums.Einspeisekonzept
                                    .NetMetering)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.ThreeDScreenshot:
                            // Requires at least one report screenshot group whose title is not "3D
                            // Bilder"; the "3D Bilder" group is what the CablePlan case checks.
                            if (!projectModel.Visual3DModel.Data
                                    .ScreenshotsProjectReport.Any(a => !a.Title.Equals("3D Bilder")))
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.DimensioningPlan:
                            // Dimensioning plans and string plans come from static
                            // StandardVektoren lists, not from projectModel. A null list and an
                            // empty list both fail.
                            if (StandardVektoren.Bemassungsplaene == null ||
                                StandardVektoren.Bemassungsplaene.Count == 0)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.StringPlan:
                            if (StandardVektoren.Strangplaene == null ||
                                StandardVektoren.Strangplaene.Count == 0)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.CablePlan:
                            ScreenShotsPerTitle titles = projectModel.Visual3DModel
                                .Data.ScreenshotsProjectReport.ScreenShotsForTitle("3D Bilder");

                            if (titles == null || titles.ScreenShots.Count == 0)
                                return false;
                            break;
                        case ReportConfigItemSystemRestriction.NoPolystring:
                            // The wiring is built from the project on each call. The check fails
                            // as soon as an inverter with a poly-string connection has an MPP
                            // tracker whose strings are not free; a project with no such inverter
                            // passes.
                            WRVerschaltung[] schaltung =
                                new VerschaltungsGetter(projectModel).GetVerschaltung(projectModel).ToArray();

                            foreach (WRVerschaltung wrVerschaltung in schaltung)
                            {
                                foreach (WrModel wrData in wrVerschaltung)
                                    foreach (MPPTrackerConfiguration t in wrData.Data.ListOfMppTrackers)
                                    {
                                        if (!t.Data.Strings.IsFree && wrData.WithPolyStringConnection)
                                            return false;
                                    }
                            }

                            break;
                        default:
                            // Any enum value without a case here makes the check throw instead of
                            // passing.
                            throw new ArgumentOutOfRangeException(nameof(reportConfigItemSystemRestriction), reportConfigItemSystemRestriction, null);
                    }

            // Reached only when every restriction the node depends on is met, which includes a
            // node that has no restrictions at all.
            return true;
        }
    }
}

/*
 * Builds the result tables of the presentation: a data sheet for an inverter, data sheets for
 * batteries, one battery system table, a container of battery inverter tables, and the parts list.
 * Each method starts from CreateSingleResultsTable with a column count, sets a title, then appends
 * rows in display order. Tables created with zero columns serve only as containers whose Tables
 * collection holds per-device child tables. Which battery tables appear depends on
 * HasSingleOrBackupBattery and HasClusteredBattery, both answered from the shared _projectModel.
 * GenerateStueckliste runs the StuecklistenController generation step before it reads the list
 * from ProjectController.ProjectModel.
 */
using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.EinlinienDiagramme;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.GUI.Helpers;
using BravoMex.PV.Main;
using QuareTix.PV.Main.Results;
using QuareTix.PV.Main.Results.Backup;
using QuareTix.PV.Main.Results.Bond;
using QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.PV.Main.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Calculation;
using BravoMex.PV.Models.Enums;
using QuareTix.PV.Main.Plans;
using QuareTix.PV.Main.ProjectManagement.Plans.PlanElements;
using QuareTix.PV.Main.SubView;
using QuareTix.PV.Main.UnitSelection;
using QuareTix.PV.Main.Wizards.Helpers;
using QuareTix.PV.Models.Plans;
using QuareTix.PV.Models.Projekt;
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Services;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ModulelayoutController;
using Timer = System.Windows.Forms.Timer;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Builds the result tables of the presentation.
    /// </summary>
    public partial class PresentationPresenter : IDisposable
    {
        #region Messages

        #region Inverters

        /// <summary>
        /// Generates the result inverters.
        /// </summary>
        /// <param name="iw">The iw.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable GenerateInverterTable(InverterWrapper iw)
        {
            // Three columns: the rows below pass a label, a value and, for measured quantities, a
            // unit.
            var resultsTable = CreateSingleResultsTable(3);

            // The title joins the localized inverter label with the database name and version,
            // e.g. "<label>: X Version 2".
            resultsTable.TableName = string.Format("{0}: {1} Version {2}", Resources.RS_Wechselrichter,
                iw.Data.DbInverter.Name, iw.Data.DbInverter.Version);

            resultsTable.AddRow(Resources.RS_Hersteller, iw.Data.DbInverter.Company.Name );
            resultsTable.AddRow(Resources.RS_Lieferbar, iw.Data.DbInverter.IsAvailable.ToYesNoString());
            resultsTable.AddEmptyRow();

            resultsTable.AddHeaderRow(Resources.RS_ElektrischeDaten);
            // Powers are stored in watts and divided by 1000 to show kW; a DC_PowerRating of 5250
            // shows as 5.25 after Round(2).
            resultsTable.AddRow(Resources.RS_DCNennleistung, (iw.Data.DbInverter.DC_PowerRating / 1000).Round(2), "kW");
            resultsTable.AddRow(Resources.RS_AC_Nennleistung, iw.Data.DbInverter.AC_PowerRating / 1000, "kW");
            resultsTable.AddRow(Resources.RS_MaxDCLeistung, (iw.Data.DbInverter.MaxDC_Power / 1000).Round(2), "kW");
            resultsTable.AddRow(Resources.RS_MaxACLeistung, (iw.Data.DbInverter.MaxAC_Power / 1000).Round(2), "kW");
            resultsTable.AddRow(Resources.RS_StandbyVerbrauch, iw.Data.DbInverter.StandbyConsumption.Round(2), "W");
            resultsTable.AddRow(Resources.RS_Nachtverbrauch, iw.Data.DbInverter.NightConsumption.Round(2), "W");
            resultsTable.AddRow(Resources.RS_MinEinspeiseleistung, iw.Data.DbInverter.FeedInFrom.Round(2), "W");
            resultsTable.AddRow(Resources.RS_MaxEingangsstrom, iw.Data.DbInverter.MaxCurrentDC.Round(2), "A");
            resultsTable.AddRow(Resources.RS_MaxEingangsspannung, iw.Data.DbInverter.MaxInputVoltageDC.Round(2), "V");
            resultsTable.AddRow(Resources.RS_DCNennspannung, iw.Data.DbInverter.NominalVoltageDC.Round(2), "V");
            resultsTable.AddRow(Resources.RS_AnzahlPhasen, iw.Data.DbInverter.NumberOfPhases);
            resultsTable.AddRow(Resources.RS_AnzahlDCEingaenge, iw.Data.DbInverter.DC_InputCount.Round(0));
            resultsTable.AddRow(Resources.RS_MitTrafo, iw.Data.DbInverter.WithTransformer.ToYesNoString());
            // The efficiency change is stored as a fraction and multiplied by 100 for display;
            // 0.0123 becomes 1.23 %.
            resultsTable.AddRow(Resources.RS_AenderungDesWirkungsgradesBeiAbweichungDerEingangsspannungVonDerNennspannung,
                             (iw.Data.DbInverter.ChangeOfEtaDependentOnVoltage * 100).Round(2), "%");
            resultsTable.AddEmptyRow();

            resultsTable.AddHeaderRow(Resources.RS_MPPTracker);
            // Both MPP matching efficiencies are fractions scaled by 100, one for the range below
            // and one for the range above 20 % of nominal power.
            resultsTable.AddRow(Resources.RS_LeistungsbereichKleiner20PorzentDerNennleistung,
                             (iw.Data.DbInverter.MatchingEtaMPP20 * 100).Round(2), Resources.RS_Percent);
            resultsTable.AddRow(Resources.RS_LeistungsbereichGroesser20PorzentDerNennleistung,
                             (iw.Data.DbInverter.MatchingEtaMPP100 * 100).Round(2), Resources.RS_Percent);
            resultsTable.AddRow(Resources.RS_AnzahlMPPTracker, iw.Data.DbInverter.GetNrOfMPPTrackers());
            // When the first tracker group does not hold every tracker counted by
            // GetNrOfMPPTrackers, more than one tracker type exists. The number of distinct types
            // is then 2, or 3 when the third group has trackers. E.g. MPPT1_NrOf 2, MPPT2_NrOf 1,
            // MPPT3_NrOf 0 with a total of 3 shows 2.
            if (iw.Data.DbInverter.MPPT1_NrOf != iw.Data.DbInverter.GetNrOfMPPTrackers())
            {
                var differentMPPTrackerNumber = 2;
                if (iw.Data.DbInverter.MPPT3_NrOf > 0)
                    differentMPPTrackerNumber = 3;
                resultsTable.AddRow(Resources.RS_AnzahlUnterschiedlicherTracker, differentMPPTrackerNumber);
            }

            // A group's block is written only when its count is positive, so groups with zero
            // trackers add no rows at all.
            if (iw.Data.DbInverter.MPPT1_NrOf > 0)
            {
                resultsTable.AddEmptyRow();
                // The heading, count and tracker range for group 1 appear only when several groups
                // exist. With a single group, its current, power and voltage limits follow the
                // general rows directly, without a heading.
                if (iw.Data.DbInverter.MPPT1_NrOf != iw.Data.DbInverter.GetNrOfMPPTrackers())
                {
                    resultsTable.AddBoldRow(Resources.RS_MppTrackerTyp1 ?? "", "Tracker");
                    resultsTable.AddRow(Resources.RS_Anzahl, iw.Data.DbInverter.MPPT1_NrOf);
                    // Tracker numbering starts at 1 for group 1: one tracker gives "1", three give
                    // "1..3".
                    var trackerText = iw.Data.DbInverter.MPPT1_NrOf == 1
                                           ? "1"
                                           : string.Format("1..{0}", iw.Data.DbInverter.MPPT1_NrOf);
                    resultsTable.AddRow(Resources.RS_MPPTracker, trackerText);
                }

                resultsTable.AddRow(Resources.RS_MaxEingangsstrom, iw.Data.DbInverter.MPPT1_MaxCurrent.Round(2), "A");
                // Maximum input power per tracker is also converted from W to kW and rounded to
                // two decimals.
                resultsTable.AddRow(Resources.RS_MaxEingangsleistung, (iw.Data.DbInverter.MPPT1_MaxPower / 1000).Round(2), "kW");
                resultsTable.AddRow(Resources.RS_MinMPPSpannung, iw.Data.DbInverter.MPPT1_U_MPP_Min.Round(2), "V");
                resultsTable.AddRow(Resources.RS_MaxMPPSpannung, iw.Data.DbInverter.MPPT1_U_MPP_Max.Round(2), "V");
            }

            if (iw.Data.DbInverter.MPPT2_NrOf > 0)
            {
                resultsTable.AddEmptyRow();
                resultsTable.AddBoldRow(Resources.RS_MppTrackerTyp2 ?? "", "Tracker");
                resultsTable.AddRow(Resources.RS_Anzahl, iw.Data.DbInverter.MPPT2_NrOf);
                // Group 2 numbering continues after group 1. With MPPT1_NrOf 2 and MPPT2_NrOf 3,
                // the range reads "3..5".
                var trackerText = iw.Data.DbInverter.MPPT2_NrOf == 1
                                       ? string.Format("{0} {0}", (iw.Data.DbInverter.MPPT1_NrOf + iw.Data.DbInverter.MPPT2_NrOf))
                                       : string.Format("{0}..{1}", iw.Data.DbInverter.MPPT1_NrOf + 1, iw.Data.DbInverter.MPPT1_NrOf + iw.Data.DbInverter.MPPT2_NrOf);
                resultsTable.AddRow(Resources.RS_MPPTracker, trackerText);
                resultsTable.AddRow(Resources.RS_MaxEingangsstrom, iw.Data.DbInverter.MPPT2_MaxCurrent.Round(2), "A");
                resultsTable.AddRow(Resources.RS_MaxEingangsleistung, (iw.Data.DbInverter.MPPT2_MaxPower / 1000).Round(2), "kW");
                resultsTable.AddRow(Resources.RS_MinMPPSpannung, iw.Data.DbInverter.MPPT2_U_MPP_Min.Round(2), "V");
                resultsTable.AddRow(Resources.RS_MaxMPPSpannung, iw.Data.DbInverter.MPPT2_U_MPP_Max.Round(2), "V");
            }

            if (iw.Data.DbInverter.MPPT3_NrOf > 0)
            {
                resultsTable.AddEmptyRow();
                resultsTable.AddBoldRow(Resources.RS_MppTrackerTyp3 ?? "", "Tracker");
                resultsTable.AddRow(Resources.RS_Anzahl, iw.Data.DbInverter.MPPT3_NrOf);
                // Group 3 numbering starts after groups 1 and 2 and ends at GetNrOfMPPTrackers().
                // With groups of 2, 2 and 2 and a total of 6, it reads "5..6".
                var trackerText = iw.Data.DbInverter.MPPT3_NrOf == 1
                                       ? string.Format("{0} {0}", iw.Data.DbInverter.GetNrOfMPPTrackers())
                                       : string.Format("{0}..{1}", iw.Data.DbInverter.MPPT1_NrOf + iw.Data.DbInverter.MPPT2_NrOf + 1, iw.Data.DbInverter.GetNrOfMPPTrackers());
                resultsTable.AddRow(Resources.RS_MPPTracker, trackerText);
                resultsTable.AddRow(Resources.RS_MaxEingangsstrom, iw.Data.DbInverter.MPPT3_MaxCurrent.Round(2), "A");
                resultsTable.AddRow(Resources.RS_MaxEingangsleistung, (iw.Data.DbInverter.MPPT3_MaxPower / 1000).Round(2), "kW");
                resultsTable.AddRow(Resources.RS_MinMPPSpannung, iw.Data.DbInverter.MPPT3_U_MPP_Min.Round(2), "V");
                resultsTable.AddRow(Resources.RS_MaxMPPSpannung, iw.Data.DbInverter.MPPT3_U_MPP_Max.Round(2), "V");
            }

            return resultsTable;
        }

        #endregion Inverters

        #region Batteries

        /// <summary>
        /// Tables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable GetBatteryTable()
        {
            // Zero columns: this table carries no rows itself and only collects one child table
            // per battery.
            ResultsTable resultsTable = CreateSingleResultsTable(0);

            // The single or backup case contributes the battery of the battery system model. The
            // cluster case adds one table per entry of AllBatteries, in that order. Both checks
            // run independently, so if both hold, both sets of tables are added.
            if (HasSingleOrBackupBattery())
            {
                resultsTable.Tables.Add(CreateBatteryTable(_projectModel.BatterySystemModel.Data.BatterySystem.Battery));
            }

            if (HasClusteredBattery())
            {
                foreach (var battery in _projectModel.ClusterConfigurationModel.AllBatteries)
                {
                    resultsTable.Tables.Add(CreateBatteryTable(battery));
                }
            }
            return resultsTable;
        }

        /// <summary>
        /// Tables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable CreateBatteryTable(ProductsBattery battery)
        {
            // Same label, value and unit layout as the inverter sheet; the title names the battery
            // and its version.
            var resultsTable = CreateSingleResultsTable(3);
            resultsTable.TableName = string.Format("{0}: {1} Version {2}", Resources.RS_Batterie, battery.Name, battery.Version);

            resultsTable.AddRow(Resources.RS_Hersteller, battery.Company.Name);
            resultsTable.AddRow(Resources.RS_Lieferbar, battery.IsAvailable.ToYesNoString());
            resultsTable.AddEmptyRow();

            resultsTable.AddHeaderRow(Resources.RS_MechanischeDaten);
            // Dimensions are stored in metres and multiplied by 1000 for millimetres; a Length of
            // 0.35 shows as 350.
            resultsTable.AddRow(Resources.RS_Laenge, battery.Length * 1000, "mm");
            resultsTable.AddRow(Resources.RS_Breite, battery.Width * 1000, "mm");
            resultsTable.AddRow(Resources.RS_Hoehe, battery.Height * 1000, "mm");
            resultsTable.AddRow(Resources.RS_Gewicht, battery.Weight, "Ah");
            resultsTable.AddEmptyRow();

            resultsTable.AddHeaderRow(Resources.RS_ElektrischeDaten);
            // Self-discharge is a monthly fraction scaled to percent; 0.03 shows as 3 per month.
            resultsTable.AddRow(Resources.RS_Selbstentladung, battery.Selfdischarge * 100, "%/" + Resources.RS_Monat);
            resultsTable.AddRow(Resources.RS_AnzahlDerZellenInReihe, battery.NumberOfCellsSerie.ToString());
            // The nominal voltage comes from GetVoltage() on the battery, not from a stored field.
            resultsTable.AddRow(Resources.RS_Nennspannung, battery.GetVoltage(), "V");
            // Internal resistance is scaled by 1000, so 0.012 shows as 12.
            resultsTable.AddRow(Resources.RS_Innenwiderstand, battery.InternalResistance * 1000, "m" + "");

            // Lithium batteries report cycle life at 60 % depth of discharge, and every other type
            // uses the 40 % value. The label suffix is chosen by the same flag, so the text always
            // matches the number shown.
            var _60Percent = battery.BatteryType == BatteryType.LITHIUM;
            var batteryLifeCycles = _60Percent ? battery.LifeCycles60 : battery.LifeCycles40;
            var batteryLifeCyclesDoD = _60Percent ? "@60%DoD" : "@40%DoD";
            resultsTable.AddRow(Resources.RS_HaltbarkeitLadeEntladeZyklen + " (" + batteryLifeCyclesDoD + ")", batteryLifeCycles.ToInvString(), "");
            resultsTable.AddEmptyRow();

            resultsTable.AddHeaderRow(Resources.RS_Typ);
            // The type text comes from GetTypeString() rather than the raw BatteryType value.
            var batteryType = battery.GetTypeString();
            resultsTable.AddRow(Resources.RS_Batterietyp ?? "", batteryType);

            return resultsTable;
        }

        #endregion Batteries

        #region Battery Systems

        /// <summary>
        /// Tables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable GetBatterySystemTable()
        {
            // The table is created before the check, so without a single or backup battery the
            // caller gets an untitled table with no rows instead of null.
            ResultsTable resultsTable = CreateSingleResultsTable(3);

            if (!HasSingleOrBackupBattery())
            {
                return resultsTable;
            }

            var ongridBatterySystem = _projectModel.BatterySystemModel.Data.BatterySystem;

            // The DC system voltage is computed by BatterySystemCalculator from the whole system
            // and shown below with two decimals ("F2").
            var clusterCalculator = new BatterySystemCalculator();
            var batteryVoltage = clusterCalculator.CalculateBatteryVoltage(ongridBatterySystem);

            resultsTable.TableName = string.Format("{0}: {1} Version {2}", Resources.RS_Batteriesystem, ongridBatterySystem.Name, ongridBatterySystem.Version);
            resultsTable.AddRow(Resources.RS_Hersteller, ongridBatterySystem.Company.Name);
            // Nominal, charge and discharge power are divided by 1000 for kW without rounding.
            resultsTable.AddRow(Resources.RS_Nennleistung, ongridBatterySystem.NominalPower / 1000, "kW");
            resultsTable.AddRow(Resources.RS_LadeleistungMax, ongridBatterySystem.MaxCharge / 1000, "kW");
            resultsTable.AddRow(Resources.RS_EntLadeleistungMax, ongridBatterySystem.MaxDischarge / 1000, "kW");
            // The battery row joins the count from BatterySystemModel.NumberOfBatteries with the
            // battery name and version, e.g. "4 * X Version 1".
            resultsTable.AddRow(Resources.RS_Batterien ?? "", string.Format("{0} * {1} Version {2}", _projectModel.BatterySystemModel.NumberOfBatteries, ongridBatterySystem.Battery.Name, ongridBatterySystem.Battery.Version));
            resultsTable.AddRow(Resources.rs_Hersteller_Batterie, ongridBatterySystem.Battery.Company.Name);

            // Capacity shows CapacityAt10 as text with the unit Ah.
            resultsTable.AddRow(Resources.RS_Kapazitaet, ongridBatterySystem.Battery.CapacityAt10.ToString(), "Ah");
            resultsTable.AddRow(Resources.RS_Batteriesystemspannung_DC, batteryVoltage.ToString("F2"), "V");

            return resultsTable;
        }
        #endregion Battery Systems

        #region Battery Inverters

        /// <summary>
        /// Tables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable GetBatteryInverterTable()
        {
            // This is a container like the battery table, returned empty when the project has no
            // clustered battery.
            var resultsTable = CreateSingleResultsTable(0);

            if (!HasClusteredBattery())
            {
                return resultsTable;
            }

            // Each battery inverter gets its own child table from CreateBatteryInverterTable, in
            // the order of AllBatterieInverters.
            foreach (var batteryInverter in _projectModel.ClusterConfigurationModel.AllBatterieInverters)
            {
                resultsTable.Tables.Add(CreateBatteryInverterTable(batteryInverter));
            }
            return resultsTable;
        }

        #endregion Battery Inverters

        #region Stueckliste

        /// <summary>
        /// Generates the result list.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ResultsTable GenerateStueckliste()
        {
            // The generation step runs before the rows are read, so the table is built from the
            // list as it stands after that call.
            new StuecklistenController().GenerateStueckliste();

            // Seven columns match the bold header row: position, type, article number,
            // manufacturer, name, quantity and unit. The table type marks the result as a parts
            // list.
            ResultsTable resultsTable = CreateSingleResultsTable(7);
            resultsTable.TableType = ResultsTable.ResultTableType.Stueckliste;
            resultsTable.TableName = Resources.RS_Stueckliste;

            resultsTable.AddBoldRow("Pos.", Resources.RS_Typ, Resources.RS_Artikelnummer, Resources.RS_Hersteller, Resources.RS_Name,
                                 Resources.RS_Menge, Resources.RS_Einheit);
            // Entries flagged Zubehoer are left out. The rest are added in list order, with
            // position and quantity converted to text so that every cell is a string.
            foreach (var stkList in ProjectController.ProjectModel.StuecklistenModel.Liste.Where(x => !x.Zubehoer))
            {
                resultsTable.AddRow(stkList.Position.ToString(), stkList.Positionsbezeichnung, stkList.Artikelnummer, stkList.Hersteller, stkList.Bezeichner, stkList.Menge.ToString(), stkList.Einheit);
            }

            return resultsTable;
        }

        #endregion Stueckliste

        #endregion Messages
    }
}

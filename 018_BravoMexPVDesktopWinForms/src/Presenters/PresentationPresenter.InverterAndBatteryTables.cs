/*
 * Builds the inverter and battery sections of a presentation as ResultsTable objects.
 * CreateInverterTable walks the project's groups of identical inverters, and CreateBatteryTable
 * collects the battery products of battery systems and off-grid clusters. Each passes one product
 * at a time to a DoCreateSingle method, which wraps the product in a view model and fills a new
 * table with labelled rows, empty spacer rows and section headers. The outer tables only hold
 * these per-product tables in their Tables collection. Labels and units come from the Resources
 * strings.
 */
using System;
using System.Linq;
using QuareTix.Common;
using static QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
   public partial class PresentationPresenter : IDisposable
   {
      /// <summary>
      /// Expression-bodied alias, so every read goes to the current _projectModel field and sees a
      /// replaced model at once.
      /// </summary>
      private BravoMex.PV.Models.ProjectModel _model => _projectModel;

      /// <summary>
      /// Wechselrichter
      /// </summary>
      private ResultsTable CreateInverterTable()
      {
         // Container table that gets no rows of its own, only one child table per inverter group
         // added below; with no groups it is returned empty.
         var retTable = InitTable(0);

         // bestimmen, welche Wechselrichtertypen im Projekt vorkommen
         foreach (var myGroup in _model.AllInverterModel.SameInverters)
         {
            // nun zeichnen wir die Tabellen für die einzelnen Wechselrichtertypen
            var myData = myGroup.ElementAt(0).Data.Inverter; // erster Wechselrichtertyp aus dem Projekt
            // ElementAt(0) takes the first inverter of each group as the representative of the
            // whole group, so each group must hold at least one element or ElementAt throws; one
            // table is made per group, not per inverter.
            retTable.Tables.Add(DoCreateSingleInverterTable(myData));
         }
         return retTable;
      }

      /// <summary>
      /// Tabelle für die Daten eines einzigen Wechselrichters.
      /// </summary>
      private ResultsTable DoCreateSingleInverterTable(InverterWrapper data)
      {
         var retTable = InitTable(3);

         // The displayed values are read through the view model filled from the database inverter
         // record; only the tracker count further down is asked of DbInverter directly.
         var v = new ProductPvInverterViewModel<ProductsPVInverter>();
         v.SetViewModel(data.Data.DbInverter);

         // Title has the form '<inverter label>: <name> - <version>'.
         retTable.TableName = string.Format("{0}: {1} - {2}", Resources.RS_Wechselrichter, v.Name, v.Version);

         retTable.AddRow(Resources.RS_Hersteller, v.Company.Name);
         retTable.AddRow(Resources.RS_Lieferbar, v.IsAvailable.ToYesNoString());

         retTable.AddEmptyRow();

         retTable.AddHeaderRow(Resources.RS_ElektrischeDatenDC);
         // DC block: the measured values go through Round(2), while the input count at the end
         // uses Round(0) and an empty unit string.
         retTable.AddRow(Resources.RS_DCNennleistung, v.DC_PowerRating.Round(2), Resources.RS_KiloWatt);
         retTable.AddRow(Resources.RS_MaxDCLeistung, v.MaxDC_Power.Round(2), Resources.RS_KiloWatt);
         retTable.AddRow(Resources.RS_DCNennspannung, v.NominalVoltageDC.Round(2), Resources.RS_V);
         retTable.AddRow(Resources.RS_MaxEingangsspannung, v.MaxInputVoltageDC.Round(2), Resources.RS_V);
         retTable.AddRow(Resources.RS_MaxEingangsstrom, v.MaxCurrentDC.Round(2), Resources.RS_A);
         retTable.AddRow(Resources.RS_MaxKurzschlussstrom, v.MaxShortCircuitCurrentDC.Round(2), Resources.RS_A);
         retTable.AddRow(Resources.RS_AnzahlDCEingaenge, v.DC_InputCount.Round(0), "");

         retTable.AddEmptyRow();

         retTable.AddHeaderRow(Resources.RS_ElektrischeDatenAC);
         retTable.AddRow(Resources.RS_AC_Nennleistung, v.AC_PowerRating, Resources.RS_KiloWatt);
         retTable.AddRow(Resources.RS_MaxACLeistung, v.MaxAC_Power.Round(2), Resources.RS_KiloWatt);
         // The AC nominal voltage is nullable; the row is left out when it has no value, so this
         // block does not always have the same number of rows.
         if (v.VoltageAC.HasValue)
         {
            retTable.AddRow(Resources.RS_AC_Nennspannung, v.VoltageAC.Value, Resources.RS_V);
         }

         retTable.AddRow(Resources.RS_AnzahlPhasen, v.NumberOfPhases, "");
         retTable.AddRow(Resources.RS_MitTrafo, v.WithTransformer.ToYesNoString());

         retTable.AddEmptyRow();

         retTable.AddHeaderRow(Resources.RS_ElektrischeDatenSonstige);
         retTable.AddRow(Resources.RS_AenderungDesWirkungsgradesBeiAbweichungDerEingangsspannungVonDerNennspannung, v.ChangeOfEtaDependentOnVoltage.Round(2), "%");
         retTable.AddRow(Resources.RS_MinEinspeiseleistung, v.FeedInFrom.Round(2), Resources.RS_W);
         retTable.AddRow(Resources.RS_StandbyVerbrauch, v.StandbyConsumption.Round(2), Resources.RS_W);
         retTable.AddRow(Resources.RS_Nachtverbrauch, v.NightConsumption.Round(2), Resources.RS_W);

         retTable.AddEmptyRow();

         retTable.AddHeaderRow(Resources.RS_MPPTracker);
         retTable.AddRow(Resources.RS_LeistungsbereichKleiner20PorzentDerNennleistung, v.MatchingEtaMPP20.Round(2), "%");
         retTable.AddRow(Resources.RS_LeistungsbereichGroesser20PorzentDerNennleistung, v.MatchingEtaMPP100.Round(2), "%");

         // Total tracker count from GetNrOfMPPTrackers; it is also the reference for deciding
         // whether all trackers are of type 1, and the last number of the type 3 range.
         retTable.AddRow(Resources.RS_AnzahlMPPTracker, data.Data.DbInverter.GetNrOfMPPTrackers(), "");
         // If the type 1 count differs from the total, more than one tracker type is shown; the
         // count written is 2, raised to 3 only when type 3 trackers exist. Example: type 1 = 2,
         // type 2 = 2, type 3 = 0, total 4 gives 2.
         if (v.MPPT1_NrOf != data.Data.DbInverter.GetNrOfMPPTrackers())
         {
            int cnt = 2;
            if (v.MPPT3_NrOf > 0)
            {
               cnt = 3;
            }

            retTable.AddRow(Resources.RS_AnzahlUnterschiedlicherTracker, cnt, "");
         }

         // Four spaces put in front of the tracker row labels so they read as nested under the MPP
         // tracker section.
         var indentation = "    ";
         // Each tracker type block is written only when its count is above zero, and each starts
         // with a spacer row.
         if (v.MPPT1_NrOf > 0)
         {
            retTable.AddEmptyRow();

            // Mixed types: type 1 gets its own bold heading, a count row and the numbers it
            // covers; for example, a count of 1 gives 'MPP 1' and a count of 3 gives 'MPP 1 - 3'.
            if (v.MPPT1_NrOf != data.Data.DbInverter.GetNrOfMPPTrackers())
            {
               retTable.AddBoldRow($"{indentation}{Resources.RS_MppTrackerTyp1}");
               retTable.AddRow($"{indentation}{Resources.RS_Anzahl}", v.MPPT1_NrOf);

               var s = v.MPPT1_NrOf == 1 ? "MPP 1" : $"MPP 1 - {v.MPPT1_NrOf}";
               retTable.AddRow($"{indentation}{Resources.RS_MPPTracker}", s);
            }
            else
            {
               // Type 1 only: there is no sub-heading, and the range goes into the bold row
               // itself; a count of 4 appends '1 - 4', while a count of 1 leaves just the tracker
               // label.
               var s = v.MPPT1_NrOf == 1 ? "" : $"1 - {v.MPPT1_NrOf}";
               retTable.AddBoldRow($"{indentation}{Resources.RS_MPPTracker} {s}");
            }

            // Limits of a tracker of this type, each with its unit.
            retTable.AddRow($"{indentation}{Resources.RS_MaxEingangsstrom}", v.MPPT1_MaxCurrent.Round(2), Resources.RS_A);
            retTable.AddRow($"{indentation}{Resources.RS_MaxKurzschlussstrom}", v.MPPT1_MaxShortCircuitCurrent.Round(2), Resources.RS_A);
            retTable.AddRow($"{indentation}{Resources.RS_MaxEingangsleistung}", v.MPPT1_MaxPower.Round(2), Resources.RS_KiloWatt);
            retTable.AddRow($"{indentation}{Resources.RS_MinMPPSpannung}", v.MPPT1_U_MPP_Min.Round(2), Resources.RS_V);
            retTable.AddRow($"{indentation}{Resources.RS_MaxMPPSpannung}", v.MPPT1_U_MPP_Max.Round(2), Resources.RS_V);
         }

         if (v.MPPT2_NrOf > 0)
         {
            retTable.AddEmptyRow();

            retTable.AddBoldRow($"{indentation}{Resources.RS_MppTrackerTyp2}");
            retTable.AddRow($"{indentation}{Resources.RS_Anzahl}", v.MPPT2_NrOf);

            // Type 2 numbering continues after the type 1 trackers: with type 1 = 2, a single type
            // 2 tracker is 'MPP 3', and three of them are 'MPP 3 - 5'.
            var s = v.MPPT2_NrOf == 1 ? $"MPP {v.MPPT1_NrOf + v.MPPT2_NrOf}" : $"MPP {v.MPPT1_NrOf + 1} - {v.MPPT1_NrOf + v.MPPT2_NrOf}";
            retTable.AddRow($"{indentation}{Resources.RS_MPPTracker}", s);

            retTable.AddRow($"{indentation}{Resources.RS_MaxEingangsstrom}", v.MPPT2_MaxCurrent.Round(2), Resources.RS_A);
            retTable.AddRow($"{indentation}{Resources.RS_MaxKurzschlussstrom}", v.MPPT2_MaxShortCircuitCurrent.Round(2), Resources.RS_A);
            retTable.AddRow($"{indentation}{Resources.RS_MaxEingangsleistung}", v.MPPT2_MaxPower.Round(2), Resources.RS_KiloWatt);
            retTable.AddRow($"{indentation}{Resources.RS_MinMPPSpannung}", v.MPPT2_U_MPP_Min.Round(2), Resources.RS_V);
            retTable.AddRow($"{indentation}{Resources.RS_MaxMPPSpannung}", v.MPPT2_U_MPP_Max.Round(2), Resources.RS_V);
         }

         if (v.MPPT3_NrOf > 0)
         {
            retTable.AddEmptyRow();

            retTable.AddBoldRow($"{indentation}{Resources.RS_MppTrackerTyp3}");
            retTable.AddRow($"{indentation}{Resources.RS_Anzahl}", v.MPPT3_NrOf);

            // Type 3 numbering ends at the total tracker count: with type 1 = 2, type 2 = 2 and a
            // total of 6, two type 3 trackers give 'MPP 5 - 6', while a single one with a total of
            // 5 gives 'MPP 5'.
            var s = v.MPPT3_NrOf == 1 ? $"MPP {data.Data.DbInverter.GetNrOfMPPTrackers()}" : $"MPP {v.MPPT1_NrOf + v.MPPT2_NrOf + 1} - {data.Data.DbInverter.GetNrOfMPPTrackers()}";
            retTable.AddRow($"{indentation}{Resources.RS_MPPTracker}", s);

            retTable.AddRow($"{indentation}{Resources.RS_MaxEingangsstrom}", v.MPPT3_MaxCurrent.Round(2), Resources.RS_A);
            retTable.AddRow($"{indentation}{Resources.RS_MaxKurzschlussstrom}", v.MPPT3_MaxShortCircuitCurrent.Round(2), Resources.RS_A);
            retTable.AddRow($"{indentation}{Resources.RS_MaxEingangsleistung}", v.MPPT3_MaxPower.Round(2), Resources.RS_KiloWatt);
            retTable.AddRow($"{indentation}{Resources.RS_MinMPPSpannung}", v.MPPT3_U_MPP_Min.Round(2), Resources.RS_V);
            retTable.AddRow($"{indentation}{Resources.RS_MaxMPPSpannung}", v.MPPT3_U_MPP_Max.Round(2), Resources.RS_V);
         }

         // CreateInverterTable adds this to its container's Tables collection.
         return retTable;
      }

      /// <summary>
      /// Tabellen für alle im Projekt vorkommende Batterie-Typen erstellen.
      /// </summary>
      private ResultsTable CreateBatteryTable()
      {
         // Same container pattern as for inverters; it stays empty when neither HasBatterySystem
         // nor HasOffGrid is true.
         var retTable = InitTable(0);

         // Battery products of the battery systems are deduplicated with DbEntryMinimalComparer,
         // so a product used in several systems yields a single table.
         if (HasBatterySystem)
         {
            // bestimmen, welche Batterietypen im Projekt vorkommen
            foreach (var myData in _model.BatterySystemModel.ListOfBatterySystems.Select(e => e.BatterySystem.Battery).Distinct(new DbEntryMinimalComparer<ProductsBattery>()))
            {
               // nun zeichnen wir die Tabellen für die einzelnen Batterietypen
               retTable.Tables.Add(DoCreateSingleBatteryTable(myData));
            }
         }

         // Off-grid cluster batteries are added in the order AllBatteries gives them, with no
         // Distinct step here, after any battery-system tables.
         if (HasOffGrid)
         {
            // bestimmen, welche Batterietypen im Projekt vorkommen
            foreach (var myData in _model.ClusterConfigurationModel.AllBatteries)
            {
               // nun zeichnen wir die Tabellen für die einzelnen Batterietypen
               retTable.Tables.Add(DoCreateSingleBatteryTable(myData));
            }
         }

         return retTable;
      }

      /// <summary>
      /// Tabelle für die Daten einer einzigen Batterie.
      /// </summary>
      private ResultsTable DoCreateSingleBatteryTable(ProductsBattery data)
      {
         var retTable = InitTable(3);

         // Same pattern as the inverter table: the view model is filled from the product, then the
         // title, maker and availability rows follow.
         var v = new ProductBatteryViewModel<ProductsBattery>();
         v.SetViewModel(data);

         retTable.TableName = string.Format("{0}: {1} - {2}", Resources.RS_Batterie, v.Name, v.Version);

         retTable.AddRow(Resources.RS_Hersteller, v.Company.Name);
         retTable.AddRow(Resources.RS_Lieferbar, v.IsAvailable.ToYesNoString());

         retTable.AddEmptyRow();

         retTable.AddHeaderRow(Resources.RS_ElektrischeDaten);
         // A null resource string is replaced by an empty label.
         retTable.AddRow(Resources.RS_Batterietyp ?? "", v.BatteryType.GetDisplayName());
         retTable.AddRow(Resources.RS_Zellspannung ?? "", v.RatedVoltage, Resources.RS_V);
         retTable.AddRow(Resources.RS_AnzahlDerZellenInReihe, v.NumberOfCellsSerie, "");
         // The nominal voltage comes from GetVoltage on the product itself, not from the view
         // model like the cell voltage and cell count around it.
         retTable.AddRow(Resources.RS_Nennspannung, data.GetVoltage(), Resources.RS_V);
         retTable.AddRow(Resources.RS_Anzahl_Batteriestränge, v.NumberOfCellsParallel, "");
         retTable.AddRow(Resources.RS_Innenwiderstand, v.InternalResistance, Resources.RS_mOhm);
         // Self-discharge is stated as a percentage per month, as the simulation applies it.
         retTable.AddRow(Resources.RS_Selbstentladung, v.Selfdischarge, "[%] / " + Resources.RS_Monat);

         retTable.AddEmptyRow();
         // Lithium iron phosphate batteries show the 60 % cycle count and any other type shows the
         // 40 % one; the same flag picks both the value and the percentage in the label, so they
         // always match.
         var is60 = v.BatteryType == Models.Enums.BatteryType.LithiumIonsLithiumIronPhosphate;
         var lifeCycles = is60 ? v.LifeCycles60 : v.LifeCycles40;
         var depthOfDischarge = is60 ? "60" : "40";

         // Label example: '<durability label> (<discharge label> 60% <depth label>)'.
         retTable.AddRow(Resources.RS_HaltbarkeitLadeEntladeZyklen + " (" + Resources.RS_EntladungMitMax + " " + depthOfDischarge + "% " + Resources.RS_Entladetiefe + ")", lifeCycles, "");

         retTable.AddEmptyRow();

         // Mechanical block: dimensions in mm and weight in kg, passed without Round.
         retTable.AddHeaderRow(Resources.RS_MechanischeDaten);
         retTable.AddRow(Resources.RS_Laenge, v.Length, Resources.RS_mm);
         retTable.AddRow(Resources.RS_Breite, v.Width, Resources.RS_mm);
         retTable.AddRow(Resources.RS_Hoehe, v.Height, Resources.RS_mm);
         retTable.AddRow(Resources.RS_Gewicht, v.Weight, Resources.RS_kg);

         // CreateBatteryTable adds this to its container's Tables collection.
         return retTable;
      }
   }
}

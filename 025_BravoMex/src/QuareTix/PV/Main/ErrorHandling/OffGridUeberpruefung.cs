/*
 * Checks an off-grid project, read from the static ProjectController.ProjectModel, and collects
 * weak warnings and critical errors as Error entries. CheckAll starts a new list in the shared
 * fehlermeldungen field. It runs the backup generator check only when the system type has a
 * generator, then the cluster checks. The cluster checks end by calling the capacity-difference
 * check and the grid-phase check, so messages appear in that order. No check stops on a finding,
 * so one call can report many problems, and a list returned earlier is not touched by later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.ErrorHandling
{
    public class OffGridUeberpruefung
    {
        /// <summary>
        /// The private checks only append here and never create the list, so they rely on CheckAll
        /// having assigned a fresh one first.
        /// </summary>
        List<BravoMex.PV.Models.OldModels.Error> fehlermeldungen;

        public List<BravoMex.PV.Models.OldModels.Error> CheckAll()
        {
            this.fehlermeldungen = new List<BravoMex.PV.Models.OldModels.Error>();

            if (ProjectController.ProjectModel.SystemTypeInfo.HasBackUpGenerator)
            {
                CheckZusatzgenerator(ProjectController.ProjectModel.BackupGeneratorModel);
            }

            //Fehlermeldungen des ClusterTabs
            CheckClusterTab(ProjectController.ProjectModel.ClusterConfigurationModel, ProjectController.ProjectModel.ConsumptionModel);

            return fehlermeldungen;
        }

        private void CheckClusterTab(ClusterConfigurationModel cluster, ConsumptionModel consumption)
        {
            // Total PV generator power, reused below for the McBox size limits and for the
            // PV-to-inverter and battery-to-PV ratio checks.
            double genLeistung = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;

            // Weak warning when peak consumption power exceeds the summed power of all clusters.
            if (consumption.VerbrauchsleistungMaxkW > cluster.GesamtLeistung)
            {
                fehlermeldungen.Add(new Error(Resources.RS_Meldung_ClustersVerbrauch, ErrorType.weak));
            }

            foreach (ClusterModel thisCluster in cluster.Data.Clusters)
            {
                if (thisCluster.Data.BatteryOffGridModel.Data.Battery.IsLithium())
                {
                    // Only lithium batteries are range-checked: the string's actual total voltage
                    // must lie within the inverter's min and max input voltage, and a value equal
                    // to either bound passes.
                    if ((thisCluster.UBattGesamtIst > thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MaxInputVoltage) ||
                        (thisCluster.UBattGesamtIst < thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MinInputVoltage))
                    {
                        // The message is joined from the range text, a closing-parenthesis
                        // resource and the per-cluster please-check text.
                        fehlermeldungen.Add(new Error(Resources.rs_Spannungsbereich_Batteriewechselrichter + Resources.RS_Closing_Parantheses + string.Format(Resources.RS_BittePruefen, thisCluster.Data.ClusterName), ErrorType.crit));
                    }
                }

                // Batteries that are neither lithium nor saltwater get a weak warning per cluster
                // once they have four or more parallel strings.
                var isNotLithiumOrSalt = !thisCluster.Data.BatteryOffGridModel.Data.Battery.IsLithium() && !thisCluster.Data.BatteryOffGridModel.Data.Battery.IsSaltwater();
                var is4ParallelStrang = thisCluster.AnzahlBattStraenge > 3;

                if (isNotLithiumOrSalt && is4ParallelStrang)
                {
                    fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungEsDuerfenNichtMehrAlsDreiBatteriestraengeParallel, thisCluster.Data.ClusterName), ErrorType.weak));
                }
            }

            foreach (ClusterModel thisCluster in cluster.Data.Clusters)
            {
                // Allowed charge current is the per-inverter maximum battery current times the
                // cluster's inverter count. For example, 2 inverters at 140 give 280, so a
                // MaxLadestrom of 300 is critical.
                var sIIntBatMaxOutputCurrent = thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_MaxCurrent * thisCluster.Data.AnzahlWR.Value;

                var maxLadestrom = thisCluster.MaxLadestrom;

                if (maxLadestrom > sIIntBatMaxOutputCurrent)
                {
                    fehlermeldungen.Add(new Error(string.Format(Resources.RS_Meldung_MaxLadeStrom, sIIntBatMaxOutputCurrent, thisCluster.Data.ClusterName), ErrorType.crit));
                }
            }

            // Only the selected box is tested, and the else-if chain gives at most one message,
            // with the matching limit of 360, 110 or 55. For example, 120 with McBox12 is reported
            // against 110, while 120 with McBox36 passes.
            if (genLeistung > 360 && cluster.Data.SelectedMcBox.Data.Id == DefaultGuids.McBox36)
            {
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungMcBoxZuKlein, cluster.Data.SelectedMcBox.Data.Name, 360), ErrorType.weak));
            }
            else if (genLeistung > 110 && cluster.Data.SelectedMcBox.Data.Id == DefaultGuids.McBox12)
            {
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungMcBoxZuKlein, cluster.Data.SelectedMcBox.Data.Name, 110), ErrorType.weak));
            }
            else if (genLeistung > 55 && cluster.Data.SelectedMcBox.Data.Id == DefaultGuids.McBox6)
            {
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungMcBoxZuKlein, cluster.Data.SelectedMcBox.Data.Name, 55), ErrorType.weak));
            }

            //Fehlermeldung bei falschen Verhältnissen
            if (genLeistung / cluster.GesamtLeistung > 2)
            {
                // Reached when PV power is more than twice the total cluster power, for example 25
                // over 10 gives 2.5.
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungPVZuSILeistungZuGross, 2), ErrorType.weak)); //SI-Leistung = Batt-WR-Leistung
            }

            // Battery energy per unit of cluster power must be at least 2, so 15 kWh over 10 gives
            // 1.5 and a warning.
            if (cluster.GesamtBatterieenergieKwh / cluster.GesamtLeistung < 2)
            {
                fehlermeldungen.Add(new Error(Resources.RS_MeldungProKWSunnyIslandSolltenMindestenZweiKWhBatterieenergie, ErrorType.weak));//SI-Leistung = Batt-WR-Leistung
            }

            // The genLeistung > 0 test skips this ratio when there is no PV power instead of
            // dividing by zero. For example, 20 kWh over 5 gives 4.0, which is below 4.8 and
            // warns.
            if (genLeistung > 0 && cluster.GesamtBatterieenergieKwh / genLeistung < 4.8)
            {
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungProKWpPVLeistungWerdenMindestens48KWhBatterieenergie, 4.8), ErrorType.weak)); //SI-Leistung = Batt-WR-Leistung
            }

            // Reads Clusters[0] before testing Count, so at least one cluster must exist. Warns
            // only for one cluster with one inverter, more than one load-shedding group and a
            // backup generator.
            if (cluster.Data.Clusters[0].Data.AnzahlWR.Value == 1 && cluster.Data.Clusters.Count == 1 &&
                consumption.AnzahlGruppenMitAbwurf > 1 && ProjectController.ProjectModel.SystemTypeInfo.HasBackUpGenerator)
            {
                fehlermeldungen.Add(new Error(Resources.BeiEinzelsystemenKannNurEinLastabwurfDefiniertWerden, ErrorType.weak));
            }

            //Capacity Differenz
            CheckMaxKapDifferenz(cluster);

            // Runs the grid-phase and grid-voltage checks after all ratio and capacity messages.
            CheckDs0241(cluster);
        }

        /// <summary>
        /// Only one of the single-, two- or three-phase branches runs, tested in that order. The
        /// multi-cluster warning above it is independent of them.
        /// </summary>
        private void CheckDs0241(ClusterConfigurationModel cluster)
        {
            double netzspannung = ProjectController.ProjectModel.AcGridModel.Data.NetzSpannung.Value;

            // More than one cluster on any grid that is not three-phase gives a weak warning.
            if (!ProjectController.ProjectModel.AcGridModel.IsDreiPhasig && cluster.Data.Clusters.Count > 1)
            {
                //Fehlermeldungen
                fehlermeldungen.Add(new Error(Resources.RS_Meldung_MultiClusterSysteme, ErrorType.weak));
            }

            if (ProjectController.ProjectModel.AcGridModel.IsEinPhasig)
            {
                foreach (ClusterModel thisCluster in cluster.Data.Clusters)
                {
                    if (!thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Can1PhaseSystems())
                    {
                        fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungDerAusgewaehlteBatteriewechselrichterKannNichtInEinem, thisCluster.Data.ClusterName, 1), ErrorType.crit));
                    }
                    else
                    {
                        // On a single-phase grid the cluster's inverter count may not exceed the
                        // inverter's single-phase parallel maximum.
                        int maxCluster = thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.MaxNumberParallel1Phase;

                        if (maxCluster < thisCluster.Data.AnzahlWR.Value)
                        {
                            fehlermeldungen.Add(new Error(string.Format(Resources.RS_Meldung_1PhasigeSysteme, 1, maxCluster), ErrorType.crit));
                        }
                    }

                    // Rated AC voltage must equal the grid voltage exactly.
                    if (netzspannung != thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_RatedVoltage)
                    {
                        fehlermeldungen.Add(new Error(Resources.RS_Meldung_ClusterNetzspannung, ErrorType.crit));

                    }
                }
            }
            else if (ProjectController.ProjectModel.AcGridModel.IsZweiPhasig)
            {
                foreach (ClusterModel thisCluster in cluster.Data.Clusters)
                {
                    if (!thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Can2PhaseSystems())
                    {
                        fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungDerAusgewaehlteBatteriewechselrichterKannNichtInEinem, thisCluster.Data.ClusterName, 2), ErrorType.crit));
                    }
                    else
                    {
                        // The two-phase limit is twice the per-phase parallel maximum, so a
                        // maximum of 2 allows 4 inverters. Within that limit the count must be
                        // exactly 2 or 4, so 3 fails with the count message, and each cluster gets
                        // at most one of these two messages.
                        int maxCluster = thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.MaxNumberParallel2Phase * 2;

                        if (maxCluster < thisCluster.Data.AnzahlWR.Value)
                        {
                            fehlermeldungen.Add(new Error(string.Format(Resources.RS_Meldung_1PhasigeSysteme, 2, maxCluster), ErrorType.crit));
                        }
                        else if ((thisCluster.Data.AnzahlWR.Value != 2) && (thisCluster.Data.AnzahlWR.Value != 4))
                        {
                            fehlermeldungen.Add(new Error(string.Format(Resources.RS_Meldung_Anzahl2Phasig, thisCluster.Data.ClusterName), ErrorType.crit));
                        }
                    }

                    // Two-phase grids accept an inverter rated at the grid voltage or at double
                    // it, so a grid of 120 accepts 120 or 240.
                    if ((netzspannung != thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_RatedVoltage) && (netzspannung * 2 != thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_RatedVoltage))
                    {
                        fehlermeldungen.Add(new Error(Resources.RS_Meldung_ClusterNetzspannung, ErrorType.crit));
                    }
                }
            }
            else if (ProjectController.ProjectModel.AcGridModel.IsDreiPhasig)
            {
                // Inverter Ids already reported for too many clusters. For example, three clusters
                // sharing an inverter whose three-phase maximum is 2 produce one message, not
                // three.
                List<Guid> maxMultiGuidList = new List<Guid>();

                foreach (ClusterModel thisCluster in cluster.Data.Clusters)
                {
                    if (!thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Can3PhaseSystems())
                    {
                        fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungDerAusgewaehlteBatteriewechselrichterKannNichtInEinem, thisCluster.Data.ClusterName, 3), ErrorType.crit));
                    }

                    // A three-phase cluster must have exactly three inverters.
                    if (thisCluster.Data.AnzahlWR.Value != 3)
                    {
                        fehlermeldungen.Add(new Error(string.Format(Resources.RS_Meldung_3PhasigeSysteme, thisCluster.Data.ClusterName), ErrorType.crit));
                    }

                    // The name is null when the inverter is not a DbEntryMinimal, and
                    // string.Format then inserts empty text for it.
                    var bezeichnung = (thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid as DbEntryMinimal)?.Name;
                    var maxParallel3Phase = thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.MaxNumberParallel3Phase;

                    if (cluster.Data.Clusters.Count > maxParallel3Phase && !maxMultiGuidList.Contains(thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id))
                    {
                        fehlermeldungen.Add(new Error(string.Format(Resources.RS_Meldung_ZuVielCluster, bezeichnung, maxParallel3Phase), ErrorType.crit));
                        maxMultiGuidList.Add(thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id);
                    }

                    if (netzspannung != thisCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_RatedVoltage)
                    {
                        fehlermeldungen.Add(new Error(Resources.RS_Meldung_ClusterNetzspannung, ErrorType.crit));
                    }
                }
            }
        }

        /// <summary>
        /// The controller built from the generator and consumption models supplies the allowed
        /// current and power bounds used below.
        /// </summary>
        private void CheckZusatzgenerator(BackupGeneratorModel bgModel)
        {
            BackupGeneratorController BgController = new BackupGeneratorController(bgModel, ProjectController.ProjectModel.ConsumptionModel);

            AcGridModel AcGridModel = ProjectController.ProjectModel.AcGridModel;

            double netzspannung = AcGridModel.Data.NetzSpannung.Value;

            // Single- and three-phase grids require the generator's rated voltage to equal the
            // grid voltage exactly.
            if (AcGridModel.IsEinPhasig || AcGridModel.IsDreiPhasig)
            {
                if (netzspannung != bgModel.Data.ProductsGenerator.AC_RatedVoltage)
                {
                    fehlermeldungen.Add(new Error(Resources.RS_Meldung_Zusatzgenerator_Netzspannung, ErrorType.crit));
                }
            }
            else if (AcGridModel.IsZweiPhasig)
            {
                // A single-phase generator passes at grid voltage or double it, and a two-phase
                // generator only at double. Other phase counts are not voltage-checked on a
                // two-phase grid. For example, on a 120 grid a two-phase generator rated 120 is
                // critical.
                var EinphasigeZusatzgeneratorenSind2Phasig = bgModel.Data.ProductsGenerator.NumberOfPhases == 1 && netzspannung != bgModel.Data.ProductsGenerator.AC_RatedVoltage && netzspannung * 2 != bgModel.Data.ProductsGenerator.AC_RatedVoltage;
                var ZweiPhasigeZusatzgeneratorenSind2Phasig = bgModel.Data.ProductsGenerator.NumberOfPhases == 2 && netzspannung * 2 != bgModel.Data.ProductsGenerator.AC_RatedVoltage;

                if (EinphasigeZusatzgeneratorenSind2Phasig || ZweiPhasigeZusatzgeneratorenSind2Phasig)
                {
                    fehlermeldungen.Add(new Error(Resources.RS_Meldung_Zusatzgenerator_Netzspannung, ErrorType.crit));
                }
            }

            // Phase counts must match: three-phase grids need 3 phases and single-phase grids need
            // 1. Two-phase grids reject only three-phase generators, in the separate check below.
            if (bgModel.Data.ProductsGenerator.NumberOfPhases != 3 && AcGridModel.IsDreiPhasig)
            {
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungXphZusatzgenerator, 3, 3), ErrorType.crit));
            }
            else if (bgModel.Data.ProductsGenerator.NumberOfPhases != 1 && AcGridModel.IsEinPhasig)
            {
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungXphZusatzgenerator, 1, 1), ErrorType.crit));
            }

            if (bgModel.Data.ProductsGenerator.NumberOfPhases == 3 && AcGridModel.IsZweiPhasig)
            {
                fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungXphZusatzgenerator, 2, 2), ErrorType.crit));
            }

            //Die roundings bitte nicht entfernen! Rundung war nötig um der zuweisung des Generatorstromes
            if (Math.Round(bgModel.Data.GeneratorCurrent) < Math.Round(BgController.MinStrom) || bgModel.Data.GeneratorCurrent.Round(1) > BgController.MaxStrom.Round(1))
            {
                // The lower bound compares both values after Math.Round to whole numbers, so 9.6
                // against a MinStrom of 10.4 (both 10) passes. The upper bound compares both
                // values after the Round(1) extension.
                fehlermeldungen.Add(new Error(Resources.RS_MeldungDerEingegebeneGeneratorstromLiegtNichtIm, ErrorType.weak));
            }

            // Power bounds are checked only when consumption exists. A value outside the allowed
            // range is critical, otherwise a value outside the recommended range is weak, so at
            // most one message results.
            if (ProjectController.ProjectModel.ConsumptionModel.Verbrauch.Vorhanden)
            {
                if (bgModel.Data.ProductsGenerator.AC_RatedPower > BgController.MaxLeistung || bgModel.Data.ProductsGenerator.AC_RatedPower < BgController.MinLeistung)
                {
                    fehlermeldungen.Add(new Error(Resources.RS_Meldung_ZusatzgeneratorNichtZulässig, ErrorType.crit));
                }
                else if (bgModel.Data.ProductsGenerator.AC_RatedPower > BgController.MaxEmpLeistung ||
                         bgModel.Data.ProductsGenerator.AC_RatedPower < BgController.MinEmpLeistung)
                {
                    fehlermeldungen.Add(new Error(Resources.RS_Meldung_ZusatzgeneratorNichtEmpfohlen, ErrorType.weak));
                }
            }
        }

        /// <summary>
        /// Each pass takes the first remaining cluster as reference and flags every remaining
        /// cluster whose capacity differs from it by 30% or more. It then drops the reference, so
        /// each pair is reported once. For example, reference 10 kWh flags 6 (0.4) but not 8 (0.2).
        /// The body runs before Count is tested and removes index 0, so at least one cluster is
        /// required.
        /// </summary>
        private void CheckMaxKapDifferenz(ClusterConfigurationModel cluster)
        {

            // Works on a copy so the RemoveAt calls do not alter the model's cluster list.
            var filteredCluster = cluster.Data.Clusters.ToList();
            do
            {
                //Prüfung der erlaubten Kapazitätsdifferenz (und der erzeugung der Fehlermeldung)
                var clustersWithkapDifferenz = filteredCluster.FindAll(w => Math.Abs(1 - w.BattKapKWh / filteredCluster[0].BattKapKWh) >= 0.3);
                if (clustersWithkapDifferenz.Count > 0)
                {
                    foreach (var thisCluster in clustersWithkapDifferenz)
                    {
                        fehlermeldungen.Add(new Error(string.Format(Resources.RS_MeldungDieMaximalZulaessigeKapazitaetsdifferenz, filteredCluster[0].Data.ClusterName, thisCluster.Data.ClusterName), ErrorType.weak));
                    }
                }
                filteredCluster.RemoveAt(0);
            } while (filteredCluster.Count > 0);
        }
    }
}

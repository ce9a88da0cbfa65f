/*
 * Suggests off-grid battery inverter and battery layouts for the current project. The constructor
 * reads peak consumption power, its duration, the phase count and the grid voltage from the
 * project model, and these values drive every later step. GetnumberInv loads the inverter
 * catalogue and passes it to GetSortedInvCluster. That method filters the catalogue by phase
 * system and voltage, then sizes each inverter type to cover the peak, giving one group of
 * clusters per type. A chosen group is later passed to GetVerschaltung with a battery list, which
 * works out series and parallel battery counts per cluster and merges repeated clusters through
 * MakeSortedList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.Common;
using QuareTix.PV.Common;
using BravoMex.PV.ProjectModel;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace QuareTix.PV.Main.Cluster
{
    public class BatteryInvConfigurationController : IBatteryInvConfigurationController
    {
        private readonly int numberOfPhases;
        private readonly float gridVoltage;
        private readonly double maxDayConsumption;
        private readonly double bestRange;

        #region public

        public BatteryInvConfigurationController()
       {
            // Rounded to whole watts, this is the demand every inverter group must reach and the
            // divisor for PercentigeUse.
            maxDayConsumption = ProjectController.ProjectModel.ConsumptionModel.VerbrauchsleistungMaxWatt.Round(0);
            // Passed to GetBattinvpower as the autonomy time, so it decides which inverter power
            // rating is used for sizing.
            bestRange = ProjectController.ProjectModel.ConsumptionModel.VerbrauchsleistungMaxZeit;
            numberOfPhases = ProjectController.ProjectModel.AcGridModel.Data.AnzahlPhasen.Value;
            gridVoltage = ProjectController.ProjectModel.AcGridModel.Data.NetzSpannung.Value.ToFloat();
        }

        public string Phasen
        {
            get {
                // Two phases are shown as split phase, and any other count goes into the formatted
                // phase string.
                return numberOfPhases == 2 ? BravoMex.Infrastructure.Resources.Properties.Resources.RS_SplitPhase : string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Phasig, numberOfPhases);
            }
        }

        public string Leistung
        {
            get {
                // Joins the peak power, formatted with one decimal place, and its duration with a
                // slash.
                return maxDayConsumption.ToUserValueAndUnitWithDecimalPlaces(1, Quantity.Leistung) + "/" + bestRange;
            }
        }

        public string Spannung
        {
            get { return ((double)gridVoltage).ToUserValueAndUnitWithDecimalPlaces(0, Quantity.Spannung); }
        }

        public List<List<Cluster>> GetnumberInv(out string info)
        {

            info = string.Empty;

            // Without consumption data or a positive peak nothing can be sized, so an empty list
            // and an explanatory message are returned.
            if (!ProjectController.ProjectModel.ConsumptionModel.Verbrauch.Vorhanden ||
                ProjectController.ProjectModel.ConsumptionModel.VerbrauchsleistungMaxWatt <= 0)
            {
                info = BravoMex.Infrastructure.Resources.Properties.Resources.RS_MeldungKeinVerbrauch;
                return new List<List<Cluster>>();
            }

            // Hidden catalogue entries are included. The descending rated-power order only
            // survives as the tie order of the stable final sort in GetSortedInvCluster.
            var batteryInverterList = BravoMex.PV.Main.Controller.Database.Controller.GetDbEntriesInLatestVersion<ProductsBatteryInverterOffgrid>(ProgramManagement.Ini.Db.Users.Ids, includeFlags: DatabaseAccessFlags.IncludeFlags.IncludeHidden )
                    .OrderByDescending(k=>k.AC_RatedPower_25C).ToList();

            List<List<Cluster>> clusterList = GetSortedInvCluster(batteryInverterList);
            if (clusterList.Count == 0)
            {
                info = BravoMex.Infrastructure.Resources.Properties.Resources.RS_KeineBatterieWRVerschaltung;
                return new List<List<Cluster>>();
            }
            return clusterList;
        }

        #endregion

        #region private
        /// <summary>
        /// this function decides which power of battInv should be used
        /// according to the autonomy time
        /// </summary>
        private double GetBattinvpower(ProductsBatteryInverterOffgrid inverter, double autonomiezeit)
        {
            // Example: 0.5 uses the 30-minute rating, 0.75 the 60-minute rating and 2 the
            // continuous rating at 25 °C.
            if (autonomiezeit <= 0.5)
                return inverter.AC_30MinPower;
            if (autonomiezeit <= 1)
                return inverter.AC_60MinPower;
            else
                return inverter.AC_RatedPower_25C;
        }

        private Cluster GetInvCluster(ProductsBatteryInverterOffgrid inverter, double actualBattinvpower, double maxDayConsumption, int parallelCount)
        {
             // This is a ratio, not a percent: two inverters of 3000 W against a 5000 W peak give
             // 1.2. The cluster carries no battery yet, and its series, parallel and group counts
             // are set to one.
             double percentageUsed= (actualBattinvpower * parallelCount)/maxDayConsumption;
             //cluster class has AnzahlWR,WRType,Battnumber_Serie,Battnumber_Parallel,BattType,PercentigeUse
             return new Cluster(parallelCount, inverter, 1,1,null, percentageUsed,1);
        }
        /// <summary>
        /// this function finds the battery inverter clusters that fit the phase system and grid voltage
        /// 
        /// further it calculates for multiple battinv together how much % of day consumption is done
        /// 
        /// </summary>
        /// <param name="batteryInverterList"></param>
        /// <returns></returns>
         private List<List<Cluster>> GetSortedInvCluster(List<ProductsBatteryInverterOffgrid> batteryInverterList)
         {
             // The unconverted grid voltage is compared with each inverter's rated voltage and
             // shadows the float field.
             var gridVoltage = ProjectController.ProjectModel.AcGridModel.Data.NetzSpannung.Value;
             List<List<Cluster>> clusterList = new List<List<Cluster>>(); 
             
             // The list is filtered in place, so the caller's list shrinks too.
             if (numberOfPhases == 1)
                 batteryInverterList.RemoveAll(i => !i.Can1PhaseSystems());
             if (numberOfPhases == 2)
                 batteryInverterList.RemoveAll(i => !i.Can2PhaseSystems());
             if (numberOfPhases == 3)
                 batteryInverterList.RemoveAll(i => !i.Can3PhaseSystems());

             // Single- and three-phase inverters must match the grid voltage exactly.
             if (numberOfPhases == 1 || numberOfPhases == 3)
             {
                 batteryInverterList.RemoveAll(i => i.AC_RatedVoltage != gridVoltage);
             }
             else if (numberOfPhases == 2)
             {
                 // In a split-phase system an inverter may be rated for the grid voltage (phase to
                 // neutral) or twice it, as the off-grid check accepts.
                 batteryInverterList.RemoveAll(i => i.AC_RatedVoltage != gridVoltage && i.AC_RatedVoltage != gridVoltage * 2);
             }

             if (numberOfPhases == 1)
             {
                 foreach (var batteryInv in batteryInverterList)
                 {
                     List<Cluster> clusters = new List<Cluster>();
                     var invSpezPower = GetBattinvpower(batteryInv, bestRange);
                     // Counts up one inverter at a time until the total reaches the peak or the
                     // count passes the type's parallel limit. Example: 2000 W with a 5000 W peak
                     // and limit 4 stops at 3 (6000 W). With limit 2 it also stops at 3, which is
                     // above the limit, so the type is dropped.
                     int count = 1;
                     while (invSpezPower * count < maxDayConsumption && count <= batteryInv.MaxNumberParallel1Phase)
                     {
                         count = count + 1;
                     }

                     //if max number of battinv >chosen amount
                     if (count <= batteryInv.MaxNumberParallel1Phase)
                     {
                         clusters.Add(GetInvCluster(batteryInv, invSpezPower, maxDayConsumption, count));

                     }
                     if (clusters.Count > 0)
                     {
                         clusterList.Add(clusters);
                     }
                 }
             }
             else if (numberOfPhases == 2)
             {
                 foreach (var batteryInv in batteryInverterList)
                 {
                     List<Cluster> clusters = new List<Cluster>();
                    
                     var invSpezPower = GetBattinvpower(batteryInv, bestRange);
                     // Split phase uses two inverters, or four when two fall short. The type is
                     // kept only if the chosen count covers the peak and fits within twice its
                     // per-phase parallel limit. Example: 3000 W against 5000 W keeps two
                     // inverters.
                     int count = 2;
                     if (invSpezPower * count < maxDayConsumption)
                     {
                         count = 4;

                     }

                     //if max number of battinv >chosen amount
                     if (invSpezPower * count >= maxDayConsumption && batteryInv.MaxNumberParallel2Phase * 2 >= count)
                    {
                          clusters.Add(GetInvCluster(batteryInv, invSpezPower, maxDayConsumption, count));
                    }
                     if (clusters.Count > 0)
                     {
                         clusterList.Add(clusters);
                     }
                 }

             }
             else if ((numberOfPhases == 3))
             {
                 foreach (var batteryInv in batteryInverterList)
                 {
                     List<Cluster> clusters = new List<Cluster>();
                   
                     var invSpezPower = GetBattinvpower(batteryInv, bestRange);
                     int count = 3;
                   // With a limit of one set, a single three-inverter cluster is kept only if it
                   // covers the peak.
                   if (batteryInv.MaxNumberParallel3Phase==1)//if there cant be mroe than 1 battinv 
                   {
                       if (invSpezPower*count>=maxDayConsumption)
                       {clusters.Add(GetInvCluster(batteryInv, invSpezPower, maxDayConsumption, 3));}
                   }
                   else
                   {
                       clusters.Add(GetInvCluster(batteryInv, invSpezPower, maxDayConsumption, 3));//there has to be 1 battinv to calc battpower
                       // Each further set of three adds another identical three-inverter cluster,
                       // so the group lists one cluster per set. Example: 1000 W with a 5000 W
                       // peak and limit 3 moves the count from 3 to 6, giving two clusters of 0.6
                       // each (sum 1.2).
                       while (invSpezPower*count< maxDayConsumption && count<(batteryInv.MaxNumberParallel3Phase*3))
                       {
                           count= count + 3;
                           clusters.Add(GetInvCluster(batteryInv, invSpezPower, maxDayConsumption, 3));
                       }
                       // A group that still falls short after reaching the limit is discarded.
                       if (invSpezPower * count < maxDayConsumption)
                       {
                           clusters.Clear();
                       }
                   }

                     if (clusters.Count>0)
                     {
                         clusterList.Add(clusters);
                     }
                 }
             }

             // Kept groups reach the peak, so sorting by ascending summed PercentigeUse puts the
             // least oversized layouts first. Ties go to the group with fewer clusters.
             return clusterList.OrderBy(i=>i.Sum(k=>k.PercentigeUse)).ThenBy(i=>i.Count).ToList();
         }
        #endregion

        /// <summary>
        /// For each candidate battery, sizes batteries against the given inverter clusters. Returns
        /// one merged cluster list per battery that suits all of them, smallest total capacity
        /// first.
        /// </summary>
        public List<List<Cluster>> GetVerschaltung(double autonomieZeit, int auslegungsfenster, List<ProductsBattery> batterieListe, List<Cluster> batterieWR, out string infos)
        {
            infos = "";
            double actual = 0d;
            ConsumptionListModel verbrauch = ProjectController.ProjectModel.ConsumptionModel.Verbrauch;
            // auslegungsfenster selects the daily energy. Above 1 it picks month index
            // auslegungsfenster - 2 (3 gives index 1), 1 picks the month of peak power, and
            // anything else uses the mean of all data values times 24.
            if (auslegungsfenster > 1)
            {
                actual = verbrauch.TagesDurchschnittFuerMonat(auslegungsfenster - 2);
            }
            else if (auslegungsfenster == 1)
            {
                actual = verbrauch.TagesDurchschnittFuerMonat(verbrauch.MonatMitMaximalerLeistung);
            }
            else
            {
                actual = verbrauch.Data.Average() * 24;
            }

            List<List<Cluster>> ergebnisliste = new List<List<Cluster>>();
            foreach (ProductsBattery battery in batterieListe)
            {
                double battCapa = battery.CapacityAt10; //Wh capacity at 10h
                // Total group count of the inverter clusters, stored on every battery cluster
                // built below.
                int battBatteriesOverAll = batterieWR.Sum(i=>i.Haeufigkeit);
          
                 List<Cluster> batteriekap = new List<Cluster>();
                // Summed rated power of all inverters, used to split the daily energy between
                // clusters.
                var InvTotalPower = batterieWR.Sum(i => i.AnzahlWR * i.WRType.AC_RatedPower_25C);

                foreach (Cluster inv in batterieWR)
                {
                
                    //inverter input voltage must be a multiple of the battery voltage 12v 24v 48v
                    int invMaxVolt = battery.IsLithium() ? inv.WRType.Batt_MaxInputVoltage.Round(0).ToInt() : (int)inv.WRType.Batt_RatedInputVoltage;
                    int invMinVolt = inv.WRType.Batt_MinInputVoltage.Round(0).ToInt();
                    // Rated voltage times cells in series, truncated to an int.
                    int battVoltage = (int)(battery.RatedVoltage * battery.NumberOfCellsSerie);

                    int multiplier;
                    //for lithium batteries; invert input voltage must be multiple of bat output voltage divisible,must not be same
                    //for lead; invert input voltage must be multiple of bat output voltage divisible,can be same
                    if (battery.IsLithium())
                    {
                        // For lithium, this takes the largest whole number of batteries whose
                        // voltage stays strictly between the inverter's minimum and maximum input.
                        // Example: max 58 V, min 40 V and a 12 V battery give 4 (48 V). With max
                        // 60 V, 5 × 12 reaches the maximum and the cluster is skipped.
                        multiplier = (invMaxVolt / battVoltage);
                        if (multiplier * battVoltage >= invMaxVolt)
                        {
                            continue;
                        }
                        if (multiplier * battVoltage <= invMinVolt)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        int remainder;
                        // For lead, the inverter's rated input must be an exact multiple of the
                        // battery voltage: 48 V over 12 V gives 4 in series, while 48 V over 36 V
                        // is skipped.
                        multiplier = Math.DivRem(invMaxVolt, battVoltage, out remainder);
                        if (remainder != 0)
                        {
                            continue;
                        }
                    }

                    //if there are multiple same inverters,ratio is number*(pwr of invter/pwr of all inv)
                    double diff = inv.AnzahlWR*inv.WRType.AC_RatedPower_25C/InvTotalPower;
                    double battEnergyOutput = battVoltage * battCapa * multiplier; //energyoutput of multiplierxbatteries(series)

                    double actualRequiredBattAutonomie = (actual*diff) * autonomieZeit;//amt of power required for batteryinverter
                    // Strings are sized to 80 % of their output. Example: 10000 Wh with share 0.5
                    // and autonomy 2 needs 10000. With 12 V, capacity 100 and 4 in series a string
                    // yields 4800, or 3840 at 80 %, so 3 strings are placed in parallel.
                    int parallelCount = (int)Math.Ceiling(actualRequiredBattAutonomie / (battEnergyOutput * 0.8));//80% dod of lead batteries;
                    // Lead layouts that need more than three parallel strings are rejected, while
                    // lithium has no such limit.
                    if (battery.IsLithium() || parallelCount <= 3)
                    {
                        batteriekap.Add(new Cluster(inv.AnzahlWR, inv.WRType, multiplier, parallelCount, battery, inv.PercentigeUse, battBatteriesOverAll));
                         
                        // Capacity of one battery times all batteries in the layout, later used to
                        // rank the results.
                        batteriekap.Last().BatterieCapacity = parallelCount * multiplier * battCapa;
                    }
                }

                // A battery is kept only when every inverter cluster received a layout, since
                // skipped clusters leave the list shorter.
                if (batteriekap.Count >= batterieWR.Count)
                {
                    ergebnisliste.Add(MakeSortedList(batteriekap));
                }
            }
            // Results are ordered by summed battery capacity, smallest first.
            return (from list in ergebnisliste
                    orderby list.Sum(i => i.BatterieCapacity)
                    select list).ToList();
        }

        /// <summary>
        /// Collapses each run of adjacent clusters with the same inverter type, inverter count and
        /// battery into the run's last cluster. That cluster gets Haeufigkeit set to the run length
        /// and PercentigeUse scaled by it, and series and parallel counts are not compared. The
        /// input clusters are modified. Example: three identical three-inverter clusters become one
        /// with Haeufigkeit 3 and triple use.
        /// </summary>
        private List<Cluster> MakeSortedList(List<Cluster> list)
        {
            int haeufigkeit = 1;

            var DupliLessList = new List<Cluster>();
            for (int i = 0; i < list.Count; i++)
            {
                // A single cluster is returned as the same list, with its Haeufigkeit and
                // PercentigeUse left unchanged.
                if ( list.Count == 1)
                {
                    DupliLessList = list;
                }
                else if (i < (list.Count - 1))
                {
                    // Only neighbouring entries are compared, so equal clusters with a different
                    // one between them stay separate.
                    if (list[i].WRType == list[i + 1].WRType && list[i].AnzahlWR == list[i + 1].AnzahlWR &&
                        list[i].BattType == list[i + 1].BattType)
                    {
                        haeufigkeit++;
                    }
                    else
                    {
                        list[i].Haeufigkeit = haeufigkeit;
                       
                        list[i].PercentigeUse = list[i].PercentigeUse * haeufigkeit;
                        haeufigkeit = 1;
                        DupliLessList.Add(list[i]);
                    }
                }
                else
                {
                    list[i].Haeufigkeit = haeufigkeit;
                    list[i].PercentigeUse = list[i].PercentigeUse * haeufigkeit;
                    haeufigkeit = 1;
                    DupliLessList.Add(list[i]);
                }

            }
            return DupliLessList;
        }
    }
}

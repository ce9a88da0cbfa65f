/*
 * Plans automatic stringing of PV module areas onto inverters and returns candidate PV systems.
 * Berechne resets the per-run state and takes one of two paths. With a single area,
 * AnalyzeInverters collects the module counts each inverter configuration can take, those counts
 * are expanded to their multiples, and BuildPvSystems pairs two counts that together use every
 * module. With several areas, each parallel combination of each inverter gets one WrBerechnung per
 * area, and their MPP list choices are enumerated as a mixed-radix number through
 * PrepareCombinations, TryDecodeCombination and EvaluateCombinations. The instance fields carry
 * state between these steps, so the steps must run in this order within one Berechne call; the
 * public checks test finished WrModel objects against relative or absolute limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using QuareTix.Common;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.Infrastructure.Resources.Properties;

namespace PvSystemPlanning
{
    internal class AutomaticVsPlanner
    {

        /// <summary>
        /// Module counts offered by the analysed inverter configurations. AnalyzeInverters fills it
        /// and appends a zero entry as the partner for a count that uses every module;
        /// ExpandModuleCandidates then adds the multiples.
        /// </summary>
        private readonly List<ModulAutomaticVs> moduleCandidates;

        /// <summary>
        /// On the single-area path, one entry per inverter configuration that produced
        /// combinations; on the multi-area path, one entry per area of the current parallel
        /// combination. An entry's position is the WRIndex of its candidates and fixes the order of
        /// the MPP list offsets.
        /// </summary>
        private readonly List<WrBerechnung> wrCalculations;

        /// <summary>
        /// Counts whose complement to totalModuleCount is also a candidate count; BuildPvSystems
        /// pairs each count with that complement.
        /// </summary>
        private readonly List<int> matchingModuleCounts;

        private AutomaticVsDTO Settings
        {
            get;
            set;
        }

        /// <summary>
        /// Tracker count of the current parallel entry. Decoded combinations and the assembled
        /// tracker lists are trimmed or rejected against it.
        /// </summary>
        private int availableMppCount;

        /// <summary>
        /// Number of digits in a combination index, one per WrBerechnung.
        /// </summary>
        private int calculationCount;

        /// <summary>
        /// Place values of the mixed-radix combination index; ComputeDivisors fills them.
        /// </summary>
        private int[] combinationDivisors;

        /// <summary>
        /// PrepareCombinations sets this before enumeration starts; MppAreEqual reads it.
        /// </summary>
        private InverterWrapper inverterWrapper;

        private int totalModuleCount;

        /// <summary>
        /// Product of the MPP list counts of all calculations, which is how many index values
        /// EvaluateCombinations walks; it becomes zero if any calculation has no lists.
        /// </summary>
        private int combinationCount;

        private List<int> distinctModuleCounts;

        /// <summary>
        /// Systems of the multi-area path; CalculateMultiAreaSystems recreates the list and
        /// EvaluateCombinations fills it.
        /// </summary>
        private List<AutomaticPvSystem> results;

        public bool AllowMixedStrings;

        /// <summary>
        /// Only ever switched on, once any WrBerechnung reports NurDieWichtigsten; Berechne does
        /// not reset it.
        /// </summary>
        public bool HasOnlyKeyCombinations;

        /// <summary>
        /// The MPP lists of all calculations, concatenated. The last value of an entry is the key
        /// passed to GetMpp. The earlier values, unless -1, are counted against availableMppCount
        /// or checked for reuse.
        /// </summary>
        private List<int[]> MppLists
        {
            get;
            set;
        }

        /// <summary>
        /// Start position in MppLists of each calculation's lists, in ascending order; for example,
        /// list counts 3 and 4 give offsets 0 and 3.
        /// </summary>
        private List<int> MppListOffsets
        {
            get;
            set;
        }

        /// <summary>
        /// Whenever this callback returns true, the current step ends early and keeps what it has
        /// built so far.
        /// </summary>
        private PvSystemBoundary.SetLabel progressCallback;

        /// <summary>
        /// Static, so every planner instance shares this count; Berechne resets it and
        /// BuildPvSystems raises it once per system for progress reports.
        /// </summary>
        private static int systemCounter;

        /// <summary>
        /// Only creates the lists and stores the DTO; nothing is computed until Berechne is called.
        /// </summary>
        public AutomaticVsPlanner(AutomaticVsDTO parameter)
        {
            wrCalculations = new List<WrBerechnung>();
            moduleCandidates = new List<ModulAutomaticVs>();
            distinctModuleCounts = new List<int>();
            matchingModuleCounts = new List<int>();
            this.Settings = parameter;
            AllowMixedStrings = true;
            HasOnlyKeyCombinations = false;
        }

        /// <summary>
        /// The variation of the string length the caller is trying: the trackers' key layouts
        /// (WrBerechnung's limitDir) take the optimal number in series plus this.
        /// </summary>
        public int ModulReihe;

        /// <summary>
        /// Finds the PV systems of the inverters for the areas: for one area by pairing the
        /// module counts the inverters can take, for several areas by combining the trackers of
        /// each inverter over the areas. Progress goes to the DTO's VerschaltungsFortschritt;
        /// cancelling there or through the token returns what was found so far.
        /// </summary>
        public List<AutomaticPvSystem> Berechne(CancellationToken stopEvent)
        {
            var fortschritt = Settings.VerschaltungsFortschritt;
            progressCallback = fortschritt != null ? new PvSystemBoundary.SetLabel(fortschritt.SetLabelMethod) : null;
            // Reset here because the counter is static and may still hold a count from an earlier
            // run.
            systemCounter = 0;
            // These lists are cleared so that a repeated call on the same instance starts with no
            // candidates.
            wrCalculations.Clear();
            moduleCandidates.Clear();
            matchingModuleCounts.Clear();
            // Every area's module count contributes, so on the single-area path this equals that
            // one area's count.
            totalModuleCount = Settings.Arealiste.Sum(area => area.Value.Modulanzahl);

            return Settings.Arealiste.Count == 1
                ? CalculateSingleAreaSystems(stopEvent)
                : CalculateMultiAreaSystems(stopEvent);
        }

        /// <summary>
        /// Depends on inverterWrapper, so only code that runs after PrepareCombinations may read
        /// it.
        /// </summary>
        private bool MppAreEqual
        {
            get
            {
                return inverterWrapper.MppAreEqual;
            }
        }

        /// <summary>
        /// Builds one system for each candidate pairing whose two counts add up to
        /// totalModuleCount. A zero partner contributes nothing, so a count equal to the total
        /// gives a system with one result object. The method stops early and returns the partial
        /// list on a progress stop, on more than 5,000,000 systems, or when memory runs out.
        /// </summary>
        private List<AutomaticPvSystem> BuildPvSystems()
        {
            List<AutomaticPvSystem> list = new List<AutomaticPvSystem>();
            if (matchingModuleCounts.Count == 0)
            {
                return list;
            }
            List<IGrouping<int, ModulAutomaticVs>> list2 = (from modul in moduleCandidates
                group modul by modul.Anzahl).ToList();
            foreach (int anzahl in matchingModuleCounts)
            {
                // Find returns null when a count is absent. Each matching count was chosen because
                // its complement is also present; for a count equal to the total, that complement
                // is the appended zero candidate.
                IGrouping<int, ModulAutomaticVs> modulGroup = list2.Find((IGrouping<int, ModulAutomaticVs> modul) => modul.Key == anzahl);
                IGrouping<int, ModulAutomaticVs> anModul = list2.Find((IGrouping<int, ModulAutomaticVs> modul) => modul.Key == totalModuleCount - anzahl);
                try
                {
                    foreach (ModulAutomaticVs item in modulGroup)
                    {
                        foreach (ModulAutomaticVs item2 in anModul)
                        {
                            // Skips pairing a configuration with itself. For example, with a total
                            // of 20 and a count of 10, the candidate with WRIndex 2 and KombiIndex
                            // 5 is not combined with that same entry from the complement group.
                            // The zero candidate has WRIndex -1 and is never skipped.
                            if (item.WRIndex != -1 && item.WRIndex == item2.WRIndex && item.KombiIndex == item2.KombiIndex)
                            {
                                continue;
                            }
                            AutomaticPvSystem automaticPvSystem = new AutomaticPvSystem();
                            if (modulGroup.Key != 0)
                            {
                                automaticPvSystem.Add(item.ErgObj);
                            }
                            if (anModul.Key != 0)
                            {
                                automaticPvSystem.Add(item2.ErgObj);
                            }
                            list.Add(automaticPvSystem);
                            systemCounter++;
                        }
                    }
                    // Reports progress after each matching count; a true answer returns the
                    // systems built so far.
                    if (progressCallback != null && progressCallback(0, 0, matchingModuleCounts.IndexOf(anzahl), matchingModuleCounts.Count, systemCounter, "", "", -999))
                    {
                        return list;
                    }
                    // Caps the result size; the cap is reported through the callback before the
                    // list is returned.
                    if (list.Count > 5000000)
                    {
                        progressCallback?.Invoke(0, 0, matchingModuleCounts.IndexOf(anzahl), matchingModuleCounts.IndexOf(anzahl), systemCounter, "", "", -999);
                        return list;
                    }
                }
                catch (OutOfMemoryException)
                {
                    // Returns the systems built before memory ran out.
                    return list;
                }
            }
            return list;
        }

        /// <summary>
        /// Decodes index o into one global MppLists index per calculation and writes them into m.
        /// It returns false when the choice overuses trackers. Example: with list counts 3 and 4,
        /// the divisors are 4 and 1 and the offsets are 0 and 3; for o = 7, the first digit is 7/4
        /// = 1, giving index 1, and the remainder 3 gives index 3 + 3 = 6, so m = [1, 6].
        /// </summary>
        private bool TryDecodeCombination(int[] m, long o)
        {
            long num = o;
            List<int> list = new List<int>();
            int num2 = 0;
            for (int num3 = 0; num3 < calculationCount; num3++)
            {
                int num4 = Convert.ToInt32(num / combinationDivisors[num3]);
                int num5 = num4 + MppListOffsets[num3];
                if (num3 != 0 && MppAreEqual && m[num3 - 1] > num5)
                {
                    return false;
                }
                // The last value is the GetMpp key, not a slot, so it is left out of the checks.
                int num6 = MppLists[num5].Length - 1;
                int[] array = MppLists[num5].Take(num6).ToArray();
                if (MppAreEqual)
                {
                    // With equal trackers, only how many slots are used matters, and the running
                    // total over all calculations may not exceed availableMppCount.
                    int num7 = array.Count((int entry) => entry != -1);
                    num2 += num7;
                    if (num2 > availableMppCount)
                    {
                        return false;
                    }
                }
                else
                {
                    // Otherwise each slot value may be claimed by only one calculation; the check
                    // runs across all calculations of this index.
                    for (int num8 = 0; num8 < num6; num8++)
                    {
                        if (array[num8] != -1)
                        {
                            if (list.Contains(array[num8]))
                            {
                                return false;
                            }
                            list.Add(array[num8]);
                        }
                    }
                }
                m[num3] = num5;
                // Removes this digit's share, so the next, smaller divisor decodes the remainder.
                num -= num4 * combinationDivisors[num3];
            }
            return true;
        }

        /// <summary>
        /// The four steps build on each other's fields and must run in this order. A stop during
        /// analysis returns an empty list.
        /// </summary>
        private List<AutomaticPvSystem> CalculateSingleAreaSystems(CancellationToken stopEvent)
        {
            if (!AnalyzeInverters(stopEvent))
            {
                return new List<AutomaticPvSystem>();
            }
            ExpandModuleCandidates();
            CollectDistinctModuleCounts();
            FindMatchingModuleCounts();
            return BuildPvSystems();
        }

        private void CollectDistinctModuleCounts()
        {
            distinctModuleCounts = (from modul in moduleCandidates
                select modul.Anzahl).Distinct().ToList();
            distinctModuleCounts.Sort();
        }

        /// <summary>
        /// Walks every combination index and turns each valid decoding into a single-inverter
        /// WrModel. A model is kept in results only if its quantity can be applied and its power
        /// and current are within the absolute limits. Cancellation ends the walk with the results
        /// found so far.
        /// </summary>
        private void EvaluateCombinations(CancellationToken stopEvent)
        {
            if (combinationCount == 0)
            {
                return;
            }
            int[] array = new int[calculationCount];
            ComputeDivisors();
            // The loop counter is long, so each index passes through the division in
            // TryDecodeCombination as a long.
            for (long num = 0L; num < combinationCount; num++)
            {
                if (stopEvent.IsCancellationRequested)
                {
                    return;
                }
                if (TryDecodeCombination(array, num))
                {
                    AutomaticPvSystem automaticPvSystem = new AutomaticPvSystem();
                    WrModel aWrModel = new WrModel();
                    aWrModel.Data.Quantity = 1;
                    List<MPPTrackerConfiguration> list = new List<MPPTrackerConfiguration>();
                    // Starts with the first calculation's limits and is overwritten for each
                    // chosen list, so the last calculation's limits are the ones checked.
                    WrGrenzen aWrGrenzen = wrCalculations[0].Grenzen;
                    int[] array2 = array;
                    foreach (int index in array2)
                    {
                        if (stopEvent.IsCancellationRequested)
                        {
                            return;
                        }
                        int[] source = MppLists[index];
                        // Maps the global list index back to its WrBerechnung through the offsets.
                        int index2 = GetCalculationIndex(index);
                        aWrGrenzen = wrCalculations[index2].Grenzen;
                        aWrModel.Data.Inverter = wrCalculations[index2].GetInverter;
                        list.AddRange(wrCalculations[index2].GetMpp(source.Last()));
                    }
                    // Drops free trackers, the first one each time, until the count fits; for
                    // example, 5 trackers with 4 available lose the first free one.
                    while (list.Count > availableMppCount)
                    {
                        list.Remove(list.First((MPPTrackerConfiguration anMPP) => anMPP.Data.Strings.IsFree));
                    }
                    // Unless the settings allow free trackers, any model that still has one is
                    // discarded.
                    if (!Settings.IsFreeMpp && list.Any((MPPTrackerConfiguration anMPP) => anMPP.Data.Strings.IsFree))
                    {
                        continue;
                    }
                    int num2 = 0;
                    foreach (MPPTrackerConfiguration item in list)
                    {
                        if (stopEvent.IsCancellationRequested)
                        {
                            return;
                        }
                        // With equal trackers, RelatedMpps are renumbered in order across all
                        // trackers; for example, trackers with 2 and 1 related entries get 0, 1
                        // and 2.
                        if (MppAreEqual)
                        {
                            for (int j = 0; j < item.Data.RelatedMpps.Count; j++)
                            {
                                item.Data.RelatedMpps[j] = num2;
                                num2++;
                            }
                        }
                        // The new tracker takes its string count, series length and area from the
                        // first string only, and is bound to this model's configuration GUID.
                        MPPTrackerConfiguration mPPTrackerConfiguration = new MPPTrackerConfiguration(item.Data.Strings[0].Data.Strings, item.Data.Strings[0].Data.NumberInSeries, item.Data.Strings[0].Data.ModuleAreaID, aWrModel.Data.InverterConfigurationGuid);
                        mPPTrackerConfiguration.Data.RelatedMpps.AddRange(item.Data.RelatedMpps);
                        InsertMppSorted(aWrModel, mPPTrackerConfiguration);
                        aWrModel.AddConnectedModulAreaID(item.Data.Strings[0].Data.ModuleAreaID);
                        aWrModel.RemoveEmptyMpPs();
                    }
                    aWrModel.Data.Inverter.ParallelEntry = aWrModel.ParallelList;
                    // The system receives the model before the limit check, but only systems
                    // within limits reach results.
                    if (TryApplyQuantity(aWrModel))
                    {
                        automaticPvSystem.Add(aWrModel);
                        if (IsWithinLimits(aWrGrenzen, aWrModel))
                        {
                            results.Add(automaticPvSystem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The limits are rounded to 3 decimals before comparison, while the sums are rounded by
        /// their own methods.
        /// </summary>
        private bool IsWithinLimits(WrGrenzen aWrGrenzen, WrModel aWrModel)
        {
            double num = CalculateTotalPower(aWrModel);
            if (num > aWrGrenzen.AbsMaxLeistung.Round(3))
            {
                return false;
            }
            if (num < aWrGrenzen.AbsMinLeistung.Round(3))
            {
                return false;
            }
            if (CalculateTotalCurrent(aWrModel) > aWrGrenzen.AbsMaxStromWR.Round(3))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sums, for each tracker, the area's MPP current times the string count of its first
        /// string, rounded to 2 decimals. Example: 9.5 A with 2 strings plus 9.5 A with 1 string
        /// gives 28.5.
        /// </summary>
        private double CalculateTotalCurrent(WrModel aWrModel)
        {
            double num = 0.0;
            for (int i = 0; i < aWrModel.Data.ListOfMppTrackers.Count; i++)
            {
                num += Settings.Arealiste[aWrModel.Data.ListOfMppTrackers[i].Data.Strings[0].Data.ModuleAreaID].StromImMpp * (double)aWrModel.Data.ListOfMppTrackers[i].Data.Strings[0].Data.Strings;
            }
            return num.Round(2);
        }

        /// <summary>
        /// Sums, over every string, the tracker's module count times the string's deviation from
        /// the nominal DC voltage, scaled by the inverter's efficiency change per percent. Example:
        /// 20 modules in series at 30 V give 600 V against a nominal 580 V; with 0.5 % and 40
        /// modules, the string adds 40 × 20 × 0.005 = 4.
        /// </summary>
        public double CalculateVoltageLoss(WrModel aWrModel)
        {
            double nominalVoltageDC = aWrModel.Data.Inverter.Data.DbInverter.NominalVoltageDC;
            double num = aWrModel.Data.Inverter.Data.DbInverter.ChangeOfEtaDependentOnVoltage / 100.0;
            double num2 = 0.0;
            foreach (MPPTrackerConfiguration listOfMppTracker in aWrModel.Data.ListOfMppTrackers)
            {
                foreach (SingleConfiguration @string in listOfMppTracker.Data.Strings)
                {
                    double spannungImMpp = Settings.Arealiste[@string.Data.ModuleAreaID].SpannungImMpp;
                    num2 += Math.Abs((double)listOfMppTracker.Data.Strings.NrOfModules * (spannungImMpp * (double)@string.Data.NumberInSeries - nominalVoltageDC) * num);
                }
            }
            return num2;
        }

        /// <summary>
        /// Sums connected modules times the area's nominal power for each area, rounding each
        /// product to 2 decimals; for example, 20 × 0.4 gives 8.0.
        /// </summary>
        public double CalculateTotalPower(WrModel aWrModel)
        {
            double num = 0.0;
            foreach (KeyValuePair<Guid, int> item in aWrModel.VerschalteteModuleProModulfeld)
            {
                Area value = Settings.Arealiste[item.Key];
                if (value != null)
                {
                    num += ((double)item.Value * value.NennleistungInKW).Round(2);
                }
            }
            return num;
        }

        /// <summary>
        /// When the model does not use every module, each connected area's module count divided by
        /// the modules used in it (integer division) must give the same factor, which becomes the
        /// quantity. Example: 40 of 20 and 30 of 15 both give 2, so the quantity is 2; 40 of 20 and
        /// 30 of 10 give 2 and 3, so the method returns false.
        /// </summary>
        private bool TryApplyQuantity(WrModel aWrModel)
        {
            if (totalModuleCount != aWrModel.Modulanzahl)
            {
                int num = -1;
                foreach (KeyValuePair<Guid, int> item in aWrModel.VerschalteteModuleProModulfeld)
                {
                    int num2 = Settings.Arealiste[item.Key].Modulanzahl / item.Value;
                    if (num != -1 && num != num2)
                    {
                        return false;
                    }
                    num = num2;
                }
                aWrModel.Data.Quantity = num;
            }
            return true;
        }

        /// <summary>
        /// Keeps trackers ascending by their first RelatedMpps value; on a tie, the new tracker
        /// goes after the existing ones.
        /// </summary>
        private void InsertMppSorted(WrModel aWrModel, MPPTrackerConfiguration aMPP)
        {
            for (int i = 0; i < aWrModel.Data.ListOfMppTrackers.Count; i++)
            {
                if (aWrModel.Data.ListOfMppTrackers[i].Data.RelatedMpps[0] > aMPP.Data.RelatedMpps[0])
                {
                    aWrModel.Data.ListOfMppTrackers.Insert(i, aMPP);
                    return;
                }
            }
            aWrModel.Data.ListOfMppTrackers.Add(aMPP);
        }

        /// <summary>
        /// Place values run from the last calculation backwards. Example: list counts 2, 3 and 4
        /// give divisors 12, 4 and 1.
        /// </summary>
        private void ComputeDivisors()
        {
            combinationDivisors = new int[wrCalculations.Count];
            int num = 1;
            for (int i = 0; i < wrCalculations.Count; i++)
            {
                combinationDivisors[wrCalculations.Count - 1 - i] = num;
                num *= wrCalculations[wrCalculations.Count - 1 - i].MppListen().Count;
            }
        }

        /// <summary>
        /// Concatenates the lists of all calculations, records offsets, the index range and the
        /// tracker budget, then creates the wrapper and enumerates. A stop during preparation skips
        /// both the wrapper and the enumeration.
        /// </summary>
        private void PrepareCombinations(ParallelEintrag aPara, ProductsPVInverter thisInverter, CancellationToken stopEvent)
        {
            int num = 0;
            combinationCount = 1;
            MppLists = new List<int[]>();
            MppListOffsets = new List<int>();
            calculationCount = wrCalculations.Count;
            availableMppCount = aPara.Count;
            foreach (WrBerechnung item in wrCalculations)
            {
                if (stopEvent.IsCancellationRequested)
                {
                    return;
                }
                List<int[]> list = item.MppListen();
                MppLists.AddRange(list);
                MppListOffsets.Add(num);
                num += list.Count;
                combinationCount *= list.Count;
            }
            // Must come before EvaluateCombinations, because decoding reads MppAreEqual from this
            // wrapper.
            inverterWrapper = new InverterWrapper(thisInverter, aPara);
            EvaluateCombinations(stopEvent);
        }

        /// <summary>
        /// For each inverter and each of its single-area parallel entries, it keeps the
        /// WrBerechnung objects that found combinations and collects their module counts. It
        /// returns false when progress or the token asks to stop.
        /// </summary>
        private bool AnalyzeInverters(CancellationToken stopEvent)
        {
            KeyValuePair<Guid, Area> keyValuePair = Settings.Arealiste.ElementAt(0);
            Area value = keyValuePair.Value;
            foreach (ProductsPVInverter inverter in Settings.Inverters)
            {
                if (progressCallback != null && progressCallback(Settings.Inverters.IndexOf(inverter) + 1, Settings.Inverters.Count, 0, 0, 0, inverter.Name, "", -999))
                {
                    return false;
                }
                if (stopEvent.IsCancellationRequested)
                {
                    return false;
                }
                // Changes the operating mode on the inverter object in the settings list itself,
                // from 1 to 2, for inverters with more than four trackers.
                if (inverter.GetNrOfMPPTrackers() > 4 && inverter.ParallelOperating == 1)
                {
                    inverter.ParallelOperating = 2;
                }
                foreach (ParallelEintrag item in GetParallelCombinations(inverter, 1))
                {
                    if (stopEvent.IsCancellationRequested)
                    {
                        return false;
                    }
                    WrBerechnung aWrBerechnung = new WrBerechnung(inverter, value, item, Settings, AllowMixedStrings, ModulReihe);
                    if (aWrBerechnung.FillCombinations(value.AreaId, stopEvent))
                    {
                        wrCalculations.Add(aWrBerechnung);
                        // The index of the calculation just added becomes the WRIndex of these
                        // candidates, which BuildPvSystems uses to skip self-pairs.
                        moduleCandidates.AddRange(aWrBerechnung.GetPossibleModulNumbers(wrCalculations.Count - 1));
                    }
                    HasOnlyKeyCombinations = HasOnlyKeyCombinations || aWrBerechnung.NurDieWichtigsten;
                }
                if (progressCallback != null && progressCallback(Settings.Inverters.IndexOf(inverter) + 1, Settings.Inverters.Count, 0, 0, 0, "", "", -999))
                {
                    return false;
                }
            }
            if (progressCallback != null && progressCallback(0, 0, 0, 0, 0, string.Format(Resources.RS_XWechselrichterAnalysiert, Settings.Inverters.Count), "", -999))
            {
                return false;
            }
            // The zero candidate lets a single configuration that uses every module pair with
            // nothing.
            if (moduleCandidates.Count > 0)
            {
                moduleCandidates.Add(new ModulAutomaticVs(0, -1, -1));
            }
            return true;
        }

        /// <summary>
        /// Builds the parallel entries for this inverter's tracker count, spread over anzahl areas,
        /// in its operating mode.
        /// </summary>
        private List<ParallelEintrag> GetParallelCombinations(ProductsPVInverter thisInverter, int anzahl)
        {
            return new ParallelbetriebKombinationen(thisInverter.GetNrOfMPPTrackers(), anzahl, (InverterWrapper.Parallelbetrieb)thisInverter.ParallelOperating).GetKombinationen;
        }

        /// <summary>
        /// For every inverter and every parallel entry, builds one WrBerechnung per area. Only when
        /// all of them find combinations are their MPP lists enumerated into results. A progress
        /// stop returns the results found so far.
        /// </summary>
        private List<AutomaticPvSystem> CalculateMultiAreaSystems(CancellationToken stopEvent)
        {
            int num = Settings.Arealiste.Count;
            results = new List<AutomaticPvSystem>();
            foreach (ProductsPVInverter inverter in Settings.Inverters)
            {
                List<ParallelEintrag> list = GetParallelCombinations(inverter, num);
                // Progress total: areas times parallel entries; num3 counts every area visit,
                // skipped ones included, so it can reach this total.
                int num2 = num * list.Count;
                int num3 = 0;
                foreach (ParallelEintrag item in GetParallelCombinations(inverter, num))
                {
                    bool flag = true;
                    // Cleared for each parallel entry, so the enumeration only sees this entry's
                    // per-area calculations.
                    wrCalculations.Clear();
                    foreach (KeyValuePair<Guid, Area> item2 in Settings.Arealiste)
                    {
                        num3++;
                        // After one area fails, the remaining areas are only counted for progress.
                        if (!flag)
                        {
                            continue;
                        }
                        WrBerechnung aWrBerechnung = new WrBerechnung(inverter, item2.Value, item, Settings, AllowMixedStrings, ModulReihe);
                        if (!aWrBerechnung.FillCombinations(item2.Key, stopEvent))
                        {
                            flag = false;
                            continue;
                        }
                        if (progressCallback != null && progressCallback(num3, num2, 0, 0, 0, inverter.Name, "", -999))
                        {
                            return results;
                        }
                        HasOnlyKeyCombinations = HasOnlyKeyCombinations || aWrBerechnung.NurDieWichtigsten;
                        wrCalculations.Add(aWrBerechnung);
                    }
                    if (progressCallback != null && progressCallback(num3, num2, results.Count, 1, 0, inverter.Name, "", -999))
                    {
                        return results;
                    }
                    if (flag)
                    {
                        PrepareCombinations(item, inverter, stopEvent);
                    }
                    if (progressCallback != null && progressCallback(num3, num2, results.Count, 1, 0, inverter.Name, "", -999))
                    {
                        return results;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Returns the last calculation whose offset is not above index. Example: with offsets [0,
        /// 3, 7], index 5 gives 1.
        /// </summary>
        private int GetCalculationIndex(int index)
        {
            int result = 0;
            for (int i = 0; i < MppListOffsets.Count; i++)
            {
                if (MppListOffsets[i] > index)
                {
                    result = i - 1;
                    break;
                }
                result = i;
            }
            return result;
        }

        /// <summary>
        /// Walks only the original candidates, backwards from their last index, so the appended
        /// multiples are not expanded again. Each non-zero count gets its multiples up to the
        /// total, and then every candidate is filled from wrCalculations.
        /// </summary>
        private void ExpandModuleCandidates()
        {
            for (int num = moduleCandidates.Count - 1; num >= 0; num--)
            {
                if (moduleCandidates[num].Anzahl != 0)
                {
                    // Example: a total of 20 and a count of 6 give floor(3.33) = 3, so 12 and 18
                    // are added.
                    int num2 = Convert.ToInt32(Math.Floor((double)totalModuleCount * 1.0 / (double)moduleCandidates[num].Anzahl));
                    for (int i = 2; i <= num2; i++)
                    {
                        moduleCandidates.Add(new ModulAutomaticVs(moduleCandidates[num].Anzahl * i, moduleCandidates[num].WRIndex, moduleCandidates[num].KombiIndex));
                    }
                }
            }
            foreach (ModulAutomaticVs item in moduleCandidates)
            {
                item.Fill(wrCalculations);
            }
        }

        /// <summary>
        /// First collects counts equal to the total. Then it adds counts whose complement to the
        /// total is smaller or equal and also present, so each pair is listed once under its larger count.
        /// </summary>
        private void FindMatchingModuleCounts()
        {
            // Counts that already use every module come first and are paired later with the zero
            // group.
            matchingModuleCounts.AddRange(distinctModuleCounts.Where(MatchesTotalModuleCount).ToList());
            SortedList<int, int> sortedList = new SortedList<int, int>();
            foreach (int item in distinctModuleCounts)
            {
                sortedList.Add(item, item);
            }
            // Starts at the second count, so the smallest one, which is 0 when the zero candidate
            // exists, is never taken as the larger partner. Example: a total of 20 with counts [0,
            // 8, 12, 18] adds only 12, whose complement 8 is present.
            for (int i = 1; i < distinctModuleCounts.Count; i++)
            {
                int num = distinctModuleCounts[i];
                int num2 = totalModuleCount - num;
                if (num2 <= num && sortedList.ContainsKey(num2))
                {
                    matchingModuleCounts.Add(num);
                }
            }
        }

        /// <summary>
        /// Checks a model against the relative power and current limits and the inverter's DC
        /// power, then checks each used tracker with IsMppValid.
        /// </summary>
        public bool IsWrModelValid(WrModel aWrModel)
        {
            WrGrenzen wrGrenzen = new WrGrenzen(new WRGrenzenDTO
            {
                AbsMaxFaktor = Settings.AbsMaxFaktor,
                RelMaxFaktor = Settings.RelMaxFaktor,
                AbsMinFaktor = Settings.AbsMinFaktor,
                RelMinFaktor = Settings.RelMinFaktor,
                AbsMaxIWr = Settings.AbsMaxIWr,
                RelMaxIWr = Settings.RelMaxIWr,
                MaxCurrentDC = aWrModel.Data.Inverter.Data.DbInverter.MaxCurrentDC,
                MaxDCPower = aWrModel.Data.Inverter.Data.DbInverter.MaxDC_Power,
                Wirkleistung = aWrModel.Data.Inverter.WirkleistungInKW(Settings.VerschiebeFaktor)
            });
            double num = CalculateTotalPower(aWrModel);
            double num2 = CalculateTotalCurrent(aWrModel);
            // The DC power limit is divided by 1000 before it is compared with the total power.
            bool flag = num <= wrGrenzen.RelMaxLeistung.Round(3) && num >= wrGrenzen.RelMinLeistung.Round(3) && num2 <= wrGrenzen.RelMaxStromWR.Round(3) && num <= wrGrenzen.GetWRGrenzenDTO.MaxDCPower / 1000.0;
            if (!flag)
            {
                return false;
            }
            // Free trackers are skipped, but i still counts them, so i stays the tracker's
            // position for the MPP wrapper lookup.
            for (int i = 0; i < aWrModel.Data.ListOfMppTrackers.Count; i++)
            {
                if (aWrModel.Data.ListOfMppTrackers[i].Data.Strings.IsFree)
                {
                    continue;
                }
                MPPTrackerConfiguration mPPTrackerConfiguration = aWrModel.Data.ListOfMppTrackers[i];
                int stringCountNotEmpty = mPPTrackerConfiguration.Data.Strings.GetStringCountNotEmpty(false);
                int maxNumbersInSeries = mPPTrackerConfiguration.Data.Strings.GetMaxNumbersInSeries(true);
                // Once flag is false, the && skips IsMppValid for the remaining trackers.
                flag = flag && IsMppValid(stringCountNotEmpty, maxNumbersInSeries, aWrModel.Data.Inverter, Settings.Arealiste[mPPTrackerConfiguration.Data.Strings[0].Data.ModuleAreaID], i);
            }
            return flag;
        }

        /// <summary>
        /// Builds tracker limits from the area and the settings. The tracker passes if strings
        /// times series length lies in the relative tolerance, the series length is within the
        /// relative bounds and the string count appears in StrangListe(false).
        /// </summary>
        private bool IsMppValid(int anzahlStrings, int anzahlInReihe, InverterWrapper thisInverter, Area anArea, int mppPos)
        {
            MppGrenzen mppGrenzen = new MppGrenzen(new MppGrenzenDTO
            {
                Inverter = thisInverter,
                ModulMaxSystemspannung = anArea.MaxSystemspannung,
                ErhoehungU0 = anArea.ErhoehungU0,
                NennleistungInKw = anArea.NennleistungInKW,
                SpannungImMpp = anArea.SpannungImMpp,
                StromImMpp = anArea.StromImMpp,
                Strom_Kurzschluss = anArea.StromKurzSchluss,
                MppWrapper = thisInverter.MppWrapperListe[mppPos],
                spannungen = anArea.PruefstellenResult,
                AbsMaxFaktor = Settings.AbsMaxFaktor,
                RelMaxFaktor = Settings.RelMaxFaktor,
                AbsMinFaktor = Settings.AbsMinFaktor,
                AbsMaxMppUFaktor = Settings.AbsMaxMppUFaktor,
                RelMaxMppUFaktor = Settings.RelMaxMppUFaktor,
                AbsMinMppUFaktor = Settings.AbsMinMppUFaktor,
                RelMinMppUFaktor = Settings.RelMinMppUFaktor,
                AbsMaxIwr = Settings.AbsMaxIWr,
                RelMaxIwr = Settings.RelMaxIWr,
                MaxSystemspannung = Settings.MaxSystemspannung,
                VerschiebeFaktor = Settings.VerschiebeFaktor,
                Iec60364K1 = Settings.Iec60364K1
            });
            return mppGrenzen.IsToleranceAreaRelMpp(anzahlStrings * anzahlInReihe) && anzahlInReihe <= mppGrenzen.RelMaxInReihe && anzahlInReihe >= mppGrenzen.RelMinInReihe && mppGrenzen.StrangListe(false).Contains(anzahlStrings);
        }

        /// <summary>
        /// Same tests as IsWithinLimits, but with limits built from the settings and the model's
        /// own inverter.
        /// </summary>
        public bool IsWrModelWithinAbsoluteLimits(WrModel aWrModel)
        {
            WrGrenzen wrGrenzen = new WrGrenzen(new WRGrenzenDTO
            {
                AbsMaxFaktor = Settings.AbsMaxFaktor,
                RelMaxFaktor = Settings.RelMaxFaktor,
                AbsMinFaktor = Settings.AbsMinFaktor,
                RelMinFaktor = Settings.RelMinFaktor,
                AbsMaxIWr = Settings.AbsMaxIWr,
                RelMaxIWr = Settings.RelMaxIWr,
                MaxCurrentDC = aWrModel.Data.Inverter.Data.DbInverter.MaxCurrentDC,
                MaxDCPower = aWrModel.Data.Inverter.Data.DbInverter.MaxDC_Power,
                Wirkleistung = aWrModel.Data.Inverter.WirkleistungInKW(Settings.VerschiebeFaktor)
            });
            double num = CalculateTotalPower(aWrModel);
            double num2 = CalculateTotalCurrent(aWrModel);
            return num <= wrGrenzen.AbsMaxLeistung.Round(3) && num >= wrGrenzen.AbsMinLeistung.Round(3) && num2 <= wrGrenzen.AbsMaxStromWR.Round(3);
        }

        private bool MatchesTotalModuleCount(int modul)
        {
            return modul == totalModuleCount;
        }
    }
}

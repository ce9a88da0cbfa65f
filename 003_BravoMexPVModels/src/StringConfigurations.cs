/*
 * Models the strings wired to one MPP tracker as a list of sub-string entries plus a shared flag
 * that says whether entries are chained into series strings. When the flag is set, entries are
 * grouped into strings by their StrangNr. When it is clear, each entry is its own string. The
 * counting methods build on GetStringsWithSubstrings and NrOfModules to derive module totals,
 * series lengths and power-optimizer usage. New entries are always created through one private
 * factory, so each entry carries a PowerOptimizer object even when no optimizer product is chosen.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.Models
{
    public class StringConfigurations : List<SingleConfiguration>
    {
        public StringConfigurationData Data { get; set; }

        public StringConfigurations() : base()
        {
            Data = new StringConfigurationData();
        }

        /// <summary>
        /// Starts with a single entry whose StrangNr is 0.
        /// </summary>
        public StringConfigurations(int numberStrings, int numberInSerie, Guid moduleAreaID, Guid mppTrackerId, Guid inverterConfigurationGuid, bool optimizer = false) : this()
        {
            Add(GetAPolyverschaltungWithOnePowerOptimizer(numberStrings, numberInSerie, moduleAreaID, mppTrackerId, inverterConfigurationGuid, 0, optimizer));
        }


        [JsonIgnore]
        public bool StringsInSeries
        {
            get => Data.StringsInSeries;
            // Any assignment, true or false, resets every entry to one parallel string in group 0,
            // so the earlier grouping is dropped.
            set
            {
                Data.StringsInSeries = value;
                foreach (var p in this)
                {
                    p.Data.Strings = 1;
                    p.Data.StrangNr = 0;
                }
            }
        }

        /// <summary>
        /// True as soon as any one entry has an optimizer object with a product set.
        /// </summary>
        [JsonIgnore]
        public bool HasPowerOptimizer
        {
            get
            {
                foreach (var p in this)
                {
                    if (p.Data.PowerOptimizer != null && p.Data.PowerOptimizer.ProductPowerOptimizer != null)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// An empty list yields true, because no entry fails the check.
        /// </summary>
        [JsonIgnore]
        public bool HasPowerOptimizerInAllSubstrings
        {
            get
            {
                foreach (var p in this)
                {
                    if (p.Data.PowerOptimizer == null || p.Data.PowerOptimizer.ProductPowerOptimizer == null)
                        return false;
                }

                return true;
            }
        }

        [JsonIgnore]
        public bool IsFree => NrOfModules == 0;

        /// <summary>
        /// Each entry counts Strings × NumberInSeries, multiplied by the optimizer's AnzahlModule
        /// when that entry has an optimizer. For example, 2 strings of 5 with AnzahlModule 2 give
        /// 20.
        /// </summary>
        [JsonIgnore]
        public int NrOfModules
        {
            get
            {
                int addmodules = 1;
                int nrOfModules = 0;
                foreach (var sc in this)
                {
                    addmodules = 1;
                    if (sc.HasPowerOptimizer)
                        addmodules = sc.Data.PowerOptimizer.AnzahlModule;
                    nrOfModules += (sc.Data.Strings * sc.Data.NumberInSeries * addmodules);
                }
                return nrOfModules;
            }
        }

        [JsonIgnore]
        public bool HasAnyPowerOptimizerInStrings
        {
            get
            {
                foreach (var p in this)
                    if (p.Data.PowerOptimizer != null && p.Data.PowerOptimizer.ProductPowerOptimizer != null)
                        return true;

                return false;
            }
        }

        /// <summary>
        /// The new entry always starts with 1 string of 10 modules in group nr.
        /// </summary>
        public SingleConfiguration AddStrangAndNr(Guid mppTrackerId, Guid inverterConfigurationGuid, Guid moduleAreaID, int nr, bool withpoweroptimizer)
        {
            var strang = GetAPolyverschaltungWithOnePowerOptimizer(1, 10, moduleAreaID, mppTrackerId, inverterConfigurationGuid, nr, withpoweroptimizer);
            Add(strang);

            return strang;
        }

        /// <summary>
        /// An entry that is not in the list is ignored.
        /// </summary>
        public void DeleteString(SingleConfiguration strang)
        {
            var index = IndexOf(strang);
            if (index >= 0)
            {
                RemoveAt(index);
                // If series mode leaves one entry or none, the flag is cleared through the setter,
                // which also resets the remaining entry.
                if (StringsInSeries && Count <= 1)
                    StringsInSeries = (Count > 1);
            }
        }

        /// <summary>
        /// Returns one list per string. In series mode, entries are bucketed by StrangNr, and empty
        /// buckets are created for any gaps. With StrangNr values 0 and 2, three buckets are built
        /// and the middle one is empty. By default, buckets without modules are then dropped.
        /// </summary>
        public List<StringConfigurations> GetStringsWithSubstrings(bool withemptystrings = false)
        {
            var strings = new List<StringConfigurations>();
            if (Data.StringsInSeries)
            {
                for (int i = 0; i < Count; i++)
                {
                    var sc = this[i];
                    while (sc.Data.StrangNr >= strings.Count)
                    {
                        var newStrang = new StringConfigurations();
                        strings.Add(newStrang);
                    }
                    strings[sc.Data.StrangNr].Add(sc);
                }
            }
            else
            {
                foreach (var p in this)
                {
                    var strang = new StringConfigurations();
                    strang.Add(p);
                    strings.Add(strang);
                }
            }

            if (!withemptystrings)
                strings = strings.Where(s => s.NrOfModules > 0).ToList();

            return strings;
        }

        /// <summary>
        /// Merges an entry into entry i only when every entry from i+1 up to it matches i. The
        /// Strings counts are added and the later entry is removed. For A A B A, only the first two
        /// A entries merge, giving A(2) B A, because B breaks the run to the last A.
        /// </summary>
        public void GleicheStraengeZusammenfassen()
        {
            for (var i = 0; i < Count; i++)
            {
                for (var j = Count - 1; j > i; j--)
                {
                    if (this[j].isEqual(this[i]))
                    {
                        bool equal = false;
                        if (Math.Abs(j - i) > 1)
                        {
                            // The flag set here blocks the merge whenever a non-matching entry
                            // lies between i and j.
                            for (var k = j; k > i; k--)
                                if (!this[k].isEqual(this[i]))
                                    equal = true;
                        }
                        if (!equal)
                        {
                            this[i].Data.Strings = this[i].Data.Strings + this[j].Data.Strings;
                            RemoveAt(j);
                        }
                    }
                }
            }
        }

        public bool HasModuleAreaID(Guid moduleAreaID)
        {
            bool result = false;
            foreach (var x in this)
                result = result || x.Data.ModuleAreaID == moduleAreaID;

            return result;
        }

        /// <summary>
        /// Lists distinct IDs in the order they first appear.
        /// </summary>
        public List<Guid> GetModuleAreaIDs()
        {
            var result = new List<Guid>();
            foreach (var p in this)
            {
                if (!result.Contains(p.Data.ModuleAreaID))
                    result.Add(p.Data.ModuleAreaID);
            }

            return result;
        }

        /// <summary>
        /// Sums series length over the given entries without multiplying by Strings. When onlyPO is
        /// true, the optimizer module factor is not applied.
        /// </summary>
        public int GetNumbersInSeriesProStrang(List<SingleConfiguration> strang, bool onlyPO)
        {
            int result = 0;

            foreach (var p in strang)
            {
                int moPO = 1;
                if (p.HasPowerOptimizer && !onlyPO)
                    moPO = p.Data.PowerOptimizer.AnzahlModule;

                result += (p.Data.NumberInSeries * moPO);
            }

            return result;
        }

        /// <summary>
        /// Adds Strings × NumberInSeries × inverterCount to the entry for each optimizer product,
        /// matched by product Id rather than by reference. A matching entry is removed and re-added
        /// under its existing key with the summed count.
        /// </summary>
        public void GetUsedPowerOptimizerWithCount(int inverterCount, List<SingleConfiguration> strang, Dictionary<ProductsPowerOptimizer, int> list)
        {
            foreach (var p in strang)
            {
                if (p.HasPowerOptimizer)
                {
                    if (list.Where(p1 => p1.Key.Id.Equals(p.Data.PowerOptimizer.ProductPowerOptimizer.Id)).ToList().Count == 0)
                        list.Add(p.Data.PowerOptimizer.ProductPowerOptimizer, p.Data.Strings * p.Data.NumberInSeries * inverterCount);
                    else
                    {
                        var kvp = list.FirstOrDefault(p1 => p1.Key.Id.Equals(p.Data.PowerOptimizer.ProductPowerOptimizer.Id));
                        var test = kvp.Value + p.Data.Strings * p.Data.NumberInSeries * inverterCount;
                        list.Remove(kvp.Key);
                        list.Add(kvp.Key, test);
                    }
                }
            }
        }

        public PowerOptimizer GetFirstPOInString(List<SingleConfiguration> strang)
        {
            foreach (var p in strang)
                if (p.HasPowerOptimizer)
                    return p.Data.PowerOptimizer;

            return null;
        }

        /// <summary>
        /// Only strings that contain modules are searched.
        /// </summary>
        public PowerOptimizer GetFirstPOInMPP()
        {
            foreach (var s in GetStringsWithSubstrings())
            {
                foreach (var p in s)
                {
                    if (p.HasPowerOptimizer)
                        return p.Data.PowerOptimizer;
                }
            }

            return null;
        }

        public int GetMaxNumbersInSeries(bool withPowerOptimizerModules) => GetNumbersInSeries(withPowerOptimizerModules).Max();

        /// <summary>
        /// Gives one series length per string that has modules. For entries with 4 and 6 modules,
        /// where the second has AnzahlModule 2, the result is 16 with the flag set and 10 without
        /// it.
        /// </summary>
        public List<int> GetNumbersInSeries(bool withPowerOptimizerModules)
        {
            var result = new List<int>();

            var substrings = GetStringsWithSubstrings();
            foreach (var substring in substrings)
            {
                var sum = 0;
                foreach (var p in substring)
                {
                    var moPO = 1;
                    if (p.HasPowerOptimizer & withPowerOptimizerModules)
                        moPO = p.Data.PowerOptimizer.AnzahlModule;

                    sum += (p.Data.NumberInSeries * moPO);
                }

                if (sum > 0)
                    result.Add(sum);
            }

            // no string filled
            if (result.Count == 0)
                result.Add(0);

            return result;
        }

        public int GetMinNumbersInSeries(bool withPowerOptimizerModules) => GetNumbersInSeries(withPowerOptimizerModules).Min();

        /// <summary>
        /// Returns one value per distinct module area. The dictionary indexer throws if an area ID
        /// is missing from the dictionary.
        /// </summary>
        public List<double> GetPVModulesPowerinKw(Dictionary<Guid, double> ModulePowerKWDict)
        {
            var modulePowers = new List<double>();
            foreach (var ID in GetModuleAreaIDs())
            {
                var power = ModulePowerKWDict[ID];
                modulePowers.Add(power);
            }

            return modulePowers;
        }

        /// <summary>
        /// returns count of strings with modules (strings - NrOfModules > 0)
        /// </summary>
        public int GetStringCountNotEmpty(bool alleTeilStraenge = false) => GetStringCount(alleTeilStraenge, false);

        /// <summary>
        /// In series mode, unless alleTeilStraenge is set, this counts the non-empty groups, and
        /// withempty has no effect. Otherwise it sums the Strings of the entries, skipping free
        /// entries when withempty is false.
        /// </summary>
        public int GetStringCount(bool alleTeilStraenge = false, bool withempty = true)
        {
            int result = 0;
            if (!alleTeilStraenge && StringsInSeries)
            {
                return GetStringsWithSubstrings().Count;
            }
            else
            {
                foreach (var teilstring in this)
                {
                    if (withempty || !teilstring.IsFree)
                        result += teilstring.Data.Strings;
                }
                return result;
            }
        }

        /// <summary>
        /// The flag is copied straight into Data rather than through the setter, so the copied
        /// StrangNr grouping survives. The entries are then rebuilt with the same counts, group
        /// numbers and optimizer flag.
        /// </summary>
        public void Copy(StringConfigurations oldPolyverschaltung, Guid inverterConfigurationGuid, Guid newModuleAreaID, bool keepOldModuleAreaID, Guid mppTrackerGuid)
        {
            Data.StringsInSeries = oldPolyverschaltung.Data.StringsInSeries;
            Clear();
            foreach (var p in oldPolyverschaltung)
            {
                Add(GetAPolyverschaltungWithOnePowerOptimizer(p.Data.Strings, p.Data.NumberInSeries, keepOldModuleAreaID ? p.Data.ModuleAreaID : newModuleAreaID, mppTrackerGuid, inverterConfigurationGuid, p.Data.StrangNr, p.HasPowerOptimizer));
                // This relies on the factory always assigning a PowerOptimizer, so the new entry's
                // optimizer is never null here.
                this[Count - 1].Data.PowerOptimizer.Copy(p.Data.PowerOptimizer, keepOldModuleAreaID ? p.Data.ModuleAreaID : newModuleAreaID);
            }
        }

        /// <summary>
        /// The PowerOptimizer is replaced by a fresh instance whatever withpoweroptimizer says, so
        /// every entry built here has a non-null optimizer object.
        /// </summary>
        private SingleConfiguration GetAPolyverschaltungWithOnePowerOptimizer(int strings, int numberInSeries, Guid moduleAreaID, Guid mppTrackerId, Guid inverterConfigurationGuid, int strangNr, bool withpoweroptimizer = false)
        {
            var r = new SingleConfiguration(strings, numberInSeries, moduleAreaID, mppTrackerId, inverterConfigurationGuid, strangNr, withpoweroptimizer);
            r.Data.PowerOptimizer = new PowerOptimizer(1, 1, moduleAreaID, mppTrackerId, inverterConfigurationGuid, 0);
            return r;
        }
    }

    public class StringConfigurationData
    {
        /// <summary>
        /// The internal constructor limits creation to this assembly, and the series flag starts
        /// cleared.
        /// </summary>
        internal StringConfigurationData()
        {
            StringsInSeries = false;
        }
        public bool StringsInSeries { get; set; }
    }
}

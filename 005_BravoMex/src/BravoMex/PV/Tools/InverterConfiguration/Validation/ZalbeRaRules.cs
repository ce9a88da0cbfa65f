/*
 * Holds compatibility rules read from a JSON file. Categories map inverter ids to an allowed count
 * and to optimizer rules, each listing compatible power optimizers and limits. There is one shared
 * instance: Get reads it lazily from the path given to Init, or InitForConvert creates it empty,
 * and once set it is never reloaded. GetAllowedInverterCount and GetRule search the categories in
 * list order and stop at the first inverter match. The OptimizerRule that GetRule returns then
 * supplies minimum module and optimizer counts, falling back to power bands when no fixed minimum
 * is set.
 */
using BravoMex.PV.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BravoMex.PV.Tools.InverterConfiguration.Validation
{
    public class OptimizerRule
    {
        /// <summary>
        /// Optimizer ids, each with a label, that this rule accepts; GetRule matches only on the
        /// Guid.
        /// </summary>
        public List<(Guid,string)> CompatibelOptimizers;
        public int MinOptimizers;
        public int MaxOptimizers;
        public int MinModules;
        public int MaxModules;
        public double MaxPower;
        public double OverPower;
        public double OverPowerMaxDiff;
        public int OverPowerStringCount;
        public int OptimizerPerStringMaxDiff;

        public OptimizerRule()
        {
            CompatibelOptimizers = new List<(Guid, string)>();
        }

        public void SetMinModules(int min)
        {
            MinModules = min;
        }

        /// <summary>
        /// Returns the fixed MinModules only when MinOptimizers is above zero; otherwise it doubles
        /// the power-band minimum, e.g. a 0.5 kW module gives 500 W, band 24, so 48.
        /// </summary>
        public int GetMinModules(double ModulePowerKW)
        {
            if (MinOptimizers > 0)
                return MinModules;
            return GetMinimumOptimizerByPower(ModulePowerKW * 1000) * 2; //immer so tun, als wenn es zwei Optimizer sind
        }

        public void SetMinOptimizers(int min)
        {
            MinOptimizers = min;
        }

        /// <summary>
        /// A positive MinOptimizers overrides the power lookup; the kW input is converted to watts
        /// before the band search.
        /// </summary>
        public int GetMinOptimizers(double ModulePowerKW)
        {
            if (MinOptimizers > 0)
                return MinOptimizers;
            return GetMinimumOptimizerByPower(ModulePowerKW * 1000);
        }

        /// <summary>
        /// Bands in watts are closed below and open above: 400 up to 450 gives 27, 450 up to 550
        /// gives 24, 550 up to 651 gives 22; below 400 or from 651 up it falls back to
        /// MaxOptimizers.
        /// </summary>
        private int GetMinimumOptimizerByPower(double power)
        {
            if (power >= 400 && power < 450) { return 27; }
            if (power >= 450 && power < 550) { return 24; }
            if (power >= 550 && power < 651) { return 22; }
            return MaxOptimizers;
        }
    }

    public class Category
    {
        public string Name;
        public List<(Guid, string, int)> Inverters; //guid, bezeichnung, allowedCount
        public List<OptimizerRule> OptimizerRules;
        public Category()
        {
            Inverters = new List<(Guid, string, int)>();
            OptimizerRules = new List<OptimizerRule>();
        }
    }

    public class ZalbeRaRules
    {
        public List<Category> Categories;
        /// <summary>
        /// Shared instance, created by InitForConvert or by the first Get after Init.
        /// </summary>
        private static ZalbeRaRules instance = null;
        private static string FilePath;

        private ZalbeRaRules()
        {
            Categories = new List<Category>();
        }
        /// <summary>
        /// Only stores the path; the file is read on the next Get, and not at all if an instance
        /// already exists.
        /// </summary>
        public static void Init(string rulesFilePath)
        {
            FilePath = rulesFilePath;
        }
        /// <summary>
        /// Gives an empty rule set so Get works without a file, replacing any instance already
        /// loaded.
        /// </summary>
        public static void InitForConvert()
        {
            instance = new ZalbeRaRules();
        }

        /// <summary>
        /// Throws when no instance exists and no path was given; a missing file or invalid JSON
        /// surfaces as the StreamReader or Json.NET exception.
        /// </summary>
        public static ZalbeRaRules Get
        {
            get
            {
                if (instance == null)
                {
                    if (string.IsNullOrEmpty(FilePath))
                    {
                        throw new Exception("Can't read ZalbeRaRules without an valid filepath! Call ZalbeRaRules.Init(rulesFilePath) first!");
                    }
                    else
                    {
                        using (StreamReader r = new StreamReader(FilePath))
                        {
                            instance = JsonConvert.DeserializeObject<ZalbeRaRules>(r.ReadToEnd());
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The first category that lists the inverter decides, using the count of its first
        /// matching entry.
        /// </summary>
        public int GetAllowedInverterCount(Guid wr)
        {
            foreach (var cat in Categories)
            {
                List<(Guid, string, int)> filtered = cat.Inverters.FindAll(t => t.Item1 == wr);
                if (filtered.Count > 0)
                {
                    return filtered[0].Item3;
                }
            }
            return 1; // If no rule is defined, then the WR is allowed once
        }

        /// <summary>
        /// Returns the first rule, in category and rule order, that belongs to a category listing
        /// the inverter and whose compatible list covers every selected optimizer id, with error
        /// set to Ok. Otherwise it returns null, reports the SEError with the greatest value
        /// collected, and sets errorPO to the first uncovered optimizer of that entry.
        /// </summary>
        public OptimizerRule GetRule(Guid wr, List<ProductsPowerOptimizer> poList, ref SEError error, ref ProductsPowerOptimizer errorPO)
        {
            // Seeded with NoMatchingInv so that an inverter found in no category, or an empty
            // poList, still yields an error; its empty Guid leaves errorPO untouched.
            List<Tuple<SEError, Guid>> errors = new() { new Tuple<SEError, Guid>(SEError.NoMatchingInv, Guid.Empty) };
            List<Guid> allSelectedPos = poList.Select(po => po.Id).ToList();
            foreach (var cat in Categories)
            {
                if (cat.Inverters.Any(m => m.Item1 == wr))  //First find Inveter Category
                {
                    foreach (OptimizerRule rule in cat.OptimizerRules)
                    {
                        foreach (ProductsPowerOptimizer po in poList)
                        {
                            // Ids of selected optimizers missing from this rule's list, so the
                            // name refers to those that do not match.
                            List<Guid> matched_pos = allSelectedPos.Except(rule.CompatibelOptimizers.Select(s => s.Item1)).ToList();
                            if (matched_pos.Count == 0) // All Pos used are allowed with this WR in this rule
                            {
                                error = SEError.Ok;
                                return rule;
                            }
                            // E.g. 2 selected and both missing gives NoMatchingPO; 1 of 2 missing
                            // gives POsNotCompatibel.
                            if (matched_pos.Count == poList.Count)
                            {
                                errors.Add(new Tuple<SEError, Guid>(SEError.NoMatchingPO, matched_pos.First()));
                            }
                            else if (matched_pos.Count < poList.Count) // Some Pos match
                            {
                                errors.Add(new Tuple<SEError, Guid>(SEError.POsNotCompatibel, matched_pos.First()));
                            }
                        }
                    }
                }
            }
            // Sorts by enum value, so Last picks the entry with the greatest SEError value.
            errors.Sort((x, y) => x.Item1.CompareTo(y.Item1));
            error = errors.Last().Item1;
            var faultyPoId = errors.Last().Item2;
            if (faultyPoId != Guid.Empty)
            {
                errorPO = poList.FirstOrDefault(p => p.Id == faultyPoId);
            }

            return null;
        }
    }
}

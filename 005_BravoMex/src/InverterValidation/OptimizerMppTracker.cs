/*
 * Checks one inverter input whose strings use power optimizers against the optimizer rules that
 * ZalbeRaRules supplies for the inverter. The constructor maps each connected module area to the
 * optimizer of its PV module model. FindRule falls back on that map when a string's configurations
 * record no optimizer, then asks ZalbeRaRules for the rule matching the inverter's database id and
 * the optimizers found. The count checks take each string from MPP.GetStringsWithSubstrings,
 * resolve its rule and compare the string against the limits, skipping strings without a rule,
 * while IsGreenIV fails them. The yellow checks return the green result, and the no-load voltage
 * check always passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.PV.Tools.InverterConfiguration.Validation;

namespace InverterValidation
{
    internal class OptimizerMppTracker : ValidationMppTracker
    {
        /// <summary>
        /// Keyed by module area id. A value can be null, which FindRule treats as having no
        /// fallback optimizer.
        /// </summary>
        public readonly Dictionary<Guid, ProductsPowerOptimizer> OptimizersByModuleArea;

        private readonly WrModel inverterModel;

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so ConnectedModulAreaIDs must
        /// hold distinct ids.
        /// </summary>
        public OptimizerMppTracker(WrModel model, MPPTrackerConfiguration mppConfiguration, ModuleAreaList moduleAreas, ProjectModel project, Dictionary<Guid, PruefstellenResultsDTO> testResults)
            : base(model, mppConfiguration, moduleAreas, project, testResults)
        {
            inverterModel = model;
            OptimizersByModuleArea = new Dictionary<Guid, ProductsPowerOptimizer>();
            foreach (var moduleAreaId in inverterModel.ConnectedModulAreaIDs)
            {
                var optimizer = moduleAreas.Area(moduleAreaId).Data.PvModuleModel.Data.PowerOptimizer;
                OptimizersByModuleArea.Add(moduleAreaId, optimizer);
            }
        }

        /// <summary>
        /// Returns (error, optimizer name, zero-based string index) for the first string whose rule
        /// lookup gives a non-Ok error together with an optimizer. Strings whose error comes
        /// without an optimizer are passed over. If no string qualifies, the error of the last
        /// string examined is returned with an empty name and index 0, and Ok is returned when
        /// there are no strings.
        /// </summary>
        public (SEError, string, int) FindFirstOptimizerError()
        {
            var error = SEError.Ok;
            var list = MPP.GetStringsWithSubstrings(false);
            var usedPowerOptimizerWithCount = MPP.GetUsedPowerOptimizerWithCount(1, null);
            if (usedPowerOptimizerWithCount != null)
            {
                usedPowerOptimizerWithCount.Select(item => item.Key).ToList();
            }

            foreach (var stringConfigurations in list)
            {
                FindRule(stringConfigurations, out error, out var optimizer);
                if (error == SEError.Ok || optimizer == null)
                {
                    continue;
                }

                return (error, optimizer.Name, list.IndexOf(stringConfigurations));
            }

            return (error, "", 0);
        }

        /// <summary>
        /// Same search as FindFirstOptimizerError, but when no string qualifies it returns Ok
        /// instead of the last string's error.
        /// </summary>
        public (SEError, string, int) FindFirstOptimizerFault()
        {
            var list = MPP.GetStringsWithSubstrings(false);
            var usedPowerOptimizerWithCount = MPP.GetUsedPowerOptimizerWithCount(1, null);
            if (usedPowerOptimizerWithCount != null)
            {
                usedPowerOptimizerWithCount.Select(item => item.Key).ToList();
            }

            foreach (var singleConfigurations in list)
            {
                FindRule(singleConfigurations, out var error, out var optimizer);
                if (error == SEError.Ok || optimizer == null)
                {
                    continue;
                }

                return (error, optimizer.Name, list.IndexOf(singleConfigurations));
            }

            return (SEError.Ok, "", 0);
        }

        /// <summary>
        /// Green means every string has a rule and meets its count limits, its power limit and the
        /// power, current and voltage limits of each optimizer in it. Count limits of zero or below
        /// count as absent. Max and Min on the power list throw InvalidOperationException when the
        /// input has no strings.
        /// </summary>
        public override bool IsGreenIV()
        {
            var flag = true;
            var stringsWithSubstrings = MPP.GetStringsWithSubstrings(false);
            var list = new List<double>();
            foreach (var item in stringsWithSubstrings)
            {
                list.Add(StringPower(item));
            }

            var powerSpread = list.Max() - list.Min();
            foreach (var stringConfigurations in stringsWithSubstrings)
            {
                // A string without a rule fails the whole input at once.
                var rule = FindRule(stringConfigurations, out _, out _);
                if (rule == null)
                {
                    return false;
                }

                var numbersInSeriesProStrang = MPP.Data.Strings.GetNumbersInSeriesProStrang(stringConfigurations, true);
                var modulesInSeriesProStrang = MPP.Data.Strings.GetNumbersInSeriesProStrang(stringConfigurations, false);
                if (rule != null)
                {
                    // The weakest module in the string sets the minimum counts, so a string mixing
                    // 0.40 and 0.44 kW modules looks up its minimums with 0.40.
                    var minModulePower = stringConfigurations.GetPVModulesPowerinKw(ModuleAreaList.ModulePowerKWDict).Min();
                    flag = flag && (rule.GetMinOptimizers(minModulePower) <= 0 || numbersInSeriesProStrang >= rule.GetMinOptimizers(minModulePower))
                           && (rule.GetMinModules(minModulePower) <= 0 || modulesInSeriesProStrang >= rule.GetMinModules(minModulePower))
                           && (rule.MaxOptimizers <= 0 || numbersInSeriesProStrang <= rule.MaxOptimizers)
                           && (rule.MaxModules <= 0 || modulesInSeriesProStrang <= rule.MaxModules)
                           && CheckStringPower(stringConfigurations, powerSpread, MPP.Data.Strings.GetStringCount(false, true)).Item1;
                }

                // Returns at the first string whose rule checks fail. A failed optimizer check
                // below leaves flag false, and that is returned on the next string or at the end.
                if (!flag)
                {
                    return flag;
                }

                foreach (var singleConfiguration in stringConfigurations)
                {
                    if (singleConfiguration.HasPowerOptimizer)
                    {
                        flag = flag
                               && IsPOPowerOK(singleConfiguration.Data.PowerOptimizer).Item1
                               && IsPOMaxCurrentOk(singleConfiguration.Data.PowerOptimizer)
                               && IsPOMaxVoltageOk(singleConfiguration.Data.PowerOptimizer);
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// Ignores its arguments and evaluates the input's strings directly.
        /// </summary>
        internal override bool IsGreenIV(double first, double second, double third, double fourth)
        {
            return IsGreenIV();
        }

         /// <summary>
         /// Returns (false, optimizer count, MaxOptimizers) for the first string over its rule's
         /// optimizer maximum, otherwise (true, 0, 0), and strings without a rule are skipped. The
         /// limit applies as given, so a MaxOptimizers of 0 fails any string that has optimizers.
         /// </summary>
         public override (bool, int, int) AbsMaxReiheValid()
        {
            var result = true;
            var list = MPP.GetStringsWithSubstrings(false);
            foreach (var stringConfigurations in list)
            {
                var rule = FindRule(stringConfigurations, out _, out _);
                var numbersInSeriesProStrang = MPP.Data.Strings.GetNumbersInSeriesProStrang(stringConfigurations, true);
                if (rule == null)
                {
                    continue;
                }

                result = numbersInSeriesProStrang <= rule.MaxOptimizers;
                if (!result)
                {
                    return (result, numbersInSeriesProStrang, rule.MaxOptimizers);
                }
            }

            return (true, 0, 0);
        }

        public (bool, int, int) CheckMaxModulesPerString()
        {
            var result = true;
            var list = MPP.GetStringsWithSubstrings(false);
            foreach (var stringConfigurations in list)
            {
                var rule = FindRule(stringConfigurations, out _, out _);
                var modulesInSeries = MPP.Data.Strings.GetNumbersInSeriesProStrang(stringConfigurations, false);
                if (rule == null)
                {
                    continue;
                }

                result = modulesInSeries <= rule.MaxModules;
                // A negative MaxModules turns this check off while zero still applies, whereas
                // IsGreenIV treats any maximum of zero or below as no limit.
                if (!result && rule.MaxModules >= 0)
                {
                    return (result, modulesInSeries, rule.MaxModules);
                }
            }

            return (true, 0, 0);
        }

        /// <summary>
        /// Resolves the rule for one string by collecting the distinct optimizers used on its
        /// configurations, or the optimizer mapped to the first configuration's module area when
        /// there are none. With neither, error is NoPos and the rule and optimizer are null.
        /// Otherwise GetRule may set error and optimizer through its ref arguments.
        /// </summary>
        private OptimizerRule FindRule(List<SingleConfiguration> configurations, out SEError error, out ProductsPowerOptimizer optimizer)
        {
            var dictionary = new Dictionary<ProductsPowerOptimizer, int>();
            MPP.Data.Strings.GetUsedPowerOptimizerWithCount(1, configurations, dictionary);
            var list = dictionary.Count > 0 ? dictionary.Select(item => item.Key).ToList() : null;
            // Needs a non-empty configuration list. The indexer throws KeyNotFoundException when
            // that module area is not among the inverter's connected areas.
            if (list == null && OptimizersByModuleArea != null && OptimizersByModuleArea[configurations[0].Data.ModuleAreaID] != null)
            {
                list = new List<ProductsPowerOptimizer>();
                list.Add(OptimizersByModuleArea[configurations[0].Data.ModuleAreaID]);
            }

            if (list == null)
            {
                error = SEError.NoPos;
                optimizer = null;
                return null;
            }

            error = SEError.Ok;
            optimizer = null;
            return ZalbeRaRules.Get.GetRule(inverterModel.Data.Inverter.Data.DbInverter.Id, list, ref error, ref optimizer);
        }

         /// <summary>
         /// Minimum-count counterpart of AbsMaxReiheValid, where the rule derives the minimum from
         /// the smallest module power in the string and a minimum of zero or below passes. Returns
         /// (false, count, minimum) for the first string that falls short.
         /// </summary>
         public override (bool, int, int) AbsMinReiheValid()
        {
            var result = true;
            var list = MPP.GetStringsWithSubstrings(false);
            foreach (var stringConfigurations in list)
            {
                var numbersInSeriesProStrang = MPP.Data.Strings.GetNumbersInSeriesProStrang(stringConfigurations, true);
                var rule = FindRule(stringConfigurations, out _, out _);
                var minModulePower = stringConfigurations.GetPVModulesPowerinKw(ModuleAreaList.ModulePowerKWDict).Min();
                if (rule == null)
                {
                    continue;
                }

                result = rule.GetMinOptimizers(minModulePower) <= 0 || numbersInSeriesProStrang >= rule.GetMinOptimizers(minModulePower);
                if (!result)
                {
                    return (result, numbersInSeriesProStrang, rule.GetMinOptimizers(minModulePower));
                }
            }

            return (true, 0, 0);
        }

        /// <summary>
        /// Same as AbsMinReiheValid, but the count comes from GetNumbersInSeriesProStrang called
        /// with false and is compared against GetMinModules.
        /// </summary>
        public (bool, int, int) CheckMinModulesPerString()
        {
            var result = true;
            var list = MPP.GetStringsWithSubstrings(false);
            foreach (var stringConfigurations in list)
            {
                var numbersInSeriesProStrang = MPP.Data.Strings.GetNumbersInSeriesProStrang(stringConfigurations, false);
                var rule = FindRule(stringConfigurations, out _, out _);
                var minModulePower = stringConfigurations.GetPVModulesPowerinKw(ModuleAreaList.ModulePowerKWDict).Min();
                if (rule == null)
                {
                    continue;
                }

                result = rule.GetMinModules(minModulePower) <= 0 || numbersInSeriesProStrang >= rule.GetMinModules(minModulePower);
                if (!result)
                {
                    return (result, numbersInSeriesProStrang, rule.GetMinModules(minModulePower));
                }
            }

            return (true, 0, 0);
        }

        /// <summary>
        /// The spread comes from the caller as the largest minus the smallest optimizer count on
        /// the input. The check fails only when the rule sets a positive OptimizerPerStringMaxDiff
        /// below it, so a limit of 2 passes a spread of 2 and fails 3. Without a rule, maxDiff
        /// comes back as -1 and the check passes.
        /// </summary>
        public (bool, int, int) CheckOptimizerSpread(List<SingleConfiguration> configurations, int spread)
        {
            var rule = FindRule(configurations, out _, out _);
            var maxDiff = -1;
            var result = true;
            if (rule != null)
            {
                maxDiff = rule.OptimizerPerStringMaxDiff;
                if (rule.OptimizerPerStringMaxDiff > 0 && rule.OptimizerPerStringMaxDiff < spread)
                {
                    result = false;
                }
            }

            return (result, spread, maxDiff);
        }

        /// <summary>
        /// The limit is the rule's MaxPower, raised to OverPower when OverPower is set and the
        /// input has at least OverPowerStringCount strings. The raise also needs three or more
        /// strings, no OverPowerMaxDiff, or powerSpread within it. With OverPowerStringCount 2,
        /// OverPowerMaxDiff 2000 and two strings, a spread of 1500 gets OverPower and 2500 keeps
        /// MaxPower.
        /// </summary>
        public (bool, double, double) CheckStringPower(List<SingleConfiguration> configurations, double powerSpread, int stringCount)
        {
            var rule = FindRule(configurations, out _, out _);
            var maxPower = -1.0;
            if (rule != null)
            {
                maxPower = rule.MaxPower;
                if (rule.OverPower > 0.0 && rule.OverPowerStringCount <= stringCount)
                {
                    if (stringCount >= 3 || rule.OverPowerMaxDiff <= 0.0 || powerSpread <= rule.OverPowerMaxDiff)
                    {
                        maxPower = rule.OverPower;
                    }
                }
            }

            var stringPower = 0.0;
            foreach (var singleConfiguration in configurations)
            {
                var grenzen = GetGrenzen(singleConfiguration.Data.ModuleAreaID);
                // Adds, for each configuration, modules per string times nominal power in kW times
                // 1000, so 10 modules on 2 strings at 0.4 kW add 2000. A configuration with zero
                // strings resets the running total to 0 instead of adding nothing.
                stringPower = singleConfiguration.Data.Strings > 0
                           ? stringPower + singleConfiguration.AnzahlModule / singleConfiguration.Data.Strings * grenzen.GetNennleistungInKw() * 1000.0
                           : 0;
            }

            // A negative limit, as when no rule was found, always passes.
            return (maxPower < 0.0 || stringPower <= maxPower, stringPower, maxPower);
        }

        /// <summary>
        /// Yellow uses the same test as green, so the two results always match.
        /// </summary>
        internal override bool IsYellowIV(double first, double second, double third, double fourth)
        {
            return IsGreenIV(first, second, third, fourth);
        }

        public override bool IsYellowIV() => IsGreenIV();

        /// <summary>
        /// The no-load voltage check always passes for optimizer inputs.
        /// </summary>
        public override bool AbsMaxULeerValid()
        {
            return true;
        }
    }
}

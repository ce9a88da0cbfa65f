/*
 * Collects validation messages for inverter inputs whose strings use power optimizers, using the
 * rule checks of OptimizerMppTracker. ErrorStrings walks each tracker in the list and casts it to
 * OptimizerMppTracker. For each one it adds MppError entries for string length limits, optimizer
 * compatibility, string power and the spread of optimizer counts between strings. It then calls
 * the base MeldungenOptimizer for further optimizer messages. Each message text comes from a
 * format resource filled with the rule's limit and the actual value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using InverterValidation;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Tools.InverterConfiguration.Validation;

namespace BravoMex.PV.Tools.InverterConfiguration
{
    public class ValidationMPPListZalbeRa : ValidationMPPList
    {
        /// <summary>
        /// Reporting module count per series as impossible is switched off here, so the result
        /// below starts with that flag false and the per-tracker checks run.
        /// </summary>
        protected override bool KeineModulAnzahlInReiheMoeglich => false;

        /// <summary>
        /// True as soon as any tracker's KeineStringsValid holds, and the loop stops at that first
        /// hit. An empty list gives false.
        /// </summary>
        protected override bool KeineStraengeMoeglich
        {
            get
            {
                var found = false;
                foreach (var datum in this)
                {
                    if (datum.KeineStringsValid())
                    {
                        found = true;
                        break;
                    }
                }

                return found;
            }
        }

        public override MppErrors ErrorStrings()
        {
           // Both flags start false. KeineStraengeMoeglich is set false here without reading the
           // property above, and that keeps the MeldungenOptimizer call at the end of each pass
           // active.
           var result = new MppErrors
            {
                KeineModulanzahlInReiheMoeglich = KeineModulAnzahlInReiheMoeglich,
                KeineStraengeMoeglich = false
            };
            foreach (ValidationMppTracker datum in this)
            {
                var tracker = datum as OptimizerMppTracker;
                var mppNameMppBezeichner = datum.MPP.MPPBezeichner;
                if (!result.KeineModulanzahlInReiheMoeglich)
                {
                    var actual = Math.Round(datum.GetUMPPMaxPruef, 1);
                    var resources = "";
                    var limit = 0.0;
                    // The four count checks run in a fixed order, and each failure overwrites the
                    // resource, limit and actual value, so only the last failing check is reported
                    // per tracker. If both the optimizer maximum and the module minimum fail, only
                    // the module-minimum text is added.
                    var (valid, count, countLimit) = datum.AbsMaxReiheValid();
                    if (!valid)
                    {
                        resources = Resources.RS_Maximale_Anzahl_Poweroptimizer_pro_Strang_von__0__überschritten;
                        limit = countLimit;
                        actual = count;
                    }

                    (valid, count, countLimit) = tracker.CheckMaxModulesPerString();
                    if (!valid)
                    {
                        resources = Resources.RS_Maximale_Anzahl_Module_pro_Strang_von__0__überschritten;
                        limit = countLimit;
                        actual = count;
                    }

                    (valid, count, countLimit) = datum.AbsMinReiheValid();
                    if (!valid)
                    {
                        resources = Resources.RS_Minimale_Anzahl_Poweroptimizer_pro_Strang_von__0__unterschritten;
                        limit = countLimit;
                        actual = count;
                    }

                    (valid, count, countLimit) = tracker.CheckMinModulesPerString();
                    if (!valid)
                    {
                        resources = Resources.RS_Minimale_Anzahl_Module_pro_Strang_von__0__unterschritten;
                        limit = countLimit;
                        actual = count;
                    }

                    // An empty resource means none of the four count checks failed. Otherwise the
                    // limit and the actual count, each rounded to one decimal, fill the format,
                    // for example a limit of 25 and a count of 27.
                    if (resources != "")
                    {
                        var mppError = new MppError(mppNameMppBezeichner)
                        {
                            Text = string.Format(resources, AlsavexExtensionMethods.Round(limit, 1), AlsavexExtensionMethods.Round(actual, 1))
                        };
                        result.Add(mppError);
                    }

                    // Only the first string with an optimizer fault is reported. Its zero-based
                    // index is shown one-based below, so the third string reads as 3.
                    var (sEError, optimizerName, stringIndex) = tracker.FindFirstOptimizerError();
                    if (sEError == SEError.NoMatchingPO)
                    {
                        resources = Resources.RS_Der_Optimizer__0__ist_nicht_mit_dem_gewählten_Wechselrichter_kompatibel;
                        var mppError = new MppError(mppNameMppBezeichner)
                        {
                            Text = string.Format(resources, optimizerName)
                        };
                        result.Add(mppError);
                    }

                    if (sEError == SEError.POsNotCompatibel)
                    {
                        resources = Resources.RS_Die_Optimizer_in_Stang__0__sind_nicht_untereinander_Kompatibel;
                        var mppError = new MppError(mppNameMppBezeichner)
                        {
                            Text = string.Format(resources, stringIndex + 1)
                        };
                        result.Add(mppError);
                    }

                    // This outcome's text takes no format arguments.
                    if (sEError == SEError.NoMatchingInv)
                    {
                        resources = Resources.RS__Bitte_nutzen_Sie_den_ZalbeRa_Site_Designer_für_die_Überprüfung_;
                        var mppError = new MppError(mppNameMppBezeichner)
                        {
                            Text = resources
                        };
                        result.Add(mppError);
                    }

                    // Each element is one string given as a list of configurations. The power of
                    // each string feeds the spread that CheckStringPower uses for its over-power
                    // condition.
                    var stringsWithSubstrings = datum.MPP.GetStringsWithSubstrings(false);
                    var list = new List<double>();
                    foreach (var stringConfigurations in stringsWithSubstrings)
                    {
                        list.Add(datum.StringPower(stringConfigurations));
                    }

                    // An input with no strings gives a spread of zero.
                    var powerSpread = list.DefaultIfEmpty().Max() - list.DefaultIfEmpty().Min();
                    foreach (var stringConfigurations in stringsWithSubstrings)
                    {
                        // Every string is checked on its own, so each string over its power limit
                        // gets its own message, numbered from 1 by its position in the list.
                        var (powerValid, stringPower, maxPower) = tracker.CheckStringPower(stringConfigurations, powerSpread, datum.MPP.Data.Strings.GetStringCount(false, true));
                        if (!powerValid)
                        {
                            resources = Resources.RS_Die_maximale_Leistung_in_Strang_0__von__1__ist_überschritten;
                            var index = stringsWithSubstrings.IndexOf(stringConfigurations);
                            var mppError = new MppError(mppNameMppBezeichner)
                            {
                                Text = string.Format(resources, index + 1, maxPower, stringPower)
                            };
                            result.Add(mppError);
                        }
                    }

                    // Optimizer count per string. The spread is the largest count minus the
                    // smallest, so strings of 10, 12 and 14 optimizers give 4.
                    var optimizerCounts = new List<int>();
                    foreach (var stringConfigurations in stringsWithSubstrings)
                    {
                        var numbersInSeriesProStrang = stringConfigurations.GetNumbersInSeriesProStrang(stringConfigurations, true);
                        optimizerCounts.Add(numbersInSeriesProStrang);
                    }

                    var countSpread = optimizerCounts.DefaultIfEmpty().Max() - optimizerCounts.DefaultIfEmpty().Min();
                    // The spread is the same for every string, but the allowed difference comes
                    // from each string's own rule. The loop breaks at the first failing string, so
                    // the spread is reported at most once per tracker.
                    foreach (var stringConfigurations in stringsWithSubstrings)
                    {
                        var (spreadValid, spread, maxDiff) = tracker.CheckOptimizerSpread(stringConfigurations, countSpread);
                        if (!spreadValid)
                        {
                            resources = Resources.ValidationMPPListZalbeRa_ErrorStrings_Die_maximal_zulässige_Differenz_der_Anzahl_Leistungsoptimierer_zwischen_dem_kürzesten_und_längsten_Strang_am_selben_Wechselrichter_von__0__ist_überschritten;
                            var mppError = new MppError(mppNameMppBezeichner)
                            {
                                Text = string.Format(resources, maxDiff, spread)
                            };
                            result.Add(mppError);
                            break;
                        }
                    }
                    
                    // The base class's optimizer messages are added for this tracker while the
                    // no-strings flag on the result is false, which is how it was initialised
                    // above.
                    if (!result.KeineStraengeMoeglich)
                    {
                        MeldungenOptimizer(tracker, mppNameMppBezeichner, result);
                    }
                }
            }

            return result;
        }
    }
}

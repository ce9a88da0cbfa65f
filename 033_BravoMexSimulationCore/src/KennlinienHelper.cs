/*
 * Builds a string's characteristic curve from its modules and checks whether all strings in a
 * field match. GetUniqueModules groups modules by their per-step id, computes the curve once per
 * group and lets the other members copy it. ScaleKennlinieOfUniqueGroup then multiplies each
 * representative's curve y values and Pmpp by its group size in place, and
 * ResetKennlinieOfUniqueGroup divides them back by the same counts. CleanKennlinie thins a curve's
 * points, and CalculatePowerOptimizerOutput reshapes a curve into an optimizer's output, reading x
 * as current and y as voltage. The four boolean checks compare the strings and modules of a field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class KennlinienHelper
    {
        /// <summary>
        /// Scales each representative in place, so the returned list holds the same objects the
        /// input pairs hold, now standing for count modules. Multiplying y by the count at
        /// unchanged x adds up the voltages of count identical modules at the same current. For
        /// example, count 3 turns a point (8 A, 40 V) into (8 A, 120 V) and Pmpp 300 into 900.
        /// </summary>
        public static List<IPvModul> ScaleKennlinieOfUniqueGroup(List<KeyValuePair<IPvModul, int>> uniqueMod)
        {
            List<IPvModul> module = new List<IPvModul>();

            foreach (var dic in uniqueMod)
            {
                var modul = dic.Key;
                var number = dic.Value;

                for (int i = 0; i < modul.UvonIKennlinie.yWerte.Length; i++)
                {
                    modul.UvonIKennlinie.yWerte[i] *= number;
                }
                modul.Pmpp *= number;
                // Iso curves are rebuilt from their inner points only, index 1 to Length-2, so the
                // first and last points are dropped. ResetKennlinieOfUniqueGroup later divides
                // this rebuilt curve and does not bring those points back.
                if (modul.UvonIKennlinie is IsoInterpolation)
                {
                    List<double> xw = new List<double>();
                    List<double> yw = new List<double>();
                    for (int i = 1; i < modul.UvonIKennlinie.xWerte.Length - 1; i++)
                    {
                        xw.Add(modul.UvonIKennlinie.xWerte[i]);
                        yw.Add(modul.UvonIKennlinie.yWerte[i]);
                    }

                    modul.UvonIKennlinie = new IsoInterpolation(xw.ToArray(), yw.ToArray());
                }
                module.Add(modul);
            }

            return module;
        }

        /// <summary>
        /// Returns one pair per distinct id, holding the first module seen with that id and how
        /// many modules share it; the counts add up to moduleImStrang.Count. For ids A, A, B, A the
        /// result holds A with count 3 and B with count 1.
        /// </summary>
        public static List<KeyValuePair<IPvModul, int>> GetUniqueModules(List<IPvModul> moduleImStrang, SimulationInfo info, bool isThereEverDirectShadow)
        {
            //build up a dictionary with a key containing the string of current module and position in real world 
            Dictionary<string, KeyValuePair<IPvModul, int>> uniqueModules = new Dictionary<string, KeyValuePair<IPvModul, int>>();
            // Starts true and is ANDed with HasPowerOptimizer of each PVModul. Other IPvModul
            // types leave it unchanged, so an empty list, or one without PVModul instances, keeps
            // it true.
            bool usePowerOptimizer = true;
            foreach (IPvModul modul in moduleImStrang)
            {
                if (modul is PVModul powerModul)
                {
                    usePowerOptimizer &= powerModul.HasPowerOptimizer;
                }
            }
            // The string-level curve mode is passed to every curve calculation when the string has
            // a single module or when every PVModul has an optimizer.
            bool useStrangKennlinie = moduleImStrang.Count == 1 || usePowerOptimizer;
            foreach (IPvModul modul in moduleImStrang)
            {
                // The id is computed for the current simulation time and step size, and modules
                // with equal ids are treated as interchangeable for this step.
                string id = modul.GetIdForUniqueModule(info.SimulationTime, info.StepSize);
                if (!uniqueModules.ContainsKey(id))
                {
                    // Only the first module of a group computes its curve, and it must do so
                    // before later members copy from it in the else branch.
                    modul.CalculateKennlinie(info, isThereEverDirectShadow, useStrangKennlinie);
                    uniqueModules.Add(id, new KeyValuePair<IPvModul, int>(modul, 1));
                }
                else
                {
                    var moduleAndCounter = uniqueModules[id];
                    IPvModul existingModul = moduleAndCounter.Key;
                    int count = moduleAndCounter.Value;

                    // Later members take over the representative's results instead of computing
                    // their own; the stored key stays the first module and only the counter rises.
                    modul.CopyFromUniqueModule(existingModul);
                    uniqueModules[id] = new KeyValuePair<IPvModul, int>(existingModul, count + 1);
                }
            }

            List<KeyValuePair<IPvModul, int>> resultModules = new List<KeyValuePair<IPvModul, int>>();
            foreach (KeyValuePair<string, KeyValuePair<IPvModul, int>> entry in uniqueModules)
            {
                resultModules.Add(entry.Value);
            }

            return resultModules;
        }

        public static void ResetKennlinieOfUniqueGroup(List<KeyValuePair<IPvModul, int>> uniqueMod)
        {
            foreach (var dic in uniqueMod)
            {
                var modul = dic.Key;
                var number = dic.Value;

                for (int i = 0; i < modul.UvonIKennlinie.yWerte.Length; i++)
                {
                    modul.UvonIKennlinie.yWerte[i] /= number;
                }
                modul.Pmpp /= number;
            }
        }

        /// <summary>
        /// Thins a curve by dropping interior points whose step direction barely differs from the
        /// last kept step. It keeps the first and last point and returns the same Iso or linear
        /// type as the input.
        /// </summary>
        public static LinearInterpolation CleanKennlinie(LinearInterpolation strangKennlinie, double schwellwert)
        {
            List<double> xWerte = new List<double>();
            List<double> yWerte = new List<double>();
            xWerte.Add(strangKennlinie.xWerte[0]);
            yWerte.Add(strangKennlinie.yWerte[0]);
            // Normalisation uses the larger of the first and last values, not the largest of all
            // points, so steps are measured relative to the curve's end values.
            double max_x = Math.Max(strangKennlinie.xWerte[0], strangKennlinie.xWerte[strangKennlinie.xWerte.Length - 1]);
            double max_y = Math.Max(strangKennlinie.yWerte[0], strangKennlinie.yWerte[strangKennlinie.yWerte.Length - 1]);
            double q_alt = 0;
            for (int i = 1; i < strangKennlinie.xWerte.Length - 1; i++)
            {
                double del_x = Math.Abs((strangKennlinie.xWerte[i] - strangKennlinie.xWerte[i - 1]) / max_x);
                double del_y = Math.Abs((strangKennlinie.yWerte[i] - strangKennlinie.yWerte[i - 1]) / max_y);
                // q is the normalised x step divided by the normalised y step, measured against
                // the previous original point and not the previous kept point; a step with no y
                // change gives q = 0.
                double q = del_y > 0 ? del_x / del_y : 0;
                // diff is the relative change of q against the last kept q. While no positive q
                // has been kept, diff is 1, so the point is kept whenever schwellwert is at most
                // 1.
                double diff = q_alt > 0 ? q / q_alt - 1 : 1;
                // A point is kept when its relative change is at least schwellwert; diff = -1,
                // meaning q = 0 after a positive q_alt, is dropped. With schwellwert 0.05 and
                // q_alt 2, q 2.06 gives diff 0.03 and is dropped, while q 2.2 gives diff 0.1, is
                // kept and becomes the new q_alt.
                if (diff != -1 && !(Math.Abs(diff) < schwellwert))
                {
                    xWerte.Add(strangKennlinie.xWerte[i]);
                    yWerte.Add(strangKennlinie.yWerte[i]);
                    q_alt = q;
                }
            }
            xWerte.Add(strangKennlinie.xWerte[strangKennlinie.xWerte.Length - 1]);
            yWerte.Add(strangKennlinie.yWerte[strangKennlinie.yWerte.Length - 1]);
            if (strangKennlinie is IsoInterpolation)
            {
                return new IsoInterpolation(xWerte.ToArray(), yWerte.ToArray());
            }
            return new LinearInterpolation(xWerte.ToArray(), yWerte.ToArray());
        }

        /// <summary>
        /// Calculates the power optimizer output as the input data in the module's string datapoints
        /// </summary>
        /// <param name="uVonIKennlinie">the current module's characteristic curve</param>
        /// <param name="iMaxIn">the maximal allowed input current of an optimizer</param>
        /// <param name="uMaxIn">the maximal allowed input voltage of an optimizer</param>
        /// <param name="loMaxCurrent">the optimizer's maximal allowed output current</param>
        /// <param name="loMaxVoltage">the optimizer's maximal allowed output voltage</param>
        /// <param name="loMode">the optimizer's output mode</param>
        /// <param name="etaInterpolation">the optimizer's eta at a certain input power</param>
        /// <param name="vocReduction">whether the optimizer supports VOC reduction or not</param>
        /// <param name="pDcNenn">the optimizer's nominal power</param>
        /// <returns>the optimized characteristic curve</returns>
        public static IsoInterpolation CalculatePowerOptimizerOutput(LinearInterpolation uVonIKennlinie, double iMaxIn, double uMaxIn, double loMaxCurrent, double loMaxVoltage, string loMode, LinearInterpolation etaInterpolation, double vocReduction, double pDcNenn)
        {
            // No strings exist
            if (uVonIKennlinie.xWerte.Length <= 2)
            {
                // Curves of two or fewer points yield a single point at zero current and zero
                // voltage.
                return new IsoInterpolation(new double[1], new double[1]);
            }

            int nDatapoints = uVonIKennlinie.xWerte.Length;
            double powerMax = 0;
            double uMaxMppInput = 0;
            bool voltageClipping = false;
            bool currentClipping = false;

            // Find datapoint with maximum power and check for current/voltage clipping
            for (int i = 0; i < nDatapoints; i++)
            {
                double currentInput = uVonIKennlinie.xWerte[i];
                double voltageInput = uVonIKennlinie.yWerte[i];
                // Only points inside both input limits can set powerMax. uMaxMppInput keeps the
                // voltage of the best such point and stays 0 if no point lies inside.
                if (currentInput <= iMaxIn && voltageInput <= uMaxIn)
                {
                    double power = uVonIKennlinie.xWerte[i] * uVonIKennlinie.yWerte[i];
                    if (power > powerMax)
                    {
                        powerMax = power;
                        uMaxMppInput = uVonIKennlinie.yWerte[i];
                    }
                }
                if (voltageInput > uMaxIn)
                {
                    voltageClipping = true;
                }
                if (currentInput > iMaxIn)
                {
                    currentClipping = true;
                }
            }

            if (voltageClipping)
            {
                // invert x and y values
                LinearInterpolation uKennlinieInverted = new LinearInterpolation(uVonIKennlinie.yWerte, uVonIKennlinie.xWerte);
                // With the axes swapped, GetLinearY gives the current at exactly uMaxIn, so the
                // power at the voltage limit competes with the best point found inside.
                double iMax = uKennlinieInverted.GetLinearY(uMaxIn);
                double power = uMaxIn * iMax;
                if (power > powerMax)
                {
                    powerMax = power;
                    uMaxMppInput = uMaxIn;
                }

            }
            if (currentClipping)
            {
                // Likewise, the voltage at exactly iMaxIn gives a candidate power at the current
                // limit.
                double voltageMax = uVonIKennlinie.GetLinearY(iMaxIn);
                double power = iMaxIn * voltageMax;
                if (power > powerMax)
                {
                    powerMax = power;
                    uMaxMppInput = voltageMax;
                }
            }
            // Efficiency is looked up at the relative load powerMax / pDcNenn; for example, 300 W
            // at 400 W nominal looks up 0.75.
            double eta = etaInterpolation.GetY(powerMax / pDcNenn);
            //use module's or optimizer's maximum current
            loMaxCurrent = loMaxCurrent < 0 ? uVonIKennlinie.xWerte.Max() : loMaxCurrent;
            //use module's or optimizer's maximum voltage
            loMaxVoltage = loMaxVoltage < 0 ? uVonIKennlinie.yWerte.Max() : loMaxVoltage;
            //optimizer's maximal output current when stepping up module's current to fulfill power balance of module and optimizer
            loMaxCurrent /= eta;
            // Modes are matched by substring, and this check runs first, so a mode text containing
            // both phrases is handled as Free running. A mode matching neither falls through to
            // the unchanged input curve at the end.
            if (loMode.Contains("Free running"))
            {
                // Builds a constant-power curve on three times as many voltage steps, from
                // loMaxVoltage down to loMaxVoltage / n; the steps never reach 0, so powerMax /
                // uTemp stays finite. Current is capped at loMaxCurrent and voltage at
                // loMaxVoltage - 0.3 * current, before the current is scaled by eta. For example,
                // loMaxVoltage 60 and powerMax 300 at the first step give 5 A and min(60, 58.5) =
                // 58.5 V.
                nDatapoints *= 3;
                List<double> iWertePON = new List<double>();
                List<double> uWertePON = new List<double>();
                for (int i = 0; i < nDatapoints; i++)
                {
                    double uTemp = loMaxVoltage * (nDatapoints - i) / (1.0 * nDatapoints);
                    double iTemp = Math.Min(powerMax / uTemp, loMaxCurrent);
                    double uWithConstantCurrent = loMaxVoltage - 0.3 * iTemp;
                    iTemp *= eta;
                    iWertePON.Add(iTemp);
                    uWertePON.Add(Math.Min(uTemp, uWithConstantCurrent));
                }
                double[] iWerteOpt = iWertePON.ToArray();
                double[] uWerteOpt = uWertePON.ToArray();
                List<double> iWerte = new List<double>();
                List<double> uWerte = new List<double>();
                // The result starts with the input points at or above the MPP voltage, with
                // voltage capped the same way and current scaled by eta. It then continues with
                // the optimizer points below that voltage, in the order they were built.
                for (int i = 0; i < uVonIKennlinie.xWerte.Length; i++)
                {
                    if (uVonIKennlinie.yWerte[i] >= uMaxMppInput)
                    {
                        double input_x = uVonIKennlinie.xWerte[i];
                        double uWithConstantCurrentOuput = loMaxVoltage - 0.3 * input_x;
                        uWerte.Add(Math.Min(uVonIKennlinie.yWerte[i], uWithConstantCurrentOuput));
                        iWerte.Add(input_x * eta);
                    }
                }
                for (int i = 0; i < uWerteOpt.Length; i++)
                {
                    if (uWerteOpt[i] < uMaxMppInput)
                    {
                        uWerte.Add(uWerteOpt[i]);
                        iWerte.Add(iWerteOpt[i]);
                    }
                }
                // A last point just beyond the largest current, at 0 V, closes the curve.
                iWerte.Add(iWerte.Max() + 0.0001);
                uWerte.Add(0);
                return new IsoInterpolation(iWerte.ToArray(), uWerte.ToArray());
            }
            if (loMode.Contains("Global MPP"))
            {
                // Global MPP uses the same constant-power points on twice as many steps, without
                // the 0.3 voltage cap.
                nDatapoints *= 2;
                List<double> iWertePON = new List<double>();
                List<double> uWertePON = new List<double>();
                for (int i = 0; i < nDatapoints; i++)
                {
                    double uTemp = loMaxVoltage * (nDatapoints - i) / (1.0 * nDatapoints);
                    double iTemp = Math.Min(powerMax / uTemp, loMaxCurrent);
                    iTemp *= eta;
                    iWertePON.Add(iTemp);
                    uWertePON.Add(uTemp);
                }
                // Care Free PV + adds one extra point at the MPP input voltage, appended after the
                // descending voltage steps, with its current reduced by the factor 0.995.
                if (loMode.Contains("Care Free PV +"))
                {
                    double vReduction = 0.995;
                    uWertePON.Add(uMaxMppInput);
                    iWertePON.Add(Math.Min(powerMax / uMaxMppInput, loMaxCurrent) * eta * vReduction);
                }
                
                IsoInterpolation optimizerOutput = new IsoInterpolation(iWertePON.ToArray(), uWertePON.ToArray());
                // When the built curve has exactly three x values, the curve is rebuilt with
                // powerMax set to 90 % of loMaxCurrent times loMaxVoltage. For example, 15.31 A
                // (after division by eta 0.98) and 60 V give 826.5 W.
                if (optimizerOutput.xWerte.Length == 3)
                {
                    powerMax = 0.9 * loMaxCurrent * loMaxVoltage;
                    iWertePON = new List<double>();
                    uWertePON = new List<double>();
                    for (int i = 0; i < nDatapoints; i++)
                    {
                        double uTemp = loMaxVoltage * (nDatapoints - i) / (1.0 * nDatapoints);
                        double iTemp = Math.Min(powerMax / uTemp, loMaxCurrent);
                        iTemp *= eta;
                        iWertePON.Add(iTemp);
                        uWertePON.Add(uTemp);
                    }
                    return new IsoInterpolation(iWertePON.ToArray(), uWertePON.ToArray());

                } else
                {
                    return optimizerOutput;
                }

            }

            // Any other mode passes the input points through as an Iso curve.
            return new IsoInterpolation(uVonIKennlinie.xWerte, uVonIKennlinie.yWerte);
        }

        /// <summary>
        /// Compares the module counts of the first anzahlStraenge strings with feld[0]. feld must
        /// hold at least one string, and anzahlStraenge must be at most feld.Count; anzahlStraenge
        /// 0 gives true.
        /// </summary>
        public static bool CheckStränge(int anzahlStraenge, List<List<IPvModul>> feld)
        {
            int currentModules = feld[0].Count;
            for (int i = 0; i < anzahlStraenge; i++)
            {
                if (!feld[i].Count.Equals(currentModules))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool AlleRefModsGleich(List<List<IPvModul>> feld)
        {
            // Every entry of every module's comparer list, including the first module's own
            // further entries, must equal the first entry of the first module's list; an empty
            // list passes.
            string cmp = feld[0][0].GetRefModWithPowerOptimizerComparer()[0];
            foreach (var strang in feld)
            {
                foreach (var modul in strang)
                {
                    var eigenschaften = modul.GetRefModWithPowerOptimizerComparer();
                    foreach (var eigenschaft in eigenschaften)
                    {
                        if (!eigenschaft.Equals(cmp))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public static bool AlleDiffusAbschattungenGleich(List<List<IPvModul>> feld)
        {
            // feld[0][0] must exist. Every module of every string, that module included, is
            // compared with its comparer string by text.
            string compare = feld[0][0].GetDiffuseShadowComparer();
            foreach (var strang in feld)
            {
                foreach (var modul in strang)
                {
                    if (modul.GetDiffuseShadowComparer() != compare)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True only if no module has a shadow at the current time step; an empty field gives true.
        /// </summary>
        public static bool AlleUnverschattet(SimulationInfo info, List<List<IPvModul>> feld)
        {
            foreach (var strang in feld)
            {
                foreach (var modul in strang)
                {
                    if (modul.HasShadow(info.SimulationTime, info.StepSize))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}

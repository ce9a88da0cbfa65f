/*
 * Splits an hourly irradiance value into 60 per-minute values and advances one minute per 60 s
 * simulation step. At the start of each hour, ComputeTimeStep does the work. It classifies the day
 * from 24 hourly clearness indices (kt). It then walks a minute-by-minute kt chain through one of
 * three probability matrices loaded from CSV files in Initialise. Finally it rescales the result
 * so the minute mean matches the hour's radiation. Each step then outputs the stored value for the
 * current minute. k_init and the Random instance carry the chain's state across hours.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

using System.IO;
using System.Diagnostics;

namespace BravoMex.Simulation.General
{
    public class MinuteSplitter : Component
    {
        public StateVariable<string> WeatherSituation;
        public StateVariable<double> HourOfYear;
        public StateVariable<double> ktCurrent;
        public StateVariable<double> ExecutionTime;


        public AveragePort Einstrahlung;
        public Port<double> ClearSky;

        public Port<double[]> EinstrahlungenTag;
        public Port<double[]> ClearSkyDinH;
        public Port<double[]> ClearSkyHinMin;

        public AveragePort EinstrahlungMinOut;
        private enum WeatherType { Cloudy = 0, Sunny = 1, Unsettled = 2 };
        /// <summary>
        /// Indexed [WeatherType][row from current kt][column]; ReadMatrix loads the K1, K2 and K3
        /// files in that order, so the enum values 0, 1 and 2 select those files.
        /// </summary>
        private double[][][] weatherProbabilityMatrix;
        /// <summary>
        /// Per-minute kt values for the current hour, published through ktCurrent; null until the
        /// first ComputeTimeStep.
        /// </summary>
        double[] weathers;
        /// <summary>
        /// Per-minute radiation for the current hour, written to EinstrahlungMinOut one entry per
        /// step.
        /// </summary>
        double[] minutes;
        Random r;
        /// <summary>
        /// Last kt of the minute chain, kept across hours so each hour continues from the previous
        /// one; 0 means not yet seeded.
        /// </summary>
        double k_init = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public MinuteSplitter(string name, SimulationInfo info) : base(name, info)
        {
            r = new Random();
            WeatherSituation = new StateVariable<string>(this, "WeatherSituation", info);
            HourOfYear = new StateVariable<double>(this, "HourOfYear", info);
            ktCurrent = new StateVariable<double>(this, "ktCurrent", info);
            ExecutionTime = new StateVariable<double>(this, "ExecutionTime", info);

            Einstrahlung = new AveragePort(this, "Einstrahlung", info, Contexts.Radiation, PortClassification.Input);


            EinstrahlungenTag = new Port<double[]>(this, "EinstrahlungenTag", info, Contexts.Unspecific, PortClassification.Input);
            ClearSky = new Port<double>(this, "ClearSky", info, Contexts.Radiation, PortClassification.Input);
            ClearSkyDinH = new Port<double[]>(this, "ClearSkyDinH", info, Contexts.Unspecific, PortClassification.Input);
            ClearSkyHinMin = new Port<double[]>(this, "ClearSkyHinMin", info, Contexts.Unspecific, PortClassification.Input);

            EinstrahlungMinOut = new AveragePort(this, "EinstrahlungMinOut", info, Contexts.Radiation, PortClassification.Output);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Initialise()
        {
            base.Initialise();
            // The matrix must be loaded before the first step, because KtHinMin indexes it without
            // checks.
            weatherProbabilityMatrix = ReadMatrix();
            ExecutionTime.Value = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Minute indexing assumes exactly 60 s steps, so any other size is refused and 60 is
            // requested for this and the next step.
            if (info.StepSize != 60)
            {
                requestedStepSize = 60;
                requestedNextStepSize = 60;
                return SimulationStatus.Pending;
            }

            // All five inputs must be fresh, because ComputeTimeStep reads every one of them.
            if (!EinstrahlungenTag.NewValueAvailable
                || !ClearSkyDinH.NewValueAvailable
                || !ClearSkyHinMin.NewValueAvailable
                || !Einstrahlung.NewValueAvailable
                || !ClearSky.NewValueAvailable)
            {
                return SimulationStatus.Pending;
            }

            int simTime = (int)info.SimulationTime;
            if (simTime < 0) simTime = 0;
            // simTime is an integer, so this holds only when the remainder is 0, i.e. at each full
            // hour, where all 60 minutes are recomputed.
            if (simTime % 3600 < 10 / 60.0)
            {
                HourOfYear.Value = GetCurrentHour(simTime);
                ComputeTimeStep();//if current time is the beginning of an hour, then compute 60 steps
            }
            // Covers a start that is not on an hour boundary, so the arrays exist before they are
            // indexed.
            if (minutes == null)
            {
                ComputeTimeStep();
            }
            // Integer division gives the minute within the hour, e.g. simTime 7325 leaves 125 s,
            // which is minute 2.
            int minutesIndex = System.Math.Max(0, simTime % (3600) / 60);
            EinstrahlungMinOut.NewValue = minutes[minutesIndex];
            ktCurrent.Value = weathers[minutesIndex];
            return SimulationStatus.Converged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCurrentHour(int simTime)
        {
            // Integer division, e.g. 7200 s gives hour 2.
            return simTime / 3600; //starts at 0
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComputeTimeStep()
        {
            // The day arrays need at least 24 entries and the minute clear-sky array at least 60,
            // as the loops below index them directly.
            double[] einstrahlungen = EinstrahlungenTag.NewValue;
            double[] clearSkyByHour = ClearSkyDinH.NewValue;
            double[] ktvector = GetKtVector(einstrahlungen, clearSkyByHour);
            double du = AveKtDay(ktvector);
            double ka = AveKt(ktvector);
            WeatherType kategorie = WeatherSituationType(du, ka);
            // Gives e.g. "152-Sunny": the day number from the simulation time plus the category.
            WeatherSituation.Value = info.DayOfYear(info.SimulationTime).ToString() + "-" + kategorie.ToString();
            double radNow = Einstrahlung.NewValue;
            double clearSkyNow = ClearSky.NewValue;
            double[] clearSkyByMinute = ClearSkyHinMin.NewValue;
            double ktNow = ComputeKt(radNow, clearSkyNow);
            double[] wthMinTmp = KtHinMin(radNow, ktvector, ktNow, kategorie, weatherProbabilityMatrix, r, ref k_init);
            double meank = AveRad(wthMinTmp, clearSkyByMinute);
            // Scales so that the mean of the minute radiation equals radNow. E.g. all kt 0.5 and
            // clear sky 800 give meank 400; radNow 300 gives factor 0.75, so each minute gets
            // 0.5·800·0.75 = 300. A zero mean yields all-zero output.
            double correctionfact = meank > 0 ? radNow / meank : 0;
            minutes = new double[60];
            weathers = new double[60];
            for (int i = 0; i < 60; i++)
            {
                minutes[i] = (wthMinTmp[i] * clearSkyByMinute[i]) * correctionfact;
                weathers[i] = wthMinTmp[i];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double[] GetKtVector(double[] Einstrahlungsdaten, double[] ClearSkyDinH)
        {
            // Only the first 24 entries are used, one per hour of the day.
            double[] ktvec = new double[24];
            for (int i = 0; i < 24; i++)
            {
                ktvec[i] = ComputeKt(Einstrahlungsdaten[i], ClearSkyDinH[i]);
            }
            return ktvec;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ComputeKt(double EinstrahlungNow, double ClearSkyNow)
        {
            double result = 0;
            // Non-positive radiation or clear sky gives 0, so night hours count as kt 0 and are
            // skipped by the averages.
            if (EinstrahlungNow <= 0)
            {
                result = 0;
            }
            else if (ClearSkyNow <= 0)
            {
                result = 0;
            }
            else
            {
                result = EinstrahlungNow / ClearSkyNow;
            }

            // Ratios above 2 become 1, not 2; e.g. 500/200 = 2.5 gives 1, while 1.8 stays 1.8.
            if (result > 2)
            {
                result = 1;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double AveKtDay(double[] ktVector)
        {
            // Mean over positive entries only, e.g. {0, 0.6, 0.8, 0} gives 0.7; returns 0 if none
            // is positive.
            int positives = 0;
            double result = 0;
            foreach (var current in ktVector)
            {
                if (current > 0)
                {
                    positives++;
                    result += current;
                }
            }
            if (positives > 0)
            {
                result /= (positives * 1.0);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double AveKt(double[] ktVector)
        {
            // Mean ratio of each hour's kt to the previous one, over pairs where both are
            // positive; e.g. 0.5 then 0.6 gives 1.2. Returns 0 without such pairs.
            int positives = 0;
            double result = 0;
            for (int i = 1; i < 24; i++)
            {
                if (ktVector[i] > 0 && ktVector[i - 1] > 0)
                {
                    positives++;
                    result += ktVector[i] / ktVector[i - 1];
                }
            }
            if (positives > 0)
            {
                result /= (positives * 1.0);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double FirstGreaterZero(double[] ktVector)
        {
            foreach (var current in ktVector)
            {
                if (current > 0)
                {
                    return current;
                }
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeatherType WeatherSituationType(double kt, double ktAve)
        {
            // Categories by daily kt: below 0.5 is Cloudy; 0.8 or more with hour-to-hour ratio
            // under 1.045 is Sunny; all else is Unsettled.
            if (kt < 0.5) return WeatherType.Cloudy;
            if ((kt >= 0.8) && (ktAve < 1.045)) return WeatherType.Sunny;
            return WeatherType.Unsettled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double RND2(double kt, WeatherType kategory, Random r)
        {
            // Later rules override earlier ones. The default is the mean of two uniforms, peaked
            // at 0.5. For 0.5 ≤ kt < 0.9 a plain uniform is used. For kt ≥ 0.9, except when
            // Unsettled, the mean of three is used.
            double randomN = (r.NextDouble() + r.NextDouble()) / 2;
            if (kt >= 0.5 && kt < 0.9) randomN = r.NextDouble();
            if (kt >= 0.9 && kategory != WeatherType.Unsettled) randomN = (r.NextDouble() + r.NextDouble() + r.NextDouble()) / 3;
            if ((kt >= 0.5) && (kt <= 0.8) && (kategory == WeatherType.Unsettled))
            {
                // For Unsettled with 0.5 ≤ kt ≤ 0.8, the two-uniform mean is shifted by −0.5 and
                // negatives wrap by +1, e.g. 0.3 gives 0.8. This moves the weight toward 0 and 1
                // while staying in [0, 1).
                randomN = ((r.NextDouble() + r.NextDouble()) / 2) - 0.5;
                if (randomN < 0) randomN++;
            }
            return randomN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double[] KtHinMin(double radNow, double[] ktvector, double ktNow, WeatherType kategorie, double[][][] weatherProbabilityMatrix, Random r, ref double k_init)
        {
            double[] wthMinTmp = new double[60];
            // Near-zero radiation gives all zeros and leaves k_init untouched for the next hour.
            if (System.Math.Abs(radNow - 0) < 0.001)
            {
                for (int i = 0; i < 60; i++)
                {
                    wthMinTmp[i] = 0;
                }
            }
            else
            {
                if (k_init == 0)
                {
                    // First seeding uses the first positive hourly kt of the day.
                    k_init = FirstGreaterZero(ktvector);
                }
                // With this clamp and the resets below, k_init stays at most 1.5, so the row index
                // stays at most 150; the matrices need at least 151 rows and 200 columns.
                if (k_init > 1.5)
                {
                    k_init = 1;
                }
                for (int i = 0; i < 60; i++)//for-loop over all minutes
                {
                    if (k_init < 0.02)
                        k_init = 1;

                    // Row of the matrix for the current kt in steps of 0.01.
                    int index = (int)System.Math.Floor(k_init / 0.01);//find the index in the vector

                    double w = RND2(ktNow, kategorie, r);
                    // Picks the first column j from 1 whose entry exceeds w. If none does, this
                    // minute stays 0 and k_init is unchanged.
                    for (int j = 1; j < 200; j++)
                    {
                        if (w < weatherProbabilityMatrix[(int)kategorie][index][j]) //if random number is in boundaries, then compute new k value
                        {
                            // The minute stores the kt before the transition, so the first minute
                            // of an hour repeats the carried-over k_init.
                            wthMinTmp[i] = k_init; //new k
                            // E.g. j = 76 makes the next kt 0.75; values above 1.5 reset to 1.
                            k_init = (j - 1) * 0.01;
                            if (k_init <= 1.5)
                                break;
                            else
                            {
                                k_init = 1;
                                break;
                            }
                        }
                    }
                }
            }
            return wthMinTmp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double AveRad(double[] wthMin, double[] ltMinStatic)
        {
            double ltSNow = 0;
            for (int i = 0; i < 60; i++)
            {
                // Mean minute radiation implied by the kt chain and the clear-sky minutes, used
                // for the rescaling.
                ltSNow = ltSNow + wthMin[i] * ltMinStatic[i];
            }
            return ltSNow / 60.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double[][][] ReadMatrix()
        {
            // Files are looked up beside the running executable, with a backslash separator.
            string Configpath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\";
            string[] configFiles = { "K1-probability-matrix.csv", "K2-probability-matrix.csv", "K3-probability-matrix.csv" };
            char semi = Convert.ToChar(",");
            List<double[][]> result = new List<double[][]>();
            foreach (string s in configFiles)
            {
                // Maps each name to slot 0, 1 or 2, so the result order follows K1, K2, K3.
                int index = s.Contains("K1") ? 0 : s.Contains("K2") ? 1 : 2;
                // A missing file makes File.ReadAllLines throw, which aborts Initialise.
                string[] matrix = File.ReadAllLines(Configpath + configFiles[index]);
                List<double[]> lines = new List<double[]>();
                foreach (string s1 in matrix)
                {
                    string[] values = s1.Split(semi);
                    double[] line = new double[values.Length];
                    int i = 0;
                    foreach (string s2 in values)
                    {
                        // Comma-separated values, parsed with the invariant culture; an empty
                        // field, such as one from a blank line, makes Double.Parse throw.
                        line[i] = Double.Parse(s2, NumberStyles.Float, CultureInfo.InvariantCulture);
                        i++;
                    }
                    lines.Add(line);
                }
                result.Add(lines.ToArray());
            }
            return result.ToArray();
        }
    }
}

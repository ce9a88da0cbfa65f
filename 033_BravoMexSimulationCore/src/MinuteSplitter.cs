/*
 * Generates one-minute global irradiance for each simulated hour by running a Markov chain over
 * the clearness index (measured irradiance divided by clear-sky irradiance). At every full hour,
 * GenerateHour classifies the day as cloudy, sunny or unsettled from its 24 hourly indices. It
 * then walks the transition table for that class to produce 60 minute indices and rescales them
 * with the minute clear-sky curve, so that their mean equals the hourly input. SimulateTimeStep
 * then emits one stored minute per 60-second step. The chain state _lastKFactor carries over
 * between hours, so each hour continues where the previous one ended.
 */
using PVModelling.DiffuseModel;
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Monte Carlo Minuten-Generator für Einstrahlung
    /// </summary>
    public class MinuteSplitter : Component
    {
        #region Private Felder

        // Markow-Matrix
        private double[][][] MarkowMatrix;

        /// <summary>
        /// One generator for the component's lifetime, so successive hours draw from one sequence.
        /// </summary>
        private readonly Random _random;

        // Zustandsgrößen
        private double _lastKFactor = 0;

        #endregion

        #region Constructor

        public MinuteSplitter(string name, SimulationInfo info) : base(name, info)
        {
            _random = new Random();

            WeatherSituation = new StateVariable<string>(this, "WeatherGeneratorSituation", info);
            HourOfYear = new StateVariable<double>(this, "WeatherGeneratorHour", info);
            ktCurrent = new StateVariable<double>(this, "WeatherGeneratorKtHour", info);
            ExecutionTime = new StateVariable<double>(this, "WeatherGeneratorExecutionTime", info);

            Einstrahlung = new AveragePort(this, "Einstrahlung", info, Contexts.Radiation, PortClassification.Input);

            EinstrahlungenTag = new Port<double[]>(this, "EinstrahlungTag", info, Contexts.Unspecific, PortClassification.Input);
            ClearSky = new Port<double>(this, "ClearSky", info, Contexts.Radiation, PortClassification.Input);
            ClearSkyDinH = new Port<double[]>(this, "ClearSkyDinH", info, Contexts.Unspecific, PortClassification.Input);
            ClearSkyHinMin = new Port<double[]>(this, "ClearSkyHinMin", info, Contexts.Unspecific, PortClassification.Input);
            EinstrahlungMinOut = new AveragePort(this, "EinstrahlungenMinOut", info, Contexts.Radiation, PortClassification.Output);
        }

        #endregion

        #region Lifecycle

        public override void Initialise()
        {
            base.Initialise();
            // The table is read from disk here, so GenerateHour must not run before Initialise.
            MarkowMatrix = LoadMarkowMatrix();
            ExecutionTime.Value = 0;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Minute indexing assumes 60-second steps; with any other step size the component asks
            // for 60 and does nothing this step.
            if (info.StepSize != 60)
            {
                requestedStepSize = 60;
                requestedNextStepSize = 60;

                return SimulationStatus.Waiting;
            }

            // All five inputs must be fresh, because GenerateHour reads every one of them.
            if (!EinstrahlungenTag.NewValueAvailable || !ClearSkyDinH.NewValueAvailable ||
                !ClearSkyHinMin.NewValueAvailable || !Einstrahlung.NewValueAvailable || !ClearSky.NewValueAvailable)
                return SimulationStatus.Waiting;

            //Messure current iteration of simulation step
            var ticks = (int)info.SimulationTime;
            if (ticks < 0)
                ticks = 0;

            // ticks is an int, so this holds only when ticks % 3600 is exactly 0, i.e. at each
            // full hour; e.g. 7200 gives hour 2.
            if (ticks % 3600 < 0.16666666666666666)
            {
                HourOfYear.Value = CalcHour(ticks);
                GenerateHour();
            }

            // Covers a start that does not fall on an hour boundary, where the arrays would still
            // be null.
            if (_hourlyGlobalHorizontal == null)
                GenerateHour();

            // Minute within the hour, e.g. ticks 5430 gives 5430 % 3600 = 1830, and 1830 / 60 =
            // 30.
            int index = Math.Max(0, ticks % 3600 / 60);
            EinstrahlungMinOut.NewValue = _hourlyGlobalHorizontal[index];
            ktCurrent.Value = _kValues[index];

            return SimulationStatus.Success;
        }

        private int CalcHour(int seconds)
        {
            return seconds / 3600;
        }

        private double[] _hourlyGlobalHorizontal;
        private double[] _kValues;

        /// <summary>
        /// Generiert die Minutenwerte der aktuellen Stunde
        /// </summary>
        private void GenerateHour()
        {
            double[] EinstrahlungenTag = this.EinstrahlungenTag.NewValue;
            double[] clearskyHourly = ClearSkyDinH.NewValue;
            double[] hourIndizes = CalculateHourIndices(EinstrahlungenTag, clearskyHourly);
            double kTag = CalculateKDay(hourIndizes);
            double kTagFlaky = CalculateKdayisCloudy(hourIndizes);
            SituationType situation = MarkSituation(kTag, kTagFlaky);
            // Stored as day of year plus situation name, for output only.
            WeatherSituation.Value = info.DayOfYear(info.SimulationTime) + "; " + situation;

            // Aktuelle Zeitreihen
            double globalHorizontal = Einstrahlung.NewValue;
            double clearsky = ClearSky.NewValue;
            double[] CSHourInMin = ClearSkyHinMin.NewValue;

            double kt = KtCurrent(globalHorizontal, clearsky);
            // Passing _lastKFactor by ref lets the chain state survive into the next hour.
            double[] hourlyData_kt = SplitterMarkow(globalHorizontal, hourIndizes, kt, situation, MarkowMatrix, _random, ref _lastKFactor);

            double sumCSProd = MultiplyRIandCS(hourlyData_kt, CSHourInMin);

            // Scales so that the mean of kt times clear-sky over the minutes equals the hourly
            // value; e.g. hourly 400 with a product mean of 500 gives 0.8. A zero mean gives
            // all-zero minutes.
            double factor = sumCSProd > 0 ? globalHorizontal / sumCSProd : 0;

            _hourlyGlobalHorizontal = new double[60];
            _kValues = new double[60];

            for (int i = 0; i < 60; i++)
            {
                _hourlyGlobalHorizontal[i] = hourlyData_kt[i] * CSHourInMin[i] * factor;
                _kValues[i] = hourlyData_kt[i];
            }
        }

        /// <summary>
        /// Expects 24-element arrays; any shorter one throws.
        /// </summary>
        private static double[] CalculateHourIndices(double[] einstrahlungenTag, double[] clearskyHourly)
        {
            var KsDhHourly = new double[24];

            for (int i = 0; i < 24; i++)
            {
                KsDhHourly[i] = KtCurrent(einstrahlungenTag[i], clearskyHourly[i]);
            }

            return KsDhHourly;
        }

        private static double KtCurrent(double globalHorizontal, double clearsky)
        {
            double kt = 0;

            // Non-positive irradiance or clear-sky gives 0 rather than dividing.
            if (globalHorizontal <= 0)
                kt = 0;
            else if (clearsky <= 0)
                kt = 0;
            else
                kt = globalHorizontal / clearsky;

            // Ratios above 2 collapse to 1, while ratios between 1 and 2 are kept; e.g. 250/100
            // becomes 1, but 150/100 stays 1.5.
            if (kt > 2)
                kt = 1;

            return kt;
        }

        /// <summary>
        /// Mean of the positive entries only, so night hours do not lower it; returns 0 if none are
        /// positive.
        /// </summary>
        private static double CalculateKDay(double[] kValues)
        {
            int count = 0;
            double sum = 0;

            foreach (double val in kValues)
            {
                if (val > 0)
                {
                    count++;
                    sum += val;
                }
            }

            if (count > 0)
                sum /= 1.0 * count;

            return sum;
        }

        /// <summary>
        /// Average ratio of each hour's index to the previous hour, using only pairs where both are
        /// positive. Values near 1 mean a steady day.
        /// </summary>
        private static double CalculateKdayisCloudy(double[] kValues)
        {
            int count = 0;
            double sum = 0;

            for (int i = 1; i < 24; i++)
            {
                if (kValues[i] > 0 && kValues[i - 1] > 0)
                {
                    count++;
                    sum += (kValues[i] / kValues[i - 1]);
                }
            }

            if (count > 0)
                sum /= 1.0 * count;

            return sum;
        }

        private static double GetFirstKtValue(double[] kValues)
        {
            foreach (double value in kValues)
            {
                if (value > 0)
                    return value;
            }
            return 0;
        }

        /// <summary>
        /// Example: kTag 0.85 with ratio 1.1 fails the steadiness test and is Unsettled; kTag 0.4
        /// is Cloudy whatever the ratio.
        /// </summary>
        private static SituationType MarkSituation(double kTag, double kTagFlaky)
        {
            if (kTag < 0.5)
                return SituationType.Cloudy;

            if (kTag >= 0.8 && kTagFlaky < 1.045)
                return SituationType.Sunny;
            
            return SituationType.Unsettled;
        }

        /// <summary>
        /// Later checks overwrite earlier ones. The default mean of two uniforms clusters near 0.5.
        /// The 0.5–0.9 band uses a plain uniform draw. Above 0.9, non-unsettled days use a mean of
        /// three, which clusters tighter.
        /// </summary>
        private static double GenerateRandomFactor(double kt, SituationType situation, Random random)
        {
            double factor = (random.NextDouble() + random.NextDouble()) / 2;

            if ((kt >= 0.5) && (kt < 0.9))
                factor = random.NextDouble();

            if ((kt >= 0.9) && (situation != SituationType.Unsettled))
                factor = (random.NextDouble() + random.NextDouble() + random.NextDouble()) / 3;

            // For unsettled days in 0.5–0.8 this replaces the uniform draw. The two-draw mean is
            // shifted down by 0.5 and wrapped, e.g. draws 0.2 and 0.4 give 0.3 - 0.5 = -0.2, which
            // becomes 0.8, pushing mass toward both ends.
            if ((kt >= 0.5) && (kt <= 0.8) && (situation == SituationType.Unsettled))
            {
                factor = (random.NextDouble() + random.NextDouble()) / 2 - 0.5;

                // Bei negativen Werten, addiere +1
                if (factor < 0)
                    factor++;
            }

            return factor;
        }

        private static double[] SplitterMarkow(double globalHorizontal, double[] hourIndizes, double kt, SituationType situation, double[][][] MarkowMatrix, Random random, ref double lastKFactor)
        {
            var hourlyData_kt = new double[60];

            // Zero irradiance yields all-zero minutes and leaves the chain state untouched.
            if (Math.Abs(globalHorizontal - 0) < 0.001)
            {
                for (int i = 0; i < 60; i++)
                    hourlyData_kt[i] = 0;

                return hourlyData_kt;
            }

            if (lastKFactor == 0)
                lastKFactor = GetFirstKtValue(hourIndizes);

            // Capping at 1.5 keeps the row index at about 150 or below.
            if (lastKFactor > 1.5)
                lastKFactor = 1.0;

            for (int i = 0; i < 60; i++)
            {
                // States below 0.02 restart at 1.0 instead of reading the lowest rows.
                if (lastKFactor < 0.02)
                    lastKFactor = 1.0;

                // Row from the state in 0.01 steps, e.g. 0.5 selects row 50.
                int index = (int)Math.Floor(lastKFactor / 0.01);

                double randomFactor = GenerateRandomFactor(kt, situation, random);

                // Finds the first column whose cumulative value exceeds the draw. If none does up
                // to column 199, the minute stays 0 and the state is kept.
                for (int j = 1; j < 200; j++)
                {
                    if (randomFactor < MarkowMatrix[(int)situation][index][j])
                    {
                        // The minute records the state before the transition, so minute 0 carries
                        // the last state of the previous hour.
                        hourlyData_kt[i] = lastKFactor;
                        lastKFactor = (j - 1) * 0.01;

                        if (lastKFactor > 1.5)
                        {
                            lastKFactor = 1.0;
                        }
                        
                        break;
                    }
                }
            }

            return hourlyData_kt;
        }

        /// <summary>
        /// Mean over the 60 minutes of index times clear-sky, the denominator for the scaling
        /// factor in GenerateHour.
        /// </summary>
        private static double MultiplyRIandCS(double[] hourlyData, double[] clearskyHourInMin)
        {
            double sum = 0;

            for (int i = 0; i < 60; i++)
            {
                sum += hourlyData[i] * clearskyHourInMin[i];
            }

            return sum / 60.0;
        }

        /// <summary>
        /// Lädt die Markow-Matrix je Wettersituation
        /// </summary>
        private static double[][][] LoadMarkowMatrix()
        {
            // Files live in a Markow folder beside the running executable.
            string path = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\Markow\\";

            string[] fileNames = { "HourlySplit_Cloudy.csv", "HourlySplit_Sunny.csv", "HourlySplit_Undefined.csv" };
            char separator = Convert.ToChar(44);

            var matrix = new List<double[][]>();

            foreach (string moep in fileNames)
            {
                // The index derived from the name matches the SituationType values, so
                // matrix[(int)situation] selects the right table. Any name without Cloudy or Sunny
                // maps to Unsettled.
                int WeatherNr =
                    moep.Contains("Cloudy") ? 0 :
                    moep.Contains("Sunny") ? 1 : 2;

                string[] s = File.ReadAllLines(path + fileNames[WeatherNr]);
                var ret = new List<double[]>();
                foreach (string t in s)
                {
                    string[] x = t.Split(separator);
                    var ret2 = new double[x.Length];
                    int count = 0;
                    foreach (string z in x)
                    {
                        // Invariant culture keeps decimal points independent of the machine
                        // locale; a malformed cell throws and aborts Initialise.
                        ret2[count] = double.Parse(z, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                        count++;
                    }
                    ret.Add(ret2);
                }
                matrix.Add(ret.ToArray());
            }

            return matrix.ToArray();
        }

        #endregion

        #region Felder

        /// <summary>
        /// Diagnostic outputs: day situation, hour of year, current minute index and an execution
        /// time that is only reset.
        /// </summary>
        public StateVariable<string> WeatherSituation;
        public StateVariable<double> HourOfYear, ktCurrent, ExecutionTime;
        /// <summary>
        /// Hourly global horizontal irradiance that the minutes are scaled to match.
        /// </summary>
        public AveragePort Einstrahlung;
        public Port<double> ClearSky;
        /// <summary>
        /// Day's 24 hourly irradiances, 24 hourly clear-sky values and 60 minute clear-sky values
        /// of the current hour.
        /// </summary>
        public Port<double[]> EinstrahlungenTag, ClearSkyDinH, ClearSkyHinMin;
        public AveragePort EinstrahlungMinOut;

        #endregion

        #region Enums

        /// <summary>
        /// Values double as the first index into MarkowMatrix.
        /// </summary>
        private enum SituationType
        {
            Cloudy = 0,
            Sunny = 1,
            Unsettled = 2
        }

        #endregion
    }
}

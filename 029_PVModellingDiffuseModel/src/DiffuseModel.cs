/*
 * Estimates a diffuse fraction for every step of a year of global irradiance at one location. A
 * location, a configuration and an input series are set first, then Run is called; the count check
 * in SetInputData uses whichever configuration is current. Run interpolates monthly aerosol and
 * water-vapour values from embedded grids, computes sun positions and clear-sky irradiance, and
 * derives the clearness index kt and its relative change. For each lit step it samples two
 * embedded transition matrices with one random number. ModelParameter terms blend the samples into
 * the returned series, and per-step intermediate arrays stay in public fields.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PVModelling.DiffuseModel
{
    public class DiffuseModel
    {
        public delegate void StatusUpdateHandler(object sender, ProgressEventArgs e);
        public event StatusUpdateHandler OnUpdateProgress;
        /// <summary>
        /// Holds the day of year of the most recent progress report from Run.
        /// </summary>
        public double Progress { get; set; }


        /// <summary>
        /// Run replaces this with a fresh instance at its start, so settings made on it beforehand
        /// do not carry into a run.
        /// </summary>
        public ModelParameter ModelParameter = new ModelParameter();
        private LocationInfo _locationInfo;
        private ConfigInfo _configInfo = new ConfigInfo();

        /// <summary>
        /// Clear-sky irradiance per sun-position step, set by Run. It covers the whole year of
        /// positions even when explicit timestamps select a subset.
        /// </summary>
        public List<double> ClearSkyValues;

        private List<double> listOfIrradianceInputValues;
        private List<DateTime> listOfInputTime;

        /// <summary>
        /// Accumulated error text. It starts null and is only ever appended to in this class, so
        /// once it holds text every later SetLocationInfo call returns false.
        /// </summary>
        public string Error;

        /// <summary>
        /// Filled by Run with one entry per step: the random number drawn, the mean absolute kt
        /// change and the daily diffuse-fraction minimum in force. Steps with kt of 0 keep 0.
        /// </summary>
        public double[] markovs;
        public double[] meanAbs;
        public double[] dfmins;

        private string folderTpm = @"data\tpm\";

        public bool SetLocationInfo(LocationInfo li)
        {
            // Appending to a null string yields the appended text, so a first call with no
            // problems leaves Error as an empty string.
            Error += li.AllValuesSetAndGood();

            if (!Error.Equals(""))
            {
                Console.WriteLine(Error);
                return false;
            }

            _locationInfo = li;

            return true;
        }

        public void SetConfigInfo(ConfigInfo config)
        {
            this._configInfo = config;
            if (this._configInfo.IsOneHourResolution)
            {
                this.ModelParameter.SetStandardWeightsForHourlySimulation();
            }
        }

        public bool SetInputData(List<double> inputValues)
        {
            // 525600 is 365 × 1440 minutes and 8760 is 365 × 24 hours. Resolutions other than one
            // minute or one hour pass without a count check.
            if (this._configInfo.IsOneMinuteResolution && inputValues.Count != 525600)
            {
                Error += "DiffuseModel: Number of input data must be 525600, but is " + inputValues.Count + "\n";
                Console.WriteLine(Error);
                return false;
            }
            if (this._configInfo.IsOneHourResolution && inputValues.Count != 8760)
            {
                Error += "DiffuseModel: Number of input data must be 8760, but is " + inputValues.Count + "\n";
                Console.WriteLine(Error);
                return false;
            }
            listOfIrradianceInputValues = inputValues;
            return true;
        }

        public bool SetInputData(List<DateTime> time, List<double> inputValues)
        {
            // Only the two counts are compared here; the resolution-based length checks of the
            // other overload do not apply. Run later maps each timestamp onto the sun-position
            // year.
            if (inputValues.Count != time.Count)
            {
                Error += "DiffuseModel: Number of input data and timestamps are not equal\n";
                Console.WriteLine(Error);
                return false;
            }
            listOfIrradianceInputValues = inputValues;
            listOfInputTime = time;
            return true;
        }


        private void UpdateProgress(double progress)
        {
            // With no subscribers the event is null, and invoking it would throw.
            if (OnUpdateProgress == null)
                return;

            // Prepare the arguments for the event.
            ProgressEventArgs bub = new ProgressEventArgs(progress);
            OnUpdateProgress(this, bub);
        }

        /// <summary>
        /// Returns one diffuse fraction per input value, with 0 wherever kt is 0. The location and
        /// the input list are used without null checks, so SetLocationInfo and SetInputData must
        /// succeed first.
        /// </summary>
        public IEnumerable<double> Run()
        {
            ModelParameter = new ModelParameter();

            Dictionary<int, double> aodMonats = GetAodOrWvFromLatLon("aod", _locationInfo.Latitude, _locationInfo.Longitude);
            Dictionary<int, double> wvMonats = GetAodOrWvFromLatLon("wv", _locationInfo.Latitude, _locationInfo.Longitude);
            // Months with AOD under 0.05 count toward lowAodCount. Water-vapour values of 9 or
            // more are left out of the mean, which matches the interpolation below, where cells of
            // 9 or more collapse to exactly 9.
            int lowAodCount = 0;
            List<double> validAODValues = new List<double>();
            List<double> validWVValues = new List<double>();
            for (int monat = 1; monat <= 12; monat++)
            {
                if (aodMonats[monat] < 0.05)
                {
                    validAODValues.Add(aodMonats[monat]);
                    lowAodCount++;
                }
                if (wvMonats[monat] < 9)
                {
                    validWVValues.Add(wvMonats[monat]);
                }
            }

            // 2.1 is the fallback used when no month has a water-vapour value below 9.
            double MeanWV = 2.1;
            if (validWVValues.Count > 0)
            {
                MeanWV = Enumerable.Average(validWVValues);
            }

            SunPositionCalculator spc;
            if (!this._configInfo.UseNrelSpa)
            {
                spc = new Din5034(this._locationInfo);
            }
            else
            {
                spc = new NrelSpa(this._locationInfo);
            }

            // Any resolution other than one minute or one hour yields null here, and Run fails at
            // the first use of the list.
            List<SunPosition> sunposListMinuteOrHourly = this._configInfo.IsOneMinuteResolution ? spc.CalculateMinuteValues() : this._configInfo.IsOneHourResolution ? spc.CalculateHourlyValues() : null;

            ClearSky cs = new ClearSky();

            List<double> clearSkyList = this._configInfo.IsOneMinuteResolution ? cs.CalculateMinuteClearSky(sunposListMinuteOrHourly) : this._configInfo.IsOneHourResolution ? cs.CalculateHourlyClearSky(sunposListMinuteOrHourly) : null;

            ClearSkyValues = clearSkyList;

            DateTime[] timestamps = new DateTime[0];
            double[] gammaIst;
            double[] clearSkyListGhiArray;

            if (this.listOfInputTime == null)
            {
                // Without timestamps, the steps follow the sun-position list directly and get
                // synthetic timestamps counted from the start of a fixed year.
                gammaIst = new double[sunposListMinuteOrHourly.Count];
                timestamps= new DateTime[sunposListMinuteOrHourly.Count];
                clearSkyListGhiArray = new double[sunposListMinuteOrHourly.Count];
                DateTime simulationTime = new DateTime(2016, 1, 1, 0, 0, 0);
                for (int i = 0; i < sunposListMinuteOrHourly.Count; i++)
                {
                    gammaIst[i] = sunposListMinuteOrHourly[i].Elevation;
                    timestamps[i] = this._configInfo.IsOneMinuteResolution ? simulationTime.AddMinutes(i) : simulationTime.AddHours(i);
                    clearSkyListGhiArray[i] = clearSkyList[i];
                }
            }
            else
            {
                gammaIst = new double[this.listOfInputTime.Count];
                clearSkyListGhiArray= new double[this.listOfInputTime.Count];
                // Each input timestamp becomes an index into the sun-position list, counted in
                // whole minutes or hours since the start of the first timestamp's year. Example in
                // minute mode: the third day at 00:30 gives 2 × 1440 + 30 = 2910. Timestamps past
                // the end of that list throw.
                DateTime simulationTime = new DateTime(this.listOfInputTime[0].Year, 1, 1, 0, 0, 0);
                for (int i = 0; i < this.listOfInputTime.Count; i++)
                {
                    TimeSpan diff = this.listOfInputTime[i] - simulationTime;
                    int indexOfDiff = this._configInfo.IsOneMinuteResolution ? (int)diff.TotalMinutes : (int)diff.TotalHours;
                    gammaIst[i] = sunposListMinuteOrHourly[indexOfDiff].Elevation;
                    clearSkyListGhiArray[i] = clearSkyList[indexOfDiff];
                }
                timestamps = this.listOfInputTime.ToArray();
            }

            // kt is the input divided by the clear-sky irradiance, clamped to [0, 1.5], and 0
            // whenever either value is non-positive. The loop runs over the input count, which
            // must not exceed the length of the clear-sky array built above.
            double[] testKT = new double[this.listOfIrradianceInputValues.Count];
            for (int i = 0; i < this.listOfIrradianceInputValues.Count; i++)
            {
                if (clearSkyListGhiArray[i] <= 0 || this.listOfIrradianceInputValues[i] <= 0)
                {
                    testKT[i] = 0;
                    continue;
                }
                testKT[i] = Math.Min(1.5, Math.Max(0, this.listOfIrradianceInputValues[i] / clearSkyListGhiArray[i]));
                // In hourly mode, an hour next to an hour with no clear-sky irradiance has kt
                // capped at 1. Example: input 600 and clear sky 500 give 1.2, cut to 1.0 if a
                // neighbour's clear sky is 0.
                if (this._configInfo.IsOneHourResolution && i > 0 && i < this.listOfIrradianceInputValues.Count - 1)
                {
                    if (clearSkyListGhiArray[i - 1] <= 0 || clearSkyListGhiArray[i + 1] <= 0)
                    {
                        if (testKT[i] > 1)
                        {
                            testKT[i] = 1;
                        }
                    }
                }
            }

            double[] testDKT = CreateDkt(testKT);
            double[] markovs = new double[testKT.Length];
            this.markovs = markovs;
            double[] meanAbs = new double[testKT.Length];
            this.meanAbs = meanAbs;
            double[] dfmins = new double[testKT.Length];
            this.dfmins = dfmins;
            // Both pools are keyed by the same class and filled once on first use. Going by the
            // call below, tpmPoolDdf2 ends up holding the df matrix used for df1, and tpmPoolDf1
            // holds the ddf matrix used for ddf2.
            Dictionary<double, List<double[]>> tpmPoolDdf2 = new Dictionary<double, List<double[]>>();
            Dictionary<double, List<double[]>> tpmPoolDf1 = new Dictionary<double, List<double[]>>();

            double[] test_DF = new double[testKT.Length];
            // stp is true while elevation has risen since it last fell. save1st_last_gamma holds
            // the day's noon elevation and minimum diffuse fraction, with a leading 0 meaning not
            // yet computed.
            bool stp = false;
            double[] save1st_last_gamma = new double[]{0, 0};
            for (int i = 0; i < testKT.Length; i++)
            {

                double test_KT2 = Math.Min(1.5, testKT[i]);
                // Dark or zero-input steps get df 0 and skip everything below, including the
                // random draw and the daily-minimum tracking.
                if (test_KT2 <= 0)
                {
                    test_DF[i] = 0;
                    continue;
                }
                int intervalForelapsed = this._configInfo.IsOneMinuteResolution ? 30 : 1;
                // Minute mode averages |dkt| over the 30 preceding steps; hourly mode uses only
                // the current step.
                meanAbs[i] = GetMeanAbsDkt(testDKT, i, intervalForelapsed);
                // The class is fixed at 1, so each run loads a single pair of matrices.
                int meanAbsDktKlasse = 1;
                CheckIfTpmPoolContainsMeanAbsDktKlasse(folderTpm, tpmPoolDf1, tpmPoolDdf2, meanAbsDktKlasse, this._configInfo.IsOneHourResolution);
                List<double[]> tpm = tpmPoolDdf2[meanAbsDktKlasse];
                List<double[]> tpmDdf = tpmPoolDf1[meanAbsDktKlasse];
                // One random number per lit step drives both matrix lookups, so the df1 and ddf2
                // samples come from the same draw.
                markovs[i] = this.ModelParameter.GetMarkov(this._configInfo.UsePredefinedRandomNumbers);
                double dkt = testDKT[i];
                double df1 = SearchDf1FromMatrix(markovs[i], tpm, test_KT2);

                double ddf2 = SearchDdf2FromMatrix(markovs[i], tpmDdf, dkt);
                double df2 = this.ModelParameter.GetDf2(i, test_DF, ddf2);
                // In hourly mode, when the previous step had no diffuse fraction and df2 came out
                // as exactly 1, df1 replaces it.
                if (this._configInfo.IsOneHourResolution && i > 0 && test_DF[i - 1] <= 0 && df2 == 1)
                {
                    df2 = df1;
                }
                int monat = timestamps[i].Month;
                // A month counts as having periodic sandstorms when its AOD lies between 0.2 and 9
                // and is more than twice the previous month's. January never qualifies because
                // month 0 has no entry.
                bool hasPeriodicSandstorms = monat > 1 && aodMonats[monat] > .2 && aodMonats[monat] < 9 && (aodMonats[monat] / aodMonats[monat - 1]) > 2.0;
                // The first branch runs until either a daily minimum or the default is stored; the
                // default's leading 1 also stops it. The second branch recomputes at the first
                // rising step after elevation has fallen, which on an ordinary day happens once
                // each morning.
                if (save1st_last_gamma[0] == 0)
                {
                    save1st_last_gamma = CalculateDfMinForDay(gammaIst, i, testKT, aodMonats[monat], wvMonats[monat], hasPeriodicSandstorms, this._configInfo.IsOneMinuteResolution);
                }
                if (!stp && i > 0 && gammaIst[i] > gammaIst[i - 1])
                {
                    stp = true;
                    save1st_last_gamma = CalculateDfMinForDay(gammaIst, i, testKT, aodMonats[monat], wvMonats[monat], hasPeriodicSandstorms, this._configInfo.IsOneMinuteResolution);
                }
                if (i > 0 && gammaIst[i] < gammaIst[i - 1])
                {
                    stp = false;
                }

                // df3 depends on the current elevation and on the day's noon elevation and
                // minimum. Until a clear day has been found, the defaults 1 and 0.11 are used.
                double df3 = ModelParameter.GetDf3AirMass(gammaIst[i], save1st_last_gamma[0], save1st_last_gamma[1]);
                dfmins[i] = save1st_last_gamma[1];
                // Hourly mode replaces the matrix-sampled df1 with a sixth-order polynomial in kt,
                // clamped to [0, 1]. Example: kt 1 gives 9.2921 − 28.891 + 35.541 − 22.029 + 5.918
                // − 0.5961 + 1.0008 ≈ 0.236, and kt 0 gives 1.0008, which is clamped to 1.
                if (this._configInfo.IsOneHourResolution)
                {
                    double x = testKT[i];

                    double x2 = x * x;
                    double x3 = x2 * x;
                    double x4 = x3 * x;
                    double x5 = x4 * x;
                    double x6 = x5 * x;
                    double df_old = 9.2921 * x6 - 28.891 * x5 + 35.541 * x4 - 22.029 * x3 + 5.918 * x2 - 0.5961 * x + 1.0008;
                    df_old = Math.Max(0, Math.Min(1, df_old));

                    df1 = df_old;
                }

                double w1 = this.ModelParameter.W1_standard;
                double w2 = this.ModelParameter.W2_standard;
                double w3 = this.ModelParameter.W3_standard;

                // In minute mode the clear-sky weights win when both conditions hold, because they
                // are applied last. Hourly mode uses df1 alone.
                if (this._configInfo.IsOneMinuteResolution)
                {
                    if (this.ModelParameter.GetTransitionCondition(testKT[i], meanAbs[i]) && gammaIst[i] > 0)
                    {
                        w1 = this.ModelParameter.W1_transition;
                        w2 = this.ModelParameter.W2_transition;
                        w3 = this.ModelParameter.W3_transition;
                    }
                    if (this.ModelParameter.GetClearSkyCondition(testKT[i], meanAbs[i]) && gammaIst[i] > 0)
                    {
                        w1 = this.ModelParameter.W1_clearsky;
                        w2 = this.ModelParameter.W2_clearsky;
                        w3 = this.ModelParameter.W3_clearsky;
                    }
                }
                else
                {
                    w1 = 1.0;
                    w2 = 0.0;
                    w3 = 0.0;
                }

                // The first step uses df1 unweighted. Later steps cap the blend at 1 but set no
                // lower bound.
                double df = i > 0 ? Math.Min(1, w1 * df1 + w2 * df2 + w3 * df3) : df1;
                // The two hourly reductions can stack: with mean water vapour above 3 and more
                // than six low-AOD months, df is scaled by 0.9 × 0.8 = 0.72.
                if (this._configInfo.IsOneHourResolution && MeanWV > 3)
                {
                    df *= 0.9;
                }
                if (this._configInfo.IsOneHourResolution && lowAodCount > 6)
                {
                    df *= 0.8;
                }
                test_DF[i] = df;
                // Steps per day are 86400 / ResolutionInSeconds, which is 1440 in minute mode and
                // 24 in hourly mode. Only steps that reach this point, meaning lit ones, can
                // report progress.
                if ((i % (24 * 60 * 60 / this._configInfo.ResolutionInSeconds)) == 0)
                {
                    this.Progress = timestamps[i].DayOfYear;
                    UpdateProgress(this.Progress);
                }
            }
            return test_DF;
        }


        /// <summary>
        /// Reads twelve monthly grid files from embedded resources and bilinearly interpolates a
        /// value at lat/lon on a one-degree grid. Rows count down from 90° north and columns count
        /// up from 180° west; the +1 offsets skip the first line and the first field of each line.
        /// Example: lat 48.3 and lon 11.6 use rows for 49° and 48° and columns for 11° and 12°,
        /// with weight 0.6 across longitude and 0.7 across latitude.
        /// </summary>
        private Dictionary<int, double> GetAodOrWvFromLatLon(string aodOrWv, double lat, double lon)
        {
            int index_gitterLat1 = (int)(Math.Floor(90 - lat));
            int index_gitterLat2 = index_gitterLat1 + 1;
            // Only the second latitude row index is clamped, so row indices stop at 179.
            if (index_gitterLat2 >= 180)
                index_gitterLat2 = 179;
            int index_gitterLon1 = (int)(Math.Floor(180 + lon));
            int index_gitterLon2 = index_gitterLon1 + 1;

            double lat1 = 90 - index_gitterLat1;
            double lat2 = 90 - index_gitterLat2;
            double lon1 = -180 + index_gitterLon1;
            double lon2 = -180 + index_gitterLon2;

            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            Dictionary<int, double> monatsWerte = new Dictionary<int, double>();

            for (int i = 1; i < 13; i++)
            {
                // Month numbers are zero-padded to two digits in the resource name, giving 01 to
                // 12.
                string resourceName = "PVModelling.DiffuseModel.data." + aodOrWv + "." + (i < 10 ? "0" + i : "" + i) + ".txt";
                string file = "";
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                using (StreamReader reader = new StreamReader(stream))
                {
                    file = reader.ReadToEnd();
                }

                string[] lines = file.Split('\n');
                double lere1 = Convert.ToDouble(lines[index_gitterLat1 + 1].Split(',')[index_gitterLon1 + 1], CultureInfo.InvariantCulture);
                double lere2 = Convert.ToDouble(lines[index_gitterLat1 + 1].Split(',')[index_gitterLon2 + 1], CultureInfo.InvariantCulture);
                double lere3 = Convert.ToDouble(lines[index_gitterLat2 + 1].Split(',')[index_gitterLon1 + 1], CultureInfo.InvariantCulture);
                double lere4 = Convert.ToDouble(lines[index_gitterLat2 + 1].Split(',')[index_gitterLon2 + 1], CultureInfo.InvariantCulture);

                // Cells of 9 or more are not blended. When only one of a pair reaches 9 the other
                // value is taken, when both do the result is 9, and a NaN blend falls back to the
                // first corner. The same rule repeats for the second row and for the latitude
                // step.
                double grad1 = (lon - lon1) / (lon2 - lon1) * (lere2 - lere1) + lere1;

                if (Double.IsNaN(grad1))
                {
                    grad1 = lere1;
                }

                if (lere1 >= 9 && lere2 < 9)
                {
                    grad1 = lere2;
                }
                if (lere1 < 9 && lere2 >= 9)
                {
                    grad1 = lere1;
                }
                if (lere1 >= 9 && lere2 >= 9)
                {
                    grad1 = 9;
                }

                double grad2 = (lon - lon1) / (lon2 - lon1) * (lere4 - lere3) + lere3;

                if (Double.IsNaN(grad2))
                {
                    grad2 = lere3;
                }

                if (lere3 >= 9 && lere4 < 9)
                {
                    grad2 = lere4;
                }
                if (lere3 < 9 && lere4 >= 9)
                {
                    grad2 = lere3;
                }
                if (lere3 >= 9 && lere4 >= 9)
                {
                    grad2 = 9;
                }

                double gradPkt = (lat - lat1) / (lat2 - lat1) * (grad2 - grad1) + grad1;

                if (Double.IsNaN(gradPkt))
                {
                    gradPkt = grad1;
                }

                if (grad1 >= 9 && grad2 < 9)
                {
                    gradPkt = grad2;
                }
                if (grad1 < 9 && grad2 >= 9)
                {
                    gradPkt = grad1;
                }
                if (grad1 >= 9 && grad2 >= 9)
                {
                    gradPkt = 9;
                }

                monatsWerte.Add(i, gradPkt);
            }
            return monatsWerte;
        }

        /// <summary>
        /// dkt is the relative change of kt from the previous step, and 0 at the first step or
        /// after a zero kt. Example: 0.5 followed by 0.6 gives 0.2, and a drop to 0 gives −1.
        /// </summary>
        private double[] CreateDkt(double[] test_kt)
        {
            double[] test_dkt = new double[test_kt.Length];
            for (int i = 0; i < test_kt.Length; i++)
            {
                test_dkt[i] = (i > 0 && test_kt[i - 1] != 0) ? ((test_kt[i] / test_kt[i - 1]) - 1) : 0;
            }
            return test_dkt;
        }

        /// <summary>
        /// With a window of 1 this is |dkt| at i. Otherwise it is the mean |dkt| over the
        /// forelapsedcount steps before i, excluding i itself, and 0 until i exceeds the window.
        /// Example: window 30 at i = 100 averages indices 70 to 99.
        /// </summary>
        private double GetMeanAbsDkt(double[] test_dkt, int i, double forelapsedcount)
        {
            if (forelapsedcount == 1)
            {
                return Math.Abs(test_dkt[i]);
            }

            double dkt = 0;

            if (i > forelapsedcount)
            {
                for (int j = i - 1; j > i - forelapsedcount - 1; j--)
                {
                    dkt += Math.Abs(test_dkt[j]);
                }
                dkt /= forelapsedcount;

            }
            else
            {
                return dkt;
            }
            return dkt;
        }

        /// <summary>
        /// Loads the df and ddf matrices for a class only when tpmBecken lacks that key, so both
        /// pools are filled together. Hourly runs use the files whose names start with "1h ".
        /// </summary>
        private void CheckIfTpmPoolContainsMeanAbsDktKlasse(string folderTpm, Dictionary<double, List<double[]>> tpmDfBecken, Dictionary<double, List<double[]>> tpmBecken, double meanAbsDktKlasse, bool isHourly)
        {
            if (!tpmBecken.ContainsKey(meanAbsDktKlasse))
            {
                string dif_tpm_df = isHourly ? "1h dif-tpm-df.txt" : "dif-tpm-df.txt";
                string dif_tpm_ddf = isHourly ? "1h dif-tpm-ddf.txt" : "dif-tpm-ddf.txt";
                tpmBecken.Add(meanAbsDktKlasse, GetTpmFromFile(dif_tpm_df));
                tpmDfBecken.Add(meanAbsDktKlasse, GetTpmFromFile(dif_tpm_ddf));
            }
        }

        /// <summary>
        /// Parses an embedded comma-separated resource into one double array per non-empty line.
        /// Invariant culture makes the dot the decimal separator regardless of system settings.
        /// </summary>
        private List<double[]> GetTpmFromFile(string filename)
        {
            string file = "";
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resourceName = "PVModelling.DiffuseModel.data.tpm." + filename;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                file = reader.ReadToEnd();
            }
            string[] aLine1 = file.Split('\n');
            List<double[]> tmp = new List<double[]>();
            foreach (string line in aLine1)
            {
                if (line.Equals("")) continue;
                string[] split = line.Split(',');
                double[] test = new double[split.Length];
                for (int i = 0; i < split.Length; i++)
                {
                    test[i] = double.Parse(split[i], CultureInfo.InvariantCulture);
                }
                tmp.Add(test);
            }
            return tmp;
        }

        /// <summary>
        /// The row is kt on a 0.005 grid (kt × 200, rounded), so kt up to 1.5 needs row 300. The
        /// result is the first column whose entry exceeds the random number, divided by 200 and
        /// floored at 0.03; if no entry exceeds it, df stays 0 and becomes 0.03. Example: kt 0.743
        /// gives row 149, and column 80 gives 0.4.
        /// </summary>
        private double SearchDf1FromMatrix(double markov, List<double[]> tpm, double kt)
        {
            int zeile = (int)(Math.Round(Math.Round(kt * 200) / 200 / 0.005));
            double[] spalten = tpm[zeile];
            double df = 0;
            for (int i = 0; i < spalten.Length; i++)
            {
                if (markov < spalten[i])
                {
                    df = i / 200.0;
                    break;
                }
            }


            return Math.Max(0.03, df);
        }

        /// <summary>
        /// The row is dkt on a 0.005 grid shifted by 200, so rows 0 to 400 cover dkt from −1 to 1;
        /// outside that range the closed-form CalcDDF is used. A matched column c gives (c − 200) /
        /// 400, and no match gives 0. Example: dkt 0.1 gives row 220, and column 230 gives 0.075.
        /// </summary>
        private double SearchDdf2FromMatrix(double markov, List<double[]> tpm_df, double d_kt)
        {
            int zeile = (int)(Math.Round(Math.Round(d_kt * 200) / 200 / 0.005)) + 200;
            double ddf = 0;
            if (zeile < 0 || zeile >= 401)
            {
                ddf = this.CalcDDF(d_kt);
            }
            else
            {
                double[] spalten = tpm_df[zeile];

                for (int i = 0; i < spalten.Length; i++)
                {
                    if (markov < spalten[i])
                    {
                        ddf = (i - 200) / 400.0;
                        break;
                    }
                }
            }
            return ddf;
        }
        /// <summary>
        /// For dkt above 1 the result falls linearly; for example, dkt 2 gives −0.35 − 0.3 = −0.65.
        /// Otherwise a quartic with no constant term applies, which gives 0 at dkt 0.
        /// </summary>
        private double CalcDDF(double dkt)
        {
            if (dkt > 1)
            {
                return -0.35 - 0.15 * dkt;
            }
            else
            {
                return 0.5 * dkt * dkt * dkt * dkt - 1.23 * dkt * dkt * dkt + 1.1 * dkt * dkt - 0.87 * dkt;
            }
        }

        /// <summary>
        /// Outside ktDay 0.8 to 1.2 the default 0.11 is returned. Inside that range there is one
        /// row per 0.01 of ktDay (truncated), and the first column exceeding the random number
        /// gives the minimum in steps of 0.01, or 0.11 when none does.
        /// </summary>
        private double SearchDfminFromMatrix(double markov, List<double[]> tpmClear, double ktDay)
        {
            if (ktDay < 0.8 || ktDay > 1.2)
            {
                return 0.11;
            }
            else
            {
                int zeile = (int)((ktDay - 0.8) / 0.01);
                double[] spalten = tpmClear[zeile];
                double df = 0.11;
                for (int i = 0; i < spalten.Length; i++)
                {
                    if (markov < spalten[i])
                    {
                        df = i * 0.01;
                        break;
                    }
                }

                return df;
            }
        }

        /// <summary>
        /// Returns {noon elevation, minimum diffuse fraction} for the day containing step i. The
        /// default {1, 0.11} is returned near either end of the series, at an elevation minimum or
        /// flat spot, or when the day does not look clear. From a rising step it walks forward, and
        /// from a falling step backward, until it reaches the elevation peak. i is a local copy, so
        /// the caller's index is unchanged.
        /// </summary>
        private double[] CalculateDfMinForDay(double[] gammaIst, int i, double[] testKt, double aod, double wv, bool hasPeriodicSandstorms, bool isOneMinuteResolution)
        {
            if (i == 0 || i > gammaIst.Length - 2)
            {
                return new double[]{1, 0.11};
            }

            bool steigend = (gammaIst[i] > gammaIst[i - 1]);
            bool fallend = (gammaIst[i] > gammaIst[i + 1]);

            if (!(steigend && fallend))
            {
                if (steigend)
                {
                    while ((gammaIst[i] > gammaIst[i - 1]))
                    {
                        i++;
                        if ((i == 0 || i > (gammaIst.Length - 2)))
                        {
                            return new double[]{1, 0.11};
                        }
                    }
                    i--;
                }
                if (fallend)
                {
                    while ((gammaIst[i] > gammaIst[i + 1]))
                    {
                        i--;
                        if ((i == 0 || i > (gammaIst.Length - 2)))
                        {
                            return new double[]{1, 0.11};
                        }
                    }
                    i++;
                }
            }

            if ((!fallend && !steigend))
            {
                return new double[]{1, 0.11};
            }

            double mean = GetMeanDay(testKt, i, isOneMinuteResolution);
            double ktvar = GetktVarDay(testKt, i, isOneMinuteResolution);
            double UpDown = GetUpDownDay(testKt, gammaIst, i, isOneMinuteResolution);

            // A clear day needs a mean kt between 0.9 and 1.2 around noon and a summed kt
            // variability of at most 1.
            if (mean < 0.9 || mean > 1.2 || ktvar > 1)
            {
                return new double[]{1, 0.11};
            }

            double[] save1st_last_gamma = new double[]{gammaIst[i] , new ModelParameter().GetDfMinGnuFit2(mean, ktvar, gammaIst[i], aod, wv, UpDown, hasPeriodicSandstorms)} ;
            return save1st_last_gamma;
        }

        /// <summary>
        /// Counts the steps between each of the two elevation minima bracketing noon and the first
        /// kt above 1 on that side. Going back from i it finds the previous minimum j, then scans
        /// from j + 20 (hourly j + 2) toward i for a kt above 1, giving up = n − j; the forward
        /// side mirrors this for the next minimum. Both found gives their average, e.g. 300 and 320
        /// give 310. One found gives that value, and neither gives 9. Each search spans 720 steps
        /// (hourly 12).
        /// </summary>
        private double GetUpDownDay(double[] testKt, double[] gammaIst, int i, bool isOneMinuteResolution)
        {
            double up = 0;
            double down = 0;
            int timeresolution = isOneMinuteResolution ? 720 : 12;
            int intervalForelapsed = isOneMinuteResolution ? 20 : 2;
            for (int j = i; j > i - timeresolution; j--)
            {
                if (j == 0)
                    break;
                double gammapkt = gammaIst[j];
                double gammapm1 = gammaIst[j - 1];
                double gammapp1 = gammaIst[j + 1];
                if (gammapkt <= gammapm1 && gammapkt < gammapp1)
                {
                    for (int n = j + intervalForelapsed; n < i; n++)
                    {
                        if (testKt[n] > 1)
                        {
                            up = n - j;
                            break;
                        }
                    }
                    break;
                }
            }

            for (int j = i; j < i + timeresolution; j++)
            {
                if (j + 1 == gammaIst.Length)
                    break;
                double gammapkt = gammaIst[j];
                double gammapm1 = gammaIst[j - 1];
                double gammapp1 = gammaIst[j + 1];
                if (gammapkt <= gammapm1 && gammapkt < gammapp1)
                {
                    for (int n = j - intervalForelapsed; n > i; n--)
                    {
                        if (testKt[n] > 1)
                        {
                            down = j - n;
                            break;
                        }
                    }
                    break;
                }
            }

            if (up > 0)
            {
                if (down > 0)
                {
                    return (up + down) / 2d;
                }
                return up;
            }
            if (down > 0)
            {
                return down;
            }
            return 9;
        }

        /// <summary>
        /// Averages 2 × window values, from i − window up to i + window − 1, with a window of 60 in
        /// minute mode and 1 hourly. Near either end it returns 1. Example, hourly: kt 0.95 and
        /// 1.05 give 1.0.
        /// </summary>
        private double GetMeanDay(double[] values, int i, bool isOneMinuteResolution)
        {
            int intervalForelapsed = isOneMinuteResolution ? 60 : 1;
            if (i - intervalForelapsed < 0 || i + intervalForelapsed > values.Length - 2)
            {
                return 1;
            }
            double sum = 0;
            for (int j = i - intervalForelapsed; j < i + intervalForelapsed; j++)
            {
                sum += values[j];
            }
            sum /= (2 * intervalForelapsed);
            return sum;
        }

        /// <summary>
        /// Sums, rather than averages, |kt[j] / kt[j−1] − 1| for j from i − window to i + window −
        /// 1 (window 30 in minute mode, 1 hourly), skipping pairs that contain a zero. Near either
        /// end it returns 1.
        /// </summary>
        private double GetktVarDay(double[] testKt, int i, bool isOneMinuteResolution)
        {
            int intervalForelapsed = isOneMinuteResolution ? 30 : 1;
            if (i - intervalForelapsed < 0 || i + intervalForelapsed > testKt.Length - 2)
            {
                return 1;
            }
            double sum = 0;
            for (int j = i - intervalForelapsed; j < i + intervalForelapsed; j++)
            {
                double pktKt = testKt[j];
                double pktM1Kt = testKt[j - 1];
                if (pktKt != 0 && pktM1Kt != 0)
                {
                    sum += Math.Abs(pktKt / pktM1Kt - 1);
                }
            }
            return sum;
        }

    }
}

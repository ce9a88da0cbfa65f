/*
 * Loads IV curve data for one day or one whole month from two folders under the project temp
 * directory into static caches keyed by a text label and a seconds count. For each curve timestamp
 * it also stores extra display info: irradiation on the module, the diffuse share and, in 3D mode,
 * shading per module. The public getters go through the wrapper ReadIvCurves, which reloads only
 * when the model string or date differs from the last load or the cache is empty. The loader
 * builds labels from the inverter and MPP-tracker wiring, adds meteo indices to the trackers,
 * fetches the simulated irradiation series and then reads each tab-separated curve file line by
 * line. All state is static and shared: both caches, the last load key and the out-of-memory flag
 * read by KennlinienVorhanden, while Dispose clears the caches.
 */
namespace QuareTix.PV.Main.Model
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using BravoMex.PV.Models;
    using BravoMex.PV.Main.ProgramManagement;
    using System.Linq;
    using Infragistics;
    using QuareTix.PV.Plantbuilder;
    using System.Text;
    using BravoMex.PV.Main.ProgramManagement.Internal;
    using BravoMex.Infrastructure;
    using BravoMex.Infrastructure.Resources.Properties;
    using Ini = BravoMex.PV.Main.ProgramManagement.Internal.Ini;

    /// <summary>
    /// All members are static, so every caller in the process sees the same cached curves and the
    /// same last-load key.
    /// </summary>
    public class ResultsPresenterIvCurves
    {
        /// <summary>
        /// Curve text per label, then per seconds count from startOfSimulation; the text is the
        /// second tab-separated field of a file line. It is null until the first load and again
        /// after Dispose or an out-of-memory failure.
        /// </summary>
        private static Dictionary<string, Dictionary<int, string>> ivCurves = null;
        /// <summary>
        /// Uses the same label and seconds keys as ivCurves, but it is filled only from the shaded
        /// kennlinien folder; labels from the kennlinien_diff folder get no entry here.
        /// </summary>
        private static Dictionary<string, Dictionary<int, IvZusatzInfo>> ivCurvesZusatzInfo = null;

        /// <summary>
        /// Set when a load ran out of memory and cleared at the start of each load; while it is
        /// set, KennlinienVorhanden reports false.
        /// </summary>
        public static bool OutOfMemoryExceptionThrown = false;
        /// <summary>
        /// Returns the cache as it stands without loading, so the result may be null.
        /// </summary>
        public static Dictionary<string, Dictionary<int, string>> GetIvCurves()
        {
            return ResultsPresenterIvCurves.ivCurves;
        }

        /// <summary>
        /// Reference point: the seconds count in each file line is added to it to get a calendar
        /// date, and the offset used to index the irradiation series is measured from that date.
        /// </summary>
        private static DateTime startOfSimulation = new DateTime(2014, 1, 1);
        /// <summary>
        /// lastDate and lastModel hold the arguments of the last load; ReadIvCurves compares them
        /// with the next request to skip reading the files again.
        /// </summary>
        private static DateTime lastDate = new DateTime(2014, 1, 1);
        private static string lastModel = "";

        /// <summary>
        /// Loads if needed, then returns the curve cache; after an out-of-memory failure this is
        /// null.
        /// </summary>
        public static Dictionary<string, Dictionary<int, string>> GetIvCurves(DateTime monthAndDay, bool showCompleteMonth, string modelString)
        {
            ReadIvCurves(monthAndDay, showCompleteMonth, modelString);
            return ResultsPresenterIvCurves.ivCurves;
        }

        /// <summary>
        /// Runs the same load as the other getter and returns the extra-info cache, whose keys
        /// match those of the curve cache.
        /// </summary>
        public static Dictionary<string, Dictionary<int, IvZusatzInfo>> GetIvCurvesZusatzInfo(DateTime monthAndDay, bool showCompleteMonth, string modelString)
        {
            ReadIvCurves(monthAndDay, showCompleteMonth, modelString);
            return ResultsPresenterIvCurves.ivCurvesZusatzInfo;
        }




        /// <summary>
        /// The check compares only modelString and monthAndDay with the last load and requires at
        /// least one cached label; showCompleteMonth is not part of the comparison.
        /// </summary>
        private static void ReadIvCurves(DateTime monthAndDay, bool showCompleteMonth, string modelString)
        {
            if (ResultsPresenterIvCurves.lastModel == modelString && ResultsPresenterIvCurves.lastDate == monthAndDay
                && ResultsPresenterIvCurves.GetIvCurves() != null && ResultsPresenterIvCurves.GetIvCurves().Count > 0)
            {
                return;
            }

            // The last-load key is updated after the loader returns, including after a caught
            // out-of-memory error; the cache is then null, so the next call loads again.
            ReadIvCurves(monthAndDay, showCompleteMonth);
            ResultsPresenterIvCurves.lastModel = modelString;
            ResultsPresenterIvCurves.lastDate = monthAndDay;
        }

        /// <summary>
        /// True only when the last load did not run out of memory and the curve cache exists and
        /// holds at least one label; reading it never starts a load.
        /// </summary>
        public static bool KennlinienVorhanden
        {
            get
            {
                if (ResultsPresenterIvCurves.OutOfMemoryExceptionThrown)
                    return false;

                if (ResultsPresenterIvCurves.GetIvCurves() == null)
                {
                    return false;
                }

                if (ResultsPresenterIvCurves.GetIvCurves().Count == 0)
                {
                    return false;
                }

                return true;
            }
        }

        private static void ReadIvCurves(DateTime monthAndDay, bool showCompleteMonth)
        {
            // Starts empty so the diff loop at the end does nothing when the kennlinien_diff
            // folder cannot be listed.
            string[] fileNamesDiff = new string[0];
            // Start time in milliseconds, used only for the load-time message printed at the end.
            int tickCount = System.Environment.TickCount;
            try
            {
                ResultsPresenterIvCurves.OutOfMemoryExceptionThrown = false;
                // Fresh caches replace the old ones before any file is read, so after this point
                // the caches hold only what this load reads.
                ResultsPresenterIvCurves.ivCurves = new Dictionary<string, Dictionary<int, string>>();
                ResultsPresenterIvCurves.ivCurvesZusatzInfo = new Dictionary<string, Dictionary<int, IvZusatzInfo>>();
                GC.Collect();

                string[] fileNames = null;
                try
                {
                    // Any listing error is swallowed. If the kennlinien folder cannot be listed,
                    // fileNames stays null and the method returns with both caches empty.
                    fileNames = Directory.GetFiles(ProgramManagement.Paths.PrjTempDir + "\\kennlinien");
                    fileNamesDiff = Directory.GetFiles(ProgramManagement.Paths.PrjTempDir + "\\kennlinien_diff");
                }
                catch (Exception)
                {
                }

                if (fileNames == null)
                {
                    return;
                }

                SimulationResultsModel resultModel = ProjectController.ProjectModel.ResultModel.SimulationResultsModel;

                // strang gets one label per MPP tracker that has strings and passes the logging
                // filter, in wiring order. Both file loops index it with a running counter, so the
                // order of the plain files has to follow this order.
                List<string> strang = new List<string>();

                // nr counts every MPP tracker across all inverters, starting at 1, and is compared
                // with the configured tracker number; counter counts inverter models and is passed
                // to the inverter description.
                int nr = 0;
                int counter = 0;
                // The wiring is limited by the configured maximum numbers of inverters and MPP
                // trackers for results.
                VerschaltungsGetter verschalter = new VerschaltungsGetter(ProjectController.ProjectModel, ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults, ProgramManagement.Ini.Results.MaxNumberOfMppsForResults);
                WRVerschaltungen verschaltung = verschalter.GetVerschaltung();
                foreach (WRVerschaltung wrList in verschaltung)
                {
                    foreach (WrModel wrKonfiguration in wrList)
                    {
                        counter++;
                        foreach (MPPTrackerConfiguration mppTrackerConfiguration in wrKonfiguration.Data.ListOfMppTrackers)
                        {
                            nr++;
                            if (!mppTrackerConfiguration.Data.Strings.IsFree) // denn dann enthält die Verschaltung keine Strangkonfigurationen (08.10.2014)
                            {
                                // With logging set to All, every tracker with strings gets a
                                // label; otherwise only the tracker whose running number equals
                                // IvCurvesMppTrackerNr. Example: with that setting at 3 and two
                                // inverters of two trackers each, only the first tracker of the
                                // second inverter is labelled.
                                if (ProgramManagement.Ini.Results.WithIvCurves == Ini.IvLoggingEnum.All || ProgramManagement.Ini.Results.IvCurvesMppTrackerNr == nr)
                                {
                                    string wrName = wrKonfiguration.GetFullDescription(counter, Resources.RS_Wechselrichter);
                                    // The first entry of the tracker's MPP text is used as the
                                    // string part of the label.
                                    string strangName = mppTrackerConfiguration.GetMPPText(false)[0];
                                    strang.Add(strangName + " von " + wrName);
                                }
                            }
                        }
                    }
                }


                // The 3D shading is used only when the direct-shading binary exists and the system
                // type has 3D.
                bool isVisual3D = File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDirPath) &&
                                  ProjectController.ProjectModel.SystemTypeInfo.Has3D;

                List<List<ShadingRate>> shadingValuesDir = null;
                List<double> shadingValuesDiff = null;

                if (isVisual3D)
                {
                    // Reads a direct shading series per module and a diffuse shading fraction per
                    // module and passes both to the 3D shading model; GetShadowValues later
                    // indexes both lists by PV module index.
                    shadingValuesDir = MainPlantBuilder.GetDirectShadowValuesFrom3DBinary(
                        ProgramManagement.Paths.Visu3DAbschGradeDirPath);
                    shadingValuesDiff = MainPlantBuilder.GetDiffuseShadowValuesFrom3DBinary(
                        ProgramManagement.Paths.Visu3DAbschGradeDiffPath);
                    ProjectController.ProjectModel.Visual3DModel.Data.Visual3DShadingModel.SetShadows(shadingValuesDir,
                        shadingValuesDiff);
                }
                // The wiring is fetched again; Find2MeteoOfStrings adds meteo indices to the
                // trackers of this wiring, and the file loop reads MeteoID from it.
                verschaltung = verschalter.GetVerschaltung();

                Find2MeteoOfStrings(verschaltung);
                // Reset to -1 so that the first plain string file takes strang[0].
                nr = -1;
                foreach (string fileName in fileNames)
                {
                    // Only files whose names contain .Strang. are treated as curves; the loop
                    // ignores all other files.
                    if (fileName.Contains(".Strang."))
                    {
                        string id = "";
                        string nr2 = "?";
                        // A name without WR_ stands for a whole tracker and takes the next label.
                        // A name with WR_ carries a sub-string number after .Strang. and reuses
                        // the current label without advancing the counter, so it belongs to the
                        // tracker of the last plain file. Example: a name containing .Strang.2.
                        // gives nr2 = 2.
                        if (!fileName.Contains("WR_"))
                        {
                            nr++;
                            id = strang[nr];
                        }
                        else
                        {
                            nr2 = fileName.Split(new string[] { ".Strang." }, StringSplitOptions.None)[1].Split('.')[0];
                            id = Resources.RS_Strang + " " + nr2 + " von " + strang[nr];
                        }
                        // The file name without extension is appended, tying the label to its
                        // file.
                        id = id + " von " + Path.GetFileNameWithoutExtension(fileName);

                        // Zeitreihen der Globalstrahlung und des Diffusanteils für Plausibilitätsanalysen holen
                        string[] partsWRMPPString = Path.GetFileName(fileName).Split(' ')[1].Split('-');
                        // The second space-separated part of the file name must be three
                        // dash-separated integers. In order, they index the group in the wiring,
                        // the inverter model within it and the MPP tracker in that model's list.
                        // Example: a part 0-1-0 gives indices 0, 1 and 0.
                        int indexOfWR = int.Parse(partsWRMPPString[0]);
                        int indexOfMppTracker = int.Parse(partsWRMPPString[1]);
                        int indexOfString = int.Parse(partsWRMPPString[2]);
                        // These meteo indices were added by Find2MeteoOfStrings: one position in
                        // the module area list per area used by this tracker, in order of first
                        // use.
                        List<int> meteoIDs = verschaltung[indexOfWR][indexOfMppTracker].Data.ListOfMppTrackers[indexOfString].Data.MeteoID;
                        List<int> nCells = new List<int>();
                        // onlyPos stays false for every area, so NrOfShadedStrings takes its
                        // branches for onlyPos false.
                        List<bool> onlyPos = new List<bool>();
                        List<bool> halfcell = new List<bool>();
                        Dictionary<Guid, List<double>> irrValues = new Dictionary<Guid, List<double>>();
                        Dictionary<Guid, List<double>> diffValues = new Dictionary<Guid, List<double>>();

                        // The window of simulation values starts on the selected month and day in
                        // the fixed simulation year and ends one month or one day later.
                        DateTime startDate = new DateTime(2014, monthAndDay.Month, monthAndDay.Day);
                        DateTime endDate = showCompleteMonth ? startDate.AddMonths(1) : startDate.AddDays(1);

                        string pathSimResultsHourly = ProgramManagement.Paths.SimResultsHourlyPath;
                        bool is1MinResolution = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

                        for (int i = 0; i < meteoIDs.Count; ++i)
                        {
                            int meteoID = meteoIDs[i];

                            ModuleAreaModel moduleAreaModel = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[meteoID];

                            nCells.Add(moduleAreaModel.Data.PvModuleModel.Data.DiodeCount);
                            onlyPos.Add(false);
                            halfcell.Add(moduleAreaModel.Data.PvModuleModel.Data.IsHalfCellModule);



                            // Values are fetched only when the number of PV module results equals
                            // the number of meteo areas of this tracker, and the result at the
                            // same position i is used. Otherwise irrValues stays empty and the
                            // Global text shows the not-available text.
                            if (resultModel.Data.ResultsPVModule.Count == meteoIDs.Count)
                            {
                                irrValues.Add(moduleAreaModel.Data.Id,
                                    ResultsToFileWriteController.GetSimulationValues(resultModel.Data.ResultsPVModule[i].IrradiationOnTiltedPlane.SignalName,
                                                                                                                        startDate, endDate,
                                                                                                                        false,
                                                                                                                        pathSimResultsHourly, is1MinResolution));
                                // Diffuse values are fetched only when that result has a diffuse
                                // signal name.
                                if (resultModel.Data.ResultsPVModule[i].DiffuseIrradiationOnTiltedPlane.SignalName != null)
                                {
                                    diffValues.Add(moduleAreaModel.Data.Id, ResultsToFileWriteController.GetSimulationValues(resultModel.Data.ResultsPVModule[i].DiffuseIrradiationOnTiltedPlane.SignalName,
                                                                                                                        startDate, endDate,
                                                                                                                        false,
                                                                                                                        pathSimResultsHourly, is1MinResolution));
                                }
                            }
                        }

                        GC.Collect();
                        List<Dictionary<int, ShadingRate>> shadingValuesOfModules = new List<Dictionary<int, ShadingRate>>();
                        List<double> shadingValuesDiffOfModules = new List<double>();
                        // Fills the two module lists for this tracker; with 3D off both stay
                        // empty.
                        GetShadowValues(isVisual3D, verschaltung, indexOfWR, indexOfMppTracker, indexOfString, nr2,
                            shadingValuesDiffOfModules, shadingValuesDiff, shadingValuesDir, shadingValuesOfModules);

                        // A series counts as present only when the first area's values sum to more
                        // than zero; the other areas are not checked.
                        bool withGlobalstrahlung = irrValues.Count > 0 && irrValues.FirstOrDefault().Value.Sum() > 0;
                        bool withDiffusanteil = diffValues.Count > 0 && diffValues.FirstOrDefault().Value.Sum() > 0;

                        // Both caches get the label at the same time, so the extra-info lookups
                        // below always find an inner dictionary.
                        if (!ResultsPresenterIvCurves.GetIvCurves().ContainsKey(id))
                        {
                            ResultsPresenterIvCurves.GetIvCurves().Add(id, new Dictionary<int, string>());
                            ResultsPresenterIvCurves.ivCurvesZusatzInfo.Add(id, new Dictionary<int, IvZusatzInfo>());
                        }

                        // Each line holds a seconds count, a tab and the curve text, and any
                        // further fields are ignored. ReadLines reads the file lazily, one line at
                        // a time.
                        IEnumerable<string> lines = File.ReadLines(fileName);
                        foreach (var line in lines)
                        {
                            string[] vals = line.Split('\t');
                            // The first field must be an integer; otherwise int.Parse throws, and
                            // the handler at the end catches only OutOfMemoryException.
                            int seccount = int.Parse(vals[0]);
                            // Example: a seconds count of 86400 gives midnight of the second day
                            // after startOfSimulation.
                            DateTime date = startOfSimulation.AddSeconds(seccount);
                            // Lines are kept by month, and then by day unless the whole month is
                            // shown; the year is not compared.
                            if (date.Month == monthAndDay.Month)
                            {
                                if (showCompleteMonth || date.Day == monthAndDay.Day)
                                {
                                    IvZusatzInfo zusatzInfo = new IvZusatzInfo();
                                    string val = vals[1];
                                    // The first text for a seconds count is kept, and later lines
                                    // with the same count are skipped.
                                    if (!ResultsPresenterIvCurves.GetIvCurves()[id].ContainsKey(seccount))
                                    {
                                        ResultsPresenterIvCurves.GetIvCurves()[id].Add(seccount, val);
                                    }


                                    #region Globalstrahlung holen
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(Resources.RS_EB_Meteo5_GlobalstrahlungAufModul + " = ");
                                    bool gtrahlungAufModuloberbeachtenSHV = false;

                                    double divisor = showCompleteMonth ? 3600.0 : 60.0;
                                    double indexTime = (date - monthAndDay).TotalSeconds;

                                    if (withGlobalstrahlung)
                                    {
                                        for (int index = 0; index < meteoIDs.Count; index++)
                                        {
                                            // For a sub-string file, only the area at position
                                            // nr2, counted from 1, is shown; a whole-tracker file
                                            // lists every area. Example: nr2 = 2 keeps index 1
                                            // only.
                                            if (nr2 != "?")
                                            {
                                                if (!(index + 1).ToString().Equals(nr2))
                                                {
                                                    continue;
                                                }
                                            }
                                            int meteoID = meteoIDs[index];
                                            ModuleAreaModel moduleAreaModel =
                                                ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[meteoID];

                                            if (irrValues.ContainsKey(moduleAreaModel.Data.Id))
                                            {
                                                double globalirrAufModul = irrValues[moduleAreaModel.Data.Id][(int)(indexTime / divisor)] / divisor;
                                                sb.Append(Math.Round(globalirrAufModul, 2));
                                                sb.Append(",");
                                                gtrahlungAufModuloberbeachtenSHV = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sb.Append(Resources.RS_Fehler_nichtVerfuegbar);
                                    }
                                    // Removes the trailing separator only when a value was
                                    // appended.
                                    zusatzInfo.Global = gtrahlungAufModuloberbeachtenSHV ? sb.Remove(sb.Length - 1, 1).ToString() : sb.ToString();
                                    #endregion

                                    #region Diffusanteil holen
                                    StringBuilder sb2 = new StringBuilder();
                                    sb2.Append(Resources.RS_Diffusanteil + " = ");
                                    if (withDiffusanteil)
                                    {
                                        bool diffAnteilGefunden = false;

                                        for (int index = 0; index < meteoIDs.Count; index++)
                                        {
                                            if (nr2 != "?")
                                            {
                                                if (!(index + 1).ToString().Equals(nr2))
                                                {
                                                    continue;
                                                }
                                            }
                                            int meteoID = meteoIDs[index];
                                            ModuleAreaModel moduleAreaModel =
                                                ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[meteoID];

                                            if (irrValues.ContainsKey(moduleAreaModel.Data.Id) && diffValues.ContainsKey(moduleAreaModel.Data.Id))
                                            {
                                                double globalirrAufModul = irrValues[moduleAreaModel.Data.Id][(int)(indexTime / divisor)] / divisor;
                                                double diffuseirrAufModul = diffValues[moduleAreaModel.Data.Id][(int)(indexTime / divisor)] / divisor;
                                                // Diffuse share in percent of the global value at
                                                // the same index, floored at 0. Example: diffuse 30
                                                // over global 120 gives 25.0.
                                                double diffAnteil = Math.Max(0, diffuseirrAufModul / globalirrAufModul) * 100.0;
                                                sb2.Append(Math.Round(diffAnteil, 1));
                                                sb2.Append(",");
                                                diffAnteilGefunden = true;
                                            }
                                        }
                                        if (diffAnteilGefunden)
                                            sb2.Remove(sb2.Length - 1, 1);
                                    }
                                    else
                                    {
                                        sb2.Append("-,");
                                    }
                                    zusatzInfo.Diffusanteil = sb2.ToString();
                                    #endregion

                                    #region Verschattung von 3D-Modell isVisual3D holen
                                    // Per-module shading info is filled only in 3D mode; otherwise
                                    // ModulInfos stays null.
                                    if (isVisual3D)
                                    {
                                        zusatzInfo.ModulInfos = new List<IvZusatzInfo.ModuleInfo>();
                                        for (int i = 0; i < shadingValuesOfModules.Count; ++i)
                                        {
                                            IvZusatzInfo.ModuleInfo modulInfo = new IvZusatzInfo.ModuleInfo();
                                            // Modules are named by their position in the list,
                                            // counted from 1.
                                            modulInfo.Modulname = (i + 1).ToString() ?? "";
                                            // The diffuse fraction is scaled to percent and
                                            // truncated; for example, 0.237 gives 23%.
                                            modulInfo.DiffusAbschattung = ((int)(100.0 * shadingValuesDiffOfModules[i])).ToString() + "%";
                                            // holen der zu der IV-Kurve zugehörigen direkten Verschattungswerte
                                            Dictionary<int, ShadingRate> shadesDir = shadingValuesOfModules[i];
                                            // Rounds the seconds count down to a whole hour,
                                            // matching the Time keys of the shading series.
                                            // Example: 5400 seconds is 1.5 hours, cut to 1, which
                                            // gives 3600.
                                            int seccountAlsTime = (int)(startOfSimulation.AddSeconds(seccount) - startOfSimulation).TotalHours * 3600;
                                            if (shadesDir.ContainsKey(seccountAlsTime))
                                            {
                                                sbyte shadeHorizontal = shadesDir[seccountAlsTime].Horizontal;
                                                sbyte shadeVertical = shadesDir[seccountAlsTime].Vertical;
                                                // Shading percentages are turned into fractions
                                                // before counting, and the cell data of the first
                                                // meteo area is used for every module.
                                                int nrOfShadedStrings = NrOfShadedStrings(shadeVertical / 100.0, shadeHorizontal / 100.0, nCells[0], onlyPos[0], halfcell[0]);
                                                modulInfo.DirAbschattungHorizontal = shadesDir[seccountAlsTime].Horizontal.ToString() + "%";
                                                modulInfo.DirAbschattungVertikal = shadesDir[seccountAlsTime].Vertical.ToString() + "%";
                                                modulInfo.NrOfShadowedStrings = nrOfShadedStrings.ToString() ?? "";
                                            }
                                            else
                                            {
                                                // A dash is shown when the shading series has no
                                                // entry for that hour.
                                                modulInfo.DirAbschattungHorizontal = "-";
                                                modulInfo.DirAbschattungVertikal = "-";
                                                modulInfo.NrOfShadowedStrings = "-";
                                            }
                                            zusatzInfo.ModulInfos.Add(modulInfo);
                                        }
                                    }
                                    #endregion
                                    // As for the curves, only the first extra info per seconds
                                    // count is kept.
                                    if (!ResultsPresenterIvCurves.ivCurvesZusatzInfo[id].ContainsKey(seccount))
                                    {
                                        ResultsPresenterIvCurves.ivCurvesZusatzInfo[id].Add(seccount, zusatzInfo);
                                    }
                                }
                            }
                        }
                        // Each file's series are dropped before the next file is read, so meteo
                        // data of only one file is held at a time.
                        irrValues = new Dictionary<Guid, List<double>>();
                        diffValues = new Dictionary<Guid, List<double>>();
                        shadingValuesOfModules = null;
                        GC.Collect();

                    }
                }

                // Second pass, over the kennlinien_diff folder, with its own counter. Labels get
                // the unshaded prefix, and no extra info is built for them.
                nr = -1;
                foreach (string fileName in fileNamesDiff)
                {
                    if (fileName.Contains(".Strang."))
                    {
                        // WR_ files do not advance the counter and, unlike in the first pass, get
                        // no sub-string number in their label.
                        if (!fileName.Contains("WR_"))
                        {
                            nr++;
                        }

                        // Reuses strang, so the diff files have to come in the same tracker order
                        // as the labels.
                        string id = Resources.RS_Unverschattet + " " + strang[nr];
                        id = id + " von " + Path.GetFileNameWithoutExtension(fileName);
                        if (!ResultsPresenterIvCurves.GetIvCurves().ContainsKey(id))
                        {
                            ResultsPresenterIvCurves.GetIvCurves().Add(id, new Dictionary<int, string>());
                        }

                        IEnumerable<string> lines = File.ReadLines(fileName);
                        foreach (var line in lines)
                        {
                            string[] vals = line.Split('\t');
                            int seccount = int.Parse(vals[0]);
                            DateTime date = startOfSimulation.AddSeconds(seccount);
                            if (date.Month == monthAndDay.Month)
                            {
                                if (showCompleteMonth || date.Day == monthAndDay.Day)
                                {
                                    string val = vals[1];
                                    if (!ResultsPresenterIvCurves.GetIvCurves()[id].ContainsKey(seccount))
                                    {
                                        ResultsPresenterIvCurves.GetIvCurves()[id].Add(seccount, val);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException e)
            {
                // The flag is set and both caches are set to null, so the getters return null and
                // KennlinienVorhanden reports false.
                ResultsPresenterIvCurves.OutOfMemoryExceptionThrown = true;
                ResultsPresenterIvCurves.Dispose();
            }
            // Reached after success or after a caught out-of-memory error; any other exception
            // leaves the method before this line.
            Console.WriteLine("Zeit zum Laden:" + (System.Environment.TickCount - tickCount).ToString() + " Millisekunden");
        }

        /// <summary>
        /// Changes the wiring objects in place, so ReadIvCurves calls it before reading MeteoID.
        /// For every tracker with strings, each single configuration is matched to a module area by
        /// Id, and that area's position in the module area list is added to MeteoID once. Example:
        /// areas at positions 2 and 0, used in that order, add 2 and then 0.
        /// </summary>
        private static void Find2MeteoOfStrings(WRVerschaltungen verschaltung)
        {
            ModuleAreaList modAreaConfigs = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;
            ModuleAreaModel modAreaModel = null;

            foreach (WRVerschaltung wrList in verschaltung)
            {
                foreach (WrModel wrModel in wrList)
                {
                    foreach (MPPTrackerConfiguration mppTrackerConfiguration in wrModel.Data.ListOfMppTrackers)
                    {
                        if (!mppTrackerConfiguration.Data.Strings.IsFree)
                        {
                            List<StringConfigurations> listOfStrings = mppTrackerConfiguration.GetStringsWithSubstrings(false);
                            foreach (StringConfigurations strings in listOfStrings)
                            {
                                foreach (SingleConfiguration singleConfiguration in strings)
                                {
                                    var moduleId = singleConfiguration.Data.ModuleAreaID;
                                    modAreaModel = null;
                                    // Linear search over all areas: if Ids repeat, the last match
                                    // wins, and an Id with no match adds nothing.
                                    foreach (ModuleAreaModel modArea in modAreaConfigs)
                                    {
                                        if (moduleId == modArea.Data.Id)
                                        {
                                            modAreaModel = modArea;
                                        }
                                    }

                                    if (modAreaModel != null && !mppTrackerConfiguration.Data.MeteoID.Contains(modAreaConfigs.IndexOf(modAreaModel)))
                                    {

                                        mppTrackerConfiguration.Data.MeteoID.Add(modAreaConfigs.IndexOf(modAreaModel));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works only in 3D mode, on the tracker addressed by the three indices. For each selected
        /// sub-string and each configuration in it, the mapper gives PV module indices. Per module
        /// it appends the diffuse fraction, or 0 without diffuse data, and the direct series. Each
        /// non-null direct series then becomes a dictionary keyed by ShadingRate.Time.
        /// </summary>
        private static void GetShadowValues(bool isVisual3D, WRVerschaltungen verschaltung, int indexOfWR, int indexOfMppTracker, int indexOfString, string strangNr,
                                                                List<double> shadingValuesDiffOfModules, List<double> shadingValuesDiff, List<List<ShadingRate>> shadingValuesDir, List<Dictionary<int, ShadingRate>> shadingValuesOfModules)
        {
            if (isVisual3D)
            {
                List<List<ShadingRate>> shadingValues = new List<List<ShadingRate>>();
                //holen der direkten Verschattungswerte der Module
                MPPTrackerConfiguration mppTrackerConfiguration = verschaltung[indexOfWR][indexOfMppTracker].Data.ListOfMppTrackers[indexOfString];
                List<StringConfigurations> listOfStrings = mppTrackerConfiguration.GetStringsWithSubstrings(false);
                foreach (StringConfigurations modAreaConfigs in listOfStrings)
                {
                    int index = listOfStrings.IndexOf(modAreaConfigs);
                    // With strangNr "?" every sub-string is taken; with a number, the sub-string
                    // at that position is left out and the others are taken.
                    if (!strangNr.Equals((index + 1).ToString()))
                    {
                        foreach (SingleConfiguration fg in modAreaConfigs)
                        {
                            int index2 = modAreaConfigs.IndexOf(fg);
                            // The mapper is looked up by inverter, tracker, string, sub-string and
                            // configuration positions.
                            Visual3DShadingConfigurationSubstringModel mapper = ProjectController.ProjectModel.Visual3DModel.Data.Visual3DShadingModel.GetSubstringMapper(indexOfWR, indexOfMppTracker, indexOfString, index, index2);
                            List<int> moduleIndices = mapper.Data.PVModuleIndices;
                            foreach (var moduleIndex in moduleIndices)
                            {
                                shadingValuesDiffOfModules.Add(shadingValuesDiff == null ? 0 : shadingValuesDiff[moduleIndex]);
                                shadingValues.Add(shadingValuesDir == null ? null : shadingValuesDir[moduleIndex]);
                            }
                        }
                    }

                }

                foreach (List<ShadingRate> shadingSingleValue in shadingValues)
                {

                    if (shadingSingleValue != null)
                    {
                        Dictionary<int, ShadingRate> tmpShadingValuesOfModules = new Dictionary<int, ShadingRate>();
                        foreach (var item in shadingSingleValue)
                        {
                            // Time must be unique within one series; a repeated Time makes Add
                            // throw.
                            tmpShadingValuesOfModules.Add(item.Time, item);
                        }
                        shadingValuesOfModules.Add(tmpShadingValuesOfModules);
                    }
                }
                              
            }
        }


        /// <summary>
        /// Anzahl der abgeschattenen Strings
        /// </summary>
        /// <param name="V">Abschattungsgrad vertikal</param>
        /// <param name="H">Abschattungsgrad horizontal</param>
        /// <param name="nCell">Anzahl der Zellen eines Strings</param>
        /// <returns>Anzahl der abgeschatteten Strings (anzuzeigen ohne Nachkommastelle)</returns>
        private static int NrOfShadedStrings(double V, double H, int nCell, bool onlyPos, bool halfcell)
        {
            // No shading in either direction gives 0; a cell count below 1 gives -1.
            if (V < 0.001 || H < 0.001)
            {
                return 0;
            }
            if (nCell < 1)
            {
                return -1;
            }

            // Half-cell modules multiply the cell counts covered in both directions. With onlyPos
            // false, the horizontal step is 1/nCell and the vertical step is one half. Example: H
            // 0.27, V 0.6, nCell 10 gives ceil(2.7)=3 times ceil(1.2)=2, so 6.
            if (halfcell)
            {
                double hHalfCell = !onlyPos ? 1.0 / (1.0 * nCell) : 0.5;
                double vHalfCell = !onlyPos ? 0.5 : 1.0 / (1.0 * nCell);

                double hNrOfHalfCell = Math.Ceiling(H / hHalfCell);
                double vNrOfHalfCell = Math.Ceiling(V / vHalfCell);
                return (int)(hNrOfHalfCell * vNrOfHalfCell);

            }


            // Full-cell modules take the larger of the two counts. With onlyPos false, a vertical
            // shade counts at most 1 and the horizontal shade counts columns of width 1/nCell.
            // Example: H 0.27, V 0.6, nCell 10 gives max(3, 1) = 3.
            double vCell = !onlyPos ? 1 : 1.0 / (1.0 * nCell);
            double hCell = !onlyPos ? 1.0 / (1.0 * nCell) : 1;

            double GHNrOfCell = Math.Ceiling(H / hCell);
            double GVNrOfCell = Math.Ceiling(V / vCell);
            return (int)Math.Max(GHNrOfCell, GVNrOfCell);


        }


        /// <summary>
        /// Löscht die IV-Kurven aus dem Cache
        /// </summary>
        public static void Dispose()
        {
            // After this the getters return null and KennlinienVorhanden returns false. lastModel
            // and lastDate are kept, but the null cache forces the next request to load again.
            ResultsPresenterIvCurves.ivCurves = null;
            ResultsPresenterIvCurves.ivCurvesZusatzInfo = null;
            GC.Collect();
        }
    }

    /// <summary>
    /// Display texts for one timestamp of a shaded curve: global irradiation per area, diffuse
    /// share and, in 3D mode, shading per module.
    /// </summary>
    public class IvZusatzInfo
    {
        /// <summary>
        /// Resource label, " = ", then comma-separated values rounded to two places, or the
        /// not-available text.
        /// </summary>
        public string Global;
        /// <summary>
        /// Resource label, " = ", then comma-separated percentages rounded to one place, or "-,"
        /// without diffuse data.
        /// </summary>
        public string Diffusanteil;
        /// <summary>
        /// Null unless 3D shading was active during the load.
        /// </summary>
        public List<ModuleInfo> ModulInfos;

        /// <summary>
        /// Texts for one module; the direct-shading fields hold percent strings, or "-" when that
        /// hour has no shading entry.
        /// </summary>
        public class ModuleInfo
        {
            public string Modulname;
            public string DiffusAbschattung;
            public string DirAbschattungHorizontal;
            public string DirAbschattungVertikal;
            /// <summary>
            /// Result of NrOfShadedStrings as text: 0 means no shading and -1 means a cell count
            /// below 1.
            /// </summary>
            public string NrOfShadowedStrings;
        }
    }

}

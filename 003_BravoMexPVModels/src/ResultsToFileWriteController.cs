/*
 * Converts a semicolon-separated simulation results file into an export file that uses the chosen
 * units, culture and list separator, and reads single signal columns back from the same kind of
 * file. RememberResultGroups must run first, because it fills the static maps that the export and
 * the read-back code use: the "Component/Logging" columns to export with their unique signal
 * names, and the yearly and monthly values. WriteResultsToFile streams the source line by line.
 * The header row picks the columns, the unit row is followed by a year line and twelve month
 * lines, and each later row becomes a data row whose cells pass through ParseCsvTime and
 * ConvertToDataType. GetSimulationValues loads one column into a time-to-value dictionary cached
 * in gesVals and then slices it by date range. All instances share the static state, while
 * csvDateOffset and the background worker belong to one instance.
 */
using QuareTix.Common.Analysis.Helper;
using QuareTix.Common.Helper;
using QuareTix.Simulation.Helper;
using SharpDX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Enums;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class ResultsToFileWriteController
    {
        /// <summary>
        /// Holds the last list given to RememberResultGroups; only that method reads it.
        /// </summary>
        private static List<SimulationManagerResult> resGroups;

        //Key is a composed string of the Component-Name and the Name of the Logging
        public static Dictionary<String, String> LogNameToSignalMap;

        /// <summary>
        /// Maps each signal name, with Units.US matches removed and dots appended until it is
        /// unique, to the dotted signal name. Every RememberResultGroups call rebuilds it.
        /// </summary>
        public static Dictionary<String, String> LogNames;


        /// <summary>
        /// Holds twelve monthly values per "Component/Logging" key. It stays null until
        /// RememberResultGroups finds a nonzero first monthly series.
        /// </summary>
        private static Dictionary<String, double[]> monthlyAverageValueDictionary;

        /// <summary>
        /// Holds one yearly value per key, filled under the same condition as the monthly map.
        /// </summary>
        private static Dictionary<String, double> yearlyAverageValueDictionary;


        /// <summary>
        /// Optional; when it is set, WriteResultsToFile reports progress percentages to it.
        /// </summary>
        private BackgroundWorker backgroundworker;
        /// <summary>
        /// Built from the Units.US pattern. GetValueDictionary removes its matches from a cell
        /// before trying to parse the cell a second time.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(Units.US);
        /// <summary>
        /// Caches loaded columns, keyed by signal name, each mapping time in seconds to value.
        /// RememberResultGroups empties it.
        /// </summary>
        private static Dictionary<string, Dictionary<double, double>> gesVals;

        /// <summary>
        /// Seconds subtracted from each time stamp before it becomes a date: 3600 for hourly export
        /// and 60 otherwise. WriteResultsToFile sets it and ConvertToDataType reads it.
        /// </summary>
        private double csvDateOffset;


        /// <summary>
        /// Needs RememberResultGroups to have run, because the header row is matched against
        /// LogNameToSignalMap. The output has the header, the unit row, a blank line, the year
        /// line, a blank line, twelve month lines and a blank line, then one row per source data
        /// row.
        /// </summary>
        public void WriteResultsToFile(string fileName, ExportOptions exportOptions, bool isStundenwerte, string simResultsHourlyPath)
        {
            // Deleting first lets FileMode.CreateNew below succeed; if the file still existed,
            // File.Open would throw.
            if (File.Exists(fileName))
                File.Delete(fileName);

            string hourlyPath = simResultsHourlyPath;
            string hourlyPath2 = simResultsHourlyPath + ExtensionHelper.Underlined(Result_Resources.CSV2Prefix);

            // The suffixed source file is used only for hourly export and only when it exists.
            if (File.Exists(hourlyPath2) & isStundenwerte)
                hourlyPath = hourlyPath2;

            csvDateOffset = isStundenwerte ? 3600 : 60;


            double imax = isStundenwerte ? 365 * 24 : 365 * 24 * 60;
            imax += 2;
            int p = 0;

            //Zeile 0: Komponentennamen (wird nur zum filtern benutzt)

            List<string> logNamesFromFile = new List<string>();
            List<string> logSignalNamesFromFile = new List<string>();
            List<string> unitNamesFromFile = new List<string>();
            List<string> logUnitNames = new List<string>();

            List<int> indices = new List<int>();

            double energyFactor = exportOptions.GetEnergyFactor();
            double temperatureOffset = exportOptions.GetTemperatureOffset();
            string listSeparator = exportOptions.ListSeparator;
            CultureInfo cultureInfo = exportOptions.CultureInfo;
            string newline = System.Environment.NewLine;

            //c# war sich nicht einig mit der varnamenbeschreibung zu datei also umbenannt in fileToWrite
            using (FileStream fileToWrite = File.Open(fileName, FileMode.CreateNew))
            using (BufferedStream bufferedLog = new BufferedStream(fileToWrite))
            using (StreamWriter writer = new StreamWriter(bufferedLog, Encoding.UTF8))
            using (FileStream fRead = File.Open(hourlyPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BufferedStream bufferedRead = new BufferedStream(fRead))
            using (StreamReader reader = new StreamReader(bufferedRead))
            {
                // The source is always split on semicolons, while the output uses
                // exportOptions.ListSeparator.
                const char separator = ';';
                string line;
                int lnr = 0;
                // The loop stops at the first empty line as well as at end of file, so anything
                // after a blank source line is not exported.
                while ((line = reader.ReadLine()) != String.Empty)
                {
                    if (line == null)
                    {
                        break;
                    }

                    try {
                        StringBuilder sb = new StringBuilder();
                        string[] fields = line.Split(separator);

                        // Row 0 is the header, and it decides which columns are exported and in
                        // what order.
                        if (logNamesFromFile.Count == 0 && lnr == 0)
                        {
                            string title = WriteTitle(fields, ref logNamesFromFile, ref logSignalNamesFromFile, listSeparator, ref indices);   //fill lists
                            sb.Append(title);

                        }
                        else if (unitNamesFromFile.Count == 0 && lnr == 1)
                        {

                            // Row 1 holds the units, and the year and month summary follows it
                            // directly, before any data row.
                            string units_string = WriteUnits(fields, ref unitNamesFromFile, ref logUnitNames, exportOptions, indices);
                            sb.Append(units_string + newline + newline);

                            string yearly_string = WriteYearlyLine(logSignalNamesFromFile, logUnitNames, energyFactor, temperatureOffset, listSeparator, cultureInfo);
                            sb.Append(yearly_string + newline + newline);

                            string monthly_string = WriteMonthlyLine(logSignalNamesFromFile, logUnitNames, energyFactor, temperatureOffset, listSeparator, newline, cultureInfo);

                            sb.Append(monthly_string);
                        }
                        else if (lnr > 1)
                        {
                            // Rows from 2 on are data rows, cut down to the columns the header
                            // chose.
                            string detailed = WriteDetailedDataLine(fields, logNamesFromFile, unitNamesFromFile, energyFactor, temperatureOffset, listSeparator, indices, cultureInfo);
                            sb.Append(detailed);
                        }

                        writer.Write(sb + newline);
                        lnr++;

                        if (backgroundworker != null)
                        {
                            // imax is a double, so this is floating division. A report goes out
                            // only when the whole percentage grows, so there are at most about a
                            // hundred reports.
                            int perc = (int)((lnr / imax) * 100);
                            if (perc > p)
                            {
                                backgroundworker.ReportProgress(perc);
                                p = perc;
                            }
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        // A row that fails is reported on the console and not written, and the
                        // loop goes on with the next line.
                        Console.WriteLine(ex.StackTrace);
                    }
                }

                writer.Close();
                reader.Close();
                bufferedRead.Close();
                bufferedLog.Close();
                fRead.Close();
                fileToWrite.Close();
            }
        }

        

        /// <summary>
        /// For each entry in LogNameToSignalMap, in the dictionary's order, finds the first source
        /// column whose header equals the key. It writes the signal name without Units.US matches
        /// and records the column in indices and the key in logSignalNamesFromFile; keys with no
        /// matching column are left out. logNamesFromFile receives every source header in file
        /// order, for lookups by column index.
        /// </summary>
        private string WriteTitle(string[] fields, ref List<string> logNamesFromFile, ref List<string> logSignalNamesFromFile, string listSeparator, ref List<int> indices)
        {
            var bld = new StringBuilder();
            string unit_regex = Units.US;   //RegEx to be removed

            //Zeilenanfang bilden

            Dictionary<string, string> logNamesDict = LogNameToSignalMap;
            // The first output column is the time column.
            bld.Append(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Zeit + listSeparator);

            // Replaces the caller's list through ref, so column indices from an earlier header
            // never carry over.
            indices = new List<int>();

            foreach (var kvp in logNamesDict)
            {
                //Vergleichen mit Infodatei

                for (int col = 0;  col < fields.Length; col++)
                {
                    String fi = fields[col];
                    String logKey = kvp.Key;
                    // The whole header text must match the "Component/Logging" key exactly,
                    // including case.
                    if (logKey.Equals(fi))
                    {
                        String file_logName = System.Text.RegularExpressions.Regex.Replace(logNamesDict[fi], unit_regex, "");

                        //alles ok

                        bld.Append(file_logName + listSeparator);
                        indices.Add(col);
                            logSignalNamesFromFile.Add(logKey);
                        // Stops at the first matching column, so a repeated header is exported
                        // only once.
                        break;

                    }
                   
                }

            }

            for (int col = 0; col < fields.Length; col++)
            {
                string data = fields[col];

                logNamesFromFile.Add(data);
             
            }

            return bld.ToString();


        }

        /// <summary>
        /// Writes the unit row for the selected columns, in the same order as the header. The shown
        /// label has its energy or temperature unit swapped for the chosen one, but logUnitNames
        /// keeps the unconverted text in step with logSignalNamesFromFile. unitNamesFromFile keeps
        /// every source unit in file order.
        /// </summary>
        private string WriteUnits(string[] fields, ref List<string> unitNamesFromFile, ref List<string> logUnitNames, ExportOptions exportOptions, List<int> indices)
        {
            var bld = new StringBuilder();
            //Einheiten schreiben

            bld.Append(exportOptions.ListSeparator);
            foreach (int index in indices)
            {
                string fi = fields[index];

                string units = fi;

                // The Wh swap below starts again from the original text, so when a label contains
                // both Ws and Units.Wh only the Wh swap shows.
                if (fi.Contains(exportOptions.Ws)) units = fi.Replace(exportOptions.Ws, exportOptions.EnergyUnit);
                if (fi.Contains(Units.Wh)) units = fi.Replace(Units.Wh, exportOptions.EnergyUnit);
                else if (fi.Contains(exportOptions.K)) units = fi.Replace(exportOptions.K,exportOptions.TemperatureUnit);


                // Conversion later reads these original labels, not the swapped ones.
                logUnitNames.Add(fi);
                bld.Append(units + exportOptions.ListSeparator);
            }

            for (int col = 0; col < fields.Length; col++)
            {
                String data = fields[col];
                unitNamesFromFile.Add(data);
            }

            return bld.ToString();
        }

        /// <summary>
        /// Writes the year label, then one cell per selected key in header order. A key with no
        /// yearly value, or whose conversion throws, gets an empty cell, and the separator is still
        /// written so later cells stay under their headers.
        /// </summary>
        private string WriteYearlyLine(List<string> logNames, List<string> unitName, double energyFactor, double temperatureOffset, string listSeparator, CultureInfo numberparser)
        {
            var bld = new StringBuilder();

            var dict = yearlyAverageValueDictionary;

            bld.Append(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Jahr + listSeparator);

            //verarbeitete logs

            foreach (string log in logNames)
            {
                if (dict != null && dict.ContainsKey(log)) {
                    double val_i = dict[log];
                    // WriteTitle and WriteUnits fill logNames and unitName in step, so the key's
                    // position gives its unit.
                    string unit = unitName[logNames.IndexOf(log)];

                    try
                    {
                        bld.Append(ConvertToDataType(val_i, log, unit, energyFactor, temperatureOffset, numberparser));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.StackTrace);
                    }
                }

                bld.Append(listSeparator);
            }

            return bld.ToString();
        }

        /// <summary>
        /// Writes one line per month, with the month name from Date.Months and the values in header
        /// order, so each stored array needs at least twelve entries. A conversion that throws here
        /// is not caught in this method. It reaches the per-line handler in WriteResultsToFile, and
        /// then none of the unit row, year line or month lines for that line is written.
        /// </summary>
        private string WriteMonthlyLine(List<string> logNames, List<string> unitName, double energyFactor, double temperatureOffset, string listSeparator, string newline, CultureInfo numberparser)
        {
            var bld = new StringBuilder();

            var dict = monthlyAverageValueDictionary;

            //verarbeitete logs

            for (int row = 0; row < 12; row++)
            {
                bld.Append(QuareTix.Common.Helper.Date.Months[row] + listSeparator);
                foreach (string log in logNames)
                {
                    if (dict != null && dict.ContainsKey(log))
                    {   
                        double[] val_i = dict[log];
                        string unit = unitName[logNames.IndexOf(log)];
                        bld.Append(ConvertToDataType(val_i[row], log, unit, energyFactor, temperatureOffset, numberparser));

                     }

                    bld.Append(listSeparator);
                }

                bld.Append(newline);

            }

            return bld.ToString();
        }

        /// <summary>
        /// Writes the first source column, which carries the time, then the selected columns in
        /// header order. Names and units are looked up by source column index, so a row shorter
        /// than the header throws and the caller's handler drops it.
        /// </summary>
        private string WriteDetailedDataLine(string[] fields, List<string> logNames, List<string> unitName, double energyFactor, double temperatureOffset, string listSeparator, List<int> indices, CultureInfo numberparser)
        {
            var bld = new StringBuilder();
            string resStr = ParseCsvTime(fields[0], logNames[0], unitName[0], energyFactor, temperatureOffset, numberparser);
            bld.Append(resStr);
            bld.Append(listSeparator);

            foreach (int index in indices)
            {
                bld.Append(ParseCsvTime(fields[index], logNames[index], unitName[index], energyFactor, temperatureOffset, numberparser));
                bld.Append(listSeparator);

            }

            return bld.ToString();
        }

        /// <summary>
        /// Numbers are parsed with the invariant culture and written back in the export culture. A
        /// cell that does not parse, such as a blank one, passes through unchanged.
        /// </summary>
        private string ParseCsvTime(string field, string logName, string unitName, double energyFactor, double temperatureOffset, CultureInfo numberparser)
        {
            string data = field.Equals(String.Empty) ? "" : field;
            if (double.TryParse(data, NumberStyles.Any, CultureInfo.InvariantCulture, out double val_i))
            {

                return ConvertToDataType(val_i, logName, unitName, energyFactor, temperatureOffset, numberparser);
            }

            return data;

        }

        private string ConvertToDataType(double val_i, string logName, string unitName, double energyFactor, double temperatureOffset, CultureInfo numberparser)
        {
            string data;
            // A column whose header is "Zeit" holds seconds and becomes a date; every other column
            // stays a number.
            if (logName.Equals("Zeit"))
            {
                DateTime startdatum = new DateTime(2014, 01, 01, 0, 0, 0);
                // The time is seconds from the start of the year, shifted back one step. Example:
                // hourly, 3600 gives 01.01.2014 00:00:00.
                DateTime csvDatum = startdatum.AddSeconds(val_i - csvDateOffset);


                // In minute export the offset is 60, so 120 becomes one minute after midnight on 1
                // January 2014.
                data = String.Format("{0:dd.MM.yyyy HH:mm:ss}", csvDatum);
            }
            else if (unitName.Contains("Wh") && !unitName.Equals("Wh/m²"))
            {
                // Units containing "Wh", except exactly "Wh/m²", are scaled, so with a factor of
                // 1/3600, 7200 becomes 2. The unit text here is the one from the source, not the
                // swapped label.
                data = DoubleToString(val_i * energyFactor,  numberparser);
            }
            else if (unitName.Contains("dT")) //doT sind bereits absolut
            {
                // Units containing "dT" have the offset subtracted, so with 273.15, 293.15 becomes
                // 20.
                data = DoubleToString(val_i - temperatureOffset,numberparser);
            }
            else
            {
                // Any other unit is only reformatted.
                data = DoubleToString(val_i, numberparser);
            }
            return data;
        }

        private static String DoubleToString(double val_i, CultureInfo culture)
        {
            // The format string comes from Result_Resources and the decimal separator from the
            // export culture.
            return val_i.ToString(Result_Resources.DefaultFormat6, (IFormatProvider)culture);
        }

        //wird aufgerufen wenn Simulation abgeschlossen ist und die Resultsgruppen zugewiesen werden
        public static void RememberResultGroups(List<SimulationManagerResult> resGroups)
        {
            // A null list is ignored, and all stored maps stay as they were.
            if (resGroups == null)
                return;
            ResultsToFileWriteController.resGroups = resGroups;



            // Each call rebuilds the key-to-signal map from the groups.
            LogNameToSignalMap = LogNameToSignalMapFromResultGroups(ResultsToFileWriteController.resGroups);

            if (ResultsToFileWriteController.resGroups.Count > 0)
            {
                // The summary maps are rebuilt only when the monthly values of the first group's
                // first direct result sum to more than 1e-12 in size. Otherwise they keep the maps
                // from an earlier call, or stay null. First() throws when that list is empty.
                if (Math.Abs(ResultsToFileWriteController.resGroups[0].DirectResultsList.First().Key.MonthlyValuesSI.Sum()) > 1e-12)
                {

                    monthlyAverageValueDictionary = monthlyAverageValueDictionaryFromResultGroups(resGroups);
                    yearlyAverageValueDictionary = yearlyAverageValueDictionaryFromResultGroups(resGroups);
                }
            }


            LogNames = new Dictionary<string, string>();
            Dictionary<string, string> usedLogNameToSignalMap = new Dictionary<string, string>();
            // Makes signal names distinct once Units.US matches are removed. If two signals both
            // reduce to "P", the second becomes "P." and its signal name also gets one dot, so
            // header columns and LogNames keys never collide.
            foreach (var log in LogNameToSignalMap)
            {
                string fileName = System.Text.RegularExpressions.Regex.Replace(log.Value, Units.US, ""); //replace units with regex: Das was in Regex Units.US steht wird mit "" ersetzt

                string uniqueLogName = log.Value;


                while (LogNames.ContainsKey(fileName))
                {
                    //existiert schon
                    fileName = fileName + ".";
                    uniqueLogName = uniqueLogName + ".";
                }

                LogNames.Add(fileName, uniqueLogName);
                usedLogNameToSignalMap.Add(log.Key, uniqueLogName);

            }
            // From here on the map's values are the dotted names, which GetValueDictionary
            // searches for.
            LogNameToSignalMap = usedLogNameToSignalMap;

            // Loaded columns belong to the earlier results, so the cache starts empty.
            gesVals = new Dictionary<string, Dictionary<double, double>>();
        }

        /// <summary>
        /// Maps "Component/Logging" to the signal name for loggings and info loggings that have
        /// ExportInCsv set. Dictionary.Add throws when two of them, in any groups, give the same
        /// key.
        /// </summary>
        private static Dictionary<string, string> LogNameToSignalMapFromResultGroups(List<SimulationManagerResult> resGroups)
        {
            Dictionary<String, String> logNamesDict = new Dictionary<String, String>();


            foreach (var res in resGroups)
            {
                foreach (var log in res.Loggings)
                {
                    if (log.ExportInCsv)
                        logNamesDict.Add(log.ComponentName + "/" + log.LoggingName, log.SignalName);
                }
                foreach (var log in res.InfoLoggings)
                {
                    if (log.ExportInCsv)
                        logNamesDict.Add(log.ComponentName + "/" + log.LoggingName, log.SignalName);
                }

            }

            return logNamesDict;
        }

        /// <summary>
        /// Each exported logging of a group gets the monthly series of that group's first direct
        /// result. Each info logging gets twelve zeros, whether or not its ExportInCsv is set. A
        /// repeated key makes Add throw.
        /// </summary>
        private static Dictionary<string, double[]> monthlyAverageValueDictionaryFromResultGroups(List<SimulationManagerResult> resGroups)
        {
            Dictionary<String, double[]> monthlyAverageValueDictionary = new Dictionary<string, double[]>();


            foreach (var res in resGroups)
            {
                foreach (SimulationManagerLogging log in res.Loggings)
                {
                    if (log.ExportInCsv)
                        monthlyAverageValueDictionary.Add(log.ComponentName + "/" + log.LoggingName, res.DirectResultsList.First().Key.MonthlyValuesSI);
                }
                foreach (SimulationManagerInfoLogging log in res.InfoLoggings)
                {
                    monthlyAverageValueDictionary.Add(log.ComponentName + "/" + log.LoggingName, new double[12]);
                }

            }

            return monthlyAverageValueDictionary;
        }

        /// <summary>
        /// Follows the same pattern as the monthly map, using the yearly value and zero for info
        /// loggings.
        /// </summary>
        private static Dictionary<string, double> yearlyAverageValueDictionaryFromResultGroups(List<SimulationManagerResult> resGroups)
        {
            Dictionary<String, double> yearlyAverageValueDictionary = new Dictionary<string, double>();


            foreach (var res in resGroups)
            {
                foreach (SimulationManagerLogging log in res.Loggings)
                {
                    if (log.ExportInCsv)
                        yearlyAverageValueDictionary.Add(log.ComponentName + "/" + log.LoggingName, res.DirectResultsList.First().Key.YearlyValueSI);
                }
                foreach (SimulationManagerInfoLogging log in res.InfoLoggings)
                {
                    yearlyAverageValueDictionary.Add(log.ComponentName + "/" + log.LoggingName, 0);
                }

            }

            return yearlyAverageValueDictionary;
        }

        /// <summary>
        /// Loads one source column as time in seconds to value, with gesVals as a cache. logName is
        /// a signal name as stored in the values of LogNameToSignalMap, and its column is found
        /// through the matching "Component/Logging" key in the header row.
        /// </summary>
        private static Dictionary<double, double> GetValueDictionary(string logName, bool isHourly, string simResultsHourlyPath, bool isIrradianceInOneMinuteResolution)
        {
            bool isInOneMinuteResolution = IsInOneMinuteResolution(simResultsHourlyPath, isIrradianceInOneMinuteResolution) && !isHourly;
            if (gesVals != null && gesVals.Count != 0 && gesVals.ContainsKey(logName))//auch wenn die länge falsch ist => reset
            {
                // A cached column is reused only at full length: 525600 entries in minute mode or
                // 8760 otherwise. Any other count loads it again.
                if ((isInOneMinuteResolution && gesVals[logName].Count == 365 * 60 * 24) || (!isInOneMinuteResolution && gesVals[logName].Count == 365 * 24))
                    return gesVals[logName];
            }
            // Minute columns are large, so once more than five columns are cached the cache is
            // emptied before another is loaded.
            if (gesVals != null && gesVals.Count > 5 && isInOneMinuteResolution)
            {
                gesVals = new Dictionary<string, Dictionary<double, double>>();
            }

            if (LogNameToSignalMap == null)
                return new Dictionary<double, double>();

            string name = "";
            // Looks up in reverse: the first key whose value equals logName. If none does, name
            // stays empty.
            foreach (var log in LogNameToSignalMap)
            {
                if (log.Value.Equals(logName))
                {
                    name = log.Key;
                    break;
                }

            }

            //öffnen

            //check ob saved value existiert

            string path = simResultsHourlyPath;
            // Hourly requests prefer the suffixed file. If the plain file is missing, the suffixed
            // one is used, and if both are missing the result is empty and nothing is cached.
            if (File.Exists(path + ExtensionHelper.Underlined(Result_Resources.CSV2Prefix)) & isHourly)
                path = path + ExtensionHelper.Underlined(Result_Resources.CSV2Prefix);
            else if (!File.Exists(path))
            {
               
                    path = simResultsHourlyPath + ExtensionHelper.Underlined(Result_Resources.CSV2Prefix);
                    if (!File.Exists(path))
                        return new Dictionary<double, double>();
                
            }


            int requestedSignalFieldIndex = -1;

            Dictionary<double, double> valueDict = new Dictionary<double, double>();


            using (FileStream fRead = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BufferedStream bufferedRead = new BufferedStream(fRead))
            using (StreamReader reader = new StreamReader(bufferedRead))
            {
                const char separator = ';';
                string line;
                int lnr = 0;
                while ((line = reader.ReadLine()) != String.Empty)
                {
                    if (line == null)
                    {
                        break;
                    }

                    // The header row finds the column by exact match. Row 1 holds the units and is
                    // skipped.
                    if (lnr == 0)
                    {
                        string[] fields = line.Split(separator);


                        //suche nach richtiger spalte

                        for (int col = 0; col < fields.Length; col++)
                        {
                            String file_logName = fields[col];
                            if (name.Equals(file_logName))
                            {
                                //alles ok
                                requestedSignalFieldIndex = col;
                                break;
                            }

                        }

                    }
                    else if (lnr > 1)
                    {
                        // If no header matched, the index stays -1 and indexing this row throws,
                        // which this method does not catch.
                        string[] fields = line.Split(separator);
                        // The time is parsed with the current culture and the value below with the
                        // invariant culture. A repeated time makes Add throw.
                        double time = double.Parse(fields[0]);

                        double val = 0;
                        string valString = fields[requestedSignalFieldIndex].Equals(String.Empty) ? "" : fields[requestedSignalFieldIndex];

                        // A cell is tried as it is, then with Units.US matches removed, and is
                        // stored as 0 if neither parses.
                        if (double.TryParse(valString, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                            valueDict.Add(time, val);
                        else if (double.TryParse(regex.Replace(valString, ""), NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                            valueDict.Add(time, val);//entfernt die Einheiten
                        else
                        {
                            valueDict.Add(time, 0);
                        }

                    }

                    lnr++;
                }

                reader.Close();
                bufferedRead.Close();
                fRead.Close();
            }


            if (gesVals == null)
                gesVals = new Dictionary<string, Dictionary<double, double>>();
            // Replaces any cached copy of the wrong length under this name.
            gesVals[logName] = valueDict;
            return valueDict;
        }

        /// <summary>
        /// Keys are whole hours since 1 January 2014, times 3600, plus one step, which is the key
        /// of the first row. Hourly, von 2 January 00:00 gives 24 × 3600 + 3600 = 90000. Minutes of
        /// von and bis are dropped and bis is exclusive, so in minute mode 01:00 to 02:00 gives
        /// keys 3660 to 7200 in steps of 60, sixty values. A missing key, as in an empty
        /// dictionary, throws KeyNotFoundException.
        /// </summary>
        private static List<double> GetValuesFromCSV(Dictionary<double, double> dict, DateTime von, DateTime bis, bool isHourly, string hourlyPath, bool isIrradianceInOneMinuteResolution)
        {
            DateTime reference = new DateTime(2014, 1, 1); //2014 wegen 29 Tag Februar
            bool isInOneMinuteResolution = IsInOneMinuteResolution(hourlyPath, isIrradianceInOneMinuteResolution) && !isHourly;
            int offset = isInOneMinuteResolution? 60 : 3600;
            double startzeit = (int)(von - reference).TotalHours * 3600 + offset;
            double endzeit = (int)(bis - reference).TotalHours * 3600 + offset;

            List<double> irradianceValues = new List<double>();
            for (double i = startzeit; i < endzeit; i = i + offset)
            {
                irradianceValues.Add(dict[i]);
            }
            return irradianceValues;
        }

        /// <summary>
        /// Needs RememberResultGroups to have run, because the signal name is resolved through
        /// LogNameToSignalMap. Without it the dictionary is empty, and the slice throws for any
        /// non-empty range.
        /// </summary>
        public static List<double> GetSimulationValues(string logName, DateTime von, DateTime bis, bool forceHourly, string simResultsHourlyPath, bool isIrradianceInOneMinuteResolution)
        {

            Dictionary<double, double> values = GetValueDictionary(logName, forceHourly, simResultsHourlyPath, isIrradianceInOneMinuteResolution);
            return GetValuesFromCSV(values, von, bis, forceHourly, simResultsHourlyPath, isIrradianceInOneMinuteResolution);

        }

        /// <summary>
        /// Minute resolution needs both the flag and an existing file at the plain path; callers
        /// also require a request that is not hourly.
        /// </summary>
        public static bool IsInOneMinuteResolution(string simResultsHourlyPath, bool isIrradianceInOneMinuteResolution)
        {
            if (isIrradianceInOneMinuteResolution && File.Exists(simResultsHourlyPath))
                return true;
            return false;
        }

        /// <summary>
        /// Call this before WriteResultsToFile to get progress; passing null turns reporting off.
        /// </summary>
        public void SetBackGroundWorker(BackgroundWorker bw)
        {
            backgroundworker = bw;
        }
    }
}

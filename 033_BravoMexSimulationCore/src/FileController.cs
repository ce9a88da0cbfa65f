/*
 * Turns lists of simulation results into text outputs. WriteCSV returns a table string joined with
 * the culture's list separator. WriteUPlot formats every result row that has data into
 * "#"-prefixed blocks of 24 values per line, converting units where needed, and stores each block
 * with its Variable in two static dictionaries. It then calls PersistUPlot, which groups the
 * blocks by the dotted prefix of their keys and copies a template to a file under the current
 * directory. To that file it appends one data block per group, then all legend sections and data
 * type lines. Both dictionaries are cleared at the start of WriteUPlot and at the end of
 * PersistUPlot, so PersistUPlot sees only what the same WriteUPlot call added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using PVModelling.DiffuseModel;
using BravoMex.Simulation.Shared;
using System.Text;
using BravoMex.Simulation.Core.FileHandling;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// All members are static, so callers use the class without creating an instance.
    /// </summary>
    public class FileController
    {
        /// <summary>
        /// These two dictionaries are static and are filled by WriteUPlot, emptied at its start and
        /// at the end of PersistUPlot. If a run throws in between, the next call first discards the
        /// leftover keys. Concurrent calls share the same state.
        /// </summary>
        static Dictionary<string, string> plotFileContent = new Dictionary<string, string>();
        /// <summary>
        /// Both dictionaries share their keys: result[0] of a result row, or result[0] + "_calc"
        /// for a running-sum series, mapped to its formatted text block and to the Variable that
        /// supplies its unit label and description.
        /// </summary>
        static Dictionary<string, Variable> plotFileVariables = new Dictionary<string, Variable>();

        #region CSV
        /// <summary>
        /// Writes CSV file from results
        /// </summary>
        /// <param name="results"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public static string WriteCSV(List<List<string>> results, int header)
        {
            // The DataTable only collects cells before they are joined to text. Columns.Add throws
            // a DuplicateNameException when two columns carry the same header text.
            var dataTable = new DataTable();

            // Each inner list is one column, and its entry at index header becomes the column
            // name.
            foreach(List<string> result in results)
            {
                dataTable.Columns.Add(result[header], typeof(string));
            }

            // The row count comes from the first column, so every other column needs at least as
            // many entries or result[i] throws an ArgumentOutOfRangeException. An empty results
            // list throws at results[0]. Rows start at index 0, so the header entry is written as
            // an ordinary row at its own position; column names are never written separately.
            for (int i = 0; i < results[0].Count; i++) // Line (Zeile)
            {
                object[] row = new object[dataTable.Columns.Count];
                int counter = 0;
                foreach(List<string> result in results)
                {
                    // The cells are already strings, and Convert.ToString with a culture returns a
                    // string value unchanged.
                    row[counter] = (Convert.ToString(result[i], System.Globalization.CultureInfo.CurrentCulture));
                    counter++;
                }
                dataTable.Rows.Add(row);
            }

            // The separator follows the current culture, for example "," for en-US and ";" for
            // de-DE, so the output matches what a spreadsheet in that culture expects.
            var Separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            StringBuilder stringBuilder = new StringBuilder();

            foreach (DataRow row in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    // Every cell, the last one included, is followed by the separator, and a null
                    // cell becomes empty text.
                    stringBuilder.Append(row[i]?.ToString() + Separator);
                }

                // Remove the last comma from that line
                stringBuilder.Remove(stringBuilder.Length - 1, 1);
                // Go to next line
                stringBuilder.AppendLine();
            }

            // Each row, the last one included, ends with Environment.NewLine.
            return stringBuilder.ToString();
        }
        #endregion

        #region U-Plot
        /// <summary>
        /// Lists all a_U files which shall be added together, because there are zones with windows in different directions
        /// </summary>
        /// <returns></returns>
        private static List<string> definesNamesToBeAddedUp()
        {
            // WriteUPlot matches these names as substrings of the result key, so a key such as
            // "zone1.uWallNorth" also counts as "uWall".
            return new List<string> { "uGround", "uRoof", "uWall", "uFrameGlazing", "uStaGlazing" };
        }

        /// <summary>
        /// Gives back the number of values in zone-lines in a_U files.
        /// </summary>
        /// <param name="countOfValuesInZone">Number of values in one zone-line</param>
        private static void getNumberOfValuesInZone(out int countOfValuesInZone)
        {
            // With this count, the formatting loops put 24 values on each line: 23 are followed by
            // a comma, then the 24th starts a new line.
            countOfValuesInZone = 23;
        }

        public static void WriteUPlot(List<List<string>> results)
        {
            // Clearing first discards anything left over from an earlier call that stopped before
            // PersistUPlot finished.
            plotFileContent.Clear();
            plotFileVariables.Clear();
            StringBuilder uPlot = new StringBuilder();
            // The input variable list supplies unit, label and description for each result row,
            // matched by its short name.
            List<Variable> allVariables = Variables.GetInput();
            List<string> zuAddierendeU = definesNamesToBeAddedUp();

            // Writes necessary info for the u-plot in the dictionaries. One dic with datasets, one dic with datatypes
            foreach (List<string> result in results)
            {
                // If the first three lines (with filetype, simualtion interval and headline) are to be written.
                // Simulation interval has to be one line as it is one number
                // Headline has 5 lines
                // No extra method needed, as threre are no values greater 0
                int positiveValues = 0;
                // Index 0 of a result holds its key, index 1 the short variable name, and the
                // values start at index 2. dataOK turns true at the first non-empty value. Rows
                // whose values are all empty, or that have no values, are skipped entirely and get
                // neither a block nor a variable entry.
                bool dataOK = false;
                Variable theVariable = new Variable();
                for (int i = 2; i < result.Count; i++)
                {
                    if (result[i] != "")
                    {
                        positiveValues++;
                        if (positiveValues > 0)
                        {
                            dataOK = true;
                            break;
                        }
                    }
                }

                // Keys must be unique across results, because Dictionary.Add throws an
                // ArgumentException on a repeated key here and at the plotFileContent additions.
                if (dataOK)
                {
                    // Query for the actual variable, so all information ar available
                    theVariable = allVariables.FirstOrDefault(i => i.ShortVariableName == result[1]);

                    // Adds variable type with datatype to dictionary
                    plotFileVariables.Add(result[0], theVariable);

                    // Key "_" marks the time row. It is not unit converted, it is written twice
                    // into a single entry, and PersistUPlot needs it to lead every data group.
                    if (result[0] == "_")
                    {
                        // The offset is the number of seconds between the two parsed times. Where
                        // "12:00:00 AM" reads as midnight, as in an AM/PM culture, the offset is 0
                        // and the time values pass through unchanged.
                        int secondsSinceTheMidnight = (int)DateTime.Parse("12:00:00 AM").Subtract(DateTime.Parse("0:00:00")).TotalSeconds;

                        // make start and end of quarter-hour interval out of singular quarter-hour mark
                        getNumberOfValuesInZone(out int countOfValuesInZone);
                        uPlot.Append("#");
                        // Trace with 50 values: the counter starts at 23. Values 1 to 23 each get
                        // a comma, and the counter falls to 0. Value 24 then takes the else
                        // branch, which writes a newline plus "#" and resets the counter. This
                        // gives lines of 24, 24 and 2 values. The last value always takes the else
                        // branch, so the block ends with a stray "#".
                        for (int i = 2; i < result.Count; i++)
                        {
                            // Every time value is read with int.Parse, so an empty or non-integer
                            // entry in the time row throws a FormatException.
                            uPlot.Append((int.Parse(result[i]) + secondsSinceTheMidnight).ToString());
                            if (i < (result.Count - 1) && countOfValuesInZone > 0)
                            {
                                countOfValuesInZone--;
                                uPlot.Append(",");
                            }
                            else
                            {
                                uPlot.Append(System.Environment.NewLine + "#");
                                getNumberOfValuesInZone(out countOfValuesInZone);
                            }
                        }
                        // Removing the stray "#" leaves the newline in place, and AppendLine adds
                        // a second one, so each block ends with an empty line.
                        uPlot.Remove(uPlot.Length - 1, 1);
                        uPlot.AppendLine();

                        // repeat singular quarter-hour mark in one line, sorted with the datasets
                        getNumberOfValuesInZone(out countOfValuesInZone);
                        // The second copy holds the raw time values without the offset, broken
                        // into lines the same way.
                        uPlot.Append("#");
                        for (int i = 2; i < result.Count; i++)
                        {
                            uPlot.Append(result[i]);
                            if (i < (result.Count - 1) && countOfValuesInZone > 0)
                            {
                                countOfValuesInZone--;
                                uPlot.Append(",");
                            }
                            else
                            {
                                uPlot.Append(System.Environment.NewLine + "#");
                                getNumberOfValuesInZone(out countOfValuesInZone);
                            }
                        }
                        uPlot.Remove(uPlot.Length - 1, 1);
                        uPlot.AppendLine();

                        // Both time blocks are stored together under the single key "_".
                        plotFileContent.Add(result[0], uPlot.ToString()); // Add one set of a_U
                        uPlot.Clear();
                    }

                    else
                    {
                        getNumberOfValuesInZone(out int countOfValuesInZone);
                        uPlot.Append("#");
                        for (int i = 2; i < result.Count; i++)
                        {
                            // An empty value still keeps its slot as an empty field between
                            // commas, so positions stay aligned with the time row.
                            if (result[i]=="")
                            {
                                uPlot.Append("");
                            }
                            else if (theVariable.Units.Equals(UnitsNormalType.C))
                            {
                                // Values are read with double.Parse in the current culture. For
                                // unit C the result of Units.CelsiusFromKelvin is written with the
                                // invariant culture, so it always has a dot decimal. The K branch
                                // applies the same conversion but formats with the current
                                // culture.
                                uPlot.Append((BravoMex.Simulation.Shared.Units.CelsiusFromKelvin(double.Parse(result[i]))).ToString(System.Globalization.CultureInfo.InvariantCulture));
                            }
                            else if (theVariable.Units.Equals(UnitsNormalType.K))
                            {
                                uPlot.Append((BravoMex.Simulation.Shared.Units.CelsiusFromKelvin(double.Parse(result[i]))).ToString());
                            }
                            else if (theVariable.Units.Equals(UnitsNormalType.kW))
                            {
                                // kW values pass through Units.WattFromKiloWatt. Bool values are
                                // parsed and rewritten as doubles, for example "1" stays "1". Any
                                // other unit is copied as given.
                                uPlot.Append((BravoMex.Simulation.Shared.Units.WattFromKiloWatt(double.Parse(result[i]))).ToString());
                            }
                            else if (theVariable.Units.Equals(UnitsNormalType.Bool))
                            {
                                uPlot.Append((double.Parse(result[i])).ToString());
                            }
                            else
                            {
                                uPlot.Append(result[i]);
                            }
                            if (i < (result.Count - 1) && countOfValuesInZone > 0)
                            {
                                countOfValuesInZone--;
                                uPlot.Append(",");
                            }
                            else
                            {
                                uPlot.Append(System.Environment.NewLine + "#");
                                getNumberOfValuesInZone(out countOfValuesInZone);
                            }
                        }
                        uPlot.Remove(uPlot.Length - 1, 1);
                        uPlot.AppendLine();

                        // The converted block is stored under the row's own key. A running-sum
                        // block may follow it under a second key.
                        plotFileContent.Add(result[0], uPlot.ToString()); // Add one set of a_U
                        uPlot.Clear();

                        // Following section takes datasets (e.g. zones) which are given in Wh and are to be added up together for all, e.g. _P { ... shoeboxWest, shoeboxEast ... }
                        // Missing values are added up with 0 Wh, complete loss of one value is not further handled and skipped with 0 too (could be identified by the "continue;" command)
                        // Example:
                        // { ... shoeboxNorth, shoeboxEast, shoeboxWest ... }   normal like written with original result
                        // { ... shoeboxNorth, shoeboxEast, ... }               calculated, shoeboxWest added up with value 0.0 as "missing"
                        bool shouldBeAdded = false;
                        // The flag turns true if any listed name is a substring of the key, and
                        // more than one match has the same effect.
                        foreach (string fileName in zuAddierendeU){
                            if (result[0].Contains(fileName))
                            {
                                shouldBeAdded = true;
                            }
                        }
                        if (shouldBeAdded)
                        {
                            // This is a running total across the time steps: each written value is
                            // the sum of all earlier values in the row. Example: values "2", ""
                            // and "3" become 2, 2 and 5. Append(double) formats with the current
                            // culture.
                            double summedUpValues = 0.0;

                            getNumberOfValuesInZone(out countOfValuesInZone);
                            uPlot.Append("#");
                            for (int i = 2; i < result.Count; i++)
                            {
                                if (result[i] == "")
                                {
                                    uPlot.Append(summedUpValues += 0.0); // missing value means adding 0 to results
                                }
                                else if (theVariable.Units.Equals(UnitsNormalType.C))
                                {
                                    // For unit C each value is converted before it is added, so
                                    // the total is built from the converted values.
                                    uPlot.Append(summedUpValues += BravoMex.Simulation.Shared.Units.CelsiusFromKelvin(double.Parse(result[i])));
                                }
                                else
                                {
                                    uPlot.Append(summedUpValues += double.Parse(result[i]));
                                }
                                if (i < (result.Count - 1) && countOfValuesInZone > 0)
                                {
                                    countOfValuesInZone--;
                                    uPlot.Append(",");
                                }
                                else
                                {
                                    uPlot.Append(System.Environment.NewLine + "#");
                                    getNumberOfValuesInZone(out countOfValuesInZone);
                                }
                            }
                            uPlot.Remove(uPlot.Length - 1, 1);
                            uPlot.AppendLine();

                            // The "_calc" suffix keeps the key's dotted prefix, so PersistUPlot
                            // places the sum in the same group as its source row, with a dataset
                            // name ending in "_calc".
                            plotFileContent.Add(result[0] + "_calc", uPlot.ToString()); // Add one set of a_U less e.g. "_P"
                            uPlot.Clear();

                            // The sum series takes the first input variable whose unit is Wh, not
                            // the source row's variable. Its legend label and description
                            // therefore come from that variable.
                            Variable newVariable = allVariables.FirstOrDefault(i => i.Units.Equals(UnitsNormalType.Wh));
                            plotFileVariables.Add(result[0] + "_calc", newVariable); // Add one calculated set identification (e.g. "_P_calc") with variable type
                        }
                    }
                }
            }
            // Writing the file happens inside WriteUPlot, so a single call both formats the rows
            // and persists them.
            PersistUPlot();
        }

        private static void PersistUPlot()
        {
            // A new Random is created on each call, so line colours differ from run to run.
            var random = new System.Random();
            // Maps each dotted key to its group name. Keys without a dot, such as "_", get no
            // entry and therefore no group of their own.
            Dictionary<string, string> linesPreLegend = new Dictionary<string, string>();
            StringBuilder legend = new StringBuilder();
            StringBuilder datasets = new StringBuilder();
            StringBuilder typesCharts = new StringBuilder();

            foreach (KeyValuePair<string, string> linePreLegend in plotFileContent)
            {
                string legendKey = string.Empty;
                // Splitting at '.' yields at most 5 parts, and any further dots stay inside the
                // last part. Repeating '.' in the array has the same effect as listing it once.
                string[] variableShort = linePreLegend.Key.Split(new char[] { '.', '.', '.', '.', '.' }, 5);

                if (variableShort.Length != 1)
                {
                    // Examples: "house.zone1.uWall" groups under "house.zone1", while
                    // "zone1.uWall" groups under "zone1".
                    if (variableShort.Length > 2)
                    {
                        legendKey = variableShort[0] + "." + variableShort[1];
                    }
                    else if (variableShort.Length == 2)
                    {
                        legendKey = variableShort[0];
                    }

                    linesPreLegend.Add(linePreLegend.Key, legendKey);
                }
            }

            #region read in file
            // Path.Combine with a single argument returns it unchanged. The path is the current
            // directory plus the relative path, the same folder where the template is read at the
            // next step.
            string workingPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory() + "/Input/BEMResults/BEMModelingDataU");
            // Opening without append overwrites any earlier output, so the file always starts with
            // a fresh copy of the template.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(workingPath))
            {
                writer.Write(System.IO.File.ReadAllText("Input/BEMResults/BEMModelingDataU.template"));
            }

            // Groups are numbered from 1. The same number appears in the group's Data, Dataset and
            // DataType lines to link them.
            int counterChartFiles = 1;
            // Distinct yields each group name once, in the order it first appears, so each group
            // becomes one chart.
            foreach (string legendKey in linesPreLegend.Values.Distinct())
            {
                datasets.Append(string.Format("Data = {0}", counterChartFiles));
                datasets.AppendLine();
                // The indexer throws a KeyNotFoundException when results had no "_" row with data;
                // the ?? fallback covers only a stored null. The time blocks are repeated at the
                // head of every group.
                datasets.Append((plotFileContent["_"] ?? ""));
                datasets.AppendLine();

                // Legend text builds up across all groups and is written only after every data
                // block, in the final append.
                legend.Append(string.Format("Dataset = {0}", counterChartFiles));
                legend.AppendLine();
                legend.Append("Name = " + legendKey + ".chart.U");
                legend.AppendLine();
                legend.Append(string.Format("DataType = {0}", counterChartFiles));
                legend.AppendLine();
                legend.Append("  [timeline.defaults]");
                legend.AppendLine();
                legend.Append("    SampleBehaviour = Average");
                legend.AppendLine();
                legend.Append("    Color = (0.0, 0.0, 0.0)");
                legend.AppendLine();
                legend.Append("    FillColor = (0.0, 0.0, 0.0)");
                legend.AppendLine();
                legend.Append("    BackColor = (0.0, 0.0, 0.0)");
                legend.AppendLine();
                legend.Append("    Width = 1.5");
                legend.AppendLine();
                legend.Append("    Style = 0");
                legend.AppendLine();
                legend.Append("    ScalingFactor = 1");
                legend.AppendLine();
                legend.Append("    OffsetVertical = 0");
                legend.AppendLine();
                legend.Append("    OffsetPositive = 0");
                legend.AppendLine();
                legend.Append("    OffsetNegative = 0");
                legend.AppendLine();
                legend.Append("    BarType = 0");
                legend.AppendLine();
                legend.Append("    YMin = 50.0");
                legend.AppendLine();
                legend.Append("    YMax = -50.0");
                legend.AppendLine();
                legend.Append("    VerticalDivisions = 5");
                legend.AppendLine();
                legend.Append("    X2Axis = false");
                legend.AppendLine();
                legend.Append("    Y2Axis = false");
                legend.AppendLine();
                legend.Append("    YMarginRelative = 5");
                legend.AppendLine();
                legend.Append("    InitialIntervalUnit = \"d\"");
                legend.AppendLine();
                legend.Append("    InitialIntervalLength = 10");
                legend.AppendLine();
                legend.Append("    CursorIntervalUnit = \"d\"");
                legend.AppendLine();
                legend.Append("    CursorIntervalLength = 0");
                legend.AppendLine();
                legend.Append("");
                legend.AppendLine();

                // Every stored entry is scanned again, and its group is recomputed the same way as
                // above.
                foreach (KeyValuePair<string, string> legendItem in plotFileContent)
                {
                    string legendZone = string.Empty;
                    string legendDataset = string.Empty;
                    string[] variableShort = legendItem.Key.Split(new char[] { '.', '.', '.', '.', '.' }, 5);

                    if (variableShort.Length != 1)
                    {
                        if (variableShort.Length > 2)
                        {
                            legendZone = variableShort[0] + "." + variableShort[1];
                            legendDataset = variableShort[2];
                        }
                        else if (variableShort.Length == 2)
                        {
                            legendZone = variableShort[0];
                            legendDataset = variableShort[1];
                        }

                        // Only entries of the current group add their block to this group's data
                        // and get a variable section.
                        if (legendZone == legendKey)
                        {
                            datasets.Append((legendItem.Value ?? ""));
                            datasets.AppendLine();

                            legend.Append("    [timeline.variables.U1]");
                            legend.AppendLine();
                            // A dataset part containing "clear" gets a maximum of 5.0, and all
                            // others get 100.0.
                            if (legendDataset.Contains("clear"))
                            {
                                legend.Append("      Maximum = 5.0");
                                legend.AppendLine();
                            }
                            else
                            {
                                legend.Append("      Maximum = 100.0");
                                legend.AppendLine();
                            }
                            legend.Append("      Minimum = -100.0");
                            legend.AppendLine();
                            legend.Append("      Title = " + legendDataset + "." + "chart.U");
                            legend.AppendLine();
                            // The lookup succeeds for every key because WriteUPlot adds each
                            // plotFileContent key to plotFileVariables in the same pass. The
                            // literal "\r\n" before Description puts that field on its own line.
                            legend.Append(string.Format("      Unit = \"{0}\"", plotFileVariables[legendItem.Key].UnitLabel));
                            legend.Append("\r\n      Description = \"" + plotFileVariables[legendItem.Key].Description + "\"");
                            legend.AppendLine();
                            // Random.Next excludes its upper bound, so each channel falls between
                            // 30 and 224. The same triple is used for Color and FillColor.
                            int r = random.Next(30, 225);
                            int g = random.Next(30, 225);
                            int b = random.Next(30, 225);
                            legend.Append(string.Format("      Color = ({0}, {1}, {2})", r, g, b));
                            legend.AppendLine();
                            legend.Append("      Style = 0");
                            legend.AppendLine();
                            legend.Append(string.Format("      FillColor = ({0}, {1}, {2})", r, g, b));
                            legend.AppendLine();
                            legend.Append("    CursorIntervalLength = 0");
                            legend.AppendLine();
                            legend.Append("");
                            legend.AppendLine();
                        }
                    }
                }

                // A line holding only "#" closes this group's data block.
                datasets.Append("#");
                datasets.AppendLine();

                legend.Append("  [timeline.variables]");
                legend.AppendLine();
                legend.Append("    U1 = \"Dataset[(Group=\'__\' and Kind=\'un:2\')][].value\"");
                legend.AppendLine();

                // The format string uses only {0}, so the two extra arguments have no effect.
                typesCharts.Append(string.Format("DataType = \"timeline(x = \'Time\', num = \'U1\')\" DataSet = {0}", counterChartFiles, counterChartFiles, counterChartFiles));
                typesCharts.AppendLine();
                counterChartFiles++;

                // Each group's data is appended at once, so the file holds the template followed
                // by the data blocks in group order.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(workingPath, true))
                {
                    writer.Write(datasets.ToString());
                }

                datasets.Clear();
            }

            // After all data blocks come every legend section, then the DataType lines, then the
            // fixed timeline settings.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(workingPath, true))
            {
                writer.Write(legend.ToString());
                writer.Write(typesCharts.ToString());
                writer.Write("# Multiply Dataset time line columns with constant" + System.Environment.NewLine);
                writer.Write("TimelineMultiplier = 1.0  # is typically left at 1" + System.Environment.NewLine);
                writer.Write("TimelineBlockSize = 500   # should be left at default" + System.Environment.NewLine);
            }
            #endregion

            datasets.Clear();
            legend.Clear();
            typesCharts.Clear();
            // Clearing here keeps the stored blocks from being written again by a later call that
            // adds nothing new.
            plotFileContent.Clear();
            plotFileVariables.Clear();
        }
        #endregion
    }
}

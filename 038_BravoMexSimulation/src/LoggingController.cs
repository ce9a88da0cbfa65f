/*
 * Collects one semicolon-separated row per logging call for the plant's logged components, sends
 * those rows to a results file or an in-memory stream, and later reads columns back by
 * "component.result" name. PrepareResultFileStreams must run before WriteHeadersToResultsFile and
 * Logging, because both write through the writers it creates. FlushAndClose then writes the rows
 * still buffered and closes the streams. A second output, made only when LogInterval2 is positive,
 * gets a row at each interval past the start time and at the end. Readers either load the whole
 * file into a column table cached in results, or scan the file for one column per request, and
 * each file read ends by calling CloseResultStreams.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
namespace BravoMex.Simulation
{
    public class LoggingController
    {
        #region Private Fields

        /// <summary>
        /// Path shared by writing and reading. ResetResultsFile may add a suffix to it, and
        /// ReturnResults overwrites it with the file it loads, so later reads open that file.
        /// </summary>
        private string resultPath;
        /// <summary>
        /// Path of the interval output. When it is still null at preparation it becomes resultPath
        /// plus "_.csv", the same name ReturnResult looks for first.
        /// </summary>
        private string resultPath2;

        /// <summary>
        /// Length of the file ReturnResult loads from, measured only once; -1 means not yet
        /// measured.
        /// </summary>
        private long resultPathSize;

        /// <summary>
        /// Disc targets of the writers, used only when LogToDisc is true.
        /// </summary>
        private FileStream resFs;
        private FileStream resFs2;

        /// <summary>
        /// Targets of the writers when LogToDisc is false; EstablishFileReader then reads the main
        /// results back from resMs.
        /// </summary>
        private MemoryStream resMs;
        private MemoryStream resMs2;

        private StreamWriter resultSw;
        private StreamWriter resultSw2;

        /// <summary>
        /// Created anew by EstablishFileReader for each read. Closing a StreamReader also closes
        /// its stream, so in memory mode it is left open to keep resMs usable.
        /// </summary>
        private StreamReader resultReader;

        /// <summary>
        /// Cached column table: each inner list is one CSV column, with the name at index 0, the
        /// unit at index 1 and the values from index 2.
        /// </summary>
        private List<List<string>> results;

        /// <summary>
        /// Row buffers for the main and interval outputs; FlushAndVaccum writes them out and
        /// replaces them.
        /// </summary>
        private StringBuilder logSB;
        private StringBuilder logSB2;

        private Plant plant;

        private TimeController time;
        /// <summary>
        /// Divisor applied to each number returned by ReturnResult and
        /// GetResultsColumnOfFileAsDoubles.
        /// </summary>
        private double valueDivisor;
        #endregion


        #region Ctor

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LoggingController(Plant simPlant, TimeController time)
        {
            resultPath = @"Simulation_Results.csv";
            logSB = new StringBuilder();
            logSB2 = new StringBuilder();

            valueDivisor = 1;

            plant = simPlant;
            this.time = time;

            resultPathSize = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LoggingController(Plant simPlant, TimeController time, string resultPath)
            : this(simPlant, time)
        {
            // A null or empty path keeps the default name set by the chained constructor.
            if (!String.IsNullOrEmpty(resultPath))
            {
                this.resultPath = resultPath;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrepareResultFileStreams()
        {
            if (resultPath != "")
            {
                bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;

                // Removes an earlier file. If the file is locked, the writer gets a GUID-suffixed
                // path instead, and that path is stored so later reads open the same file.
                resultPath = ResetResultsFile(resultPath, true);
                if (logToDisc)
                {
                    // FileShare.ReadWrite lets other handles open the file while the simulation
                    // writes to it.
                    resFs = new FileStream(resultPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                // Created even when logging to disc, in which case nothing writes to it.
                resMs = new MemoryStream();
                resultSw = logToDisc ? new StreamWriter(new BufferedStream(resFs)) : new StreamWriter(resMs);

                if (resultPath2 == null)
                {
                    // For the default path this gives Simulation_Results.csv_.csv.
                    resultPath2 = resultPath + @"_.csv";
                }
                // Deletes any interval file left by an earlier run, even when no interval output
                // is made. ReturnResult prefers the "_.csv" file when it exists, so a leftover
                // file would otherwise be read instead of the new results.
                ResetResultsFile(resultPath2, false);
                // Interval output is made only for a positive LogInterval2. Otherwise resultSw2
                // stays null, and every later use of it is skipped.
                if (time.LogInterval2 > 0)
                {
                    resultPath2 = ResetResultsFile(resultPath2, true);
                    if (logToDisc)
                    {
                        resFs2 = new FileStream(resultPath2, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    }
                    resMs2 = new MemoryStream();
                    resultSw2 = logToDisc ? new StreamWriter(new BufferedStream(resFs2)) : new StreamWriter(resMs2);
                }
            }

            // Runs even when resultPath is empty, but it does nothing unless logging to disc.
            CreateMatlabResultFilesPath();
        }

        /// <summary>
        /// Deletes the file at path when logging to disc and returns the path the caller should
        /// use. If the delete throws an IOException and createNew is true, it waits 100 ms and
        /// returns path plus an underscore and the 32 hex digits of a new GUID. With createNew
        /// false, the old file stays in place and path comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ResetResultsFile(string path, bool createNew)
        {
            if (plant.Info.SimLoggingInfo.LogToDisc && File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch (IOException)
                {
                    if (createNew)
                    {
                        Thread.Sleep(100);
                        path = path + "_" + Guid.NewGuid().ToString().Replace("-", "");
                    }
                }
            }
            return path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseResultStreams()
        {
            if (resultPath == "")
            {
                return;
            }

            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;

            if (logToDisc)
            {
                if (resultSw != null)
                {
                    resultSw.Close();
                    resultSw.Dispose();
                    resultSw = null;
                }
                if (resFs != null)
                {
                    resFs.Close();
                    resFs.Dispose();
                    resFs = null;
                }
            }

            if (resultSw2 != null)
            {
                if (resultSw2 != null)
                {
                    resultSw2.Close();
                    resultSw2.Dispose();
                    resultSw2 = null;
                }
                if (resFs2 != null)
                {
                    resFs2.Close();
                    resFs2.Dispose();
                    resFs2 = null;
                }
            }
            if (resultReader != null)
            {
                if (logToDisc)
                {
                    resultReader.Close();
                    resultReader.Dispose();
                    resultReader = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateMatlabResultFilesPath()
        {
            if (!plant.Info.SimLoggingInfo.LogToDisc)
            {
                return;
            }

            plant.Info.SimLoggingInfo.IVLogDirectory = Path.GetDirectoryName(resultPath) + "\\Matlab";

            if (Directory.Exists(plant.Info.SimLoggingInfo.IVLogDirectory))
            {
                try
                {
                    Directory.Delete(plant.Info.SimLoggingInfo.IVLogDirectory, true);
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.Message);
                }
            }

            Directory.CreateDirectory(plant.Info.SimLoggingInfo.IVLogDirectory);
        }

        #endregion

        #region Public Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Logging()
        {
            logSB.Append(time.Logging() + ";");

            // The list of logged components is built on the first call and reused afterwards.
            CreateLogComponents();

            foreach (Component component in plant.LogComponents)
            {
                logSB.Append(component.Logging());
            }
            
            logSB.Append("\r\n");

            if (plant.Info.LogInterval2 > 0)
            {
                // Example: StartTime 0 and LogInterval2 3600 give rows at 0, 3600, 7200 and so on.
                // One extra row is written when the stop time is reached or a component stopped
                // the simulation, even if that time falls between intervals.
                if ((time.Time - time.StartTime) % time.LogInterval2 == 0 || time.Time >= time.StopTime || plant.Info.SimulationStoppedByComponent)
                {
                    logSB2.Append(time.Logging3600() + ";");

                    foreach (Component component in plant.LogComponents)
                    {
                        logSB2.Append(component.Logging3600());
                    }
                    logSB2.Append("\r\n");
                }
            }
            // Buffered rows are written out only when SimulationTime / 3600 % 24 is zero. Between
            // those points every row collects in logSB, and FlushAndClose writes whatever remains
            // at the end.
            if (plant.Info.SimulationTime / 3600 % 24 == 0)
            {
                FlushAndVaccum();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateLogComponents()
        {
            if (plant.LogComponents == null)
            {
                plant.LogComponents = new List<Component>();
                foreach (Component component in plant.Components)
                {
                    if (component.HasLogValues())
                    {
                        plant.LogComponents.Add(component);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteHeadersToResultsFile()
        {
            if (resultPath == "")
            {
                return;
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("Time;");
            foreach (Component component in plant.Components)
            {
                foreach (StateVariable stateVariable in component.StateVariables)
                {
                    if (stateVariable.LogThis)
                    {
                        sb.Append(stateVariable.FullName + ";");
                    }
                }

                foreach (Port port in component.Ports)
                {
                    if (port.LogThis)
                    {
                        sb.Append(port.FullName + ";");
                    }
                }
            }
            sb.Append("\r\n");
            sb.Append("[s];");

            foreach (Component component in plant.Components)
            {
                foreach (StateVariable stateVariable in component.StateVariables)
                {
                    if (stateVariable.LogThis)
                    {
                        sb.Append(stateVariable.Unit + ";");
                    }
                }

                foreach (Port port in component.Ports)
                {
                    if (port.LogThis)
                    {
                        sb.Append(port.Context.Unit + ";");
                    }
                }
            }

            sb.Append("\r\n");

            // resultSw exists only after PrepareResultFileStreams, so this method must run after
            // it.
            resultSw.Write(sb.ToString());

            if (resultSw2 != null)
            {
                resultSw2.Write(sb.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FlushAndVaccum()
        {
            if (resultPath == "")
            {
                return;
            }
            resultSw.Write(logSB.ToString());
            resultSw.Flush();

            logSB = new StringBuilder();

            if (resultSw2 != null)
            {
                resultSw2.Write(logSB2.ToString());
                logSB2 = new StringBuilder();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FlushAndClose()
        {
            // Must come before closing, because closing sets the disc writers to null.
            FlushAndVaccum();
            CloseResultStreams();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EstablishFileReader()
        {
            if (resFs != null)
            {
                if (resFs.CanRead)
                {
                    resFs.Close();
                    resFs.Dispose();
                    resFs = null;
                }
            }

            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;

            if (logToDisc)
            {
                resFs = File.Open(resultPath, FileMode.Open);
            }            
            resultReader = logToDisc ? new StreamReader(new BufferedStream(resFs)) : new StreamReader(resMs);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReturnResultAsStrings(string componentName, string resultName, out string[] values, out string unitName)
        {
            bool resultFromRAM = false;
            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;
            var resultPath1 = resultPath;
            // When a "_.csv" companion file exists, it is read instead of resultPath.
            if (File.Exists(resultPath + @"_.csv"))
            {
                resultPath1 = resultPath + @"_.csv";
            }
            bool resultPath1Exist = File.Exists(resultPath1);

            if (results == null)
            {
                if (logToDisc)
                {
                    // The size is measured once. A missing file leaves it at -1, which passes the
                    // size test below.
                    if (resultPathSize == -1 && resultPath1Exist)
                    {
                        resultPathSize = new FileInfo(resultPath1).Length;
                    }
                    Console.WriteLine("Result file " + resultPath1 + "; Size " + resultPathSize.ToString());
                    Console.WriteLine("Result file < 200MB = " + (resultPathSize < 200 * 1024 * 1024).ToString());

                    // Files below 200 * 1024 * 1024 = 209,715,200 bytes are loaded whole and
                    // cached. Larger files leave results null and fall through to the column scan.
                    if (resultPathSize < 200 * 1024 * 1024)
                    {
                        results = ReturnResults(resultPath1);
                    }
                }
                else
                {
                    // In memory mode the whole log is always loaded, since the reader uses resMs
                    // rather than the path.
                    results = ReturnResults(resultPath1);
                }                
            }

            if (results != null)
            {
                resultFromRAM = true;
                // Column 0 is the default, so a name that matches nothing is an error unless Time
                // was asked for.
                int resultCol = 0;
                for (int i = 0; i < results.Count; i++)
                {
                    if(results[i][0].Equals(componentName + "." + resultName))
                    {
                        resultCol = i;
                        break;
                    }
                }
                if (resultCol == 0 && !resultName.Equals("Time"))
                {
                    throw new SimulationFrameworkException("The result " + componentName + "." + resultName + " does not exist.");
                }

                unitName = results[resultCol][1];
                List<string> stringlist = new List<string>();
                // Index 0 holds the name and index 1 the unit, so the values start at 2.
                for (int i = 2; i < results[resultCol].Count; i++)
                {
                    string value = results[resultCol][i];
                    value = value.Equals("") ? "0" : value;
                    stringlist.Add(value);
                }
                values = stringlist.ToArray();
                stringlist.Clear();
            }
            else
            {
                values = GetResultsColumnOfFile(componentName, resultName, out unitName).ToArray();

            }

            return resultFromRAM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReturnResult(string componentName, string resultName, out double[] values, out string unitName)
        {
            bool resultFromRAM = false;
            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;
            var resultPath1 = resultPath;
            if (File.Exists(resultPath + @"_.csv"))
            {
                resultPath1 = resultPath + @"_.csv";
            }
            bool resultPath1Exist = File.Exists(resultPath1);

            if (results == null)
            {
                if (logToDisc)
                {
                    if (resultPathSize == -1 && resultPath1Exist)
                    {
                        resultPathSize = new FileInfo(resultPath1).Length;
                    }
                    if (resultPathSize < 200 * 1024 * 1024)
                    {
                        results = ReturnResults(resultPath1);
                    }
                }
                else
                {
                    results = ReturnResults(resultPath1);
                }
            }

            if (results != null)
            {
                resultFromRAM = true;
                int resultCol = 0;
                for (int i = 0; i < results.Count; i++)
                {
                    if (results[i][0].Equals(componentName + "." + resultName))
                    {
                        resultCol = i;
                        break;
                    }
                }
                if (resultCol == 0 && !resultName.Equals("Time"))
                {
                    throw new SimulationFrameworkException("The result " + componentName + "." + resultName + " does not exist.");
                }

                unitName = results[resultCol][1];
                List<double> doubleList = new List<double>();
                for (int i = 2; i < results[resultCol].Count; i++)
                {
                    string value = results[resultCol][i];
                    value = value.Equals("") ? "0" : value;
                    doubleList.Add(Convert.ToDouble(value, CultureInfo.InvariantCulture) / valueDivisor);
                }
                values = doubleList.ToArray();
                doubleList.Clear();
            }
            else
            {
                values = GetResultsColumnOfFileAsDoubles(componentName, resultName, out unitName).ToArray();

            }

            return resultFromRAM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<List<string>> ReturnResults(string path)
        {
            resultPath = path;
            return GetResultsFile();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<double> GetResultsColumnOfFileAsDoubles(string componentName, string resultName, out string unitName)
        {
            List<string> stringList = GetResultsColumnOfFile(componentName, resultName, out unitName);
            List<double> doubleList = new List<double>();
            foreach (string number in stringList)
            {
                doubleList.Add(Convert.ToDouble(number, CultureInfo.InvariantCulture) / valueDivisor);
            }
            return doubleList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetResultsColumnOfFile(string componentName, string resultName, out string unitName)
        {    
            EstablishFileReader();

            StreamReader sr = resultReader;
            sr.BaseStream.Position = 0;

            char splitChar = Convert.ToChar(";");
            string line;
            int index = -1;
            unitName = "";
            List<string> valueList = new List<string>();

            while ((line = sr.ReadLine()) != "")
            {
                if (line == null) break;

                string[] data = line.Split(splitChar);

                // The first line holds the names and picks the column. If the name is not found,
                // an error is thrown unless Time was asked for, which is column 0.
                if (index == -1)
                {
                    index = 0;
                    for (int i = 0; i < data.Length; i++)
                    {
                        if (data[i].Equals(componentName + "." + resultName))
                        {
                            index = i;
                            break;
                        }                        
                    }
                    if (index == 0 && !resultName.Equals("Time"))
                    {
                        CloseResultStreams();
                        throw new SimulationFrameworkException("The result " + componentName + "." + resultName + " does not exist.");
                    }
                }
                else if (unitName.Equals(""))
                {
                    unitName = data[index];
                }
                else
                {
                    string value = data[index].Equals("") ? "0" : data[index];
                    valueList.Add(value);
                }
            }

            CloseResultStreams();

            return valueList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<List<string>> GetResultsFile()
        {
            List<List<string>> results = new List<List<string>>();

            EstablishFileReader();

            StreamReader sr = resultReader;
            sr.BaseStream.Position = 0;

            char splitChar = Convert.ToChar(";");
            string line;

            while ((line = sr.ReadLine()) != "")
            {
                if (line == null) break;

                string[] data = line.Split(splitChar);

                if (results.Count == 0)
                {
                    foreach (string item in data)
                    {
                        List<string> subList = new List<string>();
                        subList.Add(item);
                        results.Add(subList);
                    }
                }
                else
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        results[i].Add(data[i]);
                    }
                }
            }

            CloseResultStreams();

            return results;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<List<string>> GetResultsPreview(int nrOfLines)
        {
            return GetResultsPreview(resultPath, nrOfLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<List<string>> GetResultsPreview(string path, int nrOfLines)
        {
            List<List<string>> results = new List<List<string>>();

            int counter = 0;
            EstablishFileReader();

            StreamReader sr = resultReader;
            long savedPosition = sr.BaseStream.Position;
            sr.BaseStream.Position = 0;
            char splitChar = Convert.ToChar(";");
            string line;
            // The stream position is moved to the start and restored afterwards. nrOfLines includes
            // the header rows, and the path argument is ignored.
            while ((line = sr.ReadLine()) != "")
            {
                if (line == null) break;

                string[] data = line.Split(splitChar);

                if (results.Count == 0)
                {
                    foreach (string item in data)
                    {
                        List<string> subList = new List<string>();
                        subList.Add(item);
                        results.Add(subList);
                    }
                }
                else
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        results[i].Add(data[i]);
                    }
                }
                counter++;
                if (counter >= nrOfLines)
                {
                    break;
                }
            }
            sr.BaseStream.Position = savedPosition;

            CloseResultStreams();

            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetFirstResultLines(int nrOfLines)
        {
            return GetFirstResultLines(resultPath, nrOfLines);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetFirstResultLines(string path, int nrOfLines)
        {
            List<string> results = new List<string>();

            int counter = 0;
            EstablishFileReader();

            StreamReader sr = resultReader;
            long savedPosition = sr.BaseStream.Position;
            sr.BaseStream.Position = 0;
            string line;
            while ((line = sr.ReadLine()) != "")
            {
                if (line == null) break;

                results.Add(line);

                counter++;
                if (counter >= nrOfLines)
                {
                    break;
                }
            }
            sr.BaseStream.Position = savedPosition;

            CloseResultStreams();

            return results;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetResultsFile()
        {
            results = null;
            GC.Collect();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReturnResultTime(out double[] time)
        {
            string unit;
            return ReturnResult("", "Time", out time, out unit);
        }
        #endregion
    }
}

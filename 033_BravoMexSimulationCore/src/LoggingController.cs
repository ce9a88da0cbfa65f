using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using RuntimeSupport;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Records simulation rows into a result file on disk or into memory, with an optional second
    /// result at a coarser interval, and reads those results back for evaluation.
    /// </summary>
    public class LoggingController
    {
        private string resultFilePath;
        private string intervalResultFilePath;
        
        /// <summary>
        /// Holds -1 until the result file length has been measured; the read methods test for this
        /// value before they measure.
        /// </summary>
        private long resultFileSize;
        private FileStream resultFileStream;
        private FileStream intervalFileStream;
        private MemoryStream resultMemoryStream;
        private MemoryStream intervalMemoryStream;
        private StreamWriter resultWriter;
        private StreamWriter intervalWriter;
        private StreamReader resultReader;
        
        /// <summary>
        /// Cached column-wise copy of the whole result table, where index 0 is the header name,
        /// index 1 is the unit and the values start at index 2. It stays null until first loaded
        /// and again after ResetResultsFile().
        /// </summary>
        private List<List<string>> resultColumns;
        
        private StringBuilder resultBuffer;
        private StringBuilder intervalBuffer;
        
        private Plant plant;
        
        private TimeController timeController;
        
        private double resultDivisor;
        
        internal LoggingController(Plant simPlant, TimeController time)
        {
            resultFilePath = HiddenStringReader.Read(-477296068 ^ 1691057273 ^ -2025397089);

            resultBuffer = new StringBuilder();

            intervalBuffer = new StringBuilder();

            resultDivisor = 1.0d;

            plant = simPlant;

            timeController = time;
            
            // The -1 marks the file length as not yet measured. If it is never measured, -1 is
            // still below the 200 MB cap, so a load is attempted.
            resultFileSize = -1L;
        }
        
        
        internal LoggingController(Plant simPlant, TimeController time, string resultPath)
             : this(simPlant, time)
        {
            // A null or empty path keeps the default path set by the other constructor.
            if(!string.IsNullOrEmpty(resultPath))
            {
                resultFilePath = resultPath;
            }
        }
        
        
        public void PrepareResultFileStreams(bool noshadow)
        {
            if(resultFilePath != "")
            {
                bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;
                
                // The returned path replaces the field because a file that could not be deleted
                // makes the helper return a new unique name.
                resultFilePath = ResetResultsFile(resultFilePath, true);
                
                if(logToDisc)
                {
                    resultFileStream = new FileStream(resultFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                
                
                // The memory stream is created even when logging to disk. In memory mode it is the
                // only place the results are kept, and readers later read it back.
                resultMemoryStream = new MemoryStream();
                
                resultWriter = logToDisc ? new StreamWriter(new BufferedStream(resultFileStream)) : new StreamWriter(resultMemoryStream);
                
                // The interval path is derived from the result path only once, so a path set
                // earlier is kept across runs.
                if(intervalResultFilePath == null)
                {
                    intervalResultFilePath = resultFilePath + HiddenStringReader.Read(-230266593 << 4 ^ 610665190);
                }
                
                
                
                // This deletes a leftover interval file from an earlier run even when no interval
                // logging happens now. With recursion false, a failed delete is ignored and the
                // name does not change.
                ResetResultsFile(intervalResultFilePath, false);
                
                // With no second interval, intervalWriter stays null. Every writer call on it
                // below checks for null.
                if(timeController.LogInterval2 > 0d)
                {
                    intervalResultFilePath = ResetResultsFile(intervalResultFilePath, true);
                    

                    
                    if(logToDisc)
                    {
                        intervalFileStream = new FileStream(intervalResultFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    }
                    
                    
                    intervalMemoryStream = new MemoryStream();
                    
                    intervalWriter = logToDisc ? new StreamWriter(new BufferedStream(intervalFileStream)) : new StreamWriter(intervalMemoryStream);
                }
            }
            
            PrepareLogDirectory(noshadow);
        }
        
        
        /// <summary>
        /// When logging to disk, deletes an existing file at the path. If an IOException occurs and
        /// recursion is true, it waits 100 ms and returns the path extended with a new GUID string,
        /// so the run writes to a fresh file. Otherwise it returns the path unchanged.
        /// </summary>
        internal string ResetResultsFile(string path, bool recursion)
        {
            if(plant.Info.SimLoggingInfo.LogToDisc && File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch(IOException)
                {
                    if(recursion)
                    {
                        Thread.Sleep(100);
                        path = path + HiddenStringReader.Read(953761402 ^ 953748726) + Guid.NewGuid().ToString().Replace(HiddenStringReader.Read(-1774729192 << 3 ^ -1312944446), "");
                    }
                }
            }
            
            return path;
        }
        
        
        /// <summary>
        /// In memory mode the result writer and its memory stream are left open, because closing
        /// them would discard the only copy of the results that the read methods use. The interval
        /// writer is closed in both modes.
        /// </summary>
        private void CloseStreams()
        {
            if(resultFilePath.Equals(""))
            {
                return;
            }
            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;
            
            if(logToDisc)
            {
                if(resultWriter != null)
                {
                    resultWriter.Close();
                    
                    resultWriter.Dispose();
                    
                    resultWriter = null;
                }
                
                if(resultFileStream != null)
                {
                    resultFileStream.Close();
                    
                    resultFileStream.Dispose();
                    
                    resultFileStream = null;
                }
            }
            
            
            if(intervalWriter != null)
            {
                if(intervalWriter != null)
                {
                    intervalWriter.Close();
                    
                    intervalWriter.Dispose();
                    
                    intervalWriter = null;
                }
                
                if(intervalFileStream != null)
                {
                    intervalFileStream.Close();
                    
                    intervalFileStream.Dispose();
                    
                    intervalFileStream = null;
                }
            }
            
            // The reader is kept in memory mode for the same reason: disposing it would close the
            // memory stream.
            if(resultReader != null)
            {
                if(logToDisc)
                {
                    resultReader.Close();
                    
                    resultReader.Dispose();
                    
                    resultReader = null;
                }
            }
        }
        
        
        /// <summary>
        /// Recreates an empty log folder next to the result file. A failed delete is only printed,
        /// and CreateDirectory then succeeds on the existing folder, so old contents may remain.
        /// </summary>
        private void PrepareLogDirectory(bool noshadow)
        {
            if(!plant.Info.SimLoggingInfo.LogToDisc)
            {
                return;
            }
            string directory = noshadow ? HiddenStringReader.Read(~1729836707 ^ -1729865108) : HiddenStringReader.Read(182563413 << 2 ^ 730225264);
            
            // The folder sits in the directory of the result file, so the result path must be
            // final, after any rename by ResetResultsFile, before this runs.
            plant.Info.SimLoggingInfo.IVLogDirectory = Path.GetDirectoryName(resultFilePath) + directory;
            
            if(Directory.Exists(plant.Info.SimLoggingInfo.IVLogDirectory))
            {
                try
                {
                    Directory.Delete(plant.Info.SimLoggingInfo.IVLogDirectory, true);
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            
            Directory.CreateDirectory(plant.Info.SimLoggingInfo.IVLogDirectory);
        }
        
        
        public void Logging()
        {
            resultBuffer.Append(timeController.Logging() + HiddenStringReader.Read(unchecked(-(1822888280)) ^ -1822888408));
            
            // Must run before the loop below; the list of logged components is built only on the
            // first call.
            CollectLogComponents();
            
            foreach(Component component in plant.LogComponents)
            {
                resultBuffer.Append(component.Logging());
            }
            
            resultBuffer.Append(HiddenStringReader.Read(891753 ^ 895683));
            
            // The row is written when the elapsed time is an exact multiple of the interval, and
            // also at the stop time or when a component stopped the run, so the last partial
            // interval is still recorded. For example, start 0, interval 3600 and time 7200 gives
            // 7200 % 3600 == 0.
            if(plant.Info.LogInterval2 > 0d)
            {
                if((timeController.Time - timeController.StartTime) % timeController.LogInterval2 == 0 || timeController.Time >= timeController.StopTime || plant.Info.SimulationStoppedByComponent)
                {
                    intervalBuffer.Append(timeController.Logging3600() + HiddenStringReader.Read(-512011305 << 6 ^ 1591014720));
                    
                    foreach(Component component in plant.LogComponents)
                    {
                        intervalBuffer.Append(component.Logging3600());
                    }
                    
                    intervalBuffer.Append(HiddenStringReader.Read(-1687747732 ^ -1687735610));
                }
            }
            
            // Flushes once per simulated day. For example, 86400 s / 3600 = 24 and 24 % 24 == 0.
            // Because this is an exact double comparison, it only triggers when the time lands
            // exactly on a whole day.
            if(plant.Info.SimulationTime / Constants.SecondsPerHour % Constants.HoursPerDay == 0)
            {
                FlushBuffers();
            }
        }
        
        
        /// <summary>
        /// The list is cached on the plant: null means not yet built. Components added or changed
        /// after the first call are not included.
        /// </summary>
        private void CollectLogComponents()
        {
            if(plant.LogComponents == null)
            {
                plant.LogComponents = new List<Component>();
                
                foreach(Component component in plant.Components)
                {
                    if(component.HasLogValues())
                    {
                        plant.LogComponents.Add(component);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Writes two header rows, names and then units. Both loops walk components, state
        /// variables and ports in the same order, so each unit sits under its name. This goes
        /// straight to the writers, so it must be called before the first flush, or the headers end
        /// up after data rows.
        /// </summary>
        public void WriteHeadersToResultsFile()
        {
            if(resultFilePath.Equals(""))
            {
                return;
            }
            StringBuilder stringBuilder = new StringBuilder();
            
            stringBuilder.Append(HiddenStringReader.Read(unchecked(1034304942 - 1214301623) ^ -179968839));
            
            foreach(Component component in plant.Components)
            {
                foreach(StateVariable stateVariable in component.pXUVcSa69())
                {
                    if(stateVariable.LogThis)
                    {
                        stringBuilder.Append(stateVariable.FullName + HiddenStringReader.Read(431508659 ^ 431508531));
                    }
                }
                
                foreach(Port port in component.OqomWifk2())
                {
                    if(port.LogThis)
                    {
                        stringBuilder.Append(port.FullName + HiddenStringReader.Read(723089175 ^ 723089303));
                    }
                }
            }
            
            stringBuilder.Append(HiddenStringReader.Read(-1702575112 << 2 ^ 1779670204));
            
            foreach(Component component in plant.Components)
            {
                foreach(StateVariable stateVariable in component.pXUVcSa69())
                {
                    if(stateVariable.LogThis)
                    {
                        stringBuilder.Append(stateVariable.Unit + HiddenStringReader.Read(1660093803 ^ 1660093931));
                    }
                }
                
                foreach(Port port in component.OqomWifk2())
                {
                    if(port.LogThis)
                    {
                        stringBuilder.Append(port.Context.Unit + HiddenStringReader.Read(unchecked(-(1219618527)) ^ -1219618399));
                    }
                }
            }

            stringBuilder.Append(HiddenStringReader.Read(730495290 ^ 730482832));
            
            resultWriter.Write(stringBuilder.ToString());
            
            if(intervalWriter != null)
            {
                // The interval file gets the same header rows as the main result file.
                intervalWriter.Write(stringBuilder.ToString());
            }
        }
        
        
        private void FlushBuffers()
        {
            if(resultFilePath.Equals(""))
            {
                return;
            }
            // After the flush, the main rows reach the file or memory stream. The interval rows
            // are only handed to the writer here and reach the stream when it flushes or closes.
            resultWriter.Write(resultBuffer.ToString());
            
            resultWriter.Flush();
            
            // A new builder is used so the rows already written are not written again.
            resultBuffer = new StringBuilder();
            
            if(intervalWriter != null)
            {
                intervalWriter.Write(intervalBuffer.ToString());
                
                intervalBuffer = new StringBuilder();
            }
        }
        
        
        internal void FlushAndClose()
        {
            // The flush must come before the close; otherwise rows still in the buffers since the
            // last whole-day flush would be lost.
            FlushBuffers();
            
            CloseStreams();
        }
        
        
        /// <summary>
        /// The writing file stream is closed first and the file is reopened for reading with
        /// FileMode.Open, which throws if the file is missing. In memory mode, the reader reads the
        /// memory stream that the writer filled.
        /// </summary>
        private void OpenResultReader()
        {
            if(resultFileStream != null)
            {
                if(resultFileStream.CanRead)
                {
                    resultFileStream.Close();
                    
                    resultFileStream.Dispose();
                    
                    resultFileStream = null;
                }
            }
            
            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;
            
            if(logToDisc)
            {
                resultFileStream = File.Open(resultFilePath, FileMode.Open);
            }
            
            resultReader = logToDisc ? new StreamReader(new BufferedStream(resultFileStream)) : new StreamReader(resultMemoryStream);
        }
        
        
        private StreamReader OpenReaderForPath(string path)
        {
            if(path == resultFilePath)
            {
                OpenResultReader();
                
                return resultReader;
            }
            
            return new StreamReader(new BufferedStream(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)));
        }
        
        
        /// <summary>
        /// Returns the desired component result as string[] for 2 cases: 1. Simulation result is saved in memory for <1 GB of RAM. 2. Simulation result is saved on disc due to probably >1 GB of RAM.
        /// Due to an increasing simulation time each case may took a few minutes.
        /// Return value "values" is the content of the desired result column with the result name of the component name.
        /// </summary>
        /// <param name="componentName">The name of the component. You can find the value also in the simulation console in the first col.</param>
        /// <param name="resultName">The name of the desired result. You can find the name of the result in the simulation console in the first row.</param>
        /// <param name="values">The string array reference for function output (content)</param>
        /// <param name="unitName">The string reference for results unit name</param>
        public bool ReturnResultAsStrings(string componentName, string resultName, out string[] values, out string unitName)
        {
            string filePath = resultFilePath;
            
            // If the result path is a folder holding 0results.csv, that file is read instead.
            if(File.Exists(resultFilePath + "/0results.csv"))
            {
                filePath += "/0results.csv";
            }
            
            bool loadedInMemory = false;
            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;
            bool fileExists = File.Exists(filePath);
            
            if(resultColumns == null)
            {
                if(logToDisc)
                {
                    // The length is measured once and reused for later calls.
                    if(resultFileSize == -1 & fileExists)
                    {
                        resultFileSize = new FileInfo(filePath).Length;
                    }
                    
                    Console.WriteLine(HiddenStringReader.Read(-1442090290 >> 5 ^ -45037326) + filePath + HiddenStringReader.Read(872794859 ^ 872781769) + resultFileSize.ToString());
                    
                    Console.WriteLine(HiddenStringReader.Read(1817076072 ^ 1817113104) + (resultFileSize < 1024 * 1024 * 200).ToString());
                                        
                    // The cap is 1024 * 1024 * 200 = 209,715,200 bytes. Larger files are not
                    // cached. Each call then streams just one column from the file, which is
                    // slower but bounds memory use.
                    if(resultFileSize < 1024 * 1024 * 200) //200 MB max file size
                    {
                        // LoadResultsFile also overwrites resultFilePath with this path, so later
                        // reads and previews use it too.
                        resultColumns = LoadResultsFile(filePath);
                    }
                }
                else
                {
                    resultColumns = LoadResultsFile(filePath);
                }
            }
            
            if(resultColumns != null)
            {       
                loadedInMemory = true;
                
                int index = 0;
                
                for(int i = 0; i < resultColumns.Count; i++)
                {
                    // The header is matched as "component. result", for example "Pump1. flow" for
                    // component Pump1 and result flow.
                    if(resultColumns[i][0].Equals(componentName + ". " + resultName))
                    {
                        index = i;
                        
                        break;
                    }
                }
                
                // Index 0 also means "not found", so the first column can only be returned when
                // the name is "time". Any other missing name throws.
                if(index == 0 && !resultName.Equals("time"))
                {
                    throw new SimulationFrameworkException("The component '" + componentName + "' does not have the result: " + resultName + ". Correct the name of the result to evaluate.");
                }
                
                unitName = resultColumns[index][1];
                
                List<string> results = new List<string>();
                
                // Starts at 2 to skip the name and unit rows.
                for(int i = 2; i < resultColumns[index].Count; i++)
                {
                    string result = resultColumns[index][i];
                    
                    // Empty cells are read as 0.
                    result = result.Equals("") ? "0" : result;
                    
                    results.Add(result);
                    
                }
                
                values = results.ToArray();
                
                results.Clear();
            }
            else
            {
                resultFilePath = filePath;
                
                values = GetResultsColumnOfFile(componentName, resultName, out unitName).ToArray();
            }
            
            // True when the value came from the cached table, and false when it was streamed from
            // the file.
            return loadedInMemory;
        }
        
        
        /// <summary>
        /// Returns the desired component result as double[] for 2 cases: 1. Simulation result is saved in memory for <1 GB of RAM. 2. Simulation result is saved on disc due to probably >1 GB of RAM.
        /// Due to an increasing simulation time each case may took a few minutes.
        /// Return value "values" is the content of the desired result column with the result name of the component name.
        /// </summary>
        /// <param name="componentName">The name of the component. You can find the value also in the simulation console in the first col.</param>
        /// <param name="resultName">The name of the desired result. You can find the name of the result in the simulation console in the first row.</param>
        /// <param name="values">The double array reference for function output (content)</param>
        /// <param name="unitName">The string reference for results unit name</param>
        public bool ReturnResult(string componentName, string resultName, out double[] values, out string unitName)
        {
            string filePath = resultFilePath;
            
            if(File.Exists(resultFilePath + "/0results.csv"))
            {
                filePath += "/0results.csv";
            }
            
            bool loadedInMemory = false;
            bool logToDisc = plant.Info.SimLoggingInfo.LogToDisc;
            bool fileExists = File.Exists(filePath);
            
            if(resultColumns == null)
            {
                if(logToDisc)
                {
                    if(resultFileSize == -1 & fileExists)
                    {
                        resultFileSize = new FileInfo(filePath).Length;
                    }
                    
                    if(resultFileSize < 1024 * 1024 * 200)  //200 MB max file size
                    {
                        resultColumns = LoadResultsFile(filePath);
                    }
                }
                else
                {
                    resultColumns = LoadResultsFile(filePath);
                }
            }

            if(resultColumns != null)
            {
                loadedInMemory = true;
                
                int index = 0;
                
                for(int i = 0; i < resultColumns.Count; i++)
                {
                    if(resultColumns[i][0].Equals(componentName + ". " + resultName))
                    {
                        index = i;
                        
                        break;
                    }
                }
                
                // Same lookup rule as the string version: index 0 doubles as "not found", except
                // for "time".
                if(index == 0 && !resultName.Equals("time"))
                {
                    throw new SimulationFrameworkException("The component '" + componentName + "' does not have the result: " + resultName + ". Correct the name of the result to evaluate.");
                }
                
                unitName = resultColumns[index][1];
                
                List<double> results = new List<double>();
                
                for(int i = 2; i < resultColumns[index].Count; i++)
                {
                    string result = resultColumns[index][i];
                    
                    result = result.Equals("") ? "0" : result;
                    
                    // Empty cells become 0 before conversion. Parsing uses the invariant culture,
                    // so the file must use '.' as the decimal point.
                    results.Add(Convert.ToDouble(result, CultureInfo.InvariantCulture) / resultDivisor); //resultDivisor = 1 as default
                }
                
                values = results.ToArray();
                
                results.Clear();
            }
            else
            {
                resultFilePath = filePath;
                
                values = GetResultsColumnOfFileAsDoubles(componentName, resultName, out unitName).ToArray();
            }
            
            return loadedInMemory;
        }
        
        
        private List<List<string>> LoadResultsFile(string path)
        {
            resultFilePath = path;

            return GetResultsFile();
        }
        
        
        /// <summary>
        /// Returns the desired result column of the result file with all header rows as doubles. Due to an increasing simulation time, this function may took a few minutes.
        /// </summary>
        /// <param name="componentName">The name of the component. You can find the value also in the simulation console in the first col.</param>
        /// <param name="resultName">The name of the desired result. You can find the name of the result in the simulation console in the first row.</param>
        /// <param name="unitName">The string reference for results unit name</param>
        public List<double> GetResultsColumnOfFileAsDoubles(string componentName, string resultName, out string unitName)
        {
            List<string> values = GetResultsColumnOfFile(componentName, resultName, out unitName);
            
            List<double> doubles = new List<double>();
            
            foreach(string valuestring in values)
            {
                doubles.Add(Convert.ToDouble(valuestring, CultureInfo.InvariantCulture) / resultDivisor); //resultDivisor = 1 as default
            }
            
            return doubles;
        }
        
        
        /// <summary>
        /// Returns the desired result column of the result file with all header rows as strings. Due to an increasing simulation time, this function may took a few minutes.
        /// </summary>
        /// <param name="componentName">The name of the component. You can find the value also in the simulation console in the first col.</param>
        /// <param name="resultName">The name of the desired result. You can find the name of the result in the simulation console in the first row.</param>
        /// <param name="unitName">The string reference for results unit name</param>
        public List<string> GetResultsColumnOfFile(string componentName, string resultName, out string unitName)
        {
            OpenResultReader();
            
            StreamReader reader = resultReader;
            
            // Rewinds to the start, because the memory stream or a reused stream may be positioned
            // at the end after writing.
            reader.BaseStream.Position = 0L;
            
            char separator = Convert.ToChar(HiddenStringReader.Read(unchecked(-(-1819740702)) ^ 1819740830));
            
            string line;
            
            int columnID = -1;
            
            unitName = HiddenStringReader.Read(~-103431960 ^ 103460057);
            
            List<string> results = new List<string>();
            
            // Reading stops at the first empty line or at the end of the stream.
            while((line = reader.ReadLine()) != "")
            {
                if(line == null)
                {
                    break;
                }
                
                string[] columns = line.Split(separator);
                
                // The first line is the name row and only selects the column. If no header
                // matches, the column stays 0, which is only accepted for "time".
                if(columnID == -1)
                {
                    columnID = 0;
                    
                    for(int i = 0; i < columns.Length; i++)
                    {
                        if(columns[i].Equals(componentName + ". " + resultName))
                        {
                            columnID = i;
                            
                            break;
                        }
                    }
                    
                    if(columnID == 0 && !resultName.Equals("time"))
                    {
                        CloseStreams();
                        
                        throw new SimulationFrameworkException("The component '" + componentName + "' does not have the result: " + resultName + ". Correct the name of the result to evaluate.");
                    }
                }
                else
                {
                    // While unitName still holds its initial value, the line is taken as the unit
                    // row. Every later line is a value row.
                    if(unitName.Equals(HiddenStringReader.Read(-940301840 ^ 96946975 ^ -1036781279)))
                    {
                        unitName = columns[columnID];
                    }
                    else
                    {
                        string result = columns[columnID].Equals("") ? HiddenStringReader.Read(-815918350 << 1 ^ -1631823060) : columns[columnID];
                        
                        results.Add(result);
                    }
                }
            }
            
            // The streams are closed after every read. A later read reopens them through
            // OpenResultReader.
            CloseStreams();
            
            return results;
        }
        
        
        /// <summary>
        /// Returns the whole result file with all values as string. Due to an increasing simulation time, this function may took a few minutes.
        /// </summary>
        public List<List<string>> GetResultsFile()
        {
            List<List<string>> data = new List<List<string>>();
            
            OpenResultReader();
            
            StreamReader reader = resultReader;
            
            reader.BaseStream.Position = 0L;
            
            char separator = Convert.ToChar(HiddenStringReader.Read(-1957629545 ^ 696937919 ^ -1562731352));
            
            string line;
            
            // Each row is split into the column lists, so the result is column-major, like
            // resultColumns. Each row is assumed to have no more fields than the header row.
            while((line = reader.ReadLine()) != "")
            {
                if(line == null)
                {
                    break;
                }
                
                string[] columns = line.Split(separator);
                
                if(data.Count == 0)
                {
                    foreach(string column in columns)
                    {
                        List<string> list = new List<string>();
                        
                        list.Add(column);
                        
                        data.Add(list);
                    }
                }
                else
                {
                    for(int i = 0; i < columns.Length; i++)
                    {
                        data[i].Add(columns[i]);
                    }
                }
            }
            
            CloseStreams();
            
            return data;
        }
        
        
        /// <summary>
        /// Returns the results preview with the value count of nrOfLines.
        /// </summary>
        /// <param name="nrOfLines">The amount of lines, which should be loaded</param>
        public List<List<string>> GetResultsPreview(int nrOfLines)
        {
            return GetResultsPreview(resultFilePath, nrOfLines);
        }
        
        
        /// <summary>
        /// Returns the results preview with the value count of nrOfLines.
        /// </summary>
        /// <param name="path">The path to the simulation result csv</param>
        /// <param name="nrOfLines">The amount of lines, which should be loaded</param>
        public List<List<string>> GetResultsPreview(string path, int nrOfLines)
        {
            List<List<string>> data = new List<List<string>>();
            
            int lineCount = 0;
            
            StreamReader reader = OpenReaderForPath(path);
            
            reader.BaseStream.Position = 0L;
            
            char separator = Convert.ToChar(HiddenStringReader.Read(-266535335 ^ -266535207));
            
            string line;
            
            while((line = reader.ReadLine()) != "")
            {
                if(line == null)
                {
                    break;
                }
                
                string[] columns = line.Split(separator);
                
                if(data.Count == 0)
                {
                    foreach(string column in columns)
                    {
                        List<string> list = new List<string>();
                        
                        list.Add(column);
                        
                        data.Add(list);
                    }
                }
                else
                {
                    for(int i = 0; i < columns.Length; i++)
                    {
                        data[i].Add(columns[i]);
                    }
                }
                
                // nrOfLines counts the header rows too. For example, 3 gives names, units and one
                // value row. One line is always read, even when nrOfLines is 0 or less.
                lineCount++;
                
                if(lineCount >= nrOfLines)
                {
                    break;
                }
            }
            
            if(reader != resultReader)
            {
                reader.Dispose();
            }
            
            CloseStreams();
            
            return data;
        }
        
        
        /// <summary>
        /// Returns the file content of the result file up to the line count nrOfLines.
        /// </summary>
        /// <param name="nrOfLines">The first amount of lines, that will be loaded</param>
        public List<string> GetFirstResultLines(int nrOfLines)
        {
            return GetFirstResultLines(resultFilePath, nrOfLines);
        }
        
        
        /// <summary>
        /// Returns the file content of the result file up to the line count nrOfLines.
        /// </summary>
        /// <param name="path">The path to the simulation result csv</param>
        /// <param name="nrOfLines">The first n amount of lines, that should be loaded</param>
        public List<string> GetFirstResultLines(string path, int nrOfLines)
        {
            List<string> data = new List<string>();
            
            int lineCount = 0;
            
            StreamReader reader = OpenReaderForPath(path);
            
            reader.BaseStream.Position = 0L;
            
            string line;
            
            while((line = reader.ReadLine()) != "")
            {
                if(line == null)
                {
                    break;
                }
                
                data.Add(line);
                
                // As with the preview, the header lines count toward nrOfLines.
                lineCount++;
                
                if(lineCount >= nrOfLines)
                {
                    break;
                }
            }
            
            if(reader != resultReader)
            {
                reader.Dispose();
            }
            
            CloseStreams();
            
            return data;
        }
        
        /// <summary>
        /// Sets the fields of large result saving to null. This mechanism is for running more than one simulation 
        /// in one run of the main class. If the Garbage collector didn't work correctly, the properties and also 
        /// the method members need to be overwritten with a method to permit more than one memory consuming 
        /// simulation within one execution.
        /// </summary>
        public void ResetResultsFile()
        {
            // The cached table is dropped, so the next ReturnResult call reloads it from the file.
            // This is needed after writing new results with the same controller.
            resultColumns = null;

            GC.Collect(); //Gabrage collector is not needed, but increases memory availability
        }
        
        public bool ReturnResultTime(out double[] time)
        {
            string unit; 
            
            // The empty component name makes the lookup key start with ". ". If nothing matches,
            // this falls back to the first column only when the result name is "time".
            bool loadedInMemory = ReturnResult("", HiddenStringReader.Read(-1880970928 ^ -1881004592), out time, out unit); return loadedInMemory; 
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.IO;

namespace BravoMex.Simulation.Core
{
    public class SimulationFrameworkManager
    {
        /// <summary>
        /// A do-nothing component that always reports Waiting, used only as a parent while listing
        /// components.
        /// </summary>
        public class ListingComponent : Component
        {
            public ListingComponent(string name, SimulationInfo info)
                : base(name, info)
            {
            }

            public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
            {
                return SimulationStatus.Waiting;
            }
        }

        /// <summary>
        /// Measured in tenths of a percent.
        /// </summary>
        int lastNewProgressSent;               // To indicate progress to the user an event is fired during simulation. Progress is only sent if the actual percentage is greater than the last.


        // Public properties and 
        // Delegates for backgroundworker

        public StepDelegate OnSimStep;            // To indicate progress to user an event is fired during simulation (see next private var)
        public ChangeDelegate setPause;
        public ChangeDelegate setStop;

        Plant plant;                              // Stores the under consideration
        SimulationController simController;       // A costum rule based controller for simulations
        
        SimStepDelegate SimulationStep;        // Implements simulation progress indication


        public SimulationFrameworkManager()
        {
            plant = new Plant(new SimulationInfo());
            simController = new SimulationController();
            SimulationStep = new SimStepDelegate(SimStep);
            // SimStep runs whenever the controller raises its step delegate and turns the plant's
            // simulation time into progress events.
            simController.OnSimStepForward = SimulationStep;   // Subsribe to the controllers delegate
            setPause = new ChangeDelegate(ChangePause);
            setStop = new ChangeDelegate(ChangeStop);

            // Subscribe to the
            // Onstep event.
            OnSimStep += (percent, dayOfYear) => { };
        }

        internal Plant CurrentPlant
        {
            get
            {
                return plant;
            }
        }

        /// <summary>
        /// Returns a dictionary with all available components based on the choosen assembly.
        /// </summary>
        /// <param name="thisAssembly"></param>
        /// <returns></returns>
        public static Dictionary<string, IComponent> ComponentsInfo(Assembly thisAssembly)
        {

            List<Component> components = new List<Component>();                            // List of framework components used to create the approperiate subcomponets
            Dictionary<string, IComponent> componentIDictionary = new Dictionary<string, IComponent>(); // Dictionary to return the list of components available in that assembly.

            components.Clear();
            componentIDictionary.Clear();

            // Creating a temporary component to create the subcomponents.
            SimulationInfo info = new SimulationInfo();
            // ListingComponent never simulates; it only serves as the parent scope the
            // SubComponent constructors require.
            Component _sc = new ListingComponent("TempComponentHoldingSubcomponents", info); // Create the parent component

            string typeAsString;    // String based type definition.

            List<ISubComponent> subcomponentsOfThisAssembly = new List<ISubComponent>();

            // Creating the components and subcomponents:
            foreach (Type type in thisAssembly.GetTypes())
            {
                if (type.BaseType != null)
                {
                    // Only direct subclasses of Component and their direct subclasses are listed;
                    // a type nested three levels deep is skipped. GetTypes also returns abstract
                    // types, and Invoke on one of them throws.
                    if (type.BaseType == typeof(Component) || type.BaseType.BaseType == typeof(Component))
                    {
                        typeAsString = type.Name;
                        // Every listed component type must have a public (string, SimulationInfo)
                        // constructor, or GetConstructor returns null and this throws. The type
                        // name doubles as the component name.
                        Component comp = (Component)type.GetConstructor(new Type[] { typeof(String), typeof(SimulationInfo) }).Invoke(new object[] { typeAsString, info });   // Create a component and pass the invocation parameters
                        components.Add(comp);
                    }
                }

                if (type.BaseType == typeof(SubComponent))
                {
                    typeAsString = type.Name;
                    // The SubComponent constructor adds the new instance to _sc.SubComponents,
                    // which is why the assignment loop below reads that list and not
                    // subcomponentsOfThisAssembly.
                    SubComponent subc = (SubComponent)type.GetConstructor(new Type[] { typeof(Component), typeof(String) }).Invoke(new object[] { _sc, typeAsString });   // Create the Subcomponent and assign it to the _sc component
                    subcomponentsOfThisAssembly.Add((ISubComponent)subc);                                                        // Save it in a list;
                }
            }

            // Assigning subcomponents to components based on the information in the TypesOfComponentThatUseThisClass list.
            foreach (Component comp in components)
            {
                // One subcomponent instance is shared by every component type that declares it,
                // and its parent stays the temporary _sc component.
                foreach (SubComponent subc in _sc.SubComponents)
                {
                    if (subc.TypesOfComponentThatUseThisClass.Contains(comp.GetType()))
                    {
                        comp.SubComponents.Add(subc);
                    }
                }
            }

            // Assigning the IComponents from the list to the Dictionary
            foreach (Component comp in components)
            {
                // Names come from Type.Name, so two component types with the same name in
                // different namespaces make Add throw on the duplicate key.
                componentIDictionary.Add(comp.Name, (IComponent)comp);
            }

            return componentIDictionary;
        }


        /// <summary>
        /// Loads the ESPSystem away from an file.
        /// THis function is deprecated and will be removed in the next version.
        /// To load the system from an XML file, use the XML-Loader from the IO-Assemblie.
        /// </summary>
        /// <param name="pathToXMLFile"></param>
        public void LoadSystem(string pathToXMLFile)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // No external entities or DTDs are resolved while the file loads.
            doc.XmlResolver = null;

            // Load the XML 
            doc.Load(pathToXMLFile);

            // Now convert the systemList
            LoadSystem(doc);
        }

        /// <summary>
        /// Second Option to Load an ESP System. This function takes the system from an XmlDocument
        /// </summary>
        /// <param name="plant"></param>
        public void LoadSystem(System.Xml.XmlDocument plant)
        {
            XMLConverter converter = new XMLConverter();
            this.plant = converter.XML2Plant(plant);
        }


        /// <summary>
        /// Third approach to load a System but 
        /// using an Interface as a input parameter.
        /// The return string contains error messages. 
        /// </summary>
        /// <param name="plant"></param>
        /// <param name="simInfos"></param>
        /// <returns></returns>
        public string LoadSystem(IPlant plant, ISimulationInfos simInfos)
        {

            InterfaceConverter converter = new InterfaceConverter();

            // The current plant is replaced outright; logging flags and parameter changes made
            // earlier are lost.
            this.plant = converter.Interface2SimulationPlant(plant, simInfos);

            System.GC.Collect();            // Garbage Collection

            // Always returns an empty string; converter failures surface as exceptions, not as
            // messages here.
            return "";
        }


        /// <summary>
        /// Get the Hash of the Plant.
        /// </summary>
        /// <returns>Hash in String</returns>
        public string GetHashOfPlant()
        {
            string hash = new XMLConverter().PlantToHash(this.plant);
            System.GC.Collect();            // Garbage Collection
            return hash;
        }

        /// <summary>
        /// Specifies which data to log. For state variables of primitve type (double, int etc.) 
        /// the value is saved in the results file. Variables of other type are ignored. Ports
        /// </summary>
        /// <remarks>The LogName can be an state variable natie or an proper full name of a port.</remarks>
        public void SetLogging(string componentName, string logName)
        {
            Component component = plant.GetComponent(componentName);

            // Try first a state variable
            StateVariable sv = component.TryToGetStateVariable(logName);
            // State variables are searched before ports, so a port that shares a state variable's
            // name is never marked.
            if ( sv != null)
            {
                sv.LogThis = true;
                return; // Found it
            }

            // Try a port
            Port port = component.TryToGetPort(logName);
            if (port != null)
            {
                port.LogThis = true;
                return; // Found it
            }
        }



        #region Parameter control functions
        /// <summary>
        /// Change an parameter value of a main component.
        /// </summary>
        /// <param name="componentName"></param>
        /// <param name="parameterName"></param>
        /// <param name="value"></param>
        public void ChangeParameter(string componentName, string parameterName, string value)
        {
            plant.GetComponent(componentName).GetParameter(parameterName).SetValueFromString(value);
        }

        /// <summary>
        /// Change an parameter value of an subcomponent.
        /// </summary>
        /// <param name="componentName"></param>
        /// <param name="subComponentName"></param>
        /// <param name="parameterName"></param>
        /// <param name="value"></param>
        public void ChangeParameterOfSubcomponent(string componentName, string subComponentName, string parameterName, string value)
        {
            
            // Find the subcomponent
           SubComponent subcomponent = plant.GetComponent(componentName).SubComponents.FirstOrDefault(sc => sc.Name.Equals(subComponentName));

           // A missing subcomponent leaves subcomponent null, and the resulting exception is
           // turned into a framework error. A null raised inside SetValueFromString is reported
           // the same way.
           try
           {
               subcomponent.GetParameter(parameterName).SetValueFromString(value);
           }
           catch(NullReferenceException)
           {
               throw new SimulationFrameworkException("Component not found: " + subComponentName + " for component: " + componentName);
           }
        }

        /// <summary>
        /// Will laterly be deprecated and removed.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="stopTime"></param>
        /// <param name="logInterval"></param>
        /// <param name="minStepSize"></param>
        /// <param name="maxStepSize"></param>
        public void SetSimulationInfoMinTimeStep(int startTime, int stopTime, int logInterval, int minStepSize, int maxStepSize)
        {
            plant.Info.SetTimeControler(new TimeController((double)startTime, (double)stopTime, (double)logInterval, (double)minStepSize, (double)maxStepSize));
        }

        #endregion

        #region Import and Export functions
        /// <summary>
        /// Converts the current plant to an XmlDocument.
        /// </summary>
        /// <returns></returns>
        public System.Xml.XmlDocument GetXML()
        {
            XMLConverter converter = new XMLConverter();

            try
            {
                return converter.Plant2XML(this.plant);
            }
            catch (Exception e)
            {
                // Exceptions that ExceptionHandling selects are replaced by a generic message; all
                // others are rethrown. The throw e form resets their stack trace.
                if(ExceptionHandling.ContinueOnWarning(e.GetType()))
                {
                    throw new Exception("The export of the XML File fails even though some information are based in System.Reflection");
                }
                else
                {
                    throw e;
                }
            }
        }
        #endregion


        /// <summary>
        /// This Method starts the simulation with the default false.
        /// </summary>
        public void StartSimulation()
        {
            StartSimulation(false);
        }

        /// <summary>
        /// This Method starts the simulation and reads the given data (input) files.
        /// </summary>
        public void StartSimulation(bool noshadow)
        {
            // Both flags are cleared before each run; otherwise a stop or pause left over from the
            // last run would end or hold this one at once.
            plant.Info.Pause = false;
            plant.Info.Stop = false;

            // Reset so that the first step of a new run reports progress again, even when a
            // previous run got further.
            lastNewProgressSent = 0;

            simController.Simulate(plant, noshadow);
        }

        /// <summary>
        /// Private method implementes the logic to change the Pause variable of the object.
        /// </summary>
        /// <param name="p"></param>
        private void ChangePause(Boolean p)
        {
            plant.Info.Pause = p;
        }

        /// <summary>
        /// Private method implementes the logic to change the Stop variable of the object.
        /// </summary>
        /// <param name="p"></param>
        private void ChangeStop(Boolean p)
        {
            plant.Info.Stop = p;
        }

        /// <summary>
        /// Returns the length of the simulation in seconds.
        /// </summary>
        /// <remarks>This property is used to produce a progress bar for the gui.</remarks>
        public int SimulationLength
        {
            get
            {
                // Rounded up so that a fractional span still gives at least one unit on the
                // progress bar.
                return (int)Math.Ceiling((plant.Info.StopTime - plant.Info.StartTime));
            }
        }

        /// <summary>
        /// Returns the update during the simulation.
        /// </summary>
        public int SimulationStepLength
        {
            get
            {
                return (int)Math.Ceiling((plant.Info.LogInterval));
            }
        }

        /// <summary>
        /// Returns the next stepsize in the simulation.
        /// </summary>
        public string SimulationTimeTplus1
        {
            get {
                return plant.Info.TimeAsStringN;
            }
        }

        /// <summary>
        /// Sets the path to the results file. 
        /// </summary>
        /// <param name="path">Path string. f.ex. C:\Results.txt</param>
        /// <remarks>
        /// </remarks>
        public void SetResultFilePath(string path)
        {
            this.simController.ResultPath = path;
            this.simController.CheckIfLoggerExists(plant);
        }

        /// <summary>
        /// Use this function to empty the results file.
        /// </summary>
        public void ResetResultsFile()
        {
            simController.Logging.ResetResultsFile();
        }

        /// <summary>
        /// Use this function to read results from the results file.
        /// </summary>
        /// <param name="componentName">Name of the component</param>
        /// <param name="resultName">Port name or state variable name.</param>
        /// <param name="values">Result values (double)</param>
        /// <param name="unitName">Related unit.</param>
        /// <returns>The function returns "false" if the result can not be found.</returns>
        /// <remarks>For converting the results to string use "double").ToString();</remarks>
        public bool ReturnResult(string componentName, string resultName, out double[] values, out string unitName)
        {
            return simController.Logging.ReturnResult(componentName, resultName, out values, out unitName);
        }

        /// <summary>
        /// Return the result a string. This function is slower than the function "ReturnResults" but more convenient.
        /// </summary>
        /// <param name="componentName">Name of the component</param>
        /// <param name="resultName">Port name or state variable name.</param>
        /// <param name="values">Result values (string)</param>
        /// <param name="unitName">Related unit.</param>
        /// <returns>The function returns "false" if the result can not be found.</returns>
        public bool ReturnResultAsString(string componentName, string resultName, out string[] values, out string unitName)
        {
            return simController.Logging.ReturnResultAsStrings(componentName, resultName, out values, out unitName);
        }

        public double[] ReturnResultValues(string componentName, string resultName)
        {
            string unit;
            double[] result;
            // The found/not-found result is ignored; when no result exists, result may be null and
            // the aggregate methods below will throw.
            simController.Logging.ReturnResult(componentName, resultName, out result, out unit);
            return result;
        }

        public double ReturnRoundedResultSum(string componentName, string resultName)
        {
            return Math.Round(ReturnResultSum(componentName, resultName));
        }

        public double ReturnResultSum(string componentName, string resultName)
        {
            return ReturnResultValues(componentName, resultName).Sum();
        }

        public double ReturnResultMax(string componentName, string resultName)
        {
            // Max and Min throw on an empty array; Sum returns 0.
            return ReturnResultValues(componentName, resultName).Max();
        }

        public double ReturnResultMin(string componentName, string resultName)
        {
            return ReturnResultValues(componentName, resultName).Min();
        }



        /// <summary>
        /// Returns the results file as List of Lists of string.
        /// </summary>
        /// <returns></returns>
        public List<List<string>> GetResultsFile()
        {
            return simController.Logging.GetResultsFile();
        }

        public void SaveResultsAsFile(string path)
        {
            List<List<string>> results = GetResultsFile();

            StringBuilder s = new StringBuilder();

            // The results are stored column-major, as one list per column, and are written here
            // row by row, tab separated. Every column must be as long as the first, and an empty
            // list makes results[0] throw.
            for(int i = 0; i < results[0].Count; i++)
            {
                for(int j = 0;  j < results.Count; j++)
                {
                    s.Append(results[j][i] + "\t");
                }
                s.Append("\n");
            }

            // Overwrites any existing file at the path.
            File.WriteAllText(path, s.ToString());
        }

        public List<string> GetFirstResultLines(int lines)
        {
            return simController.Logging.GetFirstResultLines(lines);
        }

        /// <summary>
        /// This Funtion returns the time values of the results.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool ReturnResultTime(out double[] time)
        {
            return simController.Logging.ReturnResultTime(out time);
        }

        void SimStep()
        {
            SimulationInfo info = plant.Info;

            // Progress is in tenths of a percent: start 0, stop 86400 and time 43200 give 500. A
            // stop time equal to the start time divides by zero.
            int progress = (int)Math.Floor((info.SimulationTime - info.StartTime) * 1000d / (info.StopTime - info.StartTime));            // *1000 for higher aaccurancy

            // Only strictly rising values are sent, so the handler fires at most about 1000 times
            // per run, however many steps the controller takes.
            if (progress > lastNewProgressSent)
            {
                string dayOfSimulation = info.DayOfSimulation(info.SimulationTime - info.StartTime).ToString();

                OnSimStep(progress, dayOfSimulation);

                lastNewProgressSent = progress;
            }
        }


    }

}

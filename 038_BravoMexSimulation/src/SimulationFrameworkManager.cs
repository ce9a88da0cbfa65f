using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.Text;
using System.IO;
using BravoMex.Simulation.Math;
using VSMat = BravoMex.Simulation.Math;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Is used to access the simulation framework. 
    /// </summary>
    public class SimulationFrameworkManager
    {
        private int step;

        /// <summary>
        /// Handels the whole position system with all the components and functions
        /// </summary>
        internal Plant InterfacePlant { get { return plant; } }

        /// <summary>
        /// Is created and handels all the simulation stuff
        /// </summary>
        private Plant plant;

        /// <summary>
        /// Manages the Simulation Times
        /// </summary>
        private SimulationController simulationController;

        /// <summary>
        /// is used to refresh the progress bar
        /// </summary>
        public StepDelegate OnSimStep;
        /// <summary>
        /// is used to refresh the state of the pause button via delegate
        /// </summary>
        public ChangeDelegate setPause;
        /// <summary>
        /// is used to refresh the state of the stop button via delegate
        /// </summary>
        public ChangeDelegate setStop;

        /// <summary>
        /// Constructor for the simulation manager
        /// Handles the communication between the simulation framework and the UI. 
        /// </summary>
        public SimulationFrameworkManager()
        {
            // An empty handler is attached so SimulationStep can invoke OnSimStep without a null
            // check. Callers add handlers with += and should not assign null.
            OnSimStep += (step, time) => { };
            // Start simulation controller
            simulationController = new SimulationController();
            // The delegate is kept in a field so the controller's callback stays bound to this
            // instance for the manager's lifetime.
            this.simStep = new SimStepDelegate(this.SimulationStep);
            simulationController.OnSimStep = simStep;
            setPause = new ChangeDelegate(this.setPauseOn);
            setStop = new ChangeDelegate(this.setStopOn);
            // A default plant exists from construction on, so the setters and properties below do
            // not fail before any LoadSystem call. Each LoadSystem replaces it completely.
            plant = new Plant(new SimulationInfo());
        }

        /// <summary>
        /// Found all components and their subcomponents. Its created one instance for each one to choos the parameter.
        /// </summary>
        /// <param name="thisAssembly">A assembly (Your project) that uses the simualtion framework. </param>
        /// <returns>Returns a dic of component names and their istances where the subcomponents are choosen. </returns>
        public static Dictionary<string,IComponent> ComponentsInfo(Assembly thisAssembly)
        {
            List<Component> allComponents = new List<Component>();
            Dictionary<string, IComponent> listOfAComponent =
                new Dictionary<string, IComponent>();
            allComponents.Clear();
            listOfAComponent.Clear();
            
            SimulationInfo info = new SimulationInfo();
            
            // A holder component whose SubComponents collection receives the instances created
            // below. The loop over globalSubComponents.SubComponents depends on that. The separate
            // subComponents list is only filled, never read.
            Component globalSubComponents = new GlobalSubComponents("globalSubComponents", info);
            string name;
            List<ISubComponent> subComponents = new List<ISubComponent>();

            foreach (Type t in thisAssembly.GetTypes())
            {
                if (t.BaseType != null)
                {
                    // Only direct subclasses of Component and their direct subclasses are picked
                    // up. Deeper inheritance chains and abstract types are not filtered here, so
                    // every matching type needs a public (string, SimulationInfo) constructor or
                    // GetConstructor returns null and Invoke throws.
                    if (t.BaseType == typeof(Component)||
                        t.BaseType.BaseType == typeof(Component))
                    {
                        name = t.Name;
                        Component _t = (Component)t.
                            GetConstructor(new Type[] { typeof(string), typeof(SimulationInfo) }).
                            Invoke(new object[] { name, info });
                        allComponents.Add(_t);
                    }
                }
                // Subcomponents must be direct subclasses of SubComponent and need a public
                // (Component, string) constructor. They are created with the shared holder as
                // owner.
                if (t.BaseType == typeof(SubComponent))
                {
                    name = t.Name;
                    SubComponent _t = (SubComponent)t.
                        GetConstructor(new Type[] { 
                            typeof(Component),
                            typeof(string)
                        }).Invoke(new object[] { globalSubComponents, name });
                    subComponents.Add((ISubComponent)_t);
                }
            }

            // Attaching runs only after all types are scanned, so every subcomponent exists
            // regardless of the order GetTypes returns. One subcomponent instance is shared by
            // every component type that lists it.
            foreach (Component component in allComponents)
            {
                foreach (SubComponent sc in globalSubComponents.SubComponents)
                {
                    if (sc.TypesOfComponentThatUseThisClass.Contains(component.GetType()))
                    {
                        component.SubComponents.Add(sc);
                    }
                }
            }
            foreach (Component component in allComponents)
            {
                // Keys are the simple type names. Two component types with the same name in
                // different namespaces make Add throw ArgumentException.
                listOfAComponent.Add(component.Name, component);
            }
            return listOfAComponent;
        }

        /// <summary>
        /// Loads a simulation plant from a XML-Document with a file path.
        /// Calls the XMLConverter.XML2Plant(...) method, which converts the file to fit the plants datastructure.
        /// </summary>
        /// <param name="pathToXMLFile"> Path to the xml file of the plant. </param>
        public void LoadSystem(string pathToXMLFile)
        {
            // Load xml file as an XMLDocument
            XmlDocument plant = new XmlDocument();
            // A null resolver stops the XML loader from fetching external DTDs or entities
            // referenced by the file.
            plant.XmlResolver = null;
            plant.Load(pathToXMLFile);
            // Start the transmitting of the xml-plant-structure 
            // to the internal simulation plant-structure
            LoadSystem(plant);
        }

        /// <summary>
        /// Calls the XMLConverter.XML2Plant(...) method, which converts the file to fit the plants datastructure.
        /// </summary>
        /// <param name="plant">A XMLDocument which contains the whole plant. </param>
        public void LoadSystem(XmlDocument plant)
        {
            // Set the plant variable in this class as the converted xml-file
            XMLConverter _XML2BE = new XMLConverter();
            // The old plant is discarded. Logging flags, parameters and time settings made earlier
            // on it are lost and must be set again after loading.
            this.plant = _XML2BE.XML2Plant(plant);
        }

        /// <summary>
        /// Converts a interface plant to the interior simulation data structures.
        /// </summary>
        /// <param name="plant">Plant :Interface for adding an component</param>
        /// <param name="simInfos">SimulationInfo: Interface for the Simulation information</param>
        /// <returns>An empty string</returns>
        public string LoadSystem(IPlant plant, ISimulationInfos simInfos)
        {
            InterfaceConverter _plant = new InterfaceConverter();
            this.plant = _plant.Interface2SimulationPlant(plant, simInfos);
            //Because there are a lot of small objects in wich could be the old references the GC should be called
            GC.Collect();
            return "";
        }

        /// <summary>
        /// Creates a hash from current Plant
        /// </summary>
        /// <returns></returns>
        public string GetHashOfPlant()
        {
            string result = new XMLConverter().PlantToHash(plant);
            //Because there are a lot of small objects in wich could be the old references the GC should be called
            GC.Collect();
            return result;
        }

        /// <summary>
        /// Sets the component to log. Value, which is put into the logfile is chosen out of the static state variable, that is set thereby.
        /// </summary>
        /// <param name="componentName">The name of the component which should be logged.</param>
        /// <param name="logName">Could be the name of one of the ports or one of the state variables.</param>
        public void SetLogging(string componentName, string logName)
        {
            Component _component = plant.GetComponent(componentName);
            // Get the stateVariable in the component by its name
            StateVariable sv = _component.TryToGetStateVariable(logName);
            // State variables take precedence: if a state variable and a port share logName, only
            // the state variable is logged. If neither matches, the call silently does nothing.
            if (sv != null)
            {
                sv.LogThis = true;
                return;
            }
            // OR
            // Get a port in the component by its name
            Port port = _component.TryToGetPort(logName);
            if (port != null)
            {
                port.LogThis = true;
                return;
            }
        }

        /// <summary>
        /// Changes the value of the component
        /// </summary>
        /// <param name="componentName">Represents the component</param>
        /// <param name="parameterName">Represents the Variable that should be changed</param>
        /// <param name="value">The new Value</param>
        public void ChangeParameter(string componentName, string parameterName, string value)
        {
            // No null checks are made here, so an unknown component or parameter name fails inside
            // the lookups or at SetValueFromString.
            Component _component = plant.GetComponent(componentName);
            Parameter p = _component.GetParameter(parameterName);
            p.SetValueFromString(value);
        }
        
        /// <summary>
        /// Changes the value of the subcomponent
        /// </summary>
        /// <param name="componentName">Represents the component</param>
        /// <param name="subComponentName">Represents the SubComponent in which the </param>
        /// <param name="parameterName">Represents the Variable that should be changed</param>
        /// <param name="value">The new Value</param>
        internal void ChangeParameterOfSubcomponent(string componentName, string subComponentName, string parameterName, string value)
        {
            Component _component = plant.GetComponent(componentName);
            // FirstOrDefault yields null when the name does not match. That null surfaces as the
            // NullReferenceException caught below and is reported as a
            // SimulationFrameworkException. A NullReferenceException from GetParameter or
            // SetValueFromString is reported with the same message.
            SubComponent _sComponent = (SubComponent)_component.SubComponents.FirstOrDefault(x => x.Name.Equals(subComponentName));
            try
            {
                Parameter p = _sComponent.GetParameter(parameterName);
                p.SetValueFromString(value);
            }
            catch (NullReferenceException)
            {
                throw new SimulationFrameworkException("Attribute " + subComponentName + " does not belong to component " + componentName + ".");
            }
        }

        /// <summary>
        /// Set the TimeController of the SimulationInfo
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="stopTime"></param>
        /// <param name="logInterval"></param>
        /// <param name="minStepSize"></param>
        /// <param name="maxStepSize"></param>
        public void SetSimulationInfoMinTimeStep(int startTime, int stopTime, int logInterval, int minStepSize, int maxStepSize)
        {
            // Replaces the whole time controller on the current plant. It must be called after
            // LoadSystem, because loading swaps the plant.
            plant.Info.SetTimeControler(new TimeController(startTime, stopTime, logInterval, minStepSize, maxStepSize));
        }

        /// <summary>
        /// Calls the XMLConverter.Plant2XML(...) method with the plant variable, which converts the plant to a xmlDoc.
        /// </summary>
        /// <returns>The plant in the structur of an XMLDocument.</returns>
        public XmlDocument GetXML()
        {
            XMLConverter _BE2XML = new XMLConverter();
            try
            {
                return _BE2XML.Plant2XML(plant);
            }
            catch (Exception e)
            {
                // Exception types selected by ExceptionHandling.Wrap are replaced by a generic
                // Exception without the original as inner exception. Others are rethrown with
                // "throw e", which resets their stack trace.
                if (ExceptionHandling.Wrap(e.GetType()))
                {
                    throw new Exception("XXX");
                }
                else
                    throw e;
            }
        }
        /// <summary>
        /// Starts the simulation
        /// </summary>
        public void StartSimulation()
        {
            // Start the framework
            plant.Info.Pause = false;
            plant.Info.Stop = false;
            // Resets the progress high-water mark so that a second run reports progress from zero
            // again instead of staying silent until it passes the previous run's value.
            this.step = 0;
            simulationController.Simulate(plant);
        }

        /// <summary>
        /// Pause the simulation, or just mark it as paused
        /// </summary>
        /// <param name="pause"></param>
        private void setPauseOn(Boolean pause)
        {
            // Only the flag on the current plant's info is set. The running controller is expected
            // to read it, so a plant loaded later starts unpaused.
            plant.Info.Pause = pause;
        }
        /// <summary>
        /// Stops the simulation
        /// </summary>
        /// <param name="stop"></param>
        private void setStopOn(Boolean stop)
        {
            plant.Info.Stop = stop;
        }


        /// <summary>
        /// Length of the full Simulation Time, AKA the whole length of the simulation
        /// </summary>
        public int SimulationLength
        {
            get
            {
                // Rounded up so a fractional span still counts as a full unit. Example: 0 to 10.2
                // gives 11.
                return (int)System.Math.Ceiling(plant.Info.StopTime - plant.Info.StartTime);
            }
            
        }
        /// <summary>
        /// Length of a simulations Increasing Step, AKA the Logging Interval
        /// </summary>
        public int SimulationStepLength
        {
            get
            {
                return (int)System.Math.Ceiling(plant.Info.LogInterval);
            }
        }
        /// <summary>
        /// use to determin the new bis
        /// </summary>
        public string SimulationTimeTplus1 { get { return plant.Info.Bis; } }

        #region Result from Simulation
        /// <summary>
        /// Sets the Path for the Logger
        /// </summary>
        /// <param name="path">the Path</param>
        public void SetResultFilePath(string path)
        {
            // The logger check uses the current plant, so this should be called after the plant is
            // loaded and its logging set.
            this.simulationController.ResultPath = path;
            this.simulationController.CheckIfLoggerExists(this.plant);
        }

        /// <summary>
        /// Deletes all the current Results and resets the Result File
        /// </summary>
        public void ResetResultsFile()
        {
            // The logger is reached directly on the controller, so these result calls assume it
            // has been created, for example through SetResultFilePath.
            this.simulationController.logger.ResetResultsFile();
        }

        /// <summary>
        /// Overloaded Function to Return a Component's Result as a double Array
        /// </summary>
        /// <param name="componentName">Name if the Component the Result belongs to</param>
        /// <param name="resultName">Name of the Result</param>
        /// <param name="values">double Array the results are to be saved to</param>
        /// <param name="unitName">Unit of the results</param>
        /// <returns>Boolean determining if function was successful</returns>
        public bool ReturnResult(string componentName, string resultName, out double[] values, out string unitName)
        {
            return this.simulationController.logger.ReturnResult(componentName, resultName, out values, out unitName);
        }

        /// <summary>
        /// Overloaded Function to Return a Component's Result as a string Array
        /// </summary>
        /// <param name="componentName">Name if the Component the Result belongs to</param>
        /// <param name="resultName">Name of the Result</param>
        /// <param name="values">string Array the results are to be saved to</param>
        /// <param name="unitName">Unit of the results</param>
        /// <returns>Boolean determining if function was successful</returns>
        public bool ReturnResultAsString(string componentName, string resultName, out string[] values, out string unitName)
        {
            return this.simulationController.logger.ReturnResultAsStrings(componentName, resultName, out values, out unitName);
        }


        /// <summary>
        /// Overloaded Function to Return a Component's Result as a double Array without the option for the unit
        /// </summary>
        /// <param name="componentName">Name if the Component the Result belongs to</param>
        /// <param name="resultName">Name of the Result</param>
        /// <returns>Returns a double Array of values with the result</returns>
        public double[] ReturnResultValues(string componentName, string resultName)
        {
            // The success flag is ignored. On failure res is whatever the logger assigned to the
            // out parameter, and the Sum, Max and Min helpers use it as returned.
            double[] res;
            string unit;
            this.simulationController.logger.ReturnResult(componentName, resultName, out res, out unit);
            return res;
        }

        /// <summary>
        /// Overloaded Function to retunr the Sum of the results into a double
        /// </summary>
        /// <param name="componentName">Name if the Component the Result belongs to</param>
        /// <param name="resultName">Name of the Result</param>
        /// <returns>Sum of all results</returns>
        public double ReturnRoundedResultSum(string componentName, string resultName)
        {
            // Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            return System.Math.Round(this.ReturnResultSum(componentName, resultName));
        }

        /// <summary>
        /// Overloaded Function to retunr the unrounded Sum of the results into a double
        /// </summary>
        /// <param name="componentName">Name if the Component the Result belongs to</param>
        /// <param name="resultName">Name of the Result</param>
        /// <returns>Sum of all results</returns>
        public double ReturnResultSum(string componentName, string resultName)
        {
            return this.ReturnResultValues(componentName, resultName).Sum();
        }

        /// <summary>
        /// Overloaded Function to retunr the Maximum of the results into a double
        /// </summary>
        /// <param name="componentName">Name if the Component the Result belongs to</param>
        /// <param name="resultName">Name of the Result</param>
        /// <returns>Maximum of all results</returns>
        public double ReturnResultMax(string componentName, string resultName)
        {
            // Enumerable.Max and Min throw InvalidOperationException on an empty array, while Sum
            // returns 0.
            return this.ReturnResultValues(componentName, resultName).Max();
        }

        /// <summary>
        /// Overloaded Function to retunr the Minimum of the results into a double
        /// </summary>
        /// <param name="componentName">Name if the Component the Result belongs to</param>
        /// <param name="resultName">Name of the Result</param>
        /// <returns>Minimum of all results</returns>
        public double ReturnResultMin(string componentName, string resultName)
        {
            return this.ReturnResultValues(componentName, resultName).Min();
        }

        /// <summary>
        /// Gets the Results as a List of String Lists
        /// </summary>
        /// <returns></returns>
        public List<List<string>> GetResultsFile()
        {
            return this.simulationController.logger.GetResultsFile();
        }

        /// <summary>
        /// Wirte the Results as a to file
        /// </summary>
        /// <param name="path">Where to safe the file</param>
        public void SaveResultsAsFile(string path)
        {
            List<List<string>> resultsFile = this.GetResultsFile();
            StringBuilder sb = new StringBuilder();
            // Transposes the results: each inner list is written as a column and each row index j
            // as a line. Row count is taken from the first list, so an empty outer list throws,
            // and a shorter inner list throws IndexOutOfRange.
            for (int j = 0; j < resultsFile[0].Count; j++)
            {
                for (int i = 0; i < resultsFile.Count; i++)
                {
                    // Every cell, including the last one, ends with ';', so each line has a
                    // trailing separator. Values are not quoted or escaped.
                    sb.Append(resultsFile[i][j] + ";");
                }
                sb.Append("\r\n");
            }
            // The file is written with WriteAllText's default UTF-8 encoding and replaces any
            // existing file at that path.
            File.WriteAllText(path, sb.ToString());
        }

        /// <summary>
        /// Gets the the first Result Lines as a List of Strings
        /// </summary>
        /// <param name="lines">Number of lines to include</param>
        /// <returns>The first lines of the Result File</returns>
        public List<string> GetFirstResultLines(int lines)
        {
            return this.simulationController.logger.GetFirstResultLines(lines);
        }
        /// <summary>
        /// Gets the time stamps for the simulation results 
        /// </summary>
        /// <param name="time">An empty double array</param>
        /// <returns></returns>
        public bool ReturnResultTime(out Double[] time)
        {
            return this.simulationController.logger.ReturnResultTime(out time);
        }

        private SimStepDelegate simStep;

        #endregion

        /// <summary>
        /// Wirft ein step event, wenn ein progressbar schritt größer als 0.1%  ist.
        /// </summary>
        private void SimulationStep()
        {
            SimulationInfo sinfo = plant.Info;
            // Progress is measured in tenths of a percent (0..1000), not percent. Example: start
            // 0, stop 200, time 50 gives floor(50*1000/200) = 250. If StopTime equals StartTime
            // the division is by zero and the value is not meaningful.
            int procent = (int)System.Math.Floor((sinfo.SimulationTime - sinfo.StartTime) * 1000d / (sinfo.StopTime - sinfo.StartTime));
            // Only fires when the per-mille value has grown, so the UI is refreshed at most 1000
            // times per run however many internal steps the controller takes.
            if (procent > this.step)
            {
                string d = sinfo.DayOfSimulation(sinfo.SimulationTime - sinfo.StartTime).ToString();
                OnSimStep(procent, d);
                this.step = procent;
            }



        }
        /// <summary>
        /// Represents the component that contains all global subcomponents
        /// </summary>
        private class GlobalSubComponents : Component
        {
            /// <summary>
            /// The holder never advances in time. It exists only so subcomponents can be
            /// constructed with an owner during discovery.
            /// </summary>
            override protected internal SimulationStatus SimulateTimeStep(ref double? t, ref double? bis)
            {
                return SimulationStatus.Waiting;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="Component"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="info">The info.</param>
            public GlobalSubComponents(string name, SimulationInfo info) : base(name, info)
            {
            }

        }
    }

}

/*
 * Wraps a SimulationFrameworkManager and forwards most calls to it. The constructor sets a strict
 * exception policy and a results path. Callers then load a Plant with LoadSystem, run
 * StartSimulation and read logged series by component and logging name. Progress is relayed in two
 * steps: the framework calls ReportSimulationProgress, which forwards to the caller's delegate
 * held in _simStepDo.
 */
using System;
using BravoMex.Simulation.Core;

namespace BravoMex.PV.Calculation.Services
{
    public class SimulationManager
    {
        private readonly SimulationFrameworkManager _defSim;
        /// <summary>
        /// Write-only. It stores the caller's callback and points the framework at
        /// ReportSimulationProgress, so progress always passes through this class.
        /// </summary>
        public SimStepDelegate OnSimStep
        {
            set
            {
                _simStepDo = value;
                _defSim.OnSimStep = ReportSimulationProgress;
            }
        }
        private SimStepDelegate _simStepDo;

        public SimulationManager(string defaultPath)
        {
            _defSim = new SimulationFrameworkManager();
            // This is a static setting, so it applies beyond this instance.
            ExceptionHandling.CurrentPolicy = ExceptionPolicy.Strict;
            SetResultsPath(defaultPath);
        }


        /// <summary>
        /// This is an absolute XPath, so it is resolved from the document root even though it is
        /// queried from DocumentElement.
        /// </summary>
        public static string PlantNode => @"/system/Systemkonfiguration.Dynamisch/Plant";

         public void ResetResultsFile()
        {
            _defSim.ResetResultsFile();
        }
        #region delegate

        public delegate void SimStepDelegate(int percentSimTime, string dayOffYear);

        #endregion

        #region Methods

        public void SetResultsPath(string path)
        {
            _defSim.SetResultFilePath(path);
        }
        public System.Xml.XmlDocument GetXml()
        {
            return _defSim.GetXML();
        }

	public string GetXmlPlant()
	{
		var xml = _defSim.GetXML();
		// Only the first matching node is used. If nothing matches, the indexer yields null and
		// reading InnerXml throws.
		return xml.DocumentElement.SelectNodes(PlantNode)[0].InnerXml;
	}


        /**
         * returns the xml as string
         * 
         */
        public string LoadSystem(Plant plant, SimulationInfos simConfig)
        {
            return _defSim.LoadSystem(plant, simConfig);
        }

        /// <summary>
        ///  returns data with values: string with given pre- and suffix for chracteristic databus parameter or names ther parameter component, that conatins the desired attribute. 
        /// </summary>
        /// <param name="componentName">The name of the component the attribute belongs to</param>
        /// <param name="loggingName">The attribute to return the values of</param>
        public void ReturnResult(string componentName, string loggingName, out double[] values, out string unitName)
        {
            _defSim.ReturnResult(componentName, loggingName, out values, out unitName);
        }

        public void ReturnResult(string componentName, string loggingName, out string[] values, out string unitName)
        {
            _defSim.ReturnResultAsString(componentName, loggingName, out values, out unitName);
        }

        public void ReturnResult(StateVariable sv, out string[] values, out string unitName)
        {
            // For example, "Battery.SOC" becomes component "Battery" and logging name "SOC", and
            // the string overload is then used.
            var spl = sv.FullName.Split('.')[0];
            var name = sv.FullName.Replace(spl + ".", "");
            ReturnResult(spl, name, out values, out unitName);
        }

        /// <summary>
        /// The framework is only pointed here by OnSimStep or SetStepDelegate, and both of these
        /// also store _simStepDo.
        /// </summary>
        public void ReportSimulationProgress(int promille, string currentDayOfSimulation)
        {
            _simStepDo(promille, currentDayOfSimulation);
        }



        /**
         * returns the series of the simulated time
         */
        public bool ReturnResultTime(out double[] time)
        {
            return _defSim.ReturnResultTime(out time);
        }

        public void SetStepDelegate(SimStepDelegate simStepDo)
        {
            OnSimStep = simStepDo;
            // The OnSimStep setter has already made this assignment.
            _defSim.OnSimStep = ReportSimulationProgress;
        }

        /// <summary>
        /// With ignoreErrors a simulation error ends the run without an exception.
        /// </summary>
        public void StartSimulation(bool noshadow = false, bool ignoreErrors = false)
        {
            // Exceptions other than SimulationException always propagate.
            try
            {
                _defSim.StartSimulation(noshadow);
            }
            catch (SimulationException) when (ignoreErrors)
            {
            }
        }

        public void StopSimulation()
        {
            // This only sets the framework's stop flag; the run itself is handled by the
            // framework.
            _defSim.setStop(true);
        }

        public void SetLogging(string componentName, string logName) => _defSim.SetLogging(componentName, logName);
        
        #endregion

        public string GetHashOfPlant() => _defSim.GetHashOfPlant();
    }
}

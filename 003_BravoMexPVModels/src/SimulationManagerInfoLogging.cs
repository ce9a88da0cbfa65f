/*
 * Describes one info logging by component, logging and signal name, with an ExportInCsv flag that
 * starts true. The result maps join ComponentName and LoggingName into "Component/Logging" keys.
 */
using BravoMex.Simulation.Core;

namespace BravoMex.PV.Models
{
    public class SimulationManagerInfoLogging
    {

        public string ComponentName;
        public string LoggingName;
        public string SignalName;
        public string UnitName;
        public string[] Values;

        public bool ExportInCsv = true;

        public SimulationManagerInfoLogging(string name, string logging, string signalName)
        {
            ComponentName = name;
            LoggingName = logging;
            SignalName = signalName;
	        }

	        /// <summary>
	        /// Takes the part of the full name before the first dot as the component, so
	        /// "Pump.Flow.Rate" gives component "Pump" and logging "Flow.Rate". Replace removes
	        /// every "Pump." in the name, not only the leading one.
	        /// </summary>
	        public SimulationManagerInfoLogging(StateVariable sv, string signalName)
	        {
	            var svStr = sv.FullName;
	            var split = svStr.Split('.');

	            ComponentName = split[0];
	            LoggingName = svStr.Replace(ComponentName + ".", "");

	            SignalName = signalName;
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Klasse enthält die potentiellen LoggingResults für das GUI sowie die anzuzeigenden Ergebnisse
    /// </summary>
    public class SimulationManagerResult
    {
        #region Constructors

        public SimulationManagerResult()
        {
            DirectResultsList = new Dictionary<SimulationResult, ResultsDelegate>();
            Loggings = new List<SimulationManagerLogging>();
            InfoLoggings = new List<SimulationManagerInfoLogging>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Liste für direkte Ergebnisausgaben der Simulation
        /// </summary>
        public Dictionary<SimulationResult, ResultsDelegate> DirectResultsList { get; set; }

        /// <summary>
        /// Liste für Informationsgrafen
        /// </summary>
        public List<SimulationManagerInfoLogging> InfoLoggings { get; set; }

        /// <summary>
        /// Liste für zusätzliche Loggingmethoden
        /// </summary>
        public List<SimulationManagerLogging> Loggings { get; set; }

        public override string ToString()
        {
            // The short form names only the single entry; with none or several entries the default
            // type name is returned.
            if (DirectResultsList.Count == 1)
            {
                var directResults = DirectResultsList.First();

                // Shows the signal name of the result key and the name of the method the delegate
                // points to.
                return this.GetType().Name + "." + directResults.Key.SignalName + "=>" + directResults.Value.Method.Name;
            }
            else
                return base.ToString();
        }
        #endregion Properties
    }
}

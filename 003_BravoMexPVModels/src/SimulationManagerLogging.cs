/*
 * Describes one signal to log from a simulation component, holding the component name, the logged
 * path inside it, the display signal name, the rounding precision and a CSV export flag. The
 * constructors derive these names from a port's or state variable's dotted FullName, or take them
 * directly. Id, UnitName and Values are public fields that no constructor sets.
 */
using System;
using BravoMex.Simulation.Core;

namespace BravoMex.PV.Models
{
    public class SimulationManagerLogging
    {
        #region Constructors

        /// <summary>
        /// Runs the (name, logging, decimalPlaces) constructor first, which sets SignalName to
        /// "name.logging", then replaces it with the given signalName.
        /// </summary>
        public SimulationManagerLogging(string name, string logging, string signalName, int decimalPlaces) : this(name, logging, decimalPlaces)
        {
            SignalName = signalName;
        }
        public SimulationManagerLogging(Port port, string signalName, int decimalPlaces = 0)
        {
            string se = port.FullName;

            // The component name is the text before the first dot, e.g. "PV1" from
            // "PV1.outPorts.P".
            ComponentName = se.Split(new[] { '.' })[0];
            // Stripping "PV1.outPorts." leaves LoggingName "P".
            LoggingName = se.Replace(ComponentName + ".outPorts.", "");

            SignalName = signalName;
            DecimalPlaces = decimalPlaces;
            ExportInCsv = true;
        }
        public SimulationManagerLogging(Port port, int decimalPlaces)
        {
            string se = port.FullName;

            ComponentName = se.Split(new[] { '.' })[0];
            // Without the trailing dot the leading dot stays: "PV1.outPorts.P" gives ".P", so
            // SignalName becomes "PV1.P".
            LoggingName = se.Replace(ComponentName + ".outPorts", "");

            SignalName = ComponentName + LoggingName;
            DecimalPlaces = decimalPlaces;
            ExportInCsv = true;
        }

        public SimulationManagerLogging(StateVariable sv, string signalName, int decimalPlaces = 0)
        {
            string se = sv.FullName;

            ComponentName = se.Split(new[] { '.' })[0];
            LoggingName = se.Replace(ComponentName + ".variables.", "");

            SignalName = signalName;
            DecimalPlaces = decimalPlaces;
            ExportInCsv = true;
        }
        public SimulationManagerLogging(StateVariable sv, int decimalPlaces)
        {
            string se = sv.FullName;

            ComponentName = se.Split(new[] { '.' })[0];
            // "PV1.variables.T" gives LoggingName ".T", and SignalName rebuilds the full
            // "PV1.variables.T".
            LoggingName = se.Replace(ComponentName + ".variables", "");

            SignalName = ComponentName + ".variables" + LoggingName;
            DecimalPlaces = decimalPlaces;
            ExportInCsv = true;
        }

        public SimulationManagerLogging(string name, string logging, int decimalPlaces)
        {
            ComponentName = name;
            LoggingName = logging;

            SignalName = name + "." + logging;
            DecimalPlaces = decimalPlaces;
            ExportInCsv = true;
        }        

        #endregion Constructors

        #region Properties

        public string ComponentName;

        public int DecimalPlaces { get; private set; }

        public bool ExportInCsv;

        public Guid Id;

        public string LoggingName;

        public string SignalName;

        public string UnitName;

        public double[] Values;

        #endregion Properties
    }
}

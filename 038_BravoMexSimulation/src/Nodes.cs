/*
 * XML element names for the simulation document, kept as lowercase constants that callers compare
 * against or write out.
 */
namespace BravoMex.Simulation {
    #region using

    using System.Diagnostics.CodeAnalysis;
    using System.Security.Cryptography;


    #endregion

    internal static class Nodes {
        public const string Document = "document";
        public const string Simulation = "simulation";
        /// <summary>
        /// Timing elements read through ISimulationInfos; the min and max step names are the two
        /// that may be absent, which is why those properties are nullable.
        /// </summary>
        public const string StartTime = "starttime";
        public const string StopTime = "stoptime";
        public const string LogInterval = "loginterval";
        public const string LogInterval2 = "loginterval2";
        public const string MinTimeStep = "minimaltimestep";
        public const string MaxTimeStep = "maximaltimestep";

        public const string Options = "options";

        /// <summary>
        /// Same text as Attributes.Logging.
        /// </summary>
        public const string Logging = "logging";
        public const string EnergyBalance = "energybalance";

        /// <summary>
        /// These names match the IPlant and IComponent lists: connections and components under
        /// plant, and parameters, state variables, ports and parts under a component.
        /// </summary>
        public const string Plant = "plant";
        public const string Connection = "connection";
        public const string Component = "component";
        public const string Parameter = "parameter";
        public const string StateVariable = "statevariable";
        public const string Port = "port";
        public const string Part = "part";
        public const string Time = "time";
    }
}

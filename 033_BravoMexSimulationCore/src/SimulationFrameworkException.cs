using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Inherited exceptions should be thrown in the simulation, for all exceptions with wrong initial settings by the user
    /// </summary>
    public class SimulationFrameworkException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public SimulationFrameworkException(string message)
            : base(message)
        {
        }
    }
}

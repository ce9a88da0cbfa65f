/*
 * A public exception type that only passes its message to Exception.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class SimulationException : Exception
    {
        public SimulationException(string message)
            : base(message)
        {
        }
    }
}

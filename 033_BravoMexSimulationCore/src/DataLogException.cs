using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Thrown when a DataLogger holds as many values as its capacity allows.
    /// </summary>
    public class DataLogException : Exception
    {
        public DataLogException(string message)
            : base(message)
        {
        }
    }
}

/*
 * Holds the logging switches the simulation reads. LogToDisc starts true, so results go to files
 * unless a caller turns it off, and IVLogDirectory receives the Matlab folder path.
 */
using BravoMex.Simulation.Math;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation
{
    public class SimulationLoggingInfo
    {
        #region Public Fields

        public bool LogAllFields;
        public bool LogAllTimes;
        public bool LogToDisc;

        public string IVLogDirectory;

        #endregion Public Fields
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimulationLoggingInfo()
        {
            
            this.LogToDisc = true;
        }
    }
}

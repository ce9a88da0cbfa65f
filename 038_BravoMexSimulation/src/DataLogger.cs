/*
 * Wraps a list pre-sized to a predicted maximum entry count. Log compares the list's current count
 * with that maximum and throws a SimulationWarning when it is exceeded, but only if
 * ExceptionHandling's policy is Debug.
 */
using System.Collections.Generic;

namespace BravoMex.Simulation
{
    public class DataLogger<T>
    {
        private readonly int cMax;
        private List<T> cData;

        public DataLogger(int i)
        {
            cData = new List<T>(i);
            cMax = i;
        }

        public List<T> Data { get { return cData; } }

        public void Log(T v)
        {
            if (cData.Count > cMax)
            {
                var ex = new SimulationWarning("Unexpected overshoot of logging results: schedule predicted max " + cMax.ToString() + " log entries");
                if (ExceptionHandling.Throw(typeof(SimulationWarning)))
                    throw ex;
            }
        }
    }
}

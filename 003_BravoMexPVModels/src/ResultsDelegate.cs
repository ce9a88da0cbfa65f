/*
 * Callback shape that receives log entries, a time array and one simulation result.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public delegate void ResultsDelegate(List<SimulationManagerLogging> values, double[] time, SimulationResult result);
}

/*
 * Cycles through a parameter array on a fixed 3600 s clock and writes the selected entry to
 * OutValue each step; Initialise must run first so that the index and the first boundary are set.
 */
namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Outputs one array entry per period and moves to the next entry every 3600 s of simulation
    /// time, starting over after the last entry.
    /// </summary>
    public class AdaptiveParameterArray : Component
    {
        public ParameterArray<double> ArrayParameters;
        public Port<double> OutValue;

        private int currentDay = 0;
        private double nextDayBegin;
        
        public AdaptiveParameterArray(string name, SimulationInfo info) : base(name, info)
        {
            this.ArrayParameters = new ParameterArray<double>(this, "ArrayParameters", Contexts.Unspecific);
            this.OutValue = new Port<double>(this, "OutValue", info, Contexts.Unspecific, PortClassification.Output);
        }

        public override void Initialise()
        {
            base.Initialise();

            this.currentDay = 0;
            this.nextDayBegin = 3600;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // The index advances only when the simulation time equals the boundary exactly, and by
            // one step per call.
            if (info.SimulationTime == this.nextDayBegin)
            {
                currentDay++;
                nextDayBegin += 3600;
            }
            // The modulo wraps the index: with three entries, index 3 at 10,800 s selects entry 0
            // again.
            OutValue.NewValue = ArrayParameters.Value[currentDay % ArrayParameters.Value.Length];

            return SimulationStatus.Success;
        }
    }
}

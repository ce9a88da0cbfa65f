using System;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class serves as a constant.
    /// </summary>
    public class KonstanteVorgabe : Component
    {   
        public Parameter<double> wert;
    
        public Port<double> wertOut;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name of the Component</param>
		/// <param name="info">Simulation information that stores global simulation properties</param>
		public KonstanteVorgabe(string name, SimulationInfo info) : base(name, info)
        {
            wert = new Parameter<double>(this, "Wert", Contexts.Unspecific);
                        wertOut = new Port<double>(this, "Out_Vorgabe", info, Contexts.Unspecific, PortClassification.Output);
        }
    
        /// <summary>
        /// Don't use this method to advance the component's time. To accomplish this, implement Simulate(Timespan).
        /// </summary>
        /// <returns></returns>
        public override SimulationStatus SimulateTimeStep(ref Double? requestedStepSize, ref Double? requestedNextStepSize)
        {
            // Same parameter value is written every step; there are no inputs, so it never waits.
            wertOut.NewValue = (double)wert.Value;
            return SimulationStatus.Success;
        }
    }
}

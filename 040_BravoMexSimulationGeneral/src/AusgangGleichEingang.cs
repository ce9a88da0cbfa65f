/*
 * Passes its input value unchanged to its output on each time step, as long as the input has
 * delivered a new value for that step.
 */
namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Äußere Anregung durch direkte Übergabe einer Größe.
    /// </summary>
    public class AusgangGleichEingang : BravoMex.Simulation.Component
    {
        public Port<double> wertIn;
        public Port<double> wertOut;

        public AusgangGleichEingang(string name, SimulationInfo info)
            : base(name, info)
        {
            wertIn = new Port<double>(this, "wertIn", info, Contexts.Unspecific, PortClassification.Input);
            wertOut = new Port<double>(this, "wertOut", info, Contexts.Unspecific, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Without a new input value, the step returns Suspended and leaves the output
            // unwritten. The output therefore repeats only values the input has actually
            // delivered.
            if (!wertIn.NewValueAvailable)
                return SimulationStatus.Suspended;

            wertOut.NewValue = wertIn.NewValue;
            
            return SimulationStatus.Successful;
        }
    }
}

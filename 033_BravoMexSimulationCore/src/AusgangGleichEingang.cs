/*
 * Copies the input wertIn unchanged to wertOut within the same step.
 */
namespace BravoMex.Simulation.Core
{
    public class AusgangGleichEingang : Component
    {
        public Port<double> wertIn;
        public Port<double> wertOut;

        public AusgangGleichEingang(string name, SimulationInfo info) : base(name, info)
        {
            this.wertIn = new Port<double>(this, "wertIn", info, Contexts.Unspecific, PortClassification.Input);
            this.wertOut = new Port<double>(this, "wertOut", info, Contexts.Unspecific, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Until wertIn carries a new value the component reports Waiting and leaves wertOut
            // untouched, so the copied value is the one newly set in this step.
            if (!this.wertIn.NewValueAvailable)
                return SimulationStatus.Waiting;

            this.wertOut.NewValue = this.wertIn.NewValue;

            return SimulationStatus.Success;
        }
    }
}

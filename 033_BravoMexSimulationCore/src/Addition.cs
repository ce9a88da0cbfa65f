/*
 * Adds two input ports and publishes the sum on Summe once both carry a new value in the current
 * step.
 */
namespace BravoMex.Simulation.Core
{
    public class Addition : Component
    {
        public Port<double> Summand1;
        public Port<double> Summand2;
        public Port<double> Summe;

        public Addition(string name, SimulationInfo info) : base(name, info)
        {
            this.Summand1 = new Port<double>(this, "Summand1", info, Contexts.Unspecific, PortClassification.Input);
            this.Summand2 = new Port<double>(this, "Summand2", info, Contexts.Unspecific, PortClassification.Input);
            this.Summe = new Port<double>(this, "Summe", info, Contexts.Unspecific, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // While either input lacks a new value this returns Waiting and leaves Summe
            // unwritten; with inputs 2 and 3 the output is 5.
            if (!this.Summand1.NewValueAvailable || !this.Summand2.NewValueAvailable)
                return SimulationStatus.Waiting;
            this.Summe.NewValue = this.Summand1.NewValue + this.Summand2.NewValue;

            return SimulationStatus.Success;
        }
    }
}

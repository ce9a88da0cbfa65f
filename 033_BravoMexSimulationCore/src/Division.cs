/*
 * Divides Dividend by Divisor once both inputs carry a new value in the current step.
 */
namespace BravoMex.Simulation.Core
{
    public class Division : Component
    {
        public Port<double> Dividend;
        public Port<double> Divisor;
        public Port<double> Quotient;

        public Division(string name, SimulationInfo info) : base(name, info)
        {
            this.Dividend = new Port<double>(this, "Dividend", info, Contexts.Unspecific, PortClassification.Input);
            this.Divisor = new Port<double>(this, "Divisor", info, Contexts.Unspecific, PortClassification.Input);
            this.Quotient = new Port<double>(this, "Quotient", info, Contexts.Unspecific, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // While either input is missing, this returns Waiting and leaves Quotient unset.
            if (!this.Dividend.NewValueAvailable || !this.Divisor.NewValueAvailable)
                return SimulationStatus.Waiting;
            // A zero divisor yields NaN instead of the infinity that plain division gives for a
            // nonzero dividend, so 6 / 0 gives NaN and 6 / 3 gives 2.
            if (this.Divisor.NewValue == 0)
                this.Quotient.NewValue = double.NaN;
            else this.Quotient.NewValue = this.Dividend.NewValue / this.Divisor.NewValue;

            return SimulationStatus.Success;
        }
    }
}

/*
 * Publishes the difference of two energy inputs on each step, Minuend minus Subtrahend, so 10 − 4
 * gives 6.
 */
namespace BravoMex.Simulation.General
{
    public class SubtraktionEnergy : Component
    {
        public Port<double> Minuend;
        public Port<double> Subtrahend;

        public SumPort Differenz;
        public SubtraktionEnergy(string name, SimulationInfo info)
            :base(name, info)
        {
            //ports
            this.Minuend = new Port<double>(this, "Minuendport", info, Contexts.Energy, PortClassification.Input);
            this.Subtrahend = new Port<double>(this, "Subtrahendport", info, Contexts.Energy, PortClassification.Input);

            this.Differenz = new SumPort(this, "DifferenzOut", info, Contexts.Energy);
        }
        /// <summary>
        /// Waits for the next delta until both inputs carry a new value, so the difference is never
        /// formed with only one of them updated.
        /// </summary>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!this.Minuend.NewValueAvailable || !this.Subtrahend.NewValueAvailable)
            {
                return SimulationStatus.RetryNextDelta;
            }

            this.Differenz.NewValue = this.Minuend.NewValue - this.Subtrahend.NewValue;
            return SimulationStatus.Continue;
        }
    }
}

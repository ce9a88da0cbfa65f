/*
 * Adds two input values into one output on each time step, but only once both inputs carry a new
 * value.
 */
namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Vereinigung zweier Größen durch Addition.
    /// </summary>
    public class Addition : BravoMex.Simulation.Component
    {
        public Port<double> Summand1;
        public Port<double> Summand2;
        public Port<double> Summe;

        public Addition(string name, SimulationInfo info)
            : base(name, info)
        {
            Summand1 = new Port<double>(this, "Summand1", info, Contexts.Unspecific, PortClassification.Input);
            Summand2 = new Port<double>(this, "Summand2", info, Contexts.Unspecific, PortClassification.Input);
            Summe = new Port<double>(this, "Summe", info, Contexts.Unspecific, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // If either summand has no new value yet, the step returns Suspended and writes no
            // sum. Otherwise Summand1 = 2 and Summand2 = 3 give Summe = 5.
            if (!Summand1.NewValueAvailable || !Summand2.NewValueAvailable)
                return SimulationStatus.Suspended;

            Summe.NewValue = Summand1.NewValue + Summand2.NewValue;

            return SimulationStatus.Successful;
        }
    }
}

/*
 * Multiplies two input values of unspecific context in each time step and writes the result to a
 * single output port.
 */
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation.General
{
    public class Multiplikation : Component
    {
        public Port<double> Faktor1;
        public Port<double> Faktor2;
        public Port<double> Produkt;

        public Multiplikation(string name, SimulationInfo info)
            : base(name, info) {
            Faktor1 = new Port<double>(this, "Faktor1", info, Contexts.Unspecific, PortClassification.Input);
            Faktor2 = new Port<double>(this, "Faktor2", info, Contexts.Unspecific, PortClassification.Input);
            Produkt = new Port<double>(this, "Produkt", info, Contexts.Unspecific, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Until both factors carry a new value, the step returns Unresolved and leaves Produkt
            // unwritten; once both are present, one multiplication resolves it.
            if (!Faktor1.NewValueAvailable || !Faktor2.NewValueAvailable)
            {
                return SimulationStatus.Unresolved;
            }

            Produkt.NewValue = Faktor1.NewValue * Faktor2.NewValue;

            return SimulationStatus.Resolved;
        }
    }
}

/*
 * Replays the Werte array one entry per call to SimulateTimeStep, counting calls rather than
 * simulation time, and starts again at the first entry after the last.
 */
namespace BravoMex.Simulation.Core
{
    public class ArrayVorgabe : Component
    {
        public ParameterArray<double> Werte;
        public Port<double> wertOut;

        private int aktuellerIndex = 0;

        public ArrayVorgabe(string name, SimulationInfo info) : base(name, info)
        {
            this.Werte = new ParameterArray<double>(this, "Werte", Contexts.Unspecific);
            this.wertOut = new Port<double>(this, "wertOut", info, Contexts.Unspecific, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // With three values, successive calls output entries 0, 1, 2, 0, 1 and so on.
            if (aktuellerIndex >= Werte.Value.Length)
                aktuellerIndex = 0;

            wertOut.NewValue = Werte.Value[aktuellerIndex];
            aktuellerIndex++;
            return SimulationStatus.Success;
        }
    }
}

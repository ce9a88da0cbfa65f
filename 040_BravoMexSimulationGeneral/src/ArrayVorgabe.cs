/*
 * Emits the values of the Werte array one per time step, in order, and starts over at the first
 * entry after the last.
 */
namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Kontinuierlicher Ausgang der Werte eines Arrays.
    /// </summary>
    public class ArrayVorgabe : BravoMex.Simulation.Component
    {
        public ParameterArray<double> Werte;
        public Port<double> wertOut;
        int counter;

        public ArrayVorgabe(string name, SimulationInfo info)
            : base(name, info)
        {
            Werte = new ParameterArray<double>(this, "Werte", Contexts.Unspecific);
            wertOut = new Port<double>(this, "wertOut", info, Contexts.Unspecific, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // The counter is reset before indexing. With three values, the outputs therefore run
            // Werte[0], Werte[1], Werte[2], Werte[0] and so on.
            if (counter >= Werte.Value.Length)
                counter = 0;

            wertOut.NewValue = Werte.Value[counter];
            counter++;

            return SimulationStatus.Successful;
        }
    }
}

/*
 * Outputs Minuend minus Subtrahend each step, once both inputs have new values.
 */
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class Subtraktion : Component
    {
        //-------------------- Ports, Parameter, Simulationsvariablen
        public Port<double> Minuend;

        public Port<double> Subtrahend;

        public Port<double> Differenz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Subtraktion(string name, SimulationInfo info)
            : base(name, info)
        {
            Minuend = new Port<double>(this,"Minuend", info, Contexts.Unspecific, PortClassification.Input);
            Subtrahend = new Port<double>(this, "Subtrahend", info, Contexts.Unspecific, PortClassification.Input);
            Differenz = new Port<double>(this, "Differenz", info, Contexts.Unspecific, PortClassification.Output);
        }

        /// <summary>
        /// Berechnung der Differenz
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // If either input lacks a new value, the step is NotReady and Differenz keeps its
            // previous state.
            if (!Minuend.NewValueAvailable || !Subtrahend.NewValueAvailable)
                return SimulationStatus.NotReady; //benötigte Inputwerte nicht verfügbar, Simulation nicht bereit

            // Example: Minuend 5 and Subtrahend 3 give Differenz 2.
            Differenz.NewValue = Minuend.NewValue - Subtrahend.NewValue;

            double subtrahend = Subtrahend.NewValue;
            return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
        }
    }
}

using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Outputs the parameter Wert unchanged on every step, with no inputs to wait for.
    /// </summary>
    public class KonstanteVorgabe : Component
    {
        public Parameter<double> wert;
        public Port<double> wertOut;
        /// <summary>
        ///  Beim Erstellen einer neuen Instanz der Klasse wird die Methode Contructor 
        ///  aus der Parentklasse Component aufgerufen, anschließend werden der Parameter und das Port-Objekt (Wert)
        ///  neu erstellt.
        /// <para> 
        /// Parameter: this-Referenz auf diese Komponente, Name des verwendeten Ports, info hält den Zugriff auf Simulationszeitpunkt und Simulationsschritt, Contextyte
        /// des Ports.
        /// </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KonstanteVorgabe(string name, SimulationInfo info)
            : base(name, info)
        {
            wert = new Parameter<double>(this, "Wert", Contexts.Unspecific);
            wertOut = new Port<double>(this, "Wert", info, Contexts.Unspecific, PortClassification.Output);
        }


        /// <summary>
        /// Zeitschrittberechnung
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {

            // Reads the parameter on every step, so the component is always Ready.
            wertOut.NewValue = wert.Value;

            return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
        }
    }
}

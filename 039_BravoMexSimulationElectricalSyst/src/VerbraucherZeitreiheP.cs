using System;
using BravoMex.Simulation;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// <para>Type: package</para>
    /// <para>Package: ElektricalSystems</para>
    /// </summary>
    public class VerbraucherZeitreiheP : Component
    {
        private double intervallInSec;
        /// <summary>
        /// Zeitreihe der Lasten in Sekunden
        /// </summary>
        public ParameterArray<double> ZeitReihe;
        /// <summary>
        /// Verbrauch in dem jeweiligen Zeitschritt
        /// </summary>
        public ParameterArray<double> verbrauch;

        /// <summary>
        /// Spannung in 
        /// </summary>
        public Port<double> InU;
        public Port<double> OutI;


        public SumPort E;
        /// <summary>
        /// Durschnittliche Leistung der Last
        /// </summary>
        public AveragePort P;

        /// <summary>
        /// aktueller Index der Lastliste von dem Programm verwendet wird und im nächsten Zeitschritt : "aktuellerIndex.Value++;" hochgezählt wird
        /// </summary>
        public StateVariable<int> aktuellerIndex;

        /// <summary>
        /// Kosnstruktor, keine Unterkomponenten
        /// </summary>
        /// <param name="name">Name der Komponente</param>
        /// <param name="info">Simulationsinformationen</param>
        public VerbraucherZeitreiheP(string name, SimulationInfo info)
            : base(name, info)
        {
            #region Parameter

            ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", Contexts.Time);
            verbrauch = new ParameterArray<double>(this, "verbrauch", Contexts.Power);

            #endregion Parameter
            #region Zustandsgrößen

            aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);

            #endregion Zustandsgrößen
            #region Ports

            InU = new Port<double>(this, "InU", info, Contexts.Voltage, PortClassification.Input);
            OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.Output);
            E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.Output);
            P = new AveragePort(this, "P", info, Contexts.Power, PortClassification.Output);
            #endregion Ports
        }

        /// <summary>
        /// Simulation des Zeitschritts
        /// </summary>
        /// <param name="requestedStepSize"></param>
        /// <param name="requestedNextStepSize"></param>
        /// <returns></returns>
        protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
        {

            if (!InU.NewValueAvailable)
            {
                return SimulationStatus.OK;
            }

            double spg = InU.NewValue;

            int index = aktuellerIndex.Value;

            double verb;

            double beginn = info.SimulationTime;
            double ende = info.SimulationTime + info.StepSize;

            // falls die Lasten noch nicht beginnen 
            if (beginn < ZeitReihe[0] && ende <= ZeitReihe[0])
            {
                // keine Last => Wert = 0
                verb = 0;
            }
            else
            {

                // Suche den richtigen aktuellen Stufe der Lasten Liste. Da die Programm nicht selbst in der nächsten Lastreihe springen kann
                while (ZeitReihe[aktuellerIndex.Value] + intervallInSec < ende && aktuellerIndex.Value + 1 < ZeitReihe.Value.Length)
                {
                    // Position in der Lastreihe um 1 erhöhen
                    aktuellerIndex.Value++;
                }

                // falls der Datensatz untersucht wird, ist bereite einmal untersucht,d.h. im vorherigen Zeitschritt liegt die Kurve auschließlich in der jewiligen Lastreihe
                if (index == aktuellerIndex.Value)
                {
                    // der aktuelle Wert im Lastreihe ist zu ließen
                    verb = verbrauch[aktuellerIndex.Value];
                }
                else
                {
                    // Verbrauch im ersten Zeitintervall des Zeitschrittes, rest ist 0, da sich im vorherigem Zeitschritt noch kein neuer Index befand
                    verb = verbrauch[index] * System.Math.Abs(ZeitReihe[index + 1] - beginn);

                    // Verbrauch für die mittleren Zeitintervalle des Zeitschrittes. Berechnung des Energieverbrauchs für die übrig gebliebenen Intervalle
                    for (int n = index + 1; n < aktuellerIndex.Value; n++)
                    {
                        verb = verb + verbrauch[n] * System.Math.Abs(ZeitReihe[n + 1] - ZeitReihe[n]);
                    }

                    // Verbrauch für das im Zeitschrittbefindliche letzte Zeitintervall
                    verb = verb + verbrauch[aktuellerIndex.Value] * System.Math.Abs(ende - ZeitReihe[aktuellerIndex.Value]);

                    // Verbrauch als durschnittlich über den Zeitschritt ausrechnen
                    verb = verb / info.StepSize;
                }
            }


            // Es muss falls zweier Zeitschritten in ein Intervall der Lastreihe gefallen sind abgefangen und verkleinert werden. Damit werden kurzzeitige Änderungen des Stroms nicht überdeckt.
            // Außerdem muss der erste Zeitschritt seinen Anfang am Start der Simulation gehabt haben (==)
            if (aktuellerIndex.Value > index + 1 || (info.SimulationTime == info.StartTime && info.StepSize > intervallInSec))
            {
                // zurück zum alten Wert
                aktuellerIndex.Value = index;

                // kleineren  Schritt für den nächsten Zeitschritt anfordern
                requestedStepSize = ZeitReihe[index + 1] - ZeitReihe[index];

                // Die Simulation ist nicht in Ordnung und wird wiederholt (Aufruf: SimulateTimeStepAsync)
                return SimulationStatus.RepeatStep;
            }

            // Berechnung des Stroms als: leistung/u = Strom PowerSpannung.InverseSub
            double I = verb / spg;

            // Schreiben der Port-Werte
            OutI.NewValue = I;
            P.NewValue = verb;
            E.NewValue = verb * info.StepSize;

            //Fall der nächste Index nicht die Begrenzung des Arrays überschreitet, könne wir weiter springen
            if (index + 2 < ZeitReihe.Value.Length)
            {
                // Nächster Schritt wird je nach unterschied der Zeitintervall der Lastreihe springen.
                requestedNextStepSize = ZeitReihe[index + 2] - ZeitReihe[index + 1];
            }

            // Die Simulation ist in Ordnung und nächster Schritt kann simulierte werden (Aufruf: FinishTimeStep)
            return SimulationStatus.OKAndRepeat;

        }

        /// <summary>
        /// Initialisierung der Zeitstufe
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();
            // Assumes equal spacing and at least two entries in ZeitReihe.
            intervallInSec = ZeitReihe[1] - ZeitReihe[0];
            // Index of the entry containing StartTime, measured from the first time stamp and
            // limited to the bounds of ZeitReihe.
            aktuellerIndex.Value = System.Math.Max(0, System.Math.Min(ZeitReihe.Value.Length - 1, (int)((info.StartTime - ZeitReihe[0]) / intervallInSec)));
        }

    }
}

/*
 * Sorts its subcomponents into four lists by exact runtime type during Initialise, then runs each
 * time step as a three-phase cycle driven by the inherited loop counter. Phase 0 publishes a
 * system voltage, taken from the grid input or from the parameter. Phase 1 waits until every EEE
 * and load connection has a setpoint current. It then sums both groups, stores their difference
 * and writes that difference to the battery inverter connections. Phase 2 reads the inverter
 * currents and resets the counter. Returning OutputsUnknown leaves loop unchanged, so the same
 * phase runs again; OutputsNotCalculated advances it.
 */
using BravoMex.Simulation;
using System.Collections.Generic;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class Systemsteuerung : Component
    {
        #region Konstruktoren + Initialisierung
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Systemweit eindeutige Bezeichnung der Komponente</param>
        /// <param name="info">Simulationsinformationen</param>
        public Systemsteuerung(string name, SimulationInfo info)
            : base(name, info)
        {
            #region Initialisierung der Listen

            // The lists are created once here and refilled on every Initialise, so the same
            // instances persist across simulations.
            AEEE = new List<AnschlussEEE>();
            ALast = new List<AnschlussLast>();
            ABatteriewechselrichter = new List<AnschlussBatterieWechselrichter>();
            ANetz = new List<AnschlussNetz>();

            #endregion

            //Ports
            InUNetz = new Port<double>(this, Texts.InUNetz, info, Contexts.Voltage, PortClassification.Input);
            OutU = new Port<double>(this, Texts.OutU, info, Contexts.Voltage, PortClassification.Output);

            // Fallback voltage used when no grid voltage is available; a value of zero or below
            // disables the fallback and makes phase 0 wait.
            Systemspannung = new Parameter<double>(this, Texts.Systemspannung, Contexts.Voltage);
            // Holds the summed EEE setpoint current minus the summed load setpoint current from
            // the latest phase 1.
            EeeLastDiff = new StateVariable<double>(this, Texts.EeeLastDiff, info);
        }

        /// <summary>
        /// Initialisiert die Komponente. Wird vor jeder Simulation einmalig aufgerufen.
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();

            #region Liste der Komponenten der einzelnen Gruppen

            // Resetting the counter makes a new simulation start at phase 0 even if the previous
            // run stopped in the middle of a cycle.
            loop = 0;

            // Clearing first keeps repeated Initialise calls from adding the same subcomponent
            // twice.
            AEEE.Clear();
            ALast.Clear();
            ABatteriewechselrichter.Clear();
            ANetz.Clear();

            foreach (var c in SubComponents)
            {
                // The exact type comparison means subclasses of these connection types are not
                // collected, and a subcomponent matching none of the four is ignored.
                if (c.GetType() == typeof(AnschlussEEE))
                {
                    AEEE.Add((AnschlussEEE)c);
                }
                if (c.GetType() == typeof(AnschlussLast))
                {
                    ALast.Add((AnschlussLast)c);
                }
                if (c.GetType() == typeof(AnschlussBatterieWechselrichter))
                {
                    ABatteriewechselrichter.Add((AnschlussBatterieWechselrichter)c);
                }
                if (c.GetType() == typeof(AnschlussNetz))
                {
                    ANetz.Add((AnschlussNetz)c);
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Simuliert einen Iterationsschritt
        /// </summary>
        /// <param name="requestedStepSize">Gewünschte Schrittweite für Ports mit variabler Schrittweite</param>
        /// <param name="requestedNextStepSize">Gewünschte nächste Schrittweite für Ports mit variabler Schrittweite</param>
        /// <returns>Status des Iterationsschrittes</returns>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            switch (loop)
            {
                case 0:
                    //Eingangswerte netzkonforme Systemspannung
                    if (!InUNetz.NewValueAvailable && Systemspannung.Value <= 0)
                        return SimulationStatus.OutputsUnknown;

                    // A grid voltage takes priority over the parameter: with a grid input of 230
                    // and a parameter of 48, U is 230; without the input, U is 48.
                    double U = InUNetz.NewValueAvailable ? InUNetz.NewValue : Systemspannung.Value;

                    OutU.NewValue = U;

                    // Declared here because all switch sections share one scope; each later case
                    // assigns these before reading them.
                    double ErgAEEEIso, ErgAlastIso, ErgABatterIist;

                    loop++;
                    return SimulationStatus.OutputsNotCalculated;

                case 1:
                    //Eingangswerte berechnen
                    if (PrüfungInputs())
                        return SimulationStatus.OutputsUnknown;

                    // Example: two EEE connections requesting 10 A and 5 A and one load at 12 A
                    // give ErgAEEEIso 15, ErgAlastIso 12 and a difference of 3 A.
                    ErgAEEEIso = 0;
                    foreach (AnschlussEEE aeee in AEEE)
                    {
                        ErgAEEEIso = ErgAEEEIso + aeee.InISoll.NewValue;
                    }

                    ErgAlastIso = 0;
                    foreach (AnschlussLast aL in ALast)
                    {
                        ErgAlastIso = ErgAlastIso + aL.InISoll.NewValue;
                    }

                    EeeLastDiff.Value = ErgAEEEIso - ErgAlastIso;

                    // Bestimme Ausgangswerte
                    if (EeeLastDiff.Value > 0)
                    {
                        // The sign of the difference passes through unchanged, positive for
                        // surplus and negative for deficit; in both branches each battery inverter
                        // receives the whole difference rather than a share.
                        if (BatterieWR())
                        {
                            foreach (AnschlussBatterieWechselrichter abatwr in ABatteriewechselrichter)
                            {
                                // With two inverter connections and a difference of 3 A, each of
                                // them is given 3 A.
                                abatwr.OutIsoll.NewValue = EeeLastDiff.Value;
                            }
                        }
                        else if (AnschlussNetz())
                        {
                        }
                    }
                    else
                    {
                        if (BatterieWR())
                        {
                            foreach (AnschlussBatterieWechselrichter aeee2 in ABatteriewechselrichter)
                            {
                                aeee2.OutIsoll.NewValue = EeeLastDiff.Value;
                            }
                        }
                        else if (AnschlussNetz())
                        {
                        }
                    }

                    loop++;
                    return SimulationStatus.OutputsNotCalculated;

                case 2:
                    foreach (AnschlussBatterieWechselrichter batWR in ABatteriewechselrichter)
                    {
                        ErgABatterIist = batWR.InIist.NewValue;
                    }

                    // Returning to phase 0 makes the next time step begin again with the voltage
                    // output.
                    loop = 0;
                    return SimulationStatus.OutputsCalculated;
            }
            // Reached only when loop holds a value outside 0 to 2.
            return SimulationStatus.OutputsCalculated;
        }

        #region Prüfungen

        /// <summary>
        /// Prüft die InputAvailable der angeschlossenen Komponenten
        /// </summary>
        /// <returns>true, falls ein Eingangswert noch nicht verfügbar ist</returns>
        private bool PrüfungInputs()
        {
            // Stops at the first connection without a new setpoint; with no EEE or load
            // connections it returns false, so phase 1 proceeds with both sums at zero.
            foreach (AnschlussEEE aeee in AEEE)
            {
                if (!aeee.InISoll.NewValueAvailable)
                    return true;
            }

            foreach (AnschlussLast alast in ALast)
            {
                if (!alast.InISoll.NewValueAvailable)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Prüft die überwiegend anzutreffende Konfiguration des Systems
        /// </summary>
        /// <returns>false, falls kein Batteriewechselrichter vorhanden ist</returns>
        private bool BatterieWR()
        {
            // True as soon as at least one battery inverter connection was collected in
            // Initialise.
            if (ABatteriewechselrichter.Count != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Prüft die vermutlich selten anzutreffende Konfiguration des Systems
        /// </summary>
        /// <returns>true, falls ein Netzanschluss vorhanden ist</returns>
        private bool AnschlussNetz()
        {
            // True as soon as at least one grid connection was collected in Initialise.
            if (ANetz.Count != 0)
                return true;
            return false;
        }

        #endregion

        /// <summary>
        /// Eingangswert Netzbezogene Spannung
        /// </summary>
        public Port<double> InUNetz;

        /// <summary>
        /// Ausgangswert U
        /// </summary>
        public Port<double> OutU;

        /// <summary>
        /// Parameter Systemspannung
        /// </summary>
        public Parameter<double> Systemspannung;

        /// <summary>
        /// EeeLastDiff
        /// </summary>
        public StateVariable<double> EeeLastDiff;

        #region Modell
        #region Listen der Subcomponents

        /// <summary>
        /// The constructor replaces these null initializers, so the lists are never null when
        /// Initialise or SimulateTimeStep runs.
        /// </summary>
        List<AnschlussEEE> AEEE = null;
        List<AnschlussLast> ALast = null;
        List<AnschlussBatterieWechselrichter> ABatteriewechselrichter = null;
        List<AnschlussNetz> ANetz = null;

        #endregion
        #endregion
    }
}

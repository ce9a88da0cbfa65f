/*
 * Coordinates connection sub-components around one system voltage. Initialise sorts the
 * sub-components into lists by exact type. SimulateTimeStep then runs three phases tracked in
 * loop. First it publishes the voltage from InUNetz or, without a new value there, from
 * Systemspannung. Next it waits until every EEE and load connection has a set current, stores
 * their difference in EeeLastDiff and hands it to the battery inverter connections. Finally it
 * reads each inverter's actual current and resets loop, so a full step passes through the phases
 * in order.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    public class Systemsteuerung : Component
    {
        public Port<double> InUNetz;
        public Port<double> OutU;
        public Parameter<double> Systemspannung;
        /// <summary>
        /// Summed EEE set currents minus summed load set currents from the last phase 1, stored
        /// under the state name PVLastDiff.
        /// </summary>
        public StateVariable<double> EeeLastDiff;

        //Listen in die Alle Komponenten des Types gespeichte werden
        private List<AnschlussEEE> liste_alle_Anschluesse_EEE;

        private List<AnschlussLast> liste_alle_Anschluesse_Last;
        private List<AnschlussBatterieWechselrichter> liste_alle_Anschluesse_BatteireWechselrichter;
        private List<AnschlussNetz> liste_alle_Anschluesse_Netz;

        public Systemsteuerung(string name, SimulationInfo info)
            : base(name, info)
        {
            // Inizialisierung der Liste
            liste_alle_Anschluesse_EEE = new List<AnschlussEEE>();
            liste_alle_Anschluesse_Last = new List<AnschlussLast>();
            liste_alle_Anschluesse_BatteireWechselrichter = new List<AnschlussBatterieWechselrichter>();
            liste_alle_Anschluesse_Netz = new List<AnschlussNetz>();

            InUNetz = new Port<double>(this, "InUNetz", info, Contexts.Voltage, PortClassification.Input);
            OutU = new Port<double>(this, "OutU", info, Contexts.Voltage, PortClassification.Output);

            Systemspannung = new Parameter<double>(this, "Systemspannung", Contexts.Voltage);

            EeeLastDiff = new StateVariable<double>(this, "PVLastDiff", info);
        }

        public override void Initialise()
        {
            base.Initialise();
            // Resetting loop makes the next step begin at the voltage phase.
            loop = 0;
            // The lists are cleared first, so calling Initialise again registers every
            // connection only once.
            liste_alle_Anschluesse_EEE.Clear();
            liste_alle_Anschluesse_Last.Clear();
            liste_alle_Anschluesse_BatteireWechselrichter.Clear();
            liste_alle_Anschluesse_Netz.Clear();
            // Types are compared exactly, so subclasses of the connection types are not collected,
            // and sub-components of any other type are ignored.
            foreach(SubComponent i in SubComponents)
            {
                if(i.GetType() == typeof(AnschlussEEE))
                {
                    // Casten in AnschlussEEE und einfügen in liste
                    liste_alle_Anschluesse_EEE.Add((AnschlussEEE)i);
                }
                if (i.GetType() == typeof(AnschlussLast))
                {
                    // Casten in AnschlussLast und einfügen in liste
                    liste_alle_Anschluesse_Last.Add((AnschlussLast)i);
                }
                if (i.GetType() == typeof(AnschlussBatterieWechselrichter))
                {
                    // Casten in AnschlussBateieWechselrichter und einfügen in liste
                    liste_alle_Anschluesse_BatteireWechselrichter.Add((AnschlussBatterieWechselrichter)i);
                }
                if (i.GetType() == typeof(AnschlussNetz))
                {
                    // Casten in AnschlussNetzt und einfügen in liste
                    liste_alle_Anschluesse_Netz.Add((AnschlussNetz)i);
                }
            }
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (loop == 0)
            {
                // Netzspannung anschlüsse
                if (InUNetz.NewValueAvailable == false && Systemspannung.Value <= 0)
                {
                    // Without an external voltage, Systemspannung must be positive to be used;
                    // zero or a negative value keeps the component waiting.
                    return SimulationStatus.Waiting;
                }
                // Von den Aussen gegebene spannung oder durch simulation
                double pv_voltage = InUNetz.NewValueAvailable ? InUNetz.NewValue : Systemspannung.Value;
                // Connections read this voltage before they can supply the set currents that phase
                // 1 waits for.
                OutU.NewValue = pv_voltage;
                loop++;
                return SimulationStatus.Step;
            }
            else if (loop == 1)
            {
                // Wenn nicht alle Festen und Flexiblen der Anschlüsse musterbar sind 
                if (nichtAlleAnschluesseMusterbar() == true)
                {
                    // The component stays in phase 1 and is called again until every EEE and load
                    // connection has delivered.
                    return SimulationStatus.Waiting;
                }
                // Ist Mustebar

                // Speicher zwischen Variablen der summe 
                double summePV_NeAm = 0;
                double summeLast = 0;

                foreach (AnschlussEEE eee in liste_alle_Anschluesse_EEE)
                {
                    summePV_NeAm += eee.InISoll.NewValue;
                }
                foreach (AnschlussLast last in liste_alle_Anschluesse_Last)
                {
                    summeLast += last.InISoll.NewValue;
                }

                // Example: EEE currents of 10 A and 4 A against a load of 6 A give +8 A; a
                // negative value means the loads exceed generation.
                EeeLastDiff.Value = summePV_NeAm - summeLast;


                // IsPlus
                if (EeeLastDiff.Value > 0)
                {
                    // IsPlus IsBatterie

                    if(hatBatterieWechselrichter() == true)
                    {
                        foreach (AnschlussBatterieWechselrichter wechselrichter in liste_alle_Anschluesse_BatteireWechselrichter)
                        {
                            wechselrichter.OutIsoll.NewValue = EeeLastDiff.Value;
                        }
                    }

                }
                // IsNeg
                else
                {
                    // IsNeg IsBatteriE
                    if(hatBatterieWechselrichter() == true)
                    {
                        foreach (AnschlussBatterieWechselrichter wechselrichter in liste_alle_Anschluesse_BatteireWechselrichter)
                        {
                            wechselrichter.OutIsoll.NewValue = EeeLastDiff.Value;
                        }
                    }

                }

                loop++;
                return SimulationStatus.Step;
            }
            else if (loop == 2)
            {
                // Phase 2 reads the actual-current input of each inverter before completing the
                // step.
                foreach (AnschlussBatterieWechselrichter wechselrichter in liste_alle_Anschluesse_BatteireWechselrichter)
                {
                    _ = wechselrichter.InIist.NewValue;
                }

                // Reset so that the next time step starts again at phase 0.
                loop = 0;
                return SimulationStatus.Success;
            }
            return SimulationStatus.Success;
        }

        /// <summary>
        /// Returns true at the first EEE or load connection that lacks a new set current; with both
        /// lists empty it returns false.
        /// </summary>
        private bool nichtAlleAnschluesseMusterbar()
        {
            foreach(AnschlussEEE eee in liste_alle_Anschluesse_EEE)
            {
                if (eee.InISoll.NewValueAvailable == false)
                {
                    return true;
                }
            }
            foreach(AnschlussLast last in liste_alle_Anschluesse_Last)
            {
                if (last.InISoll.NewValueAvailable == false)
                {
                    return true;
                }
            }
            return false;
        }
        #region Funktionen
        /// <summary>
        /// True when Initialise found at least one battery inverter connection.
        /// </summary>
        private bool hatBatterieWechselrichter()
        {
            if(liste_alle_Anschluesse_BatteireWechselrichter.Count != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when Initialise found at least one grid connection.
        /// </summary>
        private bool hatNetz()
        {
            if(liste_alle_Anschluesse_Netz.Count != 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}

/*
 * Splits one input voltage across all Leitung subcomponents, sums the currents they report back,
 * and outputs that total capped at Ladekoeffizient times the input capacitance. SimulateTimeStep
 * runs as a two-pass state machine on loop. Pass 0 waits for voltage and capacitance and pushes
 * the voltage to each line. Pass 1 collects every line current and writes OutI. Initialise must
 * run before stepping so that Leitungen is filled, and the fields uin, Cbatt and EgtForAllLoads
 * carry values between the passes.
 */
using System;
using System.Collections.Generic;
using BravoMex.Simulation;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// <para>Type: package</para>
    /// <para>Package: ElektricalSystems</para>
    /// </summary>
    public class Laderegler : Component
    {
        /// <summary>
        /// Factor that turns Cbatt into the upper limit for the output current.
        /// </summary>
        public Parameter<double> Ladekoeffizient;
        /// <summary>
        /// Angeschlossene Leitungen aus den Unterkomponenten
        /// </summary>
        List<Leitung> Leitungen;

        double uin;
        double iOut;
        double Cbatt;
        double EgtForAllLoads;

        public Port<double> InU;
        /// <summary>
        /// Out I
        /// </summary>
        public Port<double> OutI;

        /// <summary>
        /// In Capacitance
        /// </summary>
        public Port<double> InC;


        public Laderegler(string name, SimulationInfo info)
           : base(name, info)
        {
            Leitungen = new List<Leitung>();

            InU = new Port<double>(this, "InU", info, Contexts.Voltage, PortClassification.Input);
            InC = new Port<double>(this, "InC", info, Contexts.Capacitance, PortClassification.Input);
            OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.Output);

            Ladekoeffizient = new Parameter<double>(this, "Ladekoeffizient");
        }


        /// <summary>
        /// Limitiert den Strom im Inselnetz
        /// </summary>
        private void GetLadeStromModifiedIfTooBig()
        {
            double IModifiedForBatt;

            // Example: Ladekoeffizient 0.1 and Cbatt 200 give a limit of 20, so a summed load of
            // 25 yields iOut 20, while 15 passes through unchanged.
            if (EgtForAllLoads > Ladekoeffizient.Value * Cbatt)
            {
                IModifiedForBatt = Ladekoeffizient.Value * Cbatt;
                
            }
            else
            {
                IModifiedForBatt = EgtForAllLoads;
            }
            iOut = IModifiedForBatt;

        }


        protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
        {
            SimulationStatus ResultLoad = SimulationStatus.OK;
            bool inInputAvailable;

            switch (loop)
            {

                // Gesamtbelatsung aller Verbrauchern in ein Inselnetz ausrechnen
                case 0:
                    // Both inputs must be new in the same call; otherwise the status stays OK,
                    // loop stays 0 and nothing is written.
                    if (InU.NewValueAvailable == true && InC.NewValueAvailable == true)
                    {
                        uin = InU.NewValue;
                        Cbatt = InC.NewValue;

                        for (int i = 0; i < Leitungen.Count; i++)
                        {
                            Leitungen[i].OutU.NewValue = uin;
                        }
                        loop++;
                        // Requests another call of this component, so that pass 1 can read the
                        // currents the lines produce from the pushed voltage.
                        ResultLoad = SimulationStatus.ContinueAndRepeatThisComponent;
                    }
                    break;


                case 1:

                    inInputAvailable = true;
                    // The sum restarts on every call. If one line current is missing, the result
                    // stays OK and loop stays 1, so the next call retries the whole sum.
                    EgtForAllLoads = 0;


                    for (int i = 0; i < Leitungen.Count; i++)
                    {
                        if (Leitungen[i].InI.NewValueAvailable == true)
                        {
                            EgtForAllLoads += Leitungen[i].InI.NewValue;

                        }
                        else
                        {
                            inInputAvailable = false;
                            break;
                        }
                    }


                    // With no lines the loop body never runs, so the total stays 0 and OutI
                    // becomes 0.
                    if (inInputAvailable == true)
                    {
                        GetLadeStromModifiedIfTooBig();
                        OutI.NewValue = iOut;
                        // Returning to pass 0 makes the next time step read fresh inputs first.
                        loop = 0;


                        ResultLoad = SimulationStatus.OKAndRepeat;
                    }
                    break;
                default:
                    break;
            }
            return ResultLoad;
        }

        protected override void Initialise()
        {
            base.Initialise();

            foreach (SubComponent child in SubComponents)
            {
                // Exact type comparison, so subclasses of Leitung are not collected.
                if (child.GetType() == typeof(Leitung))
                {

                    Leitungen.Add((Leitung)child);
                }

            }

        }
    }
}

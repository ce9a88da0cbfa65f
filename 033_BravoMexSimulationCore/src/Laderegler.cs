/*
 * Caps the current drawn through a set of charging lines. In the first call of a time step it
 * passes the input voltage to every collected line. In later calls, once all lines report
 * currents, it outputs their sum limited to Ladekoeffizient times the value on InC. Initialise
 * collects the lines and must run first.
 */
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    public class Laderegler : Component
    {
        public Parameter<double> Ladekoeffizient;
        /// <summary>
        /// Filled by Initialise with the subcomponents whose runtime type is exactly Leitung.
        /// </summary>
        private List<Leitung> Ladepfad = new List<Leitung>();
        double U;
        double Iges;
        double Iset;
        double Kres;
        public Port<double> InU, OutI, InC;        

        public Laderegler(string name, SimulationInfo info)
            : base(name, info)
        {
            InU = new Port<double>(this, "InU", info, Contexts.Voltage, PortClassification.Input);
            InC = new Port<double>(this, "InC_en", info, Contexts.Capacitance, PortClassification.Input);
            OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.Output);
            Ladekoeffizient = new Parameter<double>(this, "Laderegler_Ladekoeffizient_en");
        }

        void calcIset()
        {
            // Example: Ladekoeffizient 0.5 and InC 10 give a cap of 5, so a summed current of 7 is
            // cut to 5, while one of 3 passes unchanged.
            if (Iges > Ladekoeffizient.Value * Kres)
            {
                Iset = Ladekoeffizient.Value * Kres;
            }
            else
            {
                Iset = Iges;
            }
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus r = SimulationStatus.Waiting;
            switch (loop)
            {
                case 0:
                    if (InU.NewValueAvailable && InC.NewValueAvailable)
                    {
                        U = InU.NewValue;
                        Kres = InC.NewValue;
                        // Spannung sollal der Endverbraucherstelle wird weitergegeben.
                        foreach (Leitung L in Ladepfad)
                        {
                            L.OutU.NewValue = U;
                        }
                            loop++;
                        r = SimulationStatus.Step;
                    }
                    break;
                case 1:
                    // Daten aufsammeln
                    bool check = true;
                    // The sum restarts on every call, so a round in which any line has no current
                    // yet is discarded and the component keeps returning Waiting.
                    Iges = 0;
                    foreach (Leitung L in Ladepfad)
                    {
                        if (L.InI.NewValueAvailable)
                        {
                            Iges += L.InI.NewValue;
                        }
                        else
                        {
                            check = false;
                            break;
                        }
                    }

                    if (check)
                    {
                        calcIset();
                        OutI.NewValue = Iset;
                        // Resetting loop to 0 makes the next time step start by reading the
                        // voltage again.
                        loop = 0;
                        r = SimulationStatus.Success;
                    }
                    break;
            }
            return r;
        }

        public override void Initialise()
        {
            base.Initialise();

            foreach (SubComponent comp in this.SubComponents)
            {
                if (comp.GetType() == typeof(Leitung))
                {
                    Ladepfad.Add((Leitung)comp);
                }
            } 
        }

    }
}

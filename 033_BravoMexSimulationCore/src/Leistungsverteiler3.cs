/*
 * Splits an input current among three outputs in proportion to their rated powers. The first call
 * of a time step passes the input voltage straight through to OutU. A later call, once InI has a
 * value, divides that current by the ratings and ends the step with Success. The rating total is
 * computed once, in Initialise.
 */
namespace BravoMex.Simulation.Core
{
    public class Leistungsverteiler3 : Component
    {
        public Parameter<double> Pnenn1, Pnenn2, Pnenn3;
        public Port<double> InI, InU, OutU, OutI1, OutI2, OutI3;
        double Iin;
        double Pin;
        double Iout3;
        double Iout2;
        double Iout1;
        double U;
        double Pgesnenn;
        double Pout1;
        double Pout2;
        double Pout3;

        public Leistungsverteiler3(string name, SimulationInfo info)
            : base(name, info)
        {
            Pnenn1 = new Parameter<double>(this, "Pnenn1");
            Pnenn2 = new Parameter<double>(this, "Pnenn2");
            Pnenn3 = new Parameter<double>(this, "Pnenn3");
            InI = new Port<double>(this, "InI", info, Contexts.Current, PortClassification.Input);
            InU = new Port<double>(this, "InU", info, Contexts.Voltage, PortClassification.Input);
            OutU = new Port<double>(this, "OutU", info, Contexts.Voltage, PortClassification.Output);
            OutI1 = new Port<double>(this, "OutI1", info, Contexts.Current, PortClassification.Output);
            OutI2 = new Port<double>(this, "OutI2", info, Contexts.Current, PortClassification.Output);
            OutI3 = new Port<double>(this, "OutI3", info, Contexts.Current, PortClassification.Output);
        }

        /// <summary>
        /// Example: U = 12 V and Iin = 2 A give 24 W. Ratings of 100, 200 and 100 give 6, 12 and 6
        /// W, or 0.5, 1 and 0.5 A, which add back up to Iin. A zero total rating yields infinite
        /// or NaN currents.
        /// </summary>
        void calcOutputCurrents()
        {
            Pin = Iin * U;
            Pout1 = Pin * Pnenn1.Value / Pgesnenn;
            Pout2 = Pin * Pnenn2.Value / Pgesnenn;
            Pout3 = Pin * Pnenn3.Value / Pgesnenn;
            // The output currents scale Iin directly, because dividing each power share by U gives
            // the same ratio, so U only enters Pin.
            Iout1 = Iin * Pnenn1.Value / Pgesnenn;
            Iout2 = Iin * Pnenn2.Value / Pgesnenn;
            Iout3 = Iin * Pnenn3.Value / Pgesnenn;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus r = SimulationStatus.Waiting;
            switch (loop)
            {
                case 0:
                    if (InU.NewValueAvailable)
                    {
                        U = InU.NewValue;
                        // The voltage passes through unchanged, and loop moves to 1 to wait for
                        // the current, so each time step takes at least two calls.
                        OutU.NewValue = U;
                        loop++;
                        r = SimulationStatus.Step;
                    }
                    break;
                case 1:
                    if (InI.NewValueAvailable)
                    {
                        Iin = InI.NewValue;
                        calcOutputCurrents();
                        OutI1.NewValue = Iout1;
                        OutI2.NewValue = Iout2;
                        OutI3.NewValue = Iout3;
                        // Going back to 0 makes the next time step begin with the voltage again.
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
            // The total is fixed here, while calcOutputCurrents reads each rating on every call,
            // so the three currents sum to Iin only if the ratings stay unchanged after
            // Initialise.
            Pgesnenn = Pnenn1.Value + Pnenn2.Value + Pnenn3.Value;
        }
    }
}

/*
 * Checks one step of a storage tank's power balance: collector and electric-heater inputs minus
 * charge, heat losses, sink and error outputs must net to zero. Bilanzieren throws when the
 * residual exceeds 1E-06 and otherwise stores it in PBalance. AllPortsAvailable reports whether
 * every registered port has a new value.
 */
using System;
using System.Linq;
using BravoMex.Simulation;

namespace BravoMex.Simulation.General
{
    public class BilanzzoneTank : SubComponent
    {
        public Parameter<string> ID;

        public AveragePort Pcoll;

        public AveragePort PelectricHeater;

        public AveragePort PTotalCharge;

        public AveragePort PHeatLosses;

        public AveragePort PSink;

        public AveragePort PError;

        public StateVariable<double> PBalance;

        public BilanzzoneTank(Component parent, string name)
            : base(parent, name)
        {
            // Registered for both energy-balance component types.
            TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));
            TypesOfComponentThatUseThisClass.Add(typeof(EnergyBalanceSolarThermal));
            ID = new Parameter<string>((SubComponent)(object)this, "ID", (ContextType)Contexts.IndikatorString);
            Pcoll = new AveragePort((SubComponent)(object)this, name + "/Pcoll", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            PelectricHeater = new AveragePort((SubComponent)(object)this, name + "/PelectricHeater", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            PTotalCharge = new AveragePort((SubComponent)(object)this, name + "/PTotalCharge", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            PHeatLosses = new AveragePort((SubComponent)(object)this, name + "/PHeatLosses", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            PSink = new AveragePort((SubComponent)(object)this, name + "/PSink", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            PError = new AveragePort((SubComponent)(object)this, name + "/PError", parent.Info, (ContextType)Contexts.Power, (PortClassification)1);
            // Unlike the ports, registered under the bare key PBalance, without the sub-component
            // name prefix.
            PBalance = new StateVariable<double>((SubComponent)(object)this, "PBalance", parent.Info, (ContextType)Contexts.Power);
        }

        public void Bilanzieren(double stepSize)
        {
            // Example: 5 + 1 - 3 - 1 - 2 - 0 gives 0, which passes the check.
            double num = Pcoll.NewValue + PelectricHeater.NewValue - PTotalCharge.NewValue - PHeatLosses.NewValue - PSink.NewValue - PError.NewValue;
            // A residual beyond 1E-06 in either direction aborts the step, so PBalance only ever
            // holds a value within that tolerance.
            if (System.Math.Abs(num) > 1E-06)
            {
                throw new Exception("Energiebilanzfehler Energiezonentank, Gesamtbilanz muss 0 sein");
            }
            PBalance.Value = num;
        }

        public bool AllPortsAvailable()
        {
            // Uses the non-short-circuit & over all ports, and yields true when there are no
            // ports.
            return base.Ports.Aggregate(true, (bool current, Port p) => current & p.NewValueAvailable);
        }
    }
}

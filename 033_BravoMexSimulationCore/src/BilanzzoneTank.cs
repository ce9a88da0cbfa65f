/*
 * Checks a tank's thermal power balance at each step. Collector and electric-heater power in must
 * equal the charge, heat-loss, sink and error powers out within 1e-6, or Bilanzieren throws. The
 * residual is kept in PBalance, and AllPortsAvailable lets callers confirm that the ports have
 * fresh values first.
 */
using System;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class BilanzzoneTank : SubComponent
    {
        #region Parameters
        public Parameter<string> ID;
        #endregion

        #region Ports
        public AveragePort Pcoll;
        public AveragePort PelectricHeater;
        public AveragePort PTotalCharge;
        public AveragePort PHeatLosses;
        public AveragePort PSink;
        public AveragePort PError;
        #endregion

        #region State Variables
        public StateVariable<double> PBalance;
        #endregion

        public BilanzzoneTank(Component parent, string name) : base(parent, name)
        {
            //Komponenten
            this.TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));
            this.TypesOfComponentThatUseThisClass.Add(typeof(EnergyBalanceSolarThermal));

            //Parameter
            ID = new Parameter<string>(this, "ID", Contexts.IndikatorString);

            //Input-Ports
            Pcoll = new AveragePort(this, name + "Pcoll", parent.Info, Contexts.Power, PortClassification.Input);
            PelectricHeater = new AveragePort(this, name + "PelectricHeater", parent.Info, Contexts.Power, PortClassification.Input);
            PTotalCharge = new AveragePort(this, name + "PTotalCharge", parent.Info, Contexts.Power, PortClassification.Input);
            PHeatLosses = new AveragePort(this, name + "PHeatLosses", parent.Info, Contexts.Power, PortClassification.Input);
            PSink = new AveragePort(this, name + "PSink", parent.Info, Contexts.Power, PortClassification.Input);
            PError = new AveragePort(this, name + "PError", parent.Info, Contexts.Power, PortClassification.Input);

            //State Variable
            PBalance = new StateVariable<double>(this, "PBalance", parent.Info, Contexts.Power);
        }

        public void Bilanzieren(double stepSize)
        {
            // Example: 10 + 2 − 5 − 3 − 4 − 0 gives 0; any leftover means the averaged inputs do
            // not balance.
            double error = Pcoll.NewValue + PelectricHeater.NewValue - PTotalCharge.NewValue - PHeatLosses.NewValue - PSink.NewValue - PError.NewValue;

            if (Math.Abs(error) > 0.000001)
                throw new Exception("Energiebilanz im BZ-Tank nicht erfüllt!");

            // Only reached when the residual is within tolerance, so PBalance stays near zero.
            PBalance.Value = error;
        }

        /// <summary>
        /// Folds with the non-short-circuit &amp; over every port in Ports, so all of them are
        /// queried, and an empty collection yields true.
        /// </summary>
        public bool AllPortsAvailable() { return Ports.Aggregate(true, (current, port) => current & port.NewValueAvailable); }
    }
}

/*
 * Caps the power fed to the grid at MaxLeistung by lowering the current, passes the reduced
 * current on, and reports the energy cut off in this step. It waits until both the current input
 * and the voltage input have new values.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.Core
{
    public class EinspeiseAbregler : Component
    {
        public Parameter<double> MaxLeistung;

        public Port<double> InI;
        public Port<double> InUNetz;
        public Port<double> OutI;

        public SumPort EinspeiseAbregelung;

        public EinspeiseAbregler(string name, SimulationInfo info) : base(name, info)
        {
            // Parameters
            this.MaxLeistung = new Parameter<double>(this, "MaxLeistung");


            // Ports
            this.InI = new Port<double>(this, "InI", info, Contexts.Current);
            this.InUNetz = new Port<double>(this, "InUNetz", info, Contexts.Voltage);

            this.OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.Output);

            this.EinspeiseAbregelung = new SumPort(this, "EinspeiseAbregelung", info, Contexts.Energy, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            var status = SimulationStatus.Waiting;

            if (!this.InI.NewValueAvailable || !this.InUNetz.NewValueAvailable)
            {
                return status;
            }

            // Example: 10 A at 230 V gives 2300 W. With a MaxLeistung of 2000 the new current is
            // 2000 / 230 ≈ 8.70 A. Power at or below the cap leaves the current unchanged.
            var calcLeistung = Math.Min(this.InI.NewValue * this.InUNetz.NewValue, this.MaxLeistung.Value);
            // At a grid voltage of 0 no power flows, so nothing is cut and the current passes on.
            var neuerStrom = this.InUNetz.NewValue != 0 ? calcLeistung / this.InUNetz.NewValue : this.InI.NewValue;

            this.OutI.NewValue = neuerStrom;
            // The removed current times voltage times step size. In the example (10 − 8.70) × 230
            // ≈ 300 W, so the energy is 300 × StepSize. It is zero when no cap applies.
            this.EinspeiseAbregelung.NewValue = (this.InI.NewValue - neuerStrom) * this.InUNetz.NewValue * this.info.StepSize;
            
            status = SimulationStatus.Success;

            return status;
        }
    }
}

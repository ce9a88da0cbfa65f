/*
 * Splits one incoming current over three outputs in proportion to three rated-power parameters and
 * forwards the incoming voltage unchanged. Each step takes two passes selected by loop: pass 0
 * waits for the voltage and publishes it, and pass 1 waits for the current, computes the shares
 * against the rating sum fixed in Initialise and completes the step.
 */
namespace BravoMex.Simulation.ElectricalSystems {
    using System;
    using BravoMex.Simulation;
    using RuntimeSupport;

    public class Leistungsverteiler3 : Component {

        public Parameter<double> Pnenn1;
        public Parameter<double> Pnenn2;
        public Parameter<double> Pnenn3;
        public Port<double> InI;
        public Port<double> InU;
        public Port<double> OutU;
        public Port<double> OutI1;
        public Port<double> OutI2;
        public Port<double> OutI3;
        private double i;
        private double iO1;
        private double iO2;
        private double iO3;
        /// <summary>
        /// Voltage read in pass 0 and kept for the power figures computed in pass 1.
        /// </summary>
        private double u;
        /// <summary>
        /// Rating sum set once in Initialise and used as the divisor for all six shares.
        /// </summary>
        private double pGesamt;
        private double pSumme;
        private double PO1;
        private double PO2;
        private double PO3;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Leistungsverteiler3(String name, SimulationInfo info) : base(name, info) {

            this.Pnenn1 = new Parameter<double>(this, HiddenStringReader.Read(6944));
            this.Pnenn2 = new Parameter<double>(this, HiddenStringReader.Read(6960));
            this.Pnenn3 = new Parameter<double>(this, HiddenStringReader.Read(6976));
            this.InI = new Port<double>(this, HiddenStringReader.Read(4028), info, Contexts.Current, PortClassification.Input);
            this.InU = new Port<double>(this, HiddenStringReader.Read(3986), info, Contexts.Voltage, PortClassification.Input);
            this.OutU = new Port<double>(this, HiddenStringReader.Read(1098), info, Contexts.Voltage, PortClassification.Output);
            this.OutI1 = new Port<double>(this, HiddenStringReader.Read(6992), info, Contexts.Current, PortClassification.Output);
            this.OutI2 = new Port<double>(this, HiddenStringReader.Read(7006), info, Contexts.Current, PortClassification.Output);
            this.OutI3 = new Port<double>(this, HiddenStringReader.Read(7020), info, Contexts.Current, PortClassification.Output);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeSupply() {
            // u cancels out, so each output is i times its share of the ratings. Example: 10 A
            // with ratings 2, 1, 1 gives 5, 2.5 and 2.5 A. A pSumme of 0 makes the
            // divisions non-finite.
            this.pGesamt = this.u * this.i;
            this.PO1 = this.pGesamt * this.Pnenn1.Value / this.pSumme;
            this.PO2 = this.pGesamt * this.Pnenn2.Value / this.pSumme;
            this.PO3 = this.pGesamt * this.Pnenn3.Value / this.pSumme;
            this.iO1 = this.i * this.Pnenn1.Value / this.pSumme;
            this.iO2 = this.i * this.Pnenn2.Value / this.pSumme;
            this.iO3 = this.i * this.Pnenn3.Value / this.pSumme;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize) {

            var result = SimulationStatus.Created;

            switch (this.loop) {
                case 0:
                    // Without a new voltage the pass returns Created and loop stays 0, so it is
                    // retried on the next call.
                    if (this.InU.NewValueAvailable) {
                        this.u = this.InU.NewValue;
                        this.OutU.NewValue = this.u;
                        this.loop++;
                        result = SimulationStatus.Executing;
                    }

                    break;

                case 1:
                    // Also waits for its input; the outputs are written only once both the voltage
                    // and the current of the step are present.
                    if (this.InI.NewValueAvailable) {
                        this.i = this.InI.NewValue;
                        this.ComputeSupply();
                        this.OutI1.NewValue = this.iO1;
                        this.OutI2.NewValue = this.iO2;
                        this.OutI3.NewValue = this.iO3;
                        // Back to pass 0 for the next step.
                        this.loop = 0;
                        result = SimulationStatus.Completed;
                    }

                    break;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Initialise() {
            base.Initialise();
            // The divisor is fixed here while ComputeSupply reads the ratings again, so the
            // ratings must be settled before Initialise for the three output currents to add up to
            // the input.
            this.pSumme = ( this.Pnenn1.Value + this.Pnenn2.Value ) + this.Pnenn3.Value;
        }
    }
}

/*
 * Models an auxiliary generator: it computes output power from voltage and current and fuel use
 * from a part-load consumption curve. Initialise builds a spline from the Auslastung and Verbrauch
 * tables. Each time step waits for both InU and InI, publishes the power, and adds the fuel used
 * in that step to Brennstoffverbrauch.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    using System;
    using BravoMex.Simulation.MathHelpers;

    public class Zusatzgenerator : Component
    {
        #region Fields (7) 

        /// <summary>
        /// Y-values of the consumption curve, as volume per hour; they pair with Auslastung by
        /// index.
        /// </summary>
        public ParameterArray<double> Verbrauch;
        /// <summary>
        /// X-values of the consumption curve: load as a 0 to 1 fraction of Pnenn.
        /// </summary>
        public ParameterArray<double> Auslastung;
        public Parameter<double> Pnenn;
        /// <summary>
        /// Built in Initialise, so it must exist before the first SimulateTimeStep.
        /// </summary>
        private Spline _flow_rate_intpol;

        private double _I = 0;
        private double _U;
        private double _P = 0;
        #endregion Fields 

        #region Constructors (1) 

        public Zusatzgenerator(string name, SimulationInfo info) : base(name, info)
        {
            this.InU = new Port<double>(this, "InU", info, Contexts.Voltage, PortClassification.Input);
            this.InI = new Port<double>(this, "InI", info, Contexts.Current, PortClassification.Input);
            this.P = new AveragePort(this, "P", info, Contexts.Power, PortClassification.Output);
            this.Brennstoffverbrauch = new SumPort(this, "Brennstoffverbrauch", info, PortClassification.Output);
            this.Verbrauch = new ParameterArray<double>(this, "VerbrauchsKennlinie", Contexts.VolumePerHour);
            this.Auslastung = new ParameterArray<double>(this, "Auslastung", Contexts.Factor0To1);
            this.Pnenn = new Parameter<double>(this, "Pnenn", Contexts.Power);
        }

        #endregion Constructors 

        #region Ports (4) 

        public Port<double> InU;

        public Port<double> InI;

        public SumPort Brennstoffverbrauch;

        public AveragePort P;


        #endregion Ports 

        #region Methods (2) 

        // Protected Methods (2) 

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus p_status = SimulationStatus.Continue;

            if (this.InU.NewValueAvailable && this.InI.NewValueAvailable)
            {
                this._U = this.InU.NewValue;
                // The sign of the incoming current is flipped, so a negative InI gives positive
                // generator power.
                this._I = -this.InI.NewValue;
                this._P = this._U * this._I;

                this.P.NewValue = this._P;

                // With zero current no fuel is booked and the curve is not read.
                if (Math.Abs(this._I) > 0)
                {
                    // Example: Pnenn = 10000 and P = 5000 give load 0.5; a curve value of 2 and
                    // StepSize = 60 give 2 · 60 / 3600 ≈ 0.033. The division by 3600 turns the
                    // per-hour rate into a per-second one.
                    this.Brennstoffverbrauch.NewValue = this._flow_rate_intpol.GetY(Math.Abs(this._P / this.Pnenn.Value)) * this.info.StepSize / 3600;
                }
                else
                {
                    this.Brennstoffverbrauch.NewValue = 0;
                }

                p_status = SimulationStatus.Finished;
            }

            return p_status;
        }

        protected override void Initialise()
        {
            base.Initialise();
            // Auslastung supplies the x-values and Verbrauch the y-values.
            this._flow_rate_intpol = new Spline(this.Auslastung.Value, this.Verbrauch.Value);
        }

        #endregion Methods 
    }
}

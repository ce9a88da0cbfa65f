/*
 * Models a cable with series resistance Rs by fixed-point iteration with a neighbouring component
 * in each time step: it computes the far-end voltage Ub from the near-end voltage Ua and the
 * current. When Trigger is unconnected or has a new value, loop 0 seeds OutIa with zero and OutUb
 * with Ub_start. Loop 1 then recomputes Ub from the current InUa and InIb values. It asks for
 * Retry until the relative change in Ub drops below _limit, and then reports IterationFinished.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    using System;

    public class Kabel : Component
    {
        #region Fields (9) 

        /// <summary>
        /// Series resistance; the voltage drop along the cable is current times Rs.
        /// </summary>
        public Parameter<double> Rs;
        /// <summary>
        /// Voltage published as OutUb's start value before any input current is known.
        /// </summary>
        public Parameter<double> Ub_start;

        /// <summary>
        /// Current last sent out on OutIa, starting at zero in each time step.
        /// </summary>
        private double _iba;

        private double _ia;

        // Iterationswerte
        private double _ub;
        private double _ub_alt;
        private double _Udiff;
        /// <summary>
        /// Relative convergence bound on Ub; 0.0001 means a change below 0.01 %.
        /// </summary>
        private double _limit = 0.0001;
        private double _ua;
        #endregion Fields 

        #region Constructors (1) 

        public Kabel(string name, SimulationInfo info) : base(name, info)
        {
            this.Rs = new Parameter<double>(this, "Rs");
            this.Ub_start = new Parameter<double>(this, "Ub_start");
            this.InUa = new Port<double>(this, "InUa", info, Contexts.Voltage, PortClassification.Input);
            this.InIb = new Port<double>(this, "InIb", info, Contexts.Current, PortClassification.Input);
            this.Trigger = new Port<double>(this, "Trigger", info, PortClassification.Input);
            this.OutUb = new IterationPort(this, "OutUb", info, Contexts.Voltage, PortClassification.Output);
            this.OutIa = new IterationPort(this, "OutIa", info, Contexts.Current, PortClassification.Output);
        }

        #endregion Constructors 

        #region Ports (5) 

        public Port<double> InUa;

        public Port<double> InIb;

        public IterationPort OutUb;
        public IterationPort OutIa;

        public Port<double> Trigger;

        #endregion Ports 

        #region Methods (1) 

        /// <summary>
        /// Acts as a two-phase state machine on loop: phase 0 seeds the iteration and phase 1
        /// repeats, returning Retry each round, until Ub settles. In either phase it returns
        /// Continue if the inputs it waits for have no new value.
        /// </summary>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus p_status = SimulationStatus.Continue;

            switch (this.loop)
            {
                case 0:
                    // An unconnected Trigger lets the iteration start at once; a connected one
                    // holds it back until a new value arrives.
                    if (!(this.Trigger.Connection != null) || (this.Trigger.NewValueAvailable))
                    {
                        this._iba = 0;
                        this.OutIa.SetIterationStartValue(this._iba);
                        this._ub = this.Ub_start.Value;
                        this.OutUb.SetIterationStartValue(this._ub);
                        this.loop++;
                        p_status = SimulationStatus.Iterate;
                    }

                    break;
                case 1:
                    // Both inputs must carry fresh values, or the phase returns Continue and is
                    // tried again later.
                    if (this.InIb.NewValueAvailable && this.InUa.NewValueAvailable)
                    {
                        this._ia = this.InIb.NewValue;
                        this._ua = this.InUa.NewValue;
                        this._ub_alt = this._ub;
                        // Example: Ua = 12 and Ia = 2 with Rs = 0.5 give Ub = 13.
                        this._ub = this._ua + this._ia * this.Rs.Value;

                        // Relative to the new Ub; with Ub of zero the absolute change is used
                        // instead.
                        this._Udiff = this._ub != 0 ? Math.Abs((this._ub - this._ub_alt) / this._ub) : Math.Abs(this._ub - this._ub_alt);

                        this.OutUb.NewValue = this._ub;
                        this._iba = this._ia;
                        this.OutIa.NewValue = this._iba;
                        bool p_umin = (this._iba == 0) && !(this._ia == 0);

                        // If the previous Ub was 12.9, the change is 0.1 / 13 ≈ 0.0077, which is
                        // above 0.0001, so this round returns Retry.
                        if ((this._Udiff < this._limit) && !(p_umin))
                        {
                            // Resetting to phase 0 makes the next time step wait for the trigger
                            // and reseed its start values.
                            this.loop = 0;

                            p_status = SimulationStatus.IterationFinished;
                        }
                        else
                        {
                            this.loop = 1;
                            p_status = SimulationStatus.Retry;
                        }
                    }

                    break;
            }

            return p_status;
        }

        #endregion Methods 
    }
}

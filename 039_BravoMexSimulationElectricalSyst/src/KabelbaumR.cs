/*
 * Solves a resistive wiring harness by iteration: all LeitungR sub-components are fed from one
 * source voltage taken from InU0. Initialise gathers the lines and sizes the per-line arrays. Loop
 * 0 seeds every line's OutU with the source voltage. Loop 1 waits for every line's current,
 * computes each line-end voltage with IterationSteps, and adds the loss energy with
 * Verlustleistung. It then uses Schrittweite to test whether every voltage has settled. The summed
 * source current goes out on OutI0 only after convergence.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    using System;
    using System.Collections.Generic;

    public class KabelbaumR : Component
    {
        #region Fields (8) 

        /// <summary>
        /// Filled once in Initialise; its order gives the array indices and decides which series
        /// resistances are shared in IterationSteps.
        /// </summary>
        private List<LeitungR> _Leitungen;
        private double[] _U_alt;
        private double[] _U_lklg;
        private double[] _Ia;
        /// <summary>
        /// Sum of all line currents, drawn from the source node.
        /// </summary>
        private double Isum_;
        /// <summary>
        /// Relative convergence bound per line voltage (0.2 %).
        /// </summary>
        private double _limit = 0.002;
        /// <summary>
        /// Set at the start of each time step so that the first full round always returns Retry,
        /// even if Schrittweite already reports convergence.
        /// </summary>
        private bool _RestartNecessary;
        private double p_;

        #endregion Fields 

        #region Constructors (1) 

        public KabelbaumR(string name, SimulationInfo info) : base(name, info)
        {
            this._Leitungen = new List<LeitungR>();
            this.InU0 = new Port<double>(this, "InU0", info, Contexts.Voltage, PortClassification.Input);
            this.OutI0 = new Port<double>(this, "OutI0", info, Contexts.Current, PortClassification.Output);
            this.Ever = new SumPort(this, "Ever", info, Contexts.Energy, PortClassification.Output);
        }

        #endregion Constructors 

        #region Ports and Properties (4) 

        public Port<double> InU0;
        public Port<double> OutI0;
        public SumPort Ever;
        private double U { get; set; }

        #endregion Ports and Properties 

        #region Methods (5) 

        // Private Methods (3) 

        private void IterationSteps()
        {
            // gemäß Kirchhoff U = Uk + Ix*Rx_leitung

            // Spannung an jedem Punkt im Netz
            for (int i = 0; i < this._Leitungen.Count; i++)
            {
                // Starts from the source voltage plus the drop over the line's own resistance Rp.
                this._U_lklg[i] = this.U + this._Leitungen[i].Rp.Value * this._Ia[i];

                // Adds the drop from each line j over the series segments that lines i and j
                // share.
                for (int j = 0; j < this._Leitungen.Count; j++)
                {
                    double p_Sum = 0;
                    // The shared path is made of the Rs of the first min(i, j) segments. For two
                    // lines, i = 1 gets Rs[0]·Ia[1] from j = 1 and nothing from j = 0, because
                    // min(1, 0) is 0.
                    for (int ii = 0; ii < Math.Min(i, j); ii++)
                    {
                        p_Sum = p_Sum + this._Leitungen[ii].Rs.Value;
                    }

                    // The shared resistance carries line j's current Ia[j].
                    this._U_lklg[i] = this._U_lklg[i] + p_Sum * this._Ia[j];
                }
            }

            // Strom am Quellenknoten
            this.Isum_ = 0;
            // Recomputed from zero on each call, so it always reflects the currents of the current
            // round.
            for (int i = 0; i < this._Leitungen.Count; i++)
            {
                this.Isum_ += this._Ia[i];
            }
        }

        /// <summary>
        /// Adds up the I²·(Rs + Rp) losses of all lines and turns the power into energy for this
        /// step by multiplying by StepSize. Example: one line with 2 A and 0.5 Ω gives 2 W.
        /// </summary>
        private void Verlustleistung()
        {
            // Leistung ist Quadrat des Stroms mal Widerstand
            this.p_ = 0;
            for (int i = 0; i < this._Leitungen.Count; i++)
            {
                this.p_ += Math.Pow(this._Ia[i], 2) * (this._Leitungen[i].Rs.Value + this._Leitungen[i].Rp.Value);
            }

            this.Ever.NewValue = this.p_ * info.StepSize;
        }

        /// <summary>
        /// Returns true only if every line voltage changed by less than _limit relative to its new
        /// value. An empty list returns true.
        /// </summary>
        private bool Schrittweite()
        {
            double p_err;
            bool p_status = true;

            for (int i = 0; i < this._U_lklg.Length; i++)
            {
                p_err = Math.Abs((this._U_lklg[i] - this._U_alt[i]) / this._U_lklg[i]);
                p_status = p_status && (p_err < this._limit);
            }

            return p_status;
        }

        /// <summary>
        /// Acts as a two-phase state machine on loop. Phase 1 repeats, returning Retry each round,
        /// until the voltages converge and the forced first restart has been used up.
        /// </summary>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus p_status = SimulationStatus.Continue;

            switch (this.loop)
            {
                case 0:
                    if (this.InU0.NewValueAvailable)
                    {
                        this.U = this.InU0.NewValue;

                        for (int i = 0; i < this._Leitungen.Count; i++)
                        {
                            this._Leitungen[i].OutU.SetIterationStartValue(this.U);
                        }

                        this._RestartNecessary = true;
                        this.loop++;
                        p_status = SimulationStatus.Iterate;
                    }

                    break;
                case 1:
                    bool p_alleinindenliste = true;
                    // Stops at the first line without a new current; the whole round waits until
                    // all currents are present.
                    for (int i = 0; i < this._Leitungen.Count; i++)
                    {
                        if (this._Leitungen[i].InI.NewValueAvailable == false)
                        {
                            p_alleinindenliste = false;
                            break;
                        }
                    }
                    if (p_alleinindenliste)
                    {
                        bool p_status_var;

                        for (int i = 0; i < this._Leitungen.Count; i++)
                        {
                            this._Ia[i] = this._Leitungen[i].InI.NewValue;
                            // The previous voltages are saved before IterationSteps overwrites
                            // them, so Schrittweite can measure the change.
                            this._U_alt[i] = this._U_lklg[i];
                        }

                        this.IterationSteps();
                        this.Verlustleistung();
                        p_status_var = this.Schrittweite();

                        //Werte für nächsten Kabelbaum

                        for (int i = 0; i < this._Leitungen.Count; i++)
                        {
                            // Line voltages are published every round, including rounds that end
                            // in Retry, so the lines can recompute their currents.
                            this._Leitungen[i].OutU.NewValue = this._U_lklg[i];
                        }

                        if (p_status_var && !this._RestartNecessary)
                        {
                            this.OutI0.NewValue = this.Isum_;
                            this.loop = 0;
                            p_status = SimulationStatus.IterationFinished;
                        }
                        else
                        {
                            this._RestartNecessary = false;
                            this.loop = 1;
                            p_status = SimulationStatus.Retry;
                        }
                    }

                    break;
            }

            return p_status;
        }

        /// <summary>
        /// Runs base.Initialise first so SubComponents is ready. It collects only sub-components
        /// whose exact runtime type is LeitungR, so derived types are left out.
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();

            foreach (SubComponent p_sc in this.SubComponents)
            {
                if (p_sc.GetType() == typeof(LeitungR))
                {
                    this._Leitungen.Add((LeitungR)p_sc);
                }
            }

            this._U_lklg = new double[this._Leitungen.Count];
            this._U_alt = new double[this._Leitungen.Count];
            this._Ia = new double[this._Leitungen.Count];
            this._RestartNecessary = true;
        }

        #endregion Methods 
    }
}

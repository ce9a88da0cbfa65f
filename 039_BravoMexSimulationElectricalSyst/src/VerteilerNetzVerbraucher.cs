/*
 * Splits a distribution node's current into a part fed out to a trader and a part used on site,
 * and books both as energy. Phase 0 copies the source voltage InU0 to OutU and OutUVer and returns
 * Retry. Phase 1 waits for InI and InIVer_soll. It computes the current fed out on OutI0, the
 * directly used energy on VerDirektgenutzt, and the self-consumed energy on OutEEigenverbrauch. It
 * then returns Finished and resets to phase 0.
 */
namespace BravoMex.Simulation.ElectricalSystems
{
    public class VerteilerNetzVerbraucher : Component
    {
        #region Fields (2) 

        /// <summary>
        /// Holds the incoming current InI, not the value of InIVer_soll.
        /// </summary>
        private double IVer_soll;

        private double U;

        #endregion Fields 

        #region Constructors (1) 

        public VerteilerNetzVerbraucher(string name, SimulationInfo info) : base(name, info)
        {
            this.InI = new Port<double>(this, "InI", info, Contexts.Current, PortClassification.Input);
            this.InIEigen = new Port<double>(this, "InIEigen", info, Contexts.Current, PortClassification.Input);
            this.InIVer_soll = new Port<double>(this, "InIVer_soll", info, Contexts.Current, PortClassification.Input);
            this.InU0 = new Port<double>(this, "InU0", info, Contexts.Voltage, PortClassification.Input);
            this.OutU = new Port<double>(this, "OutU", info, Contexts.Voltage, PortClassification.Output);
            this.OutUVer = new Port<double>(this, "OutUVer", info, Contexts.Voltage, PortClassification.Output);
            this.OutI0 = new Port<double>(this, "OutI0", info, Contexts.Current, PortClassification.Output);
            this.VerDirektgenutzt = new SumPort(this, "VerDirektgenutzt", info, Contexts.Energy, PortClassification.Output);
            this.OutEEigenverbrauch = new SumPort(this, "OutEEigenverbrauch", info, Contexts.Energy, PortClassification.Output);
        }

        #endregion Constructors 

        #region Ports (9) 

        public Port<double> InI;

        public Port<double> InIEigen;

        public Port<double> InIVer_soll;

        public Port<double> InU0;

        public Port<double> OutI0;

        public SumPort OutEEigenverbrauch;

        public Port<double> OutU;

        public Port<double> OutUVer;

        public SumPort VerDirektgenutzt;

        #endregion Ports 

        #region Methods (1) 

        /// <summary>
        /// Returns Continue while the inputs a phase needs have no new value.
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
                        this.OutUVer.NewValue = this.U;
                        this.OutU.NewValue = this.U;

                        this.loop++;

                        p_status = SimulationStatus.Retry;
                    }

                    break;
                case 1:
                    if (this.InI.NewValueAvailable && this.InIVer_soll.NewValueAvailable)
                    {
                        // Automat Strom an Stromhändler ausspeisen
                        this.IVer_soll = this.InI.NewValue;

                        // Example: InI = 5 and InIVer_soll = 3 give OutI0 = 2.
                        this.OutI0.NewValue = this.IVer_soll - this.InIVer_soll.NewValue;

                        // Teil, der direkt genutzt wird, ist Eingang - Ausgang
                        this.VerDirektgenutzt.NewValue = (this.InI.NewValue * this.OutU.NewValue - this.OutI0.NewValue * this.OutU.NewValue) * info.StepSize;

                        // Teil, der eigenverbraucht wird, ist Eingang+Einspeisung-Ausgang
                        double p_IAut_ein;
                        // Only a positive incoming current counts as energy that arrives.
                        p_IAut_ein = this.InI.NewValue > 0 ? this.InI.NewValue : 0;

                        double p_I_auszuspeisen;
                        // Clamped at zero: with InI = 5 and InIVer_soll = 3 it is 2, while InI = 2
                        // gives 0.
                        p_I_auszuspeisen = this.InI.NewValue > this.InIVer_soll.NewValue ? this.InI.NewValue - this.InIVer_soll.NewValue : 0;

                        double p_IEigen_ein = 0;
                        // InIEigen is optional; without a new value it adds nothing instead of
                        // holding up the step.
                        if (this.InIEigen.NewValueAvailable)
                        {
                            p_IEigen_ein = this.InIEigen.NewValue;
                        }

                        // For InI = 5, InIVer_soll = 3 and InIEigen = 1, the factor is 5 − 2 + 1 =
                        // 4 A, times voltage and StepSize.
                        this.OutEEigenverbrauch.NewValue = (p_IAut_ein - p_I_auszuspeisen + p_IEigen_ein) * this.OutU.NewValue * info.StepSize;

                        this.loop = 0;
                        p_status = SimulationStatus.Finished;
                    }

                    break;
            }

            return p_status;
        }

        #endregion Methods 
    }
}

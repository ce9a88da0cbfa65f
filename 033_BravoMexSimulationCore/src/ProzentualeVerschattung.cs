/*
 * Scales both incoming irradiance components by 1 − prozentualeVerschattung and passes them on,
 * together with their sum and that sum multiplied by the step size. Initialise computes the factor
 * once, and SimulateTimeStep returns Waiting until both inputs carry new values.
 */
using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Diese Komponente quantifiziert eine prozentuale Verschattung.
    /// Anmerkung: Die Verschattung zählt als Senke.
    /// </summary>
    public class ProzentualeVerschattung : Component
    {
        public Parameter<double> prozentualeVerschattung;

        public AveragePort einstrahlungAnisotropIn;
        public AveragePort einstrahlungIsotropIn;
        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungBruttoOut;
        public SumPort strahlungsEnergieBruttoOut;
        /// <summary>
        /// The factor is set only in Initialise, so Initialise must run first; until then the field
        /// keeps its default of 0.
        /// </summary>
        private double auskoppeln;

        public ProzentualeVerschattung(string name, SimulationInfo info) : base(name, info)
        {
            this.prozentualeVerschattung = new Parameter<double>(this, "prozentualeVerschattung", Contexts.Factor0To1);

            this.einstrahlungIsotropIn = new AveragePort(this, "einstrahlungIsotropIn", info, Contexts.Radiation, PortClassification.Input);
            this.einstrahlungAnisotropIn = new AveragePort(this, "einstrahlungAnisotropIn", info, Contexts.Radiation, PortClassification.Input);
            this.einstrahlungIsotropOut = new AveragePort(this, "einstrahlungIsotropOut", info, Contexts.Radiation, PortClassification.Output);
            this.einstrahlungAnisotropOut = new AveragePort(this, "einstrahlungAnisotropOut", info, Contexts.Radiation, PortClassification.Output);
            this.einstrahlungBruttoOut = new AveragePort(this, "einstrahlungBruttoOut", info, Contexts.Radiation, PortClassification.Output);
            this.strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (this.einstrahlungAnisotropIn.NewValueAvailable && this.einstrahlungIsotropIn.NewValueAvailable)
            {
                // With a shading fraction of 0.25, the factor is 0.75, so an input of 800 becomes
                // 600.
                double einstrahlungAnisotropNeu = this.auskoppeln * this.einstrahlungAnisotropIn.NewValue;
                double einstrahlungIsotropNeu = this.auskoppeln * this.einstrahlungIsotropIn.NewValue;

                this.einstrahlungAnisotropOut.NewValue = einstrahlungAnisotropNeu;
                this.einstrahlungIsotropOut.NewValue = einstrahlungIsotropNeu;

                this.einstrahlungBruttoOut.NewValue = einstrahlungAnisotropNeu + einstrahlungIsotropNeu;
                // The energy is the summed irradiance multiplied by info.StepSize, so its unit
                // follows the step-size unit.
                this.strahlungsEnergieBruttoOut.NewValue = (einstrahlungAnisotropNeu + einstrahlungIsotropNeu) * this.info.StepSize;
                return SimulationStatus.Success;
            }
            // Returns Waiting if either input has no new value, and leaves the outputs unset in
            // that case.
            return SimulationStatus.Waiting;
        }

        public override void Initialise()
        {
            base.Initialise();
            this.auskoppeln = 1 - prozentualeVerschattung.Value;
            // Because the factor is 1 − p, this rejects shading fractions outside 0..1; for
            // example, p = 1.2 gives −0.2 and throws.
            if ((this.auskoppeln < 0) || (this.auskoppeln > 1))
            {
                throw new Exception("Prozentuale Verschattung liegt nicht im Intervall von 0 bis 1.");
            }
        }
    }
}

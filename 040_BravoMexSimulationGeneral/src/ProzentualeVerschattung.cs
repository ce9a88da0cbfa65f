/*
 * Reduces both anisotropic and isotropic irradiance by one fixed shading fraction between 0 and 1.
 * Initialise turns the parameter into the pass-through factor 1 - shading and rejects values
 * outside that range. Once both inputs have new values, SimulateTimeStep applies the factor to
 * each of them and writes the two scaled components, their sum and the energy over the step.
 * Initialise must run before stepping, because the factor is set only there.
 */
using System;

namespace BravoMex.Simulation.General
{
    public class ProzentualeVerschattung : BravoMex.Simulation.Component
    {

        /// <summary>
        /// Fraction of irradiance that passes, 1 - prozentualeVerschattung; a shading of 0.25
        /// leaves 0.75, so an input of 400 becomes 300.
        /// </summary>
        private double scaleFactorVerschattung;

        public Parameter<double> prozentualeVerschattung;

        public AveragePort einstrahlungAnisotropIn;
        public AveragePort einstrahlungIsotropIn;

        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungBruttoOut;
        public SumPort strahlungsEnergieBruttoOut;

        public ProzentualeVerschattung(string name, SimulationInfo info) : base(name, info)
        {
            prozentualeVerschattung = new Parameter<double>(this, nameof(prozentualeVerschattung), Contexts.Factor0To1);

            einstrahlungIsotropIn = new AveragePort(this, "einstrahlungIsotropIn", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungAnisotropIn = new AveragePort(this, "einstrahlungAnisotropIn", info, Contexts.Radiation, PortClassification.Input);

            einstrahlungIsotropOut = new AveragePort(this, nameof(einstrahlungIsotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, nameof(einstrahlungAnisotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, nameof(einstrahlungBruttoOut), info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.Output);

        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Both inputs are required; if either one lacks a new value, nothing is written and
            // the step returns Unresolved.
            if (einstrahlungAnisotropIn.NewValueAvailable && einstrahlungIsotropIn.NewValueAvailable)
            {
                // hier die komplette Einstrahlung
                double gb = scaleFactorVerschattung * einstrahlungAnisotropIn.NewValue;
                double gd = scaleFactorVerschattung * einstrahlungIsotropIn.NewValue;
                einstrahlungAnisotropOut.NewValue = gb;
                einstrahlungIsotropOut.NewValue = gd;
                einstrahlungBruttoOut.NewValue = gb + gd;
                // The step energy uses the same sum as the brutto output, multiplied by the step
                // size.
                strahlungsEnergieBruttoOut.NewValue = (gb + gd) * info.StepSize;

                return SimulationStatus.Resolved;
            }
            else
            {
                return SimulationStatus.Unresolved;
            }

        }

        protected override void Initialise()
        {
            base.Initialise();
            scaleFactorVerschattung = 1 - prozentualeVerschattung.Value;
            // The check runs on the derived factor: a shading of 1.2 yields -0.2 and throws, -0.1
            // yields 1.1 and throws, and exactly 0 or 1 is accepted.
            if (scaleFactorVerschattung < 0 || scaleFactorVerschattung > 1)
            {
                throw new Exception(
                    $" Die Prozentzahl für die prozentuale Verschattung muss zwischen 0 und 1 liegen. Sie ist {scaleFactorVerschattung}.");
            }
        }
    }
}

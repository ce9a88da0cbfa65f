/*
 * Reduces tilted direct and diffuse irradiance by a fixed shading fraction and passes on their sum
 * and the step energy. Both scale factors are computed once in Initialise. With DiffuseOnly set,
 * the direct value passes unchanged and only diffuse is shaded.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class Verschattung : Component
    {
        public Parameter<double> prozentualeVerschattung;
        public Parameter<bool> DiffuseOnly;
        public AveragePort einstrahlungAnisotropIn;
        public AveragePort einstrahlungIsotropIn;
        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungBruttoOut;
        public SumPort strahlungsEnergieBruttoOut;
        /// <summary>
        /// Multiplier for the diffuse input, 1 − shading.
        /// </summary>
        private double einstFaktorIsotrop;
        /// <summary>
        /// Multiplier for the direct input: 1 when DiffuseOnly is set, otherwise the same as the
        /// diffuse one.
        /// </summary>
        private double einstFaktorAnisotrop;

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Verschattung(string name, SimulationInfo info)
            : base(name, info)
        {
            prozentualeVerschattung = new Parameter<double>(this, "Verschattung_Prozentual", Contexts.Factor0To1);
            DiffuseOnly = new Parameter<bool>(this, "Verschattung_nur_diffus", Contexts.YesNo);
            einstrahlungIsotropIn = new AveragePort(this, "Einstrahlung_Diffuse_Tilted", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungAnisotropIn = new AveragePort(this, "Einstrahlung_Direkt_Tilted", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungIsotropOut = new AveragePort(this, "Einstrahlung_Diffuse_Tilted_Bwf", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, "Einstrahlung_Direkt_Tilted_Bwf", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, "Einstrahlung_Global_Tilted_Bwf", info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "StrahlungsEnergie_Global_Tilted_Bwf", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        #endregion Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Both inputs must have new values, or the step is NotReady and nothing is written.
            if (einstrahlungAnisotropIn.NewValueAvailable && einstrahlungIsotropIn.NewValueAvailable)
            {
                double einstAnisotrop = einstFaktorAnisotrop * einstrahlungAnisotropIn.NewValue;
                double einstIsotrop = einstFaktorIsotrop * einstrahlungIsotropIn.NewValue;

                einstrahlungAnisotropOut.NewValue = einstAnisotrop;
                einstrahlungIsotropOut.NewValue = einstIsotrop;
                einstrahlungBruttoOut.NewValue = einstAnisotrop + einstIsotrop;
                // Step energy is the shaded sum times step length, e.g. 0.5 · 3600 = 1800.
                strahlungsEnergieBruttoOut.NewValue = (einstAnisotrop + einstIsotrop) * info.StepSize;

                return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
            }
            return SimulationStatus.NotReady; //benötigte Inputwerte nicht verfügbar, Simulation nicht bereit

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Initialise()
        {
            base.Initialise();

            einstFaktorIsotrop = 1 - prozentualeVerschattung.Value;
            // Example with shading 0.2: the diffuse factor is 0.8, and the direct factor is 0.8,
            // or 1 when DiffuseOnly is set.
            einstFaktorAnisotrop = DiffuseOnly.Value ? 1 : (1 - prozentualeVerschattung.Value);

            // Shading outside 0..1 makes the diffuse factor leave 0..1 and aborts initialisation.
            // The direct factor equals it or is 1, so this single check bounds both.
            if (einstFaktorIsotrop < 0 || einstFaktorIsotrop > 1) { throw new Exception("Invalid shading factor"); }
        }
    }
}

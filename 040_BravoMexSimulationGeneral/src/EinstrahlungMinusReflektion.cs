/*
 * Applies reflection losses to tilted irradiance. The diffuse value is multiplied by a constant
 * factor. The direct value is multiplied by an incidence-angle correction 1 − k·(1/cosθ − 1),
 * clipped at 0. Initialise derives k from the same parameter and must run before the first step.
 * The corrected sum is emitted as irradiance and as energy per step.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class EinstrahlungMinusReflektion : Component
    {
        //Parameter
        public Parameter<double> winkelKorrekturFaktor;
        //Input Port
        public Port<double> cosEinfallsWinkelKollektorIn;
        public AveragePort einstrahlungIsotropIn;
        public AveragePort einstrahlungAnisotropIn;
        //Output Port
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungNettoOut;
        public SumPort strahlungsEnergieBruttoOut;

        /// <summary>
        /// k of the direct correction, computed in Initialise.
        /// </summary>
        private double winkelKorrekturFaktorNeu;

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EinstrahlungMinusReflektion(string name, SimulationInfo info)
            : base(name, info)
        {
            //Parameter
            winkelKorrekturFaktor = new Parameter<double>(this, "Korrekturfaktor_Ansatz_Wirkungsgrad", Contexts.Factor0To1);
            //Input Ports
            einstrahlungIsotropIn = new AveragePort(this, "Einstrahlung_Diffuse_Tilted", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungAnisotropIn = new AveragePort(this, "Einstrahlung_Direkt_Tilted", info, Contexts.Radiation, PortClassification.Input);
            cosEinfallsWinkelKollektorIn = new Port<double>(this, "Cos_Einfallswinkel_Tilted", info, Contexts.Angle, PortClassification.Input);
            //Aussteuer-Ports
            einstrahlungIsotropOut = new AveragePort(this, "Einstrahlung_Diffuse_Tilted_Kol", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, "Einstrahlung_Direkt_Tilted_Kol", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungNettoOut = new AveragePort(this, "Einstrahlung_Netto_Tilted", info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "StrahlungsEnergie_Global_Tilted_Bwf", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        #endregion Methods


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!cosEinfallsWinkelKollektorIn.NewValueAvailable || !einstrahlungIsotropIn.NewValueAvailable || !einstrahlungAnisotropIn.NewValueAvailable)
                return SimulationStatus.NotReady; //benötigte Inputwerte nicht verfügbar, Simulation nicht bereit

            double cosEinfallsWinkel = cosEinfallsWinkelKollektorIn.NewValue;
            double einstrahlungIsotrop = einstrahlungIsotropIn.NewValue;
            double einstrahlungAnisotrop = einstrahlungAnisotropIn.NewValue;

            // If neither input is positive, all outputs are zero and the angle correction is
            // skipped.
            if (einstrahlungIsotrop <= 0 && einstrahlungAnisotrop <= 0)
            {
                einstrahlungIsotropOut.NewValue = 0;
                einstrahlungAnisotropOut.NewValue = 0;
                einstrahlungNettoOut.NewValue = 0;
                strahlungsEnergieBruttoOut.NewValue = 0;
                return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
            }
            double isotrop = einstrahlungIsotrop * winkelKorrekturFaktor.Value;
            double anisotrop;
            // Starting at 0 means a cosine of exactly 0, which skips the division, drops the
            // direct value entirely.
            double korrektur = 0;

            // Bestimmung der Winkelabhängigen Reflektion (Abhängig zum Einfallsinkel der direkten Einstrahlung)
            if (cosEinfallsWinkel != 0)
            {
                // Example with parameter 0.9 (k ≈ 0.18): cosθ 1 gives 1, cosθ 0.5 gives 0.82, and
                // cosθ 0.1 gives −0.62, which is clipped to 0 below.
                korrektur = 1 - winkelKorrekturFaktorNeu * ((1 / cosEinfallsWinkel) - 1);
            }

            if (korrektur < 0)
            {
                korrektur = 0;
            }

            anisotrop = einstrahlungAnisotrop * korrektur;

            einstrahlungIsotropOut.NewValue = isotrop;
            einstrahlungAnisotropOut.NewValue = anisotrop;
            einstrahlungNettoOut.NewValue = isotrop + anisotrop;
            // Energy is irradiance times step length, e.g. 0.5 · 3600 = 1800.
            strahlungsEnergieBruttoOut.NewValue = (isotrop + anisotrop) * info.StepSize;

            return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Initialise()
        {
            base.Initialise();
            // k = (1 − f)/(1/cos 50° − 1), with 50° converted to radians. With f = 0.9, 1/cos 50°
            // ≈ 1.556, so k ≈ 0.1/0.556 ≈ 0.18. At 50° incidence the direct correction is then 1 −
            // (1 − f) = f.
            winkelKorrekturFaktorNeu = (1 - winkelKorrekturFaktor.Value) / ((1 / Math.Cos(Math.PI / 180 * 50)) - 1);
        }
    }
}

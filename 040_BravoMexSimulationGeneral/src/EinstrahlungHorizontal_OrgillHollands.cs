/*
 * Splits global horizontal irradiance into diffuse and direct values each step, gated by the sine
 * of the sun altitude. Well below the horizon all outputs are zero, and near the horizon
 * everything counts as diffuse. Above that, ZerleggungOrghill applies a piecewise diffuse fraction
 * of the ratio of global to extraterrestrial horizontal irradiance. Global and diffuse are then
 * reduced by the spectral-loss parameter, direct is their difference, and the reduced global value
 * is also emitted as energy per step.
 */
using DiffuseModel;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class EinstrahlungHorizontal_OrgillHollands : Component
    {
        /// <summary>
        /// Fraction taken off global and diffuse alike after the split.
        /// </summary>
        public Parameter<double> verlusteSpektrumsAbweichung;

        /// <remarks>
        /// [kW/m2]
        /// aus Datenbank
        /// </remarks>
        public AveragePort einstrahlungIn;

        public AveragePort einstrahlungExtrateristrischIn;

        public AveragePort hoehenWinkelSonneIn;

        public AveragePort azimutSonneIn;

        /// <remarks>
        /// [kW/m2]
        /// Unterhalb eines Höhenwinkels von ca. 5 Grad wird die gesamte Einstrahlung als diffus gewertet.
        /// Negativen Strahlungswerte werden vermieden.
        /// </remarks>
        public AveragePort einstrahlungDiffusOut;

        public AveragePort einstrahlungDirektOut;

        public AveragePort einstrahlungOut;

        /// <remarks>
        /// RadiationEnergy [kW/m2*s] = [kJ/m2]
        /// Eine positive Energy am Port entspricht der Energie, 
        /// die vom Strahlungsmodell zum Komponentenmodell fließt.
        /// </remarks>
        public SumPort strahlungsEnergieOut;

        //------------------ Klasse -----------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EinstrahlungHorizontal_OrgillHollands(string name, SimulationInfo info)
            : base(name, info)
        {
            verlusteSpektrumsAbweichung = new Parameter<double>(this, "Verluste_Spektrumsabweichung", Contexts.Factor0To1);

            einstrahlungIn = new AveragePort(this, "Einstrahlung_Global_Horizontal", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungExtrateristrischIn = new AveragePort(this, "Einstrahlung_Extrateristrisch_Horizontal", info, Contexts.Radiation, PortClassification.Input);
            hoehenWinkelSonneIn = new AveragePort(this, "Hoehenwinkel_Sonne", info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new AveragePort(this, "Azimut_Sonne", info, Contexts.Angle, PortClassification.Input);
            einstrahlungDirektOut = new AveragePort(this, "Einstrahlung_Direkt_Horizontal", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungDiffusOut = new AveragePort(this, "Einstrahlung_Diffuse_Tilted", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, "Einstrahlung_Global_Horizontal_Bwb", info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieOut = new SumPort(this, "StrahlungsEnergie_Global_Horizontal_Bwb", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // All four inputs must have new values, or the step is NotReady.
            if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable)
                return SimulationStatus.NotReady; //benötigte Inputwerte nicht verfügbar, Simulation nicht bereit

            double einstrahlung = einstrahlungIn.NewValue;
            double extrateristisch = einstrahlungExtrateristrischIn.NewValue;
            double hoehenwinkel = hoehenWinkelSonneIn.NewValue;
            double azimut = azimutSonneIn.NewValue;
            double diffus, direkt;

            var sinHoehe = Math.Sin(hoehenwinkel);

            // A sine of −0.05 is about −2.9° altitude. Below it every output, including the energy
            // port, is zero.
            if (sinHoehe < -0.05)
            {
                //früh aus
                einstrahlungDiffusOut.NewValue = 0d;
                einstrahlungDirektOut.NewValue = 0d;
                einstrahlungOut.NewValue = 0d;
                strahlungsEnergieOut.NewValue = 0d;
                return SimulationStatus.Ready; 
            }

            // A sine of 0.08 is about 4.6°. Between roughly −2.9° and 4.6° the whole global value
            // is taken as diffuse, so direct becomes 0.
            if(sinHoehe < 0.08)              
            {
                diffus = einstrahlung;
            }    
            else 
            {
                diffus = ZerleggungOrghill(sinHoehe, ref einstrahlung, extrateristisch);
            }

            // Both values are scaled by the same factor, so direct stays their difference. Example
            // with loss 0.02, global 500 and diffuse 200: 490, 196 and direct 294.
            einstrahlung *= (1d - verlusteSpektrumsAbweichung.Value);
            diffus *= (1d - verlusteSpektrumsAbweichung.Value);
            direkt = einstrahlung - diffus;

            einstrahlungDiffusOut.NewValue = diffus;
            einstrahlungDirektOut.NewValue = direkt;
            einstrahlungOut.NewValue = einstrahlung;
            // Step energy is the reduced global value times the step length, e.g. 490 · 3600 =
            // 1,764,000.
            strahlungsEnergieOut.NewValue = einstrahlung * info.StepSize;

            return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
        }

        /// <summary>
        /// Zerlegung der direkten und diffusen Sonneneinstrahlung auf eine horizontale Fläche.
        /// http://www.nrel.gov/docs/fy99osti/25381.pdf
        /// </summary>
        /// <param name="sinAlt">Sinus des Höhenwinkels der Sonne über Horizont</param>
        /// <param name="einstrahlung">[kW/m2]gemessene Horizontaleinstrahlung (diffus + direkt)</param>
        /// <param name="extrath">[kW/m2]Extraterrestrische Einstrahlung, horizontal</param>
        /// <returns>[kW/m2]diffuse Einstrahlungskomponente</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ZerleggungOrghill(double sinAlt, ref double einstrahlung, double extrath)
        {
            double diffus;
            // The extraterrestrial input is projected onto the horizontal here with the altitude
            // sine, so it is expected unprojected.
            double extrath0 = sinAlt * extrath;

            //1) hourly diffuse fraction
            double ckt = einstrahlung / extrath0;

            // The bands meet: at 0.35 both give a fraction of about 0.913, and at 0.75 the middle
            // band gives 0.177. Example: global 300, extraterrestrial 1400 and sine 0.5 give ckt ≈
            // 0.429 and diffuse ≈ 300 · 0.768 ≈ 230.
            if (ckt <= 0.35)
            {
                diffus = einstrahlung * (1 - 0.249 * ckt);
            }
            else if (ckt <= 0.75)
            {
                diffus = einstrahlung * (1.557 - 1.84 * ckt);
            }
            else
            {
                diffus = einstrahlung * 0.177; // kd_max
            }
            // For non-negative global input, the clamps keep diffuse between 0 and global, so the
            // direct value computed afterwards is not negative.
            if (diffus < 0) diffus = 0;
            if (diffus > einstrahlung) diffus = einstrahlung;
            return diffus;
        }
    }
}

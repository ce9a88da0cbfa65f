/*
 * Splits measured horizontal global irradiance into a diffuse part and a direct part once per
 * step. SimulateTimeStep waits until all four inputs carry fresh values. It then uses
 * calculate_earth_radiation to get a horizontal reference: extraterrestrial irradiance times the
 * sine of sun elevation. calculateReindlReduziert compares global irradiance with that reference
 * and picks the diffuse share from a piecewise correlation. A single loss factor then scales
 * global and diffuse alike, and the results go out as rates, a clear-sky value, a
 * global-to-reference ratio and step energies.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class EinstrahlungHorizontal_ReindlReduziert : Component
    {
        /// <summary>
        /// Read as a fraction in 0..1 and applied as (1 - value) to both global and diffuse, so
        /// direct shrinks by the same share; e.g. 0.05 keeps 95 % of each.
        /// </summary>
        public Parameter<double> verlusteSpektrumsAbweichung;

        // Ports
        public AveragePort einstrahlungIn;
        public AveragePort einstrahlungExtrateristrischIn;
        public AveragePort hoehenWinkelSonneIn;
        public AveragePort azimutSonneIn;
        public AveragePort einstrahlungDiffusOut;
        public AveragePort einstrahlungDirektOut;
        public AveragePort clearSkyRadiationOut;
        public AveragePort kt;
        public AveragePort einstrahlungOut;
        public SumPort strahlungsEnergieOut;
        public SumPort strahlungsEnergieOutDiffus;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EinstrahlungHorizontal_ReindlReduziert(string name, SimulationInfo info) : base(name, info)
        {
            // Parameters
            verlusteSpektrumsAbweichung = new Parameter<double>(this, "ParamVerlusteAnisotropie", Contexts.Factor0To1);

            // Create Ports
            einstrahlungIn = new AveragePort(this, "PortEinstrahlungIn", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungExtrateristrischIn = new AveragePort(this, "PortEinstrahlungExtrateristrischIn", info, Contexts.Radiation, PortClassification.Input);
            hoehenWinkelSonneIn = new AveragePort(this, "PortHoehenWinkelSonneIn", info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new AveragePort(this, "PortAzimutSonneIn", info, Contexts.Angle, PortClassification.Input);
            
            einstrahlungDirektOut = new AveragePort(this, "PortDirektesSpektrum", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungDiffusOut = new AveragePort(this, "PortDiffusesSpektrum", info, Contexts.Radiation, PortClassification.Output);
            clearSkyRadiationOut = new AveragePort(this, "PortClearSkyEinstrahlung", info, Contexts.Radiation, PortClassification.Output);
            kt = new AveragePort(this, "PortTrubidity", info, Contexts.Factor0To1, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, "PortEinstrahlungOut", info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieOut = new SumPort(this, "PortStrahlungsEnergieOut", info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieOutDiffus = new SumPort(this, "PortStrahlungsEnergieDiffus", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        /// <summary>
        /// Simulate a time step.
        /// For computing system with different rate of time change.
        /// In another words, when no algebraic loops are present.
        /// </summary>
        /// <param name="requestedStepSize">Requested step size</param>
        /// <param name="requestedNextStepSize">Requested next step</param>
        /// <returns>Simulation status</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize,
                                                                         ref double? requestedNextStepSize)
        {
            // No output is written this step unless every input has a new value; the ports keep
            // what they last held and the step reports OK rather than Continue.
            if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable)
                return SimulationStatus.OK;

            double einstrahlung = einstrahlungIn.NewValue;
            double einstrahlungExtraterristisch = einstrahlungExtrateristrischIn.NewValue;
            double hoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
            double azimutSonne = azimutSonneIn.NewValue;
            double einstrahlungClearSky, einstrahlungHg;

            double diffuseFraction;
            // Math.Sin takes radians, so the elevation input is expected in radians.
            double sinHoehenSonne = Math.Sin(hoehenWinkelSonne);
            // For a sun this low the whole global value counts as diffuse and direct becomes zero,
            // so the correlation and its ratio are never evaluated against a tiny reference.
            if (sinHoehenSonne < 0.08)
            {
                diffuseFraction = einstrahlung;
            }
            else
            {
                diffuseFraction = calculateReindlReduziert(sinHoehenSonne, ref einstrahlung, einstrahlungExtraterristisch);
            }

            // The loss is applied after the split, so the diffuse share is unchanged; e.g. global
            // 500, diffuse 200, loss 0.1 gives global 450, diffuse 180, direct 270.
            einstrahlung = einstrahlung * (1 - verlusteSpektrumsAbweichung.Value);
            diffuseFraction = diffuseFraction * (1 - verlusteSpektrumsAbweichung.Value);
            einstrahlungHg = einstrahlung - diffuseFraction;
            einstrahlungDiffusOut.NewValue = diffuseFraction;
            einstrahlungDirektOut.NewValue = einstrahlungHg;
            // The sine is clamped at zero, so with the sun below the horizon the clear-sky value
            // is zero instead of negative.
            einstrahlungClearSky = calculate_earth_radiation(einstrahlungExtraterristisch, Math.Max(sinHoehenSonne, 0));
            clearSkyRadiationOut.NewValue = einstrahlungClearSky;
            // This published ratio divides the after-loss global value, whereas the ratio used for
            // the split inside calculateReindlReduziert divides the value before the loss; it is 0
            // whenever the reference is not positive.
            this.kt.NewValue = (einstrahlungClearSky > 0.0) ? einstrahlung / einstrahlungClearSky : 0;
            einstrahlungOut.NewValue = einstrahlung;
            // Rates become energies by multiplying with the simulation step size and are published
            // through SumPorts.
            strahlungsEnergieOut.NewValue = einstrahlung * info.StepSize;
            strahlungsEnergieOutDiffus.NewValue = diffuseFraction * info.StepSize;
            return SimulationStatus.Continue;
        }


        /// <summary>
        /// Derives the ratio kt = global / (extraterrestrial * sin elevation) and picks one of
        /// three linear factors. The band up to 0.3 caps diffuse at global. The band up to 0.78
        /// keeps diffuse between 10 % and 97 % of global. Above 0.78 diffuse is at least 10 % of
        /// global. Example: kt 0.5 and sine 0.5 give 1.4 - 0.8745 + 0.0885 = 0.614, so diffuse is
        /// 61.4 % of global. globalSpektrum is only read here, so the caller's global value stays
        /// the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double calculateReindlReduziert(double sinSonnenHoehe, ref double globalSpektrum,
                                    double einstrahlungExtraterristisch)
        {
            double einstrahlungClearSky;
            double diffuseFraction = 0;

            einstrahlungClearSky = calculate_earth_radiation(einstrahlungExtraterristisch, sinSonnenHoehe);
            double kt = globalSpektrum / einstrahlungClearSky;

            if (kt <= 0.3)
            {
                diffuseFraction = globalSpektrum * (1.02 - 0.254 * kt + 0.0123 * sinSonnenHoehe);
                if (diffuseFraction > globalSpektrum)
                {
                    diffuseFraction = globalSpektrum;
                }
            }
            else if (kt <= 0.78)
            {
                diffuseFraction = globalSpektrum * (1.4 - 1.749 * kt + 0.177 * sinSonnenHoehe);
                if (diffuseFraction > 0.97 * globalSpektrum)
                {
                    diffuseFraction = 0.97 * globalSpektrum;
                }
                if (diffuseFraction < 0.1 * globalSpektrum)
                {
                    diffuseFraction = 0.1 * globalSpektrum;
                }
            }
            else
            {
                diffuseFraction = globalSpektrum * (0.486 * kt - 0.182 * sinSonnenHoehe);
                if (diffuseFraction < 0.1 * globalSpektrum)
                {
                    diffuseFraction = 0.1 * globalSpektrum;
                }
            }

            // The final clamp keeps diffuse within 0..global whatever the band gave, so direct
            // (global minus diffuse) can never turn negative.
            if (diffuseFraction < 0.0) diffuseFraction = 0.0;
            if (diffuseFraction > globalSpektrum) diffuseFraction = globalSpektrum;
            return diffuseFraction;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private double calculate_earth_radiation(double einstrahlungExtraterristisch, double sinSonnenHoehe)
        {
            // A plain horizontal projection of the extraterrestrial value, with no attenuation
            // term.
            return einstrahlungExtraterristisch * sinSonnenHoehe;
        }
    }
}

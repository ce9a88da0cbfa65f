/*
 * Splits measured global horizontal irradiance into diffuse and direct parts and scales both by a
 * spectral loss factor. Each step waits for global, extraterrestrial, solar altitude and azimuth
 * inputs. The sine of the altitude chooses the path: zero output below the horizon, all diffuse
 * for a low sun, and otherwise a piecewise clearness-index correlation. The direct part is then
 * the remainder, and the energy output is global irradiance times step size.
 */
using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Berechnet den Anteil der diffusen Einstrahlung sowie die mit dem Trübungsfaktor gedämpfte globale Einstrahlung.
    /// </summary>
    public class EinstrahlungHorizontal_ErbsKleinDuffie : Component
    {
        /// <summary>
        /// Fehler wegen bei Berechnung der Sonneneinstrahlung angenommenem Spektralbereich (Faktor von 0 bis 1).
        /// </summary>
        public Parameter<double> verlusteSpektrumsAbweichung;

        /// <summary>
        /// Eingehende horizontale globale (diffuse und direkte) Einstrahlung.
        /// </summary>
        public AveragePort einstrahlungIn;
        /// <summary>
        /// Eingehende extraterrestische Einstrahlung.
        /// </summary>
        public AveragePort einstrahlungExtrateristrischIn;
        /// <summary>
        /// Akutuelle Höhe der Sonne im Bogenmaß.
        /// </summary>
        public AveragePort hoehenWinkelSonneIn;
        /// <summary>
        /// Akutuler Azimut der Sonne im Bogenmaß.
        /// </summary>
        public AveragePort azimutSonneIn;

        /// <summary>
        /// Ausgehende diffuse Einstrahlung.
        /// </summary>
        public AveragePort einstrahlungDiffusOut;
        /// <summary>
        /// Ausgehende direkte Einstrahlung.
        /// </summary>
        public AveragePort einstrahlungDirektOut;
        /// <summary>
        /// Ausgehende globale Einstrahlung.
        /// </summary>
        public AveragePort einstrahlungOut;
        /// <summary>
        /// Produzierte aus horizontaler Einstrahlung.
        /// </summary>
        public SumPort strahlungsEnergieOut;

        /// <summary>
        /// The spectral loss is a 0-to-1 factor; SimulateTimeStep multiplies global and diffuse
        /// irradiance by (1 − loss).
        /// </summary>
        public EinstrahlungHorizontal_ErbsKleinDuffie(string name, SimulationInfo info)
            : base(name, info)
        {
            verlusteSpektrumsAbweichung = new Parameter<double>(this, nameof(verlusteSpektrumsAbweichung), Contexts.Factor0To1);

            einstrahlungIn = new AveragePort(this, nameof(einstrahlungIn), info, Contexts.Radiation, PortClassification.Input);
            einstrahlungExtrateristrischIn = new AveragePort(this, nameof(einstrahlungExtrateristrischIn), info, Contexts.Radiation, PortClassification.Input);
            hoehenWinkelSonneIn = new AveragePort(this, nameof(hoehenWinkelSonneIn), info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new AveragePort(this, nameof(azimutSonneIn), info, Contexts.Angle, PortClassification.Input);

            einstrahlungDirektOut = new AveragePort(this, nameof(einstrahlungDirektOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungDiffusOut = new AveragePort(this, nameof(einstrahlungDiffusOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, nameof(einstrahlungOut), info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieOut = new SumPort(this, nameof(strahlungsEnergieOut), info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Returns Waiting, with no output written, while any of the four inputs lacks a new
            // value.
            if (!einstrahlungIn.NewValueAvailable
                || !einstrahlungExtrateristrischIn.NewValueAvailable
                || !hoehenWinkelSonneIn.NewValueAvailable
                || !azimutSonneIn.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }

            double einstrahlungGlobal = einstrahlungIn.NewValue;
            double einstrahlungExtraterrestisch = einstrahlungExtrateristrischIn.NewValue;
            double hoehenwinkelSonne = hoehenWinkelSonneIn.NewValue;
            double azimutSonne = azimutSonneIn.NewValue;

            double einstrahlungDirekt, einstrahlungDiffus;

            double sinusSonnenwinkel = Math.Sin(hoehenwinkelSonne);
            // Below −0.05 every output is zero. From −0.05 to 0.08 all global irradiance counts as
            // diffuse, so direct ends up 0. Only higher sun positions use the correlation.
            if (sinusSonnenwinkel < -0.05)
            {
                einstrahlungDiffusOut.NewValue = 0d;
                einstrahlungDirektOut.NewValue = 0d;
                einstrahlungOut.NewValue = 0d;
                strahlungsEnergieOut.NewValue = 0d;
                return SimulationStatus.Success;
            }
            else if (sinusSonnenwinkel < 0.08)
            {
                einstrahlungDiffus = einstrahlungGlobal;
            }
            else
            {
                einstrahlungDiffus = IndexOfClearnessToDiffusIrradiance_BlaseA1p36(sinusSonnenwinkel, ref einstrahlungGlobal, einstrahlungExtraterrestisch);
            }

            // Both parts are scaled by the same factor, so direct = (1 − loss)·(global − diffuse).
            // It stays non-negative because the correlation keeps diffuse at or below global.
            // Example: global 600, diffuse 99, loss 0.05 give 570, 94.05 and 475.95.
            einstrahlungGlobal *= (1d - verlusteSpektrumsAbweichung.Value);
            einstrahlungDiffus *= (1d - verlusteSpektrumsAbweichung.Value);

            einstrahlungDirekt = einstrahlungGlobal - einstrahlungDiffus;

            einstrahlungDiffusOut.NewValue = einstrahlungDiffus;
            einstrahlungDirektOut.NewValue = einstrahlungDirekt;
            einstrahlungOut.NewValue = einstrahlungGlobal;
            // Energy for the step is the scaled global irradiance times info.StepSize.
            strahlungsEnergieOut.NewValue = einstrahlungGlobal * info.StepSize;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// Returns the diffuse part from the clearness index kt = global / (extraterrestrial · sin
        /// h). einstrahlungGlobal is only read here.
        /// </summary>
        private double IndexOfClearnessToDiffusIrradiance_BlaseA1p36(double sinusSonnenwinkel, ref double einstrahlungGlobal, double einstrahlungExtraterrestisch)
        {
            double einstrahlungGlobalExtraterrestisch = einstrahlungExtraterrestisch * sinusSonnenwinkel;
            double klarheitsindex = einstrahlungGlobal / einstrahlungGlobalExtraterrestisch;

            const double einstrahlungMax = 0.165;
            double einstrahlungDiffusAnListeA1p36;
            // The three branches meet at their bounds: at kt 0.22 the fractions are 0.980 and
            // about 0.980, and at kt 0.8 the polynomial gives about 0.165. Example: global 400
            // against 800 gives kt 0.5, fraction 0.659, diffuse 263.7.
            if (klarheitsindex <= 0.22)
            {
                einstrahlungDiffusAnListeA1p36 = einstrahlungGlobal * (1 - 0.09 * klarheitsindex);
            }
            else if (klarheitsindex > 0.22 && klarheitsindex <= 0.8)
            {
                // Example: global 600, extraterrestrial 1300 and altitude 30° give kt 600/650 =
                // 0.923, so the else branch gives diffuse 600·0.165 = 99.
                einstrahlungDiffusAnListeA1p36 = einstrahlungGlobal * (0.9511 - 0.1604 * klarheitsindex + 4.388 * klarheitsindex * klarheitsindex - 16.638 * klarheitsindex * klarheitsindex * klarheitsindex + 12.336 * klarheitsindex * klarheitsindex * klarheitsindex * klarheitsindex);
            }
            else
            {
                einstrahlungDiffusAnListeA1p36 = einstrahlungGlobal * einstrahlungMax;
            }

            // The two clamps keep the result between 0 and global, which the caller needs for a
            // non-negative direct part.
            if (einstrahlungDiffusAnListeA1p36 < 0)//Böse, das funktioniert nicht besser
            {
                einstrahlungDiffusAnListeA1p36 = 0;
            }

            if (einstrahlungDiffusAnListeA1p36 > einstrahlungGlobal)
            {
                einstrahlungDiffusAnListeA1p36 = einstrahlungGlobal;
            }

            return einstrahlungDiffusAnListeA1p36;
        }
    }
}

/*
 * Splits measured global horizontal irradiance into diffuse and direct parts and scales both by a
 * spectral loss factor. The sine of the solar altitude chooses the path: zero output below −0.05,
 * all diffuse below 0.08, and otherwise a three-part linear correlation on the clearness index.
 * Direct irradiance is the remainder after both parts are scaled. Energy per step is scaled global
 * irradiance times step size.
 */
using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Berechnet den Anteil der diffusen Einstrahlung sowie die mit dem Trübungsfaktor gedämpfte globale Einstrahlung.
    /// </summary>
    public class EinstrahlungHorizontal_OrgillHollands : Component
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
        /// Akutelle Höhe der Sonne im Bogenmaß.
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
        /// The spectral loss factor is 0 to 1; both irradiance parts are multiplied by (1 − loss)
        /// every step.
        /// </summary>
        public EinstrahlungHorizontal_OrgillHollands(string name, SimulationInfo info)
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
            // Returns Waiting, with no output written, until all four inputs have new values for
            // this step.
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
            // Below −0.05 all outputs are zero. Between −0.05 and 0.08 diffuse equals global, so
            // direct becomes 0 after scaling.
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
                einstrahlungDiffus = IndexOfClearnessToDiffusIrradiance_SomeA23(sinusSonnenwinkel, ref einstrahlungGlobal, einstrahlungExtraterrestisch);
            }

            // Global and diffuse share one scaling factor, so their ratio from the correlation is
            // kept. Example: loss 0.1, global 325, diffuse 207 give 292.5 and 186.3, so direct is
            // 106.2.
            einstrahlungGlobal *= (1d - verlusteSpektrumsAbweichung.Value);
            einstrahlungDiffus *= (1d - verlusteSpektrumsAbweichung.Value);

            einstrahlungDirekt = einstrahlungGlobal - einstrahlungDiffus;

            einstrahlungDiffusOut.NewValue = einstrahlungDiffus;
            einstrahlungDirektOut.NewValue = einstrahlungDirekt;
            einstrahlungOut.NewValue = einstrahlungGlobal;
            // Energy is scaled global irradiance times info.StepSize.
            strahlungsEnergieOut.NewValue = einstrahlungGlobal * info.StepSize;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// Computes kt = global / (extraterrestrial · sin h) and maps it to a diffuse fraction of
        /// global; einstrahlungGlobal is only read.
        /// </summary>
        private double IndexOfClearnessToDiffusIrradiance_SomeA23(double sinusSonnenwinkel, ref double einstrahlungGlobal, double einstrahlungExtraterrestisch)
        {
            double einstrahlungGlobalExtraterrestisch = einstrahlungExtraterrestisch * sinusSonnenwinkel;
            double klarheitsindex = einstrahlungGlobal / einstrahlungGlobalExtraterrestisch;

            double einstrahlungMax = 0.177;//Default für kh > 0,75

            double einstrahlungDiffusAnListe;

            // The branches agree at their bounds: at kt 0.35, 1 − 0.249·0.35 = 0.913 and 1.557 −
            // 1.84·0.35 = 0.913; at kt 0.75 the middle line gives 0.177, the same as the upper
            // constant. Example: kt 0.5 gives 0.637, so global 325 yields diffuse 207.
            if (klarheitsindex <= 0.35)
            {
                einstrahlungDiffusAnListe = einstrahlungGlobal * (1 - 0.249 * klarheitsindex);
            }
            else if (klarheitsindex > 0.35 && klarheitsindex <= 0.75)
            {
                einstrahlungDiffusAnListe = einstrahlungGlobal * (1.557 - 1.84 * klarheitsindex);
            }
            else
            {
                // With zero extraterrestrial irradiance, kt is infinite for positive global or NaN
                // for zero global. Either case fails both comparisons and lands here, giving
                // 0.177·global or 0.
                einstrahlungDiffusAnListe = einstrahlungGlobal * einstrahlungMax;
            }

            // The clamps hold the result between 0 and global, so the caller's direct part, global
            // minus diffuse, is not negative.
            if (einstrahlungDiffusAnListe < 0)//Böse, das funktioniert nicht besser
            {
                einstrahlungDiffusAnListe = 0;
            }

            if (einstrahlungDiffusAnListe > einstrahlungGlobal)
            {
                einstrahlungDiffusAnListe = einstrahlungGlobal;
            }

            return einstrahlungDiffusAnListe;
        }
    }
}

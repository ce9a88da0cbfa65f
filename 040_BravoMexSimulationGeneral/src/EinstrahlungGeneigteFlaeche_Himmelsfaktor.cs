/*
 * Converts horizontal direct and diffuse irradiance into irradiance on a tilted surface for each
 * step. The cosine of the incidence angle gives a beam ratio, koeffRb, against the horizontal. An
 * anisotropy index splits the diffuse value into a share that follows the beam and a sky share
 * weighted by tilt and a brightening factor. Ground reflection uses a monthly albedo table. All
 * angles go straight into Math.Sin and Math.Cos, so they must be in radians.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class EinstrahlungGeneigteFlaeche_Himmelsfaktor : Component
    {
        public ParameterArray<double> albedo;

        public Port<double> aufstellwinkelKollektorIn;
        public Port<double> azimutKollektorIn;
        public Port<double> hoehenWinkelSonneIn;
        public Port<double> azimutSonneIn;
        public AveragePort einstrahlungExtrateristischIn;
        public AveragePort einstrahlungDiffusHorizontalIn;
        public AveragePort einstrahlungDirektHorizontalIn;

        public AveragePort einstrahlungAnisotropOut;
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungBruttoOut;
        public AveragePort cosEinfallsWinkelOut;

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EinstrahlungGeneigteFlaeche_Himmelsfaktor(string name, SimulationInfo info)
            : base(name, info)
        {
            albedo = new ParameterArray<double>(this, "Tabelle_Albedo");

            aufstellwinkelKollektorIn = new Port<double>(this, "Aufstellwinkel_Flaechennormal_Tilted", info, Contexts.Angle, PortClassification.Input);
            azimutKollektorIn = new Port<double>(this, "Azimut_Tilted", info, Contexts.Angle, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, "Hoehenwinkel_Sonne", info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new Port<double>(this, "Azimut_Sonne", info, Contexts.Angle, PortClassification.Input);
            einstrahlungExtrateristischIn = new AveragePort(this, "Einstrahlung_Extrateristisch_Horizontal", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDirektHorizontalIn = new AveragePort(this, "Einstrahlung_Direkt_Horizontal", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDiffusHorizontalIn = new AveragePort(this, "Einstrahlung_Diffuse_Horizontal", info, Contexts.Radiation, PortClassification.Input);

            einstrahlungIsotropOut = new AveragePort(this, "Einstrahlung_Diffuse_Tilted", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, "Einstrahlung_Direkt_Tilted", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, "Einstrahlung_Global_Tilted", info, Contexts.Radiation, PortClassification.Output);
            cosEinfallsWinkelOut = new AveragePort(this, "Einfallswinkel_Tilted", info, Contexts.Angle, PortClassification.Output);

        }

        #endregion Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // All seven inputs must carry a new value for this step; otherwise the step is
            // NotReady and no output is written.
            if (!azimutSonneIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !einstrahlungExtrateristischIn.NewValueAvailable || !einstrahlungDiffusHorizontalIn.NewValueAvailable || !einstrahlungDirektHorizontalIn.NewValueAvailable || !aufstellwinkelKollektorIn.NewValueAvailable || !azimutKollektorIn.NewValueAvailable)
                return SimulationStatus.NotReady; //benötigte Inputwerte nicht verfügbar, Simulation nicht bereit

            double azimutSonne = azimutSonneIn.NewValue;
            double hoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
            double einstrahlungExtra = einstrahlungExtrateristischIn.NewValue;
            double einstrahlungDiff = einstrahlungDiffusHorizontalIn.NewValue;
            double einstrahlungDirekt = einstrahlungDirektHorizontalIn.NewValue;
            double aufstellwinkelKol = aufstellwinkelKollektorIn.NewValue;
            double azimutKol = azimutKollektorIn.NewValue;

            // Without this exit, faktorHimmel would take the square root of 0/0 and every output
            // would become NaN. With no radiation the outputs are zero and the cosine output is 1.
            if (einstrahlungDiff == 0 && einstrahlungDirekt == 0)
            {
                einstrahlungAnisotropOut.NewValue = 0;
                einstrahlungIsotropOut.NewValue = 0;
                einstrahlungBruttoOut.NewValue = 0;
                cosEinfallsWinkelOut.NewValue = 1;
                return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
            }

            // For a horizontal surface the first term vanishes and cos(0) = 1, so the result is
            // simply the sine of the sun altitude.
            double cosEinfallswinkelDirekt = -1 * Math.Cos(hoehenWinkelSonne) * Math.Sin(aufstellwinkelKol) * Math.Cos(azimutSonne - azimutKol) + Math.Sin(hoehenWinkelSonne) * Math.Cos(aufstellwinkelKol);
            // COS um 180° gedreht, sonst stimmt der Einfallswinkel nicht.

            cosEinfallsWinkelOut.NewValue = cosEinfallswinkelDirekt;

            double koeffRb; //Direkteinstrahlung auf die Schräge reduziert auf die Horizontale
            // Below 0.01 the sun is behind or grazing the surface, so no beam is counted. The
            // zero-altitude branch avoids dividing by a zero sine. On a horizontal surface the
            // cosine equals sin(altitude), so koeffRb = 1.
            if (cosEinfallswinkelDirekt < 0.01) { koeffRb = 0; }
            else
                if (hoehenWinkelSonne != 0)
                {
                    koeffRb = cosEinfallswinkelDirekt / Math.Sin(hoehenWinkelSonne);
                }
                else
                {
                    koeffRb = 0;
                }

            // With the sun at the horizon or no extraterrestrial radiation the index is 0, like Rb.
            double anisotropieIndex = (einstrahlungExtra * Math.Sin(hoehenWinkelSonne)) != 0 ? einstrahlungDirekt / (einstrahlungExtra * Math.Sin(hoehenWinkelSonne)) : 0; //Anteil der Direkteinstrahlung an der extraterrestrischen Einstrahlung

            // The albedo table is indexed with the month of the step midpoint minus one, so a
            // month numbered from 1 selects entry 0.
            double faktorAlbedo = albedo.Value[info.MonthOfYear(info.SimulationTime + info.StepSize / 2) - 1];
            // The term scales with the square root of the direct share of the total; for a
            // horizontal surface the sine term is 0, so the factor is 1.
            double faktorHimmel = 1 + Math.Pow(Math.Sin(aufstellwinkelKol / 2), 3) * Math.Sqrt(einstrahlungDirekt / (einstrahlungDiff + einstrahlungDirekt));

            #region ISOTROP
            // The sky share, (1 − index), is scaled by the view factor (1 + cos tilt)/2 and by
            // faktorHimmel. Example for a vertical surface with equal direct and diffuse:
            // sin(45°)³ ≈ 0.354 times √0.5 ≈ 0.707 gives faktorHimmel ≈ 1.25, and the view factor
            // is 0.5.
            double isotropDiffus = einstrahlungDiff * ((1 - anisotropieIndex) * (1 + Math.Cos(aufstellwinkelKol)) / 2) * faktorHimmel;
            // Ground reflection is global horizontal times albedo times (1 − cos tilt)/2. This is
            // 0 for a horizontal surface and half for a vertical one.
            double isotropBoden = (einstrahlungDiff + einstrahlungDirekt) * faktorAlbedo * (1 - Math.Cos(aufstellwinkelKol)) / 2;

            #endregion ISOTROP

            #region ANISOTROP

            double anisotropDirekt = einstrahlungDirekt * koeffRb;
            // Example index: direct 400, extraterrestrial 1400 and sine 0.5 give 400/700 ≈ 0.57.
            // So 57% of the diffuse value is scaled by koeffRb like the beam.
            double anisotropDiffus = einstrahlungDiff * anisotropieIndex * koeffRb;

            #endregion ANISOTROP

            // Check for a horizontal surface: koeffRb = 1 and the view factors are 1 and 0, so the
            // outputs add back up to direct plus diffuse.
            double anisotrop = anisotropDiffus + anisotropDirekt;
            double isotrop = isotropBoden + isotropDiffus;

            // The beam-following sum is written to the port named Einstrahlung_Direkt_Tilted, and
            // the sky plus ground sum to Einstrahlung_Diffuse_Tilted.
            einstrahlungAnisotropOut.NewValue = anisotrop;
            einstrahlungIsotropOut.NewValue = isotrop;
            einstrahlungBruttoOut.NewValue = anisotrop + isotrop;

            return SimulationStatus.Ready; //Simulation abgeschlossen, bereit für den nächsten Zeitschritt
        }
    }
}

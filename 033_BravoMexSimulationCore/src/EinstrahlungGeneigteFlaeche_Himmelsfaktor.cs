/*
 * Computes irradiance on a tilted, oriented plane from horizontal direct and diffuse irradiance,
 * with a horizon brightening factor on the isotropic sky part. SimulateTimeStep waits until all
 * seven inputs have new values. It then derives the incidence cosine and the beam ratio rb, and
 * splits diffuse irradiance with an anisotropy index. The outputs are anisotropic, isotropic and
 * total mean irradiance, with no energy outputs. Albedo is read by month at the middle of the
 * step.
 */
using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Berechnet die Einstrahlung auf einer geneigten Fläche mit dem anisotropen Modell von Klucher.
    /// </summary>
    public class EinstrahlungGeneigteFlaeche_Himmelsfaktor : Component
    {
        /// <summary>
        /// Albedo values indexed by month of the year; the lookup needs at least as many entries as
        /// the highest month number.
        /// </summary>
        public ParameterArray<double> albedo;
        public Port<double> aufstellwinkelKollektorIn;
        public Port<double> azimutKollektorIn;
        public Port<double> hoehenWinkelSonneIn;
        public Port<double> azimutSonneIn;

        public AveragePort einstrahlungExtrateristischIn;
        public AveragePort einstrahlungDiffusHorizontalIn;
        public AveragePort einstrahlungDirektHorizontalIn;

        /// <summary>
        /// Beam plus circumsolar diffuse on the tilted plane.
        /// </summary>
        public AveragePort einstrahlungAnisotropOut;
        /// <summary>
        /// Horizon-brightened isotropic sky diffuse plus ground reflection.
        /// </summary>
        public AveragePort einstrahlungIsotropOut;
        public AveragePort einstrahlungBruttoOut;
        /// <summary>
        /// Cosine of the angle of incidence, reported as 1 when there is no horizontal irradiance.
        /// </summary>
        public AveragePort cosEinfallsWinkelOut;

        public EinstrahlungGeneigteFlaeche_Himmelsfaktor(string name, SimulationInfo info)
            : base(name, info)
        {
            albedo = new ParameterArray<double>(this, nameof(albedo));

            aufstellwinkelKollektorIn = new Port<double>(this, nameof(aufstellwinkelKollektorIn), info, Contexts.Angle, PortClassification.Input);
            azimutKollektorIn = new Port<double>(this, nameof(azimutKollektorIn), info, Contexts.Angle, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, nameof(hoehenWinkelSonneIn), info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new Port<double>(this, nameof(azimutSonneIn), info, Contexts.Angle, PortClassification.Input);

            einstrahlungExtrateristischIn = new AveragePort(this, nameof(einstrahlungExtrateristischIn), info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDirektHorizontalIn = new AveragePort(this, nameof(einstrahlungDirektHorizontalIn), info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDiffusHorizontalIn = new AveragePort(this, nameof(einstrahlungDiffusHorizontalIn), info, Contexts.Radiation, PortClassification.Input);

            einstrahlungIsotropOut = new AveragePort(this, nameof(einstrahlungIsotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, nameof(einstrahlungAnisotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, nameof(einstrahlungBruttoOut), info, Contexts.Radiation, PortClassification.Output);
            cosEinfallsWinkelOut = new AveragePort(this, nameof(cosEinfallsWinkelOut), info, Contexts.Angle, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Returns Waiting, with no output written, until every input has a new value for this
            // step.
            if (!azimutSonneIn.NewValueAvailable
                || !hoehenWinkelSonneIn.NewValueAvailable
                || !einstrahlungExtrateristischIn.NewValueAvailable
                || !einstrahlungDiffusHorizontalIn.NewValueAvailable
                || !einstrahlungDirektHorizontalIn.NewValueAvailable
                || !aufstellwinkelKollektorIn.NewValueAvailable
                || !azimutKollektorIn.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }
            double azimutSonne = azimutSonneIn.NewValue;
            double hoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
            double einstrahlungExtraterristisch = einstrahlungExtrateristischIn.NewValue;
            double einstrahlungDiffusHorizontal = einstrahlungDiffusHorizontalIn.NewValue;
            double einstrahlungDirektHorizontal = einstrahlungDirektHorizontalIn.NewValue;
            double aufstellwinkelKollektor = aufstellwinkelKollektorIn.NewValue;
            double azimutKollektor = azimutKollektorIn.NewValue;

            // Only exact zeros for both horizontal parts take this path. Skipping here also keeps
            // the denominator in the factor f below from being a zero sum of two zero inputs.
            if (einstrahlungDiffusHorizontal == 0d && einstrahlungDirektHorizontal == 0d)
            {
                einstrahlungAnisotropOut.NewValue = 0d;
                einstrahlungIsotropOut.NewValue = 0d;
                einstrahlungBruttoOut.NewValue = 0d;
                cosEinfallsWinkelOut.NewValue = 1d;
                return SimulationStatus.Success;
            }

            // Here the azimuth term is subtracted without an added π. So with equal sun and
            // collector azimuth, altitude 30° and tilt 30°, it gives −0.433 + 0.433 = 0, and with
            // azimuths π apart it gives 0.866.
            double cosEinfallsWinkel = (-1d) * Math.Cos(hoehenWinkelSonne) * Math.Sin(aufstellwinkelKollektor) * Math.Cos(azimutSonne - azimutKollektor) + Math.Sin(hoehenWinkelSonne) * Math.Cos(aufstellwinkelKollektor);
            cosEinfallsWinkelOut.NewValue = cosEinfallsWinkel;

            double rb;
            // Cosines below 0.01 give rb 0, which drops beam and circumsolar parts. Zero altitude
            // also gives 0 instead of dividing by zero. Example: cosθ 0.866 at altitude 30° gives
            // rb 1.732.
            if (cosEinfallsWinkel < 0.01d)
            {
                rb = 0d;
            }
            else
            {
                if (hoehenWinkelSonne != 0d)
                {
                    rb = cosEinfallsWinkel / Math.Sin(hoehenWinkelSonne);
                }
                else
                {
                    rb = 0d;
                }
            }
            // With the sun at or below the horizon, or no extraterrestrial irradiance, the index is
            // zero and all diffuse irradiance is treated as isotropic.
            double einstrahlungKlarheitsindex = 0d;
            if (einstrahlungExtraterristisch > 0d && Math.Sin(hoehenWinkelSonne) > 0d)
            {
                // Example: direct 500, extraterrestrial 1300 and altitude 30° give 500 /
                // (1300·0.5) = 0.769, so 76.9% of the diffuse part goes to the circumsolar share.
                einstrahlungKlarheitsindex = einstrahlungDirektHorizontal / (einstrahlungExtraterristisch * Math.Sin(hoehenWinkelSonne));
            }

            double einstrahlungDiffusReflektiert, einstrahlungAnisotrop, einstrahlungDirektAnisotrop;

            // Takes the month at the middle of the step; the −1 turns the month number into an
            // array index.
            double albedoWert = albedo.Value[info.MonthOfYear(info.SimulationTime + info.StepSize / 2d) - 1];
            // Horizon brightening factor: f = 1 + sqrt(direct / global) * sin³(tilt / 2). It is 1
            // under fully diffuse sky and for a horizontal collector. Example: direct 600, global
            // 800, tilt 60° gives f = 1 + 0.866 * 0.125 = 1.108.
            double f = 1 + Math.Sqrt(einstrahlungDirektHorizontal / (einstrahlungDiffusHorizontal + einstrahlungDirektHorizontal)) * Math.Pow(Math.Sin(aufstellwinkelKollektor / 2), 3);

            // Only the (1 − index) share is brightened by f. Example: diffuse 200, index 0.769,
            // tilt 30° and f 1.0 give 200·0.231·0.933 ≈ 43.1.
            double einstrahlungDiffusIsotropHim = einstrahlungDiffusHorizontal * ((1 - einstrahlungKlarheitsindex) * (1 + Math.Cos(aufstellwinkelKollektor)) / 2) * f;
            // Ground reflection is global horizontal times albedo times (1 − cos β)/2, and is zero
            // for a horizontal plane.
            einstrahlungDiffusReflektiert = (einstrahlungDiffusHorizontal + einstrahlungDirektHorizontal) * albedoWert * (1 - Math.Cos(aufstellwinkelKollektor)) / 2;

            einstrahlungDirektAnisotrop = einstrahlungDirektHorizontal * rb;
            // The circumsolar share scales with the same rb as the beam, so it also vanishes when
            // the sun is behind the plane.
            einstrahlungAnisotrop = einstrahlungDiffusHorizontal * einstrahlungKlarheitsindex * rb;

            double einstrahlungBruttoAnisotrop = einstrahlungDirektAnisotrop + einstrahlungAnisotrop;
            // The total adds the anisotropic and isotropic sums; reflection is counted only inside
            // the isotropic part.
            double einstrahlungBruttoIsotrop = einstrahlungDiffusIsotropHim + einstrahlungDiffusReflektiert;

            einstrahlungAnisotropOut.NewValue = einstrahlungBruttoAnisotrop;
            einstrahlungIsotropOut.NewValue = einstrahlungBruttoIsotrop;
            einstrahlungBruttoOut.NewValue = einstrahlungBruttoAnisotrop + einstrahlungBruttoIsotrop;

            return SimulationStatus.Success;
        }
    }
}

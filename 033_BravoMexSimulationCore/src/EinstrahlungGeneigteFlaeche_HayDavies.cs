/*
 * Splits horizontal direct and diffuse irradiance into the parts that reach a tilted, oriented
 * collector, and reports them as mean power and as energy per step. Each step, SimulateTimeStep
 * waits until all seven inputs have new values. It then computes the cosine of the angle of
 * incidence and the beam ratio rb, weights the diffuse part with an anisotropy index, and adds
 * ground reflection using the albedo for the current month. Initialise must run before the first
 * step, because it sizes the albedo parameter to twelve monthly values that SimulateTimeStep
 * indexes by month.
 */
using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Berechnet die Einstrahlung auf einer geneigten Fläche mit dem anisotropen Modell von Hay/Davis.
    /// </summary>
    public class EinstrahlungGeneigteFlaeche_HayDavies : Component
    {
        /// <summary>
        /// Zeitabhängiger Reflektionskoeffizient des Hintergrundes.
        /// </summary>
        public ParameterArray<double> albedo;
        /// <summary>
        /// Aufstellwinkel des Kollektors gegen Boden. Winkel muss im Bogenmaß angegeben werden.
        /// </summary>
        public Port<double> aufstellWinkelKollektorIn;
        /// <summary>
        /// Orientierung des Kollektors gegen Norden. Der Gederangle ist im Bogenmaß.
        /// Osten: pi/2, Süden: pi, Westen: 3/2*pi, Norden 2*pi.
        /// </summary>
        public Port<double> azimutKollektorIn;
        /// <summary>
        /// Akutuelle Höhe der Sonne im Bogenmaß.
        /// </summary>
        public Port<double> hoehenWinkelSonneIn;
        /// <summary>
        /// Akutuler Azimut der Sonne im Bogenmaß.
        /// </summary>
        public Port<double> azimutSonneIn;

        /// <summary>
        /// Eingehene extratrestische Sonneinstrahlung.
        /// </summary>
        public AveragePort einstrahlungExtrateristischIn;
        /// <summary>
        /// Eingehende diffuse Einstrahlung auf horizontaler Fläche.
        /// </summary>
        public AveragePort einstrahlungDiffusHorizontalIn;
        /// <summary>
        /// Eingehende direkte Einstrahlung auf horizontaler Fläche.
        /// </summary>
        public AveragePort einstrahlungDirektHorizontalIn;

        /// <summary>
        /// Einfallende anisotrope Strahlung.
        /// </summary>
        public AveragePort einstrahlungAnisotropOut;
        /// <summary>
        /// Einfallende isotrope Strahlung.
        /// </summary>
        public AveragePort einstrahlungIsotropOut;
        /// <summary>
        /// Ground-reflected part only. It is also contained in einstrahlungIsotropOut, and the
        /// total adds it only once, through that isotropic sum.
        /// </summary>
        public AveragePort einstrahlungReflektiert;
        /// <summary>
        /// Gesamteinstrahlung in die geneigte Fläche (isotrop + anisotrop).
        /// </summary>
        public AveragePort einstrahlungBruttoOut;
        /// <summary>
        /// Energy per step: the total tilted irradiance multiplied by info.StepSize. It is written
        /// as zero in the dark case.
        /// </summary>
        public SumPort strahlungsEnergieBruttoOut;
        public SumPort strahlungsEnergieBruttoOutIsotrop;
        public SumPort strahlungsEnergieBruttoOutAnisotrop;
        /// <summary>
        /// Energy of the sky diffuse on the tilted plane computed as fully isotropic, without the
        /// anisotropy split and without ground reflection. So it is not the same quantity as
        /// strahlungsEnergieBruttoOutIsotrop.
        /// </summary>
        public SumPort strahlungsEnergieBruttoOutDiffus;
        /// <summary>
        /// Energy of the beam part only (direct times rb). The circumsolar diffuse share is not
        /// included.
        /// </summary>
        public SumPort strahlungsEnergieBruttoOutDirekt;
        /// <summary>
        /// Cosine of the angle of incidence. It is set to 1 when there is no horizontal irradiance
        /// at all.
        /// </summary>
        public AveragePort cosEinfallsWinkelOut;

        public EinstrahlungGeneigteFlaeche_HayDavies(string name, SimulationInfo info)
            : base(name, info)
        {
            // SimulateTimeStep indexes albedo by month, so it depends on Initialise turning this
            // into a twelve-entry array.
            albedo = new ParameterArray<double>(this, nameof(albedo), Contexts.Factor0To1);

            aufstellWinkelKollektorIn = new Port<double>(this, nameof(aufstellWinkelKollektorIn), info, Contexts.Angle, PortClassification.Input);
            azimutKollektorIn = new Port<double>(this, nameof(azimutKollektorIn), info, Contexts.Angle, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, nameof(hoehenWinkelSonneIn), info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new Port<double>(this, nameof(azimutSonneIn), info, Contexts.Angle, PortClassification.Input);
            einstrahlungExtrateristischIn = new AveragePort(this, nameof(einstrahlungExtrateristischIn), info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDirektHorizontalIn = new AveragePort(this, nameof(einstrahlungDirektHorizontalIn), info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDiffusHorizontalIn = new AveragePort(this, nameof(einstrahlungDiffusHorizontalIn), info, Contexts.Radiation, PortClassification.Input);

            einstrahlungIsotropOut = new AveragePort(this, nameof(einstrahlungIsotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, nameof(einstrahlungAnisotropOut), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungReflektiert = new AveragePort(this, nameof(einstrahlungReflektiert), info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, nameof(einstrahlungBruttoOut), info, Contexts.Radiation, PortClassification.Output);

            strahlungsEnergieBruttoOut = new SumPort(this, nameof(strahlungsEnergieBruttoOut), info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutIsotrop = new SumPort(this, nameof(strahlungsEnergieBruttoOutIsotrop), info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutAnisotrop = new SumPort(this, nameof(strahlungsEnergieBruttoOutAnisotrop), info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutDiffus = new SumPort(this, nameof(strahlungsEnergieBruttoOutDiffus), info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutDirekt = new SumPort(this, nameof(strahlungsEnergieBruttoOutDirekt), info, Contexts.RadiationEnergy, PortClassification.Output);

            cosEinfallsWinkelOut = new AveragePort(this, nameof(cosEinfallsWinkelOut), info, Contexts.Angle, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Returns Waiting, with no output written, while any of the seven inputs lacks a new
            // value for this step; geometry and irradiance must come from the same step.
            if (!azimutSonneIn.NewValueAvailable
                || !hoehenWinkelSonneIn.NewValueAvailable
                || !einstrahlungExtrateristischIn.NewValueAvailable
                || !einstrahlungDiffusHorizontalIn.NewValueAvailable
                || !einstrahlungDirektHorizontalIn.NewValueAvailable
                || !aufstellWinkelKollektorIn.NewValueAvailable
                || !azimutKollektorIn.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }
            double azimutSonne = azimutSonneIn.NewValue;
            double hoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
            double einstrahlungExtraterristisch = einstrahlungExtrateristischIn.NewValue;
            double einstrahlungDiffusHorizontal = einstrahlungDiffusHorizontalIn.NewValue;
            double einstrahlungDirektHorizontal = einstrahlungDirektHorizontalIn.NewValue;
            double aufstellWinkelKollektor = aufstellWinkelKollektorIn.NewValue;
            double azimutKollektor = azimutKollektorIn.NewValue;

            // Only exact zeros for both horizontal parts take this path. It then skips the
            // geometry, rb, the index and the albedo lookup, and writes zero to every output.
            if (einstrahlungDiffusHorizontal == 0d && einstrahlungDirektHorizontal == 0d)
            {
                einstrahlungAnisotropOut.NewValue = 0d;
                einstrahlungIsotropOut.NewValue = 0d;
                einstrahlungReflektiert.NewValue = 0d;
                einstrahlungBruttoOut.NewValue = 0d;

                strahlungsEnergieBruttoOut.NewValue = 0d;
                strahlungsEnergieBruttoOutIsotrop.NewValue = 0d;
                strahlungsEnergieBruttoOutAnisotrop.NewValue = 0d;
                strahlungsEnergieBruttoOutDiffus.NewValue = 0d;
                strahlungsEnergieBruttoOutDirekt.NewValue = 0d;

                cosEinfallsWinkelOut.NewValue = 1d;

                return SimulationStatus.Success;
            }

            // Adding π inverts the azimuth term, so this is cos(h)·sin(β)·cos(azS − azK) +
            // sin(h)·cos(β). Example: altitude 30°, tilt 30°, sun azimuth equal to collector
            // azimuth gives 0.866·0.5·1 + 0.5·0.866 = 0.866.
            double cosEinfallsWinkel = (-1d) * Math.Cos(hoehenWinkelSonne) * Math.Sin(aufstellWinkelKollektor) * Math.Cos(azimutSonne - azimutKollektor + Math.PI) + Math.Sin(hoehenWinkelSonne) * Math.Cos(aufstellWinkelKollektor);
            cosEinfallsWinkelOut.NewValue = cosEinfallsWinkel;

            double rb;
            // Incidence cosines below 0.01 give rb 0, so no beam or circumsolar part is added when
            // the sun is behind or grazing the plane. Example: cosθ 0.866 at altitude 30° gives rb
            // = 0.866 / 0.5 = 1.732.
            if (cosEinfallsWinkel < 0.01d)
            {
                rb = 0d;
            }
            else
            {
                // A zero altitude would divide by zero, so rb is forced to 0 there.
                if (hoehenWinkelSonne != 0d)
                {
                    rb = cosEinfallsWinkel / Math.Sin(hoehenWinkelSonne);
                }
                else
                {
                    rb = 0d;
                }
            }
            // Anisotropy index: horizontal direct irradiance relative to extraterrestrial
            // irradiance on the horizontal. It weights how much of the diffuse part is treated as
            // circumsolar (with rb) rather than isotropic. With the sun at or below the horizon, or
            // no extraterrestrial irradiance, it is zero and all diffuse irradiance is isotropic.
            double einstrahlungKlarheitsindex = 0d;
            if (einstrahlungExtraterristisch > 0d && Math.Sin(hoehenWinkelSonne) > 0d)
            {
                einstrahlungKlarheitsindex = einstrahlungDirektHorizontal / (einstrahlungExtraterristisch * Math.Sin(hoehenWinkelSonne));
            }
            double einstrahlungDiffusReflektiert, einstrahlungAnisotrop, einstrahlungDirektAnisotrop, einstrahlungDiffusDirekt;

            // Takes the month at the middle of the step; the −1 turns the month number into an
            // index into the twelve monthly albedo values. The half step is truncated to whole
            // units before it is added.
            var albedoWert = albedo.Value[info.MonthOfYear(info.SimulationTime + (int)(info.StepSize / 2)) - 1];

            // Isotropic sky share: the (1 − index) part of the diffuse irradiance, scaled by the
            // sky view factor (1 + cos β)/2. Example: diffuse 200, index 0.769, tilt 30° gives
            // 200·0.231·0.933 ≈ 43.1.
            einstrahlungDiffusDirekt = einstrahlungDiffusHorizontal * ((1 - einstrahlungKlarheitsindex) * (1 + Math.Cos(aufstellWinkelKollektor)) / 2);
            double einstrahlungDiffus = einstrahlungDiffusHorizontal * (1 + Math.Cos(aufstellWinkelKollektor)) / 2;
            // Ground reflection uses global horizontal irradiance and the ground view factor (1 −
            // cos β)/2. Example: 700 global, albedo 0.2, tilt 30° gives 700·0.2·0.067 ≈ 9.4. A
            // horizontal collector gets none.
            einstrahlungDiffusReflektiert = (einstrahlungDiffusHorizontal + einstrahlungDirektHorizontal) * albedoWert * (1 - Math.Cos(aufstellWinkelKollektor)) / 2;
            // Beam on the plane is direct horizontal times rb; the circumsolar share on the next
            // line scales by rb in the same way. Example: direct 500, diffuse 200,
            // extraterrestrial 1300, altitude 30°: index 0.769, beam 866 and circumsolar 266.4, so
            // anisotropic is about 1132.
            einstrahlungDirektAnisotrop = einstrahlungDirektHorizontal * rb;
            einstrahlungAnisotrop = einstrahlungDiffusHorizontal * einstrahlungKlarheitsindex * rb;

            double einstrahlungBruttoAnisotrop = einstrahlungDirektAnisotrop + einstrahlungAnisotrop;
            double einstrahlungBruttoIsotrop = einstrahlungDiffusDirekt + einstrahlungDiffusReflektiert;

            einstrahlungAnisotropOut.NewValue = einstrahlungBruttoAnisotrop;
            einstrahlungIsotropOut.NewValue = einstrahlungBruttoIsotrop;
            einstrahlungReflektiert.NewValue = einstrahlungDiffusReflektiert;
            einstrahlungBruttoOut.NewValue = einstrahlungBruttoAnisotrop + einstrahlungBruttoIsotrop;

            // Energies are mean power multiplied by info.StepSize. In the example above, the total
            // of about 1185 (1132 + 43 + 9.4) becomes 1185·StepSize.
            strahlungsEnergieBruttoOut.NewValue = (einstrahlungBruttoAnisotrop + einstrahlungBruttoIsotrop) * info.StepSize;
            strahlungsEnergieBruttoOutIsotrop.NewValue = einstrahlungBruttoIsotrop * info.StepSize;
            strahlungsEnergieBruttoOutAnisotrop.NewValue = einstrahlungBruttoAnisotrop * info.StepSize;
            strahlungsEnergieBruttoOutDiffus.NewValue = einstrahlungDiffus * info.StepSize;
            strahlungsEnergieBruttoOutDirekt.NewValue = einstrahlungDirektAnisotrop * info.StepSize;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// The base initialisation runs first, then albedo is set up as a twelve-month array. The
        /// month lookup in SimulateTimeStep expects it to have this shape.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
            albedo.Initialise12MonthArray();
        }
    }
}

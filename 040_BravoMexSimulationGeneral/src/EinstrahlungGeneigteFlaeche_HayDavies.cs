using System;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Einstrahlung Neigungswinkel
    /// </summary>
    public class EinstrahlungGeneigteFlaeche_HayDavies : Component
    {
        /// <summary>
        /// Albedo in Monatswerten für Globalstrahlung
        /// </summary>
        public ParameterArray<double> albedo;

        /// <summary>
        /// Aufstellwinkelkollektor [rad]
        /// </summary>
        public Port<double> aufstellWinkelKollektorIn;

        /// <summary>
        /// Azimutwinkel Kollektor [rad]
        /// </summary>
        public Port<double> azimutKollektorIn;

        /// <summary>
        /// Höhenwinkel Sonne [rad]
        /// </summary>
        public Port<double> hoehenWinkelSonneIn;

        /// <summary>
        /// Azimutwinkel Sonne
        /// </summary>
        public Port<double> azimutSonneIn;

        /// <summary>
        /// Extraterristische Einstrahlung
        /// </summary>
        public AveragePort einstrahlungExtrateristischIn;

        /// <summary>
        /// Einstrahlung Diffus Horizontal
        /// </summary>
        public AveragePort einstrahlungDiffusHorizontalIn;

        /// <summary>
        /// Einstrahlung Direkt Horizontal
        /// </summary>
        public AveragePort einstrahlungDirektHorizontalIn;

        /// <summary>
        /// Gesamtstrahlung auf der geneigten Fläche durch Anisotrope Einstrahlung
        /// [W/m²]
        /// </summary>
        public AveragePort einstrahlungAnisotropOut;

        /// <summary>
        /// Gesamtstrahlung auf der geneigten Fläche durch Isotrope Einstrahlung
        /// [W/m²]
        /// </summary>
        public AveragePort einstrahlungIsotropOut;

        /// <summary>
        /// Gesamtstrahlung auf der geneigten Fläche durch Reflexion
        /// [W/m²]
        /// </summary>
        public AveragePort einstrahlungReflektiert;

        /// <summary>
        /// Gesamtstrahlung auf der geneigten Fläche
        /// [W/m²]
        /// </summary>
        public AveragePort einstrahlungBruttoOut;

        /// <summary>
        /// Gesamtstrahlungsenergie auf der geneigten Fläche
        /// [W/m²] * PS
        /// </summary>
        public SumPort strahlungsEnergieBruttoOut;

        /// <summary>
        /// Gesamtstrahlungsenergie auf der geneigten Fläche aus Isotrope Diffuse Einstrahlung
        /// [W/m²] * PS
        /// </summary>
        public SumPort strahlungsEnergieBruttoOutIsotrop;

        /// <summary>
        /// Gesamtstrahlungsenergie auf der geneigten Fläche aus Anisotrope Diffuse Einstrahlung
        /// [W/m²] * PS
        /// </summary>
        public SumPort strahlungsEnergieBruttoOutAnisotrop;

        /// <summary>
        /// Gesamtstrahlungsenergie auf der geneigten Fläche aus Diffuser Einstrahlung
        /// [W/m²] * PS
        /// </summary>
        public SumPort strahlungsEnergieBruttoOutDiffus;

        /// <summary>
        /// Gesamtstrahlungsenergie auf der geneigten Fläche aus Direkter Enstrahlung
        /// [W/m²] * PS
        /// </summary>
        public SumPort strahlungsEnergieBruttoOutDirekt;

        /// <summary>
        /// Cos des Winkels der Enstrahlung auf die geneigte Fläche
        /// </summary>
        public AveragePort cosEinfallsWinkelOut;

        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="name"></param>
        /// <param name="info"></param>
        public EinstrahlungGeneigteFlaeche_HayDavies(string name, SimulationInfo info) : base(name, info)
        {
            // Albedo holds twelve monthly values; Initialise fills or checks the 12-month layout
            // before any step reads it by month index.
            albedo = new ParameterArray<double>(this, "albedo", Contexts.Factor0To1);
            aufstellWinkelKollektorIn = new Port<double>(this, "aufstellWinkelKollektorIn", info, Contexts.Angle, PortClassification.Input);
            azimutKollektorIn = new Port<double>(this, "azimutKollektorIn", info, Contexts.Angle, PortClassification.Input);
            hoehenWinkelSonneIn = new Port<double>(this, "hoehenWinkelSonneIn", info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new Port<double>(this, "azimutSonneIn", info, Contexts.Angle, PortClassification.Input);
            einstrahlungExtrateristischIn = new AveragePort(this, "einstrahlungExtrateristischIn", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDirektHorizontalIn = new AveragePort(this, "einstrahlungDirektHorizontalIn", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungDiffusHorizontalIn = new AveragePort(this, "einstrahlungDiffusHorizontalIn", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungIsotropOut = new AveragePort(this, "einstrahlungIsotropOut", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungAnisotropOut = new AveragePort(this, "einstrahlungAnisotropOut", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungReflektiert = new AveragePort(this, "einstrahlungReflektiert", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungBruttoOut = new AveragePort(this, "einstrahlungBruttoOut", info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutIsotrop = new SumPort(this, "strahlungsEnergieBruttoOutIsotrop", info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutAnisotrop = new SumPort(this, "strahlungsEnergieBruttoOutAnisotrop", info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutDiffus = new SumPort(this, "strahlungsEnergieBruttoOutDiffus", info, Contexts.RadiationEnergy, PortClassification.Output);
            strahlungsEnergieBruttoOutDirekt = new SumPort(this, "strahlungsEnergieBruttoOutDirekt", info, Contexts.RadiationEnergy, PortClassification.Output);
            cosEinfallsWinkelOut = new AveragePort(this, "cosEinfallsWinkelOut", info, Contexts.Angle, PortClassification.Output);
        }

        /// <summary>
        /// One simulation step
        /// </summary>
        /// <param name="requestedStepSize">requested step size</param>
        /// <param name="requestedNextStepSize">requested next step size</param>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // All seven inputs must carry a new value in the same step; if any is missing the
            // component returns Waiting and writes no outputs, so a partial set is never mixed
            // with old values.
            if (azimutSonneIn.NewValueAvailable && hoehenWinkelSonneIn.NewValueAvailable && einstrahlungExtrateristischIn.NewValueAvailable && einstrahlungDiffusHorizontalIn.NewValueAvailable && einstrahlungDirektHorizontalIn.NewValueAvailable && aufstellWinkelKollektorIn.NewValueAvailable && azimutKollektorIn.NewValueAvailable)
            {
                double azimutSonne = azimutSonneIn.NewValue;
                double hoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
                double einstrahlungExtraterristisch = einstrahlungExtrateristischIn.NewValue;
                double einstrahlungDiffusHorizontal = einstrahlungDiffusHorizontalIn.NewValue;
                double einstrahlungDirektHorizontal = einstrahlungDirektHorizontalIn.NewValue;
                double aufstellWinkelKollektor = aufstellWinkelKollektorIn.NewValue;
                double azimutKollektor = azimutKollektorIn.NewValue;

                // Keine Einstrahlung
                if (einstrahlungDiffusHorizontal == 0 && einstrahlungDirektHorizontal == 0)
                {
                    einstrahlungAnisotropOut.NewValue = 0;
                    einstrahlungIsotropOut.NewValue = 0;
                    einstrahlungReflektiert.NewValue = 0;
                    einstrahlungBruttoOut.NewValue = 0;
                    strahlungsEnergieBruttoOut.NewValue = 0;
                    strahlungsEnergieBruttoOutIsotrop.NewValue = 0;
                    strahlungsEnergieBruttoOutAnisotrop.NewValue = 0;
                    strahlungsEnergieBruttoOutDiffus.NewValue = 0;
                    strahlungsEnergieBruttoOutDirekt.NewValue = 0;
                    cosEinfallsWinkelOut.NewValue = 1;
                    return SimulationStatus.Successful;
                }

                // Cosine of the angle of incidence on the tilted plane from sun elevation, tilt
                // and the azimuth difference. Example: sun at 90° elevation gives sin = 1 and cos
                // = 0, so the result is cos(tilt); at 30° tilt that is about 0.866.
                double cosEinfallsWinkel = -1 * Math.Cos(hoehenWinkelSonne) * Math.Sin(aufstellWinkelKollektor) * Math.Cos(azimutSonne - azimutKollektor + Math.PI) + Math.Sin(hoehenWinkelSonne) * Math.Cos(aufstellWinkelKollektor);
                cosEinfallsWinkelOut.NewValue = cosEinfallsWinkel;

                double rb;
                // Below 0.01 the sun is treated as behind or grazing the plane, so beam gain is
                // zero instead of a tiny or negative factor.
                if (cosEinfallsWinkel < 0.01)
                {
                    rb = 0;
                }
                else if (hoehenWinkelSonne != 0)
                {
                    rb = cosEinfallsWinkel / Math.Sin(hoehenWinkelSonne);
                }
                else
                {
                    rb = 0;
                }

                // Ratio of direct horizontal to extraterrestrial irradiance on the horizontal,
                // used to split diffuse into a circumsolar part and an isotropic part. With the
                // sun at or below the horizon (sin(elevation) <= 0) the index is taken as 0.
                double clearSkyIndex = Math.Sin(hoehenWinkelSonne) > 0 ? einstrahlungDirektHorizontal / (einstrahlungExtraterristisch * Math.Sin(hoehenWinkelSonne)) : 0;

                double directE;
                double diffuseE;
                double reflectedE;
                // The month is taken at the middle of the step (time + half the step size), and
                // MonthOfYear is treated as 1-based, hence the -1 for the array index.
                double groundSolarRadiationAlbedo =  this.albedo.Value[this.info.MonthOfYear(this.info.SimulationTime + (int)(this.info.StepSize / 2)) - 1];
                // Isotropic diffuse share (1 - index) scaled by the sky view factor (1 + cos
                // tilt)/2. Example: at 30° tilt the factor is about 0.933.
                diffuseE = einstrahlungDiffusHorizontal * ((1 - clearSkyIndex) * ((1 + Math.Cos(aufstellWinkelKollektor)) / 2));
                // Full diffuse on the tilt with no anisotropic split; it feeds only the diffuse
                // energy sum.
                double diffuseET = einstrahlungDiffusHorizontal * ((1 + Math.Cos(aufstellWinkelKollektor)) / 2);
                // Ground reflection of global horizontal irradiance with ground view factor (1 -
                // cos tilt)/2. Example: 800 W/m² with albedo 0.2 at 30° tilt gives about 800 × 0.2
                // × 0.067 ≈ 10.7 W/m².
                reflectedE = (einstrahlungDiffusHorizontal + einstrahlungDirektHorizontal) * groundSolarRadiationAlbedo * ((1 - Math.Cos(aufstellWinkelKollektor)) / 2);
                directE = einstrahlungDirektHorizontal * rb;
                // The circumsolar part of the diffuse is projected like beam irradiance with rb.
                double anisotropE = einstrahlungDiffusHorizontal * clearSkyIndex * rb;
                // The anisotropic output is beam plus circumsolar; the isotropic output is sky
                // diffuse plus ground reflection. Their sum is the gross value.
                double einstrahlungG = directE + anisotropE;
                double einstrahlungI = diffuseE + reflectedE;
                einstrahlungAnisotropOut.NewValue = einstrahlungG;
                einstrahlungIsotropOut.NewValue = einstrahlungI;
                einstrahlungReflektiert.NewValue = reflectedE;
                einstrahlungBruttoOut.NewValue = einstrahlungG + einstrahlungI;
                // Energy outputs are irradiance times step size in seconds, so the sum ports add
                // up W/m²·s over the run.
                strahlungsEnergieBruttoOut.NewValue = (einstrahlungG + einstrahlungI) * this.info.StepSize;
                strahlungsEnergieBruttoOutIsotrop.NewValue = einstrahlungI * this.info.StepSize;
                strahlungsEnergieBruttoOutAnisotrop.NewValue = einstrahlungG * this.info.StepSize;
                strahlungsEnergieBruttoOutDiffus.NewValue = diffuseET * this.info.StepSize;
                strahlungsEnergieBruttoOutDirekt.NewValue = directE * this.info.StepSize;

                return SimulationStatus.Successful;

            }
            else
            {
                return SimulationStatus.Waiting;
            }
        }

        /// <summary>
        /// One-time initialisation before simulation
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();
            // Must follow base.Initialise so that the parameter values are in place.
            albedo.Initialise12MonthArray();
        }
    }
}

/*
 * Splits measured global horizontal irradiance into diffuse and direct parts with a Skartveit
 * model whose coefficients switch at 35 degrees of elevation. SimulateTimeStep needs all four
 * inputs, outputs zeroes below the horizon, and treats low sun as fully diffuse. Otherwise
 * Skartveit caps the global value at the extraterrestrial horizontal value, forms the clearness
 * index, and passes it through KtKorQuotient and klCoefficient. Global and diffuse are then
 * reduced by the spectral-loss factor, which Initialise clamps into 0..1 before the run, and
 * direct is their difference.
 */
using System;
using BravoMex.Simulation;

namespace BravoMex.Simulation.General
{
    public class EinstrahlungHorizontal_SkartveitHammer : Component
    {
        //Parameter
        public Parameter<Double> verlusteSpektrumsAbweichung;

        //Ports
        public AveragePort einstrahlungIn;
        public AveragePort einstrahlungExtrateristrischIn;
		public AveragePort hoehenWinkelSonneIn;
		public AveragePort azimutSonneIn;
        public AveragePort einstrahlungDiffusOut;
        public AveragePort einstrahlungDirektOut;
        public AveragePort einstrahlungOut;
        public SumPort strahlungsEnergieOut;

        public EinstrahlungHorizontal_SkartveitHammer(string name, SimulationInfo info) : base(name, info)
        {
            verlusteSpektrumsAbweichung = new Parameter<double>(this, "Verluste_Spektrumsabweichung", Contexts.Factor0To1);

            einstrahlungIn = new AveragePort(this, "Einstrahlung_in", info, Contexts.Radiation, PortClassification.Input);
            einstrahlungExtrateristrischIn = new AveragePort(this, "EinstrahlungExtraterristrisch_in", info, Contexts.Radiation, PortClassification.Input);
            hoehenWinkelSonneIn = new AveragePort(this, "HoehenWinkelSonne_in", info, Contexts.Angle, PortClassification.Input);
            azimutSonneIn = new AveragePort(this, "AzimutSonne_in", info, Contexts.Angle, PortClassification.Input);
            
            einstrahlungDirektOut = new AveragePort(this, "EinstrahlungDirekt_out", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungDiffusOut = new AveragePort(this, "EinstrahlungDiffus_out", info, Contexts.Radiation, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, "Einstrahlung_out", info, Contexts.Radiation, PortClassification.Output);            
            strahlungsEnergieOut = new SumPort(this, "StrahlungsenergieSumme_out", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {            
            // All four inputs must carry a new value, otherwise the step reports OutputMissing and
            // writes nothing.
            if (!einstrahlungIn.NewValueAvailable || 
                !einstrahlungExtrateristrischIn.NewValueAvailable || 
                !hoehenWinkelSonneIn.NewValueAvailable ||
                !azimutSonneIn.NewValueAvailable)
                return SimulationStatus.OutputMissing;

            double einstrahlung = einstrahlungIn.NewValue;             // Global horizontal
            double extraterr = einstrahlungExtrateristrischIn.NewValue; // Extraterrestrial
            double sonnenHoehenWinkel = hoehenWinkelSonneIn.NewValue;   // Solarelevationsangle RAD
            double sonnenAzimut = azimutSonneIn.NewValue;                       // Solarazimuthadngle

            double einstrahlungDirekt;
            double einstrahlungDiffus;            

            // A sine below -0.05, about -2.9 degrees, means all zeros. Below 0.08, about 4.6
            // degrees, everything is diffuse.
            double r2 = Math.Sin(sonnenHoehenWinkel);
            if (r2 < -0.05)
            {
                // Sonne unter Horizont
                einstrahlungDiffusOut.NewValue = 0;
                einstrahlungDirektOut.NewValue = 0;
                einstrahlungOut.NewValue = 0;
                strahlungsEnergieOut.NewValue = 0;
                return SimulationStatus.Ready;
            }
            if (r2 < 0.08)
            {
                // Solar height angle smaller than 5 deg
                einstrahlungDiffus = einstrahlung;
            }
            else
            {
                // Skartveit can lower einstrahlung through the reference, so the global and energy
                // outputs use the capped value.
                einstrahlungDiffus = Skartveit(r2, ref einstrahlung, extraterr);
            }

            einstrahlung = einstrahlung * (1.0 - verlusteSpektrumsAbweichung.Value);
            einstrahlungDiffus = einstrahlungDiffus * (1.0 - verlusteSpektrumsAbweichung.Value);


            // With the same factor on both operands, direct equals the unscaled difference times
            // (1 - loss).
            einstrahlungDirekt = einstrahlung - einstrahlungDiffus; // A_4.18 Skartveit

            einstrahlungDiffusOut.NewValue = einstrahlungDiffus;
            einstrahlungDirektOut.NewValue = einstrahlungDirekt;
            einstrahlungOut.NewValue = einstrahlung;
            // The energy sum is the loss-reduced global value times the step size of this
            // simulation.
            strahlungsEnergieOut.NewValue = einstrahlung * info.StepSize;
            return SimulationStatus.Ready;
        }

        private double Skartveit(double sonnenHoeheWinkelSinus, ref double einstrahlung, double extraterr)
        {

            //Skartveit 1987, original
            double sonneinWinkel = Math.Asin(sonnenHoeheWinkelSinus) * 180.0 / Math.PI;
            double kt_l, a_1a2 = 0;            
            // The coefficient sets are not continuous at the switch. At 35 degrees, exp(-2.1) is
            // about 0.122, so kt_l is about 0.758 at or below 35 degrees and about 0.801 just
            // above it. Likewise a_1a2 is about 0.176 at or below and about 0.203 above.
            if (sonneinWinkel <= 35)
            {
                kt_l = 0.82 - 0.51 * Math.Exp(-0.06 * sonneinWinkel);
                a_1a2 = 0.12 + 0.46 * Math.Exp(-0.06 * sonneinWinkel);
            }
            else
            {
                kt_l = 0.87 - 0.56 * Math.Exp(-0.06 * sonneinWinkel);
                a_1a2 = 0.15 + 0.43 * Math.Exp(-0.06 * sonneinWinkel);
            }

            double kt_Horizont = extraterr * sonnenHoeheWinkelSinus;   // B_4.26

            // Capping keeps kt at or below 1 and also changes the caller's global value.
            if (einstrahlung > kt_Horizont) //global is max at horizont
            {
                einstrahlung = kt_Horizont;
            }

            double kt = einstrahlung / kt_Horizont; //Clearness index =radiation/radiation on surface without atmo

            double einstrahlungDiffus;
            // Up to kt 0.2 all radiation is diffuse. The middle range starts from rd 1 at that
            // point, so there is no jump.
            if (kt <= 0.2) //w_1
            {
                einstrahlungDiffus = einstrahlung;
            }
            else if (kt <= 1.09 * kt_l) //w_3
            {
                //Umrechnung kt auf Zusatzgrößen w_2..6....
                double kt_KorO = KtKorQuotient(kt, 0.2, kt_l);
                double rd = klCoefficient(kt_KorO, 0.27, 0, a_1a2);
                einstrahlungDiffus = einstrahlung * rd;
            }
            else
            {
                //Umrechnung kt auf Zusatzgrößen w_2..6....
                double kt_KorO = KtKorQuotient(1.09 * kt_l, 0.2, kt_l);
                double rd = klCoefficient(kt_KorO, 0.27, 0, a_1a2);
                // Beyond 1.09 * kt_l the direct part is held at kt_Horizont * 1.09 * kt_l * (1 -
                // rd) of the boundary, and the diffuse value absorbs the rest of the global
                // radiation.
                einstrahlungDiffus = einstrahlung * (1 - 1.09 * kt_l * (1 - rd) / kt);
            }
            // Result must not be negativ
            if (einstrahlungDiffus < 0)
            {
                einstrahlungDiffus = 0;
            }

            return einstrahlungDiffus;
        }

        /// <summary>
        /// Comulative corrected num-Sin adjustment for solar height angle
        /// </summary>
        private double KtKorQuotient(double kt, double minKt,  double maxKt)
        {
           
            // kt is rescaled to -pi/2..pi/2 across minKt..maxKt, giving a smooth 0-to-1 curve. A
            // quarter of the way along yields about 0.146, and the midpoint yields 0.5.
            return 0.5*(1.0+Math.Sin(Math.PI*((kt-minKt)/(maxKt-minKt)-0.5)));
        }
        
        /// <summary>
        /// Coefficient from A_4.18 Skartveit 1987
        /// </summary>
        private double klCoefficient(double kt, double c_1, double c_2, double a_1a2)
        {

            // With c_1 0.27 and c_2 0 the result is 1 at kt 0 and a_1a2 at kt 1, falling
            // monotonically between them.
            return 1 - (1 - a_1a2) * (c_1 * Math.Sqrt(kt) + c_2 * kt + (1 - c_1 - c_2) * kt * kt);
        }
        protected override void Initialise()
        {
            base.Initialise();
            // After base initialisation the loss parameter is forced into 0..1, so the per-step
            // factor 1 - value never turns negative or exceeds 1.
            if (verlusteSpektrumsAbweichung.Value > 1.0)
            {
                verlusteSpektrumsAbweichung.SetValueFromString("1.0");
            }
            if (verlusteSpektrumsAbweichung.Value < 0)
            {
                verlusteSpektrumsAbweichung.SetValueFromString("0.0");
            }
        }
    }
}

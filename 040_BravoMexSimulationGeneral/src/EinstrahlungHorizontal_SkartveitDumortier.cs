/*
 * Splits measured global horizontal irradiance into diffuse and direct parts with a Skartveit
 * model using one fixed set of elevation coefficients, once per simulation step. SimulateTimeStep
 * needs all four inputs, outputs zero below the horizon, and treats low sun as fully diffuse.
 * Otherwise Skartveit caps the global value, forms the clearness index, and maps it through
 * KtKorQuotient and klCoefficient to the diffuse value. Both values are then reduced by the
 * spectral-loss factor, which Initialise clamps into 0..1 before the run.
 */
using System;
using BravoMex.Simulation;

namespace BravoMex.Simulation.General
{
    public class EinstrahlungHorizontal_SkartveitDumortier : Component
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

        public EinstrahlungHorizontal_SkartveitDumortier(string name, SimulationInfo info) : base(name, info)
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
            // If any input has no new value, OutputMissing is returned before any output is
            // written.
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

            // The thresholds -0.05 and 0.08 on the sine are about -2.9 and 4.6 degrees of
            // elevation.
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
                // The reference lets Skartveit lower the global value, and that lowered value
                // flows on into all outputs below.
                einstrahlungDiffus = Skartveit(r2, ref einstrahlung, extraterr);
            }
            einstrahlung = einstrahlung * (1.0 - verlusteSpektrumsAbweichung.Value);
            einstrahlungDiffus = einstrahlungDiffus * (1.0 - verlusteSpektrumsAbweichung.Value);


            // Both operands carry the same loss factor, so direct is never changed by it in sign,
            // only in size.
            einstrahlungDirekt = einstrahlung - einstrahlungDiffus; // A_4.18 Skartveit

            einstrahlungDiffusOut.NewValue = einstrahlungDiffus;
            einstrahlungDirektOut.NewValue = einstrahlungDirekt;
            einstrahlungOut.NewValue = einstrahlung;
            strahlungsEnergieOut.NewValue = einstrahlung * info.StepSize;
            return SimulationStatus.Ready;
        }

        //Diffus Anteil nach Skartveit
        private double Skartveit(double sonnenHoeheWinkelSinus, ref double einstrahlung, double extraterr)
        {

            //Skartveit 1987, original
            double sonneinWinkel = Math.Asin(sonnenHoeheWinkelSinus) * 180.0 / Math.PI;
            double kt_l, a_1a2 = 0;
            // At 30 degrees exp(-1.8) is about 0.165, giving kt_l of about 0.736 and a_1a2 of
            // about 0.196.
            kt_l = 0.82 - 0.51 * Math.Exp(-0.06 * sonneinWinkel);
            a_1a2 = 0.12 + 0.46 * Math.Exp(-0.06 * sonneinWinkel);

            double kt_Horizont = extraterr * sonnenHoeheWinkelSinus;   // B_4.26

            if (einstrahlung > kt_Horizont) //global is max at horizont
            {
                einstrahlung = kt_Horizont;
            }

            // After the cap kt is at most 1, with the global value measured against kt_Horizont.
            double kt = einstrahlung / kt_Horizont; //Clearness index =radiation/radiation on surface without atmo

            double einstrahlungDiffus;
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
                // Example at 30 degrees with kt_Horizont 800 and global 720: kt 0.9 exceeds 1.09 *
                // kt_l, about 0.802, so the boundary rd of about 0.243 is used. Diffuse is then
                // about 234, and direct stays at about 486 for any kt in this range.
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
           
            // Result is 0 at minKt and 1 at maxKt with a smooth sine transition between them. A kt
            // a quarter of the way along gives 0.5 * (1 - sin(pi/4)), about 0.146.
            return 0.5*(1.0+Math.Sin(Math.PI*((kt-minKt)/(maxKt-minKt)-0.5)));
        }
        
        /// <summary>
        /// Coefficient from A_4.18 Skartveit 1987
        /// </summary>
        private double klCoefficient(double kt, double c_1, double c_2, double a_1a2)
        {

            // The bracket sums to 1 at kt 1 because its coefficients add up to 1, so the
            // coefficient there equals a_1a2.
            return 1 - (1 - a_1a2) * (c_1 * Math.Sqrt(kt) + c_2 * kt + (1 - c_1 - c_2) * kt * kt);
        }
        protected override void Initialise()
        {
            base.Initialise();
            // The two checks force the loss parameter into 0..1 after base initialisation and
            // before any step uses it.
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

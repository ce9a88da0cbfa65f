/*
 * Splits measured global horizontal irradiance into diffuse and direct parts with the
 * Erbs–Klein–Duffie correlation, once per simulation step. SimulateTimeStep waits for all four
 * inputs and zeroes every output when the sun is below the horizon. At very low sun it counts the
 * whole global value as diffuse; otherwise it gets the diffuse value from ErbsKD. Both values are
 * then reduced by the spectral-loss factor, and direct is their difference.
 */
using System;
using BravoMex.Simulation;

namespace BravoMex.Simulation.General
{
    public class EinstrahlungHorizontal_ErbsKleinDuffie : Component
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

        public EinstrahlungHorizontal_ErbsKleinDuffie(string name, SimulationInfo info) : base(name, info)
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
            // Returning OutputMissing leaves every output untouched for this call, so a step is
            // only computed once each input has delivered a new value.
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

            // Only the sine of the elevation is used from here on. A sine of -0.05 is about -2.9
            // degrees and 0.08 is about 4.6 degrees.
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
            // Between the two thresholds all radiation counts as diffuse, so after the loss
            // scaling below the direct output comes out exactly zero.
            if (r2 < 0.08)
            {                
                einstrahlungDiffus = einstrahlung;
            }
            else
            {
                einstrahlungDiffus = ErbsKD(r2, ref einstrahlung, extraterr);
            }

            // Global and diffuse get the same factor, so the direct value is scaled by it too. For
            // example, loss 0.02 with global 400 and diffuse 263.7 gives 392, about 258.4 and
            // about 133.6.
            einstrahlung = einstrahlung * (1.0 - verlusteSpektrumsAbweichung.Value);
            einstrahlungDiffus = einstrahlungDiffus * (1.0 - verlusteSpektrumsAbweichung.Value);


            einstrahlungDirekt = einstrahlung - einstrahlungDiffus;

            einstrahlungDiffusOut.NewValue = einstrahlungDiffus;
            einstrahlungDirektOut.NewValue = einstrahlungDirekt;
            einstrahlungOut.NewValue = einstrahlung;
            // The energy sum is built from the loss-reduced global value, not from the raw input.
            strahlungsEnergieOut.NewValue = einstrahlung * info.StepSize;
            return SimulationStatus.Ready;
        }

        /// <summary>
        ///  Diffuse part after Erbs, Klein and Duffie
        /// </summary>       
        private double ErbsKD(double sonnenHoeheWinkelSinus, ref double einstrahlung, double extraterr)
        {

            //ErbsKD umrechung
            double kt_Horizont = extraterr * sonnenHoeheWinkelSinus;   // B_4.26

            // kt_Horizont is the extraterrestrial value projected onto the horizontal. With
            // extraterr 1000 and a sine of 0.8 it is 800, so a global of 400 gives ktKD 0.5.
            double ktKD = einstrahlung / kt_Horizont; //Clearness index =radiation/radiation on surface without atmo
            double rd;
            // Three ranges of the clearness index give the diffuse part as a fraction of global: a
            // nearly flat line up to 0.22, a fourth-order polynomial up to 0.8, and a constant
            // 0.165 above that. At ktKD 0.5 the polynomial gives about 0.659, so a global of 400
            // yields about 263.7.
            if (ktKD <= 0.22)
                rd = einstrahlung * (1 - 0.09 * ktKD);
            else if (ktKD <= 0.8)
                rd = einstrahlung * (0.9511 - 0.1604 * ktKD + 4.388 * ktKD * ktKD - 16.638 * ktKD * ktKD * ktKD + 12.336 * ktKD * ktKD * ktKD * ktKD);
            else
                rd = einstrahlung * 0.165;
            // These clamps keep the result between zero and the global value, so the direct value
            // formed by the caller does not go negative. einstrahlung arrives by reference but is
            // not changed here.
            if (rd < 0)
                rd = 0;
            if (rd > einstrahlung) //rd darf nicht größer als einstrahlung sein...
                rd = einstrahlung;
            
            return rd;
        }        
    }
}

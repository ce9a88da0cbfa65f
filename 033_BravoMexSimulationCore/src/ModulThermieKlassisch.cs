/*
 * Computes module cell temperature with a first-order thermal model. The mounting position sets a
 * heat transfer coefficient, and mass and area set a heat capacity per area. Each step moves the
 * temperature exponentially toward a steady value and returns the average over the step.
 * Initialise must run after area, mass and position are set and before any temperature is
 * computed.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class ModulThermieKlassisch : ModulThermie
    {
        /// <summary>
        /// Mounting position code; only 0 to 5 are accepted by initialiseParameters.
        /// </summary>
        internal int Einbauort = 0;
        internal double Modulflaeche;
        internal double Modulmasse;
        internal bool HinterbuectungsfolieVorhanden = false;

        /// <summary>
        /// Public field that this class never reads or writes.
        /// </summary>
        public double mTend;

        // Members that the PVSol and Sandia module models set and call under other names; each
        // refers to the plain member that RefPVModul2D sets and calls.
        internal int Einbau { get => Einbauort; set => Einbauort = value; }
        internal double Area { get => Modulflaeche; set => Modulflaeche = value; }
        internal double Weight { get => Modulmasse; set => Modulmasse = value; }
        internal bool IsHalfCellModule { get => HinterbuectungsfolieVorhanden; set => HinterbuectungsfolieVorhanden = value; }

        internal void Initialise()
        {
            initialiseParameters();
        }

        private double alphaW_K;
        private double hfW_Km2;
        private double mxvkgW_Km2;

        public ModulThermieKlassisch(SimulationInfo info) {
            this.info = info;
        }

        internal override void initialiseParameters() {

            if (Math.Abs(Modulmasse - 0.0) < 0.00001) {
                // A mass of zero is replaced by 17 times the area; e.g. area 1.6 gives mass 27.2.
                Modulmasse = Modulflaeche * 17.0;
            }

            //capacity
            mxvkgW_Km2 = Modulmasse * 830.0 / Modulflaeche;

            //Koeffizienden der Modulposition
            switch (Einbauort) {
                // Example: position 0 gives 29; with the foil flag set it drops to 27, and the
                // resistance below becomes 1000/27 ≈ 37.04.
                case 0:
                    alphaW_K = 29.0;
                    break;
                case 1:
                    alphaW_K = 32.0;
                    break;
                case 2:
                    alphaW_K = 43.0;
                    break;
                case 3:
                    alphaW_K = 28.0;
                    break;
                case 4:
                    alphaW_K = 22.0;
                    break;
                case 5:
                    alphaW_K = 20.0;
                    break;
                default:
                    throw new Exception($"TModul: Einbauort {Einbauort} nicht bekannt.");
            }

            //Wärmeübertragung bei Rückseitenfuß
            if (HinterbuectungsfolieVorhanden) {
                alphaW_K -= 2.0;
            }

            //Wärmedurchgangswiderstand
            hfW_Km2 = 1000.0 / alphaW_K;
        }

        /// <summary>
        /// The steady temperature is ambient plus power over hfW_Km2, and the time constant is
        /// mxvkgW_Km2/hfW_Km2. TCell_nachher is the temperature at the end of the step.
        /// </summary>
        internal override double CalculateCellTemperature(double pabsDiode, double U_umgebung, double TCell_vorher, ref double TCell_nachher, double vWind) {

            double P_Kol = pabsDiode;

            //Temp_gemittelt
            double TAvr_K = U_umgebung + P_Kol / hfW_Km2;
            double dTStart = TAvr_K - TCell_vorher;
            double exp_erg = Math.Exp(-hfW_Km2 / mxvkgW_Km2 * info.StepSize);
            double dTNew = dTStart * exp_erg;
            TCell_nachher = TAvr_K - dTNew;

            // The returned value is the average of the exponential curve over the step: TAvr_K −
            // dTStart·(1 − e)/(StepSize/τ), with τ the time constant above.
            double ret = TAvr_K - (dTStart * (1 - exp_erg)) / ((info.StepSize * hfW_Km2) / mxvkgW_Km2);

            // Low power with a cell already within 0.1 of ambient returns ambient, e.g. power 25,
            // ambient 20, previous 20.05 gives 20. TCell_nachher has already been updated above.
            if (P_Kol <= 30 && Math.Abs(TCell_vorher - U_umgebung) < 0.1) {
                return U_umgebung;
            }

            return ret;
        }
    }
}

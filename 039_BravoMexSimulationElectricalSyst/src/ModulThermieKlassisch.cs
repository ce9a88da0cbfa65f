/*
 * Computes a module temperature with a first-order thermal model whose constants Initialise sets
 * from collector type, back ventilation, area and mass. Initialise must run before
 * GetModulTemperatur, which moves the temperature one info.StepSize toward a steady state and
 * returns the end value through tnachher.
 */
using System;
using BravoMex.Simulation.Parameters;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class ModulThermieKlassisch : ModulThermie
    {
        internal int mKollektorTyp;
        internal double mModulFlaeche;
        internal double mModulMasse;
        internal bool mIsHinterlueftet;

        public double mTend;

        private double mTimeConstPv;
        private double mCapacityPv;
        private double mCapacityPvStore;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModulThermieKlassisch(SimulationInfo info)
        {
            this.info = info;
        }

        internal override void Initialise()
        {
            #region defaultvalue
            // A mass of about zero is replaced by area × 17; a zero area makes mCapacityPvStore
            // NaN or infinite.
            if (Math.Abs(mModulMasse - 0) < 0.00001)
            { 
                mModulMasse = mModulFlaeche * 17;
            }
            #endregion

            mCapacityPvStore = mModulMasse * 830 / mModulFlaeche;

            #region constants
            // Only types 0 to 4 are accepted and any other throws. Example: type 0 with back
            // ventilation gives 29 − 2 = 27, so mCapacityPv = 1000 / 27 ≈ 37.0.
            switch (mKollektorTyp)
            {
                case 0:
                    mTimeConstPv = 29.0;
                    break;
                case 1:
                    mTimeConstPv = 32.0;
                    break;
                case 2:
                    mTimeConstPv = 43.0;
                    break;
                case 3:
                    mTimeConstPv = 28.0;
                    break;
                case 4:
                    mTimeConstPv = 22.0;
                    break;

                default:
                    throw new Exception("KollektorTyp????" + mKollektorTyp);
            }
            if (mIsHinterlueftet)
            {
                mTimeConstPv -= 2.0;
            }
            mCapacityPv = 1000.0 / mTimeConstPv;
            #endregion
        }

        internal override double GetModulTemperatur(double g,
            double tUmgebung, double tvorher, ref double tnachher, double vWind)
        {

            // Example: g 800, ambient 20 and mCapacityPv 34.5 give t_inf ≈ 43.2.
            var t_inf = tUmgebung + g / mCapacityPv; //steady state temperature

            var t_dif_0 = t_inf - tvorher; //current temperature difference
            var exp = Math.Exp(-mCapacityPv / mCapacityPvStore * info.StepSize);                   //exponential function
            var dif_1 = t_dif_0 * exp;                         //neue Temperatur differenz
            tnachher = t_inf - dif_1; //neue Temperatur für nächsten Zeitschritt

            // Equals the mean of the exponential curve over the step, while tnachher is its end
            // value.
            var f2_next = t_inf - (t_dif_0 * ((1 - exp) / ((info.StepSize * mCapacityPv) / mCapacityPvStore))); //temperatur nach dem Zeitschritt

            // At low irradiance with the module already within 0.1 of ambient, ambient is
            // returned, though tnachher is still set from the curve.
            if (g <= 30.0 && Math.Abs(tvorher - tUmgebung) < 0.1)
            {
                return tUmgebung;
            }
            return f2_next;
        }

    }
}

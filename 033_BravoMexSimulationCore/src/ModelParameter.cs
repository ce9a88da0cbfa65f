/*
 * Holds one two-diode parameter set as plain instance fields, with defaults set by the constructor
 * and every field printed by ToString.
 */
namespace BravoMex.Simulation.Core
{

    /// <summary>Container for the parameters of the two-diode model.</summary>
    public class ModelParameter
    {
        public double C1;
        public double C2;
        public double Cs1;
        public double Cs2;
        public double RsSTC;
        public double RpSTC;
        public double IphSTC;
        public double Is1STC;
        public double Is2STC;
        public double M1;
        public double M2;
        public double EGap;
        public double Kappa1;
        public double Kappa2;

        /// <summary>
        /// Only M1, M2, EGap, Kappa1 and Kappa2 get defaults; the other fields stay 0 until
        /// assigned.
        /// </summary>
        public ModelParameter() : base()
        {
            M1 = 1.0;
            M2 = 2.0;
            EGap = 1.12;
            Kappa1 = 3.0;
            Kappa2 = 2.5;
        }

        public override string ToString()
        {
            // F3 shows magnitudes below 0.0005 as 0.000, so Cs1, Cs2, Is1STC and Is2STC use F10
            // instead.
            return $"C1: {C1:F3}, C2: {C2:F3}, Cs1: {Cs1:F10}, Cs2: {Cs2:F10}, RsSTC: {RsSTC:F3}, RpSTC: {RpSTC:F3}"
             + $", IphSTC: {IphSTC:F3}, Is1STC: {Is1STC:F10}, Is2STC: {Is2STC:F10}"
             + $", M1: {M1:F3}, M2: {M2:F3}, EGap: {EGap:F3}, Kappa1: {Kappa1:F3}, Kappa2: {Kappa2:F3}";
        }
    }
}

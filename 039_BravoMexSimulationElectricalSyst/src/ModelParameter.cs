/*
 * Holds a parameter set with paired saturation terms (Cs1/Cs2, Is1STC/Is2STC, M1/M2,
 * Kappa1/Kappa2) in public instance fields, with constructor defaults, and renders it as one
 * XML-style model element.
 */
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The element is built from three string.Format pieces, starting with tabs and a
            // newline. Numbers use the current culture's formatting, so a comma can appear as the
            // decimal separator.
            return string.Format("\t\t\t<model \n\t\t\t\tc1=\"{0}\" c2=\"{1}\" cs1=\"{2}\" cs2=\"{3}\" rs=\"{4}\" rp=\"{5}\"", new object[]
            {
                this.C1,
                this.C2,
                this.Cs1,
                this.Cs2,
                this.RsSTC,
                this.RpSTC
            }) + string.Format(" iph=\"{0}\" is1=\"{1}\" is2=\"{2}\"", (object)this.IphSTC, (object)this.Is1STC, (object)this.Is2STC) + string.Format(" m1=\"{0}\" m2=\"{1}\" eGap=\"{2}\" kappa1=\"{3}\" kappa2=\"{4}\" />", new object[]
            {
                this.M1,
                this.M2,
                this.EGap,
                this.Kappa1,
                this.Kappa2
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelParameter()
        {
            // Only M1, M2, EGap, Kappa1 and Kappa2 get defaults (1, 2, 1.12, 3, 2.5); all other
            // fields stay 0 until assigned.
            this.M1 = 1d;
            this.M2 = 2d;
            this.EGap = 1.12;
            this.Kappa1 = 3d;
            this.Kappa2 = 2.5;
        }
    }
}

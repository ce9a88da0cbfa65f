/*
 * Builds a natural cubic spline through p_max sample points. The constructor solves once for the
 * second derivative at each node and stores it in Mikro. Rechne then evaluates the cubic on the
 * interval that holds x, and Rechne_lin interpolates linearly between the same points. Both return
 * the first or last y value for x outside the data, and their interval search assumes Xwerte
 * ascends.
 */
using System;

namespace BravoMex.Simulation.MathHelpers
{
    public class CubicSpline
    {
        //Initialisierung der Vektoren
        private double[] C2, Mikro, W;
        private double[] h, A;

        private double[] Xwerte;
        private double[] Ywerte;
        private int p_max;



        public CubicSpline(double[] Xwerte, double[] Ywerte, int p_max)
        {
            this.Xwerte = Xwerte;
            this.Ywerte = Ywerte;
            this.p_max = p_max;
            int maxN = p_max - 1;

            //Dimensionen der Vektoren
            C2 = new double[p_max];
            A = new double[p_max];
            Mikro = new double[p_max];
            W = new double[p_max];
            h = new double[p_max];

            for (int i = 0; i <= maxN - 1; i++)
            {
                h[i] = Xwerte[i + 1] - Xwerte[i];
                A[i] = 6 * (Ywerte[i + 1] - Ywerte[i]) / h[i];
            }

            // Forward elimination of the tridiagonal system starts at row 1. C2 holds the reduced
            // diagonal and W the reduced right side, built from A, which is six times each
            // interval's slope.
            C2[1] = 2 * (h[0] + h[1]);
            W[1] = A[1] - A[0];

            for (int i = 2; i <= maxN - 1; i++)
            {
                C2[i] = 2 * (h[i] + h[i - 1]) - Math.Pow(h[i - 1], 2) / C2[i - 1];
                W[i] = A[i] - A[i - 1] - h[i - 1] * W[i - 1] / C2[i - 1];
            }

            // Both end moments are zero, which makes this a natural spline, and back substitution
            // fills the inner ones. Example: X {0,1,2} and Y {0,1,0} give h {1,1}, A {6,-6},
            // C2[1]=4 and W[1]=-12, so Mikro[1]=-3.
            Mikro[maxN] = 0;

            for (int i = maxN - 1; i > 0; i--)
            {
                Mikro[i] = (W[i] - h[i] * Mikro[i + 1]) / C2[i];
            }
            Mikro[0] = 0;

        }
        
        public double Rechne(double x)
        {
            if (x <= Xwerte[0])
                return Ywerte[0];
            if (x >= Xwerte[p_max - 1])
                return Ywerte[p_max - 1];

            //Ermittlung der Stelle
            int k = 0;

            while (x > Xwerte[k + 1])
                k++;

            double xdelta = x - Xwerte[k];

            double a3_k = 1.0 / (6 * h[k]) * (Mikro[k + 1] - Mikro[k]);
            double a2_k = Mikro[k] / 2;
            double a1_k = -h[k] / 6 * Mikro[k + 1] - h[k] / 3 * Mikro[k] + 1 / h[k] * (Ywerte[k + 1] - Ywerte[k]);

            // Horner form of the cubic. For the example above at x=0.5, a3=-0.5, a2=0 and a1=1.5,
            // giving 0.6875.
            return Ywerte[k] + ((a3_k * xdelta + a2_k) * xdelta + a1_k) * xdelta;
        }

        public double Rechne_lin(double x)
        {
            if (x <= Xwerte[0])
                return Ywerte[0];
            if (x >= Xwerte[p_max - 1])
                return Ywerte[p_max - 1];

            //Ermittlung der Stelle
            int k = 0;

            while (x > Xwerte[k + 1])
                k++;
            
            double xdelta = x - Xwerte[k];

            return Ywerte[k] + xdelta * (Ywerte[k + 1] - Ywerte[k]) / (Xwerte[k + 1] - Xwerte[k]);
        }

    }

}

namespace BravoMex.Simulation.MathHelpers
{
    /// <summary>
    /// Stepwise lookup over a table whose x values are in units of ZeitEinheit, keeping the last
    /// index in i so forward scans resume from it.
    /// </summary>
    public class Vektor
    {
        private double h;
        private double[] XWerte;
        private double[] YWerte;
        private double ZeitEinheit;
        private int i;


        public Vektor(double[] Xwerte, double[] Ywerte, double ZeitEinheit, double StepSize)
        {
            h = StepSize;
            XWerte = Xwerte;
            YWerte = Ywerte;
            i = 0;
            this.ZeitEinheit = ZeitEinheit;
        }

        /// <summary>
        /// Returns the largest index with XWerte[index] &lt;= z, clamped to 0 below the range and
        /// to the last index above it.
        /// </summary>
        private int nextI(double z, int startI)
        {
            int i_ = startI;

            if (z < XWerte[0])
                return 0;
            if (z > XWerte[XWerte.Length - 1])
                return XWerte.Length - 1;

            if (z > XWerte[i_])
            {
                // Stops at the last index so XWerte[i_+1] is never read past the end.
                while (z >= XWerte[i_ + 1])
                {
                    i_++;
                    if (i_ == XWerte.Length - 1)
                        return i_;
                }
            }
            while (z < XWerte[i_])
            {
                i_--;
            }

            return i_;
        }

        public double NextX(double x_, double tol)
        {
            double t = x_ / ZeitEinheit;
            i = nextI(t, i);
            int j = this.i;
            // Ends at the first index whose value differs from the current one by more than tol, or at
            // the last index; the result is the distance to that x, scaled back by ZeitEinheit.
            while (j != YWerte.Length - 1 && System.Math.Abs(YWerte[j] - YWerte[this.i]) <= tol)
            {
                j++;
            }
            return ((XWerte[j] - t) * ZeitEinheit);
        }

        public double CalculateY(double x_)
        {
            double t = x_ / ZeitEinheit;
            i = nextI(t, i);
            return YWerte[i];
        }

        public double CalculateY(double x_, double Stepsize)
        {
            double t = x_ / ZeitEinheit;
            i = nextI(t, i);
            if (i == 0)
                return YWerte[i];
            // Checks whether a knot lies within one step h ahead; if so it blends across it,
            // otherwise it returns the current value.
            int j = nextI(t + h / ZeitEinheit, i);
            if (j == this.i)
                return YWerte[i];
            //Höchste Wichtung bekommt der Wert bei dem der Sollwert weiter von den Stützpunkten weg ist.
            //Umgekehrt bekommt der Stützpunkt die höchste Wichtung, bei dem der Sollwert am nähesten dran ist.
            return ((t + h / ZeitEinheit - XWerte[j]) * YWerte[j] + (XWerte[j] - t) * YWerte[i]) / (h / ZeitEinheit);
        }

        public double CalculateY_lin(double x_)
        {
            double t = x_ / ZeitEinheit;
            i = nextI(t, i);
            // At the last point there is no right neighbour, so the value is held.
            if (i == XWerte.Length - 1)
                return YWerte[i];
            double dx = (t - XWerte[i]);
            return YWerte[i] + (dx * (YWerte[i + 1] - YWerte[i]) / (XWerte[i + 1] - XWerte[i]));
        }


    }

}

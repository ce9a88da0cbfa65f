/*
 * Builds a piecewise cubic curve through sampled (x, y) points and evaluates it, with a plain
 * linear lookup alongside. The constructor trims both arrays to the shorter length and sorts the
 * pairs by x, dropping repeated x values. It then has berechne_Abschnitt build one Polynom per gap
 * from the slopes of that gap and its neighbours. GetY and GetLinearY read only these sorted
 * arrays and segments, and return the first or last y for x outside the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.MathHelpers
{
    /// <summary>
    /// One cubic segment, evaluated as left y + LinearTerm*b + QuadraticTerm*b² + CubicTerm*b³,
    /// where b is the offset from the segment's left x; only SplineTable fills EndValue.
    /// </summary>
    public class Polynom
    {
        public double StartSlope { get; set; }
        public double EndSlope { get; set; }
        public double CubicTerm { get; set; }
        public double QuadraticTerm { get; set; }
        public double LinearTerm { get; set; }
        public double EndValue { get; set; }
        public double IntervalX { get; set; }
        public double IntervalY { get; set; }
    }

    public class Spline
    {
        private int N;
        /// <summary>
        /// p[i] spans xWerte[i] to xWerte[i+1]; it stays null when fewer than two distinct points
        /// remain.
        /// </summary>
        private Polynom[] p;
        public double[] xWerte;
        public double[] yWerte;


        public Spline(double[] XWerteIn, double[] YWerteIn)
        {
            N = Math.Min(XWerteIn.Length, YWerteIn.Length); // Sicherstellen, dass X und Yfeldlaenge gleich ist

            if (XWerteIn.Length != YWerteIn.Length)
            {
                if (XWerteIn.Length > YWerteIn.Length)
                    arrayanpassen(ref XWerteIn, YWerteIn.Length);
                if (YWerteIn.Length > XWerteIn.Length)
                    arrayanpassen(ref YWerteIn, XWerteIn.Length);
            }

            // This is an insertion sort into strictly ascending x. A point whose x equals a kept x
            // matches no branch and is dropped, and an empty input throws at index 0.
            List<double[]> neueXYWerte = new List<double[]>();
            neueXYWerte.Add(new double[] { XWerteIn[0], YWerteIn[0] });
            for (int i = 1; i < XWerteIn.Length; i++)
            {
                if (XWerteIn[i] > neueXYWerte.Last()[0])
                {
                    neueXYWerte.Add(new double[] { XWerteIn[i], YWerteIn[i] });
                }
                else if (XWerteIn[i] < neueXYWerte[0][0])
                {
                    neueXYWerte.Insert(0, new double[] { XWerteIn[i], YWerteIn[i] });
                }
                else
                {
                    for (int j = 0; j < neueXYWerte.Count - 1; j++)
                    {
                        if (neueXYWerte[j][0] < XWerteIn[i] && neueXYWerte[j + 1][0] > XWerteIn[i])
                        {
                            neueXYWerte.Insert(j + 1, new double[] { XWerteIn[i], YWerteIn[i] }); break;
                        }
                    }
                }

            }

            xWerte = new double[neueXYWerte.Count];
            yWerte = new double[neueXYWerte.Count];

            int k = 0;
            foreach (double[] pn in neueXYWerte)
            {
                xWerte[k] = pn[0];
                yWerte[k] = pn[1];
                k++;
            }

            // N is recounted after duplicates are dropped. With a single point no segments exist,
            // and GetY returns that y for every x through its early returns.
            N = neueXYWerte.Count;

            if (N > 1)
            {
                p = new Polynom[N - 1];
                for (int i = 0; i <= N - 2; ++i)
                {
                    p[i] = berechne_Abschnitt(i);
                }
            }
        }

        /// <summary>
        /// sr is this gap's slope, s2 the previous gap's (2*sr at the first gap) and sl the next
        /// gap's (sr at the last gap).
        /// </summary>
        private Polynom berechne_Abschnitt(int i)
        {
            Polynom pnm = new Polynom();
            double h;
            double s;
            double s1;
            double s2;

            // linke Zeitscheibe
            double sr = (yWerte[i + 1] - yWerte[i]) / (xWerte[i + 1] - xWerte[i]);

            if (i == 0)
            {
                s2 = 2 * sr; // extrem
            }
            else
            {
                s2 = (yWerte[i] - yWerte[i - 1]) / (xWerte[i] - xWerte[i - 1]);
            }

            // rechte Zeitscheibe 
            double sl;
            if (i == N - 2)
            {
                sl = sr; // extrem
            }
            else
            {
                sl = (yWerte[i + 2] - yWerte[i + 1]) / (xWerte[i + 2] - xWerte[i + 1]);
            }

            //Endbedingungensdinger
            pnm.StartSlope = (2 * sr + s2) / 3;
            // Keeps the start slope between 0.5*sr and 2*sr, for a rising or a falling segment.
            if (pnm.StartSlope / sr > 2) pnm.StartSlope = 2 * sr;
            else if (pnm.StartSlope / sr < 0.5) pnm.StartSlope = 0.5 * sr;

            // The end slope gets the same clamp. For a flat gap (sr = 0), a nonzero slope gives a
            // ratio of ±infinity and is clamped to 0, while a zero slope gives NaN, fails both
            // tests and stays 0.
            pnm.EndSlope = (2 * sr + sl) / 3;
            if (pnm.EndSlope / sr > 2) pnm.EndSlope = 2 * sr;
            else if (pnm.EndSlope / sr < 0.5) pnm.EndSlope = 0.5 * sr;

            pnm.IntervalX = xWerte[i + 1] - xWerte[i];
            pnm.IntervalY = yWerte[i + 1] - yWerte[i];

            // With dx, dy and slopes m0, m1, this gives CubicTerm = ((m0+m1)dx − 2dy)/dx³ and
            // QuadraticTerm = (3dy − (2m0+m1)dx)/dx². The cubic therefore rises by dy at b = dx.
            // Example: (0,0)–(1,1) alone gives m0 = 4/3, m1 = 1, CubicTerm 1/3, QuadraticTerm
            // −2/3, and 4/3 − 2/3 + 1/3 = 1.
            s = Math.Pow(pnm.IntervalX, 4);
            s1 = ((pnm.EndSlope + pnm.StartSlope) * pnm.IntervalX - 2 * pnm.IntervalY) * pnm.IntervalX;
            h = ((-pnm.StartSlope * pnm.IntervalX + pnm.IntervalY) * pnm.IntervalX - s1) * pnm.IntervalX;
            pnm.CubicTerm = s1 / s;
            pnm.QuadraticTerm = h / s;

            pnm.LinearTerm = pnm.StartSlope; // m0

            return pnm;
        }

        /// <summary>
        /// The early returns guarantee x is below the last x, so the linear scan stops. At a knot
        /// the scan stays on segment j, where b = dx gives that knot's y.
        /// </summary>
        public double GetY(double x)
        {
            if (x <= xWerte.First()) return yWerte.First();
            else if (x >= xWerte.Last()) return yWerte.Last();

            int j = 0;
            while (x > xWerte[j + 1]) j++; // Abschnitt bestimmen

            double b = x - xWerte[j];
            double y = yWerte[j] + ((p[j].CubicTerm * b + p[j].QuadraticTerm) * b + p[j].LinearTerm) * b;

            return y;
        }

        /// <summary>
        /// This ignores the cubic segments. The &gt;= scan moves a knot to the start of the next
        /// gap, where b = 0.
        /// </summary>
        public double GetLinearY(double x)
        {
            if (x <= xWerte.First()) return yWerte.First();
            else if (x >= xWerte.Last()) return yWerte.Last();

            int j = 0;
            while (x >= xWerte[j + 1]) j++; // Abschnitt bestimmen

            double b = x - xWerte[j];
            double y = yWerte[j] + b  * (yWerte[j + 1] - yWerte[j]) / (xWerte[j + 1] - xWerte[j]);
            return y;
        }

        /// <summary>
        /// Replaces the caller's reference with a copy of the first b elements; a is left as is
        /// when already that short.
        /// </summary>
        private void arrayanpassen(ref double[] a, int b)
        {
            if (a.Length <= b) return;
            double[] t = new double[b];
            for (int i = 0; i < b; i++)
                t[i] = a[i];
            a = t;
        }

    }


}

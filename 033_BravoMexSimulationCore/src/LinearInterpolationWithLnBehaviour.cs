using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Replaces the segment from (0,0) to the first support point with a cubed logarithmic curve.
    /// </summary>
    public class LinearInterpolationWithLnBehaviour : LinearInterpolation
    {
        public LinearInterpolationWithLnBehaviour(double[] XWerteIn, double[] YWerteIn) : base(XWerteIn,YWerteIn)
        {
            //nur wenn X und Y jeweils am Startpunkt 0 sind, führen wir eine Sonderbehandlung aus
            if (xWerte[0] == 0.0 && yWerte[0] == 0.0)
            {
                // von 0 bis zu den beiden kleinsten vorbelegen werten die Kurve on der Form f(x) = (a*ln(x)+b)^3 abbilden    
                double xbegin = 0.000001;  //sehr Kleine x Wert, wird sehr gering gesetzt, damit wir eine gute auflösung der Funktion bekommen
                double xFirstRegularPoint = xWerte[1];
                double yStart = 0.0;
                double yFirstRegularPoint = yWerte[1];

                double y1 = Math.Log(xbegin);
                double y2 = Math.Log(xFirstRegularPoint);

                // The line through (ln 1e-6, 0) and (ln x1, y1), so the log curve is 0 at xbegin
                // and y1 at x1.
                double m = (yFirstRegularPoint - yStart) / (y2 - y1);
                double b = yStart - m * y1;

                var newXWerte = new List<double>();
                var newYWerte = new List<double>();

                double xiterate = (xFirstRegularPoint - xbegin) / 10.0;

                double x = xbegin;
                while (x < xFirstRegularPoint)
                {
                    double y = m * Math.Log(x) + b;
                    // Cubing and dividing by y1 squared keeps f(x1) = y1, since y1^3/y1^2 = y1,
                    // while the curve grows flatter near zero.
                    if (yFirstRegularPoint != 0.0)
                        y = y * y * y / yFirstRegularPoint / yFirstRegularPoint; //Kurve 3.Grades
                    newXWerte.Add(x);
                    newYWerte.Add(y);
                    // About ten sample points are taken; x1 itself is added once by the loop
                    // below.
                    x += xiterate;
                }

                for (int i = 1; i < yWerte.Length; i++)
                {
                    newXWerte.Add(xWerte[i]);
                    newYWerte.Add(yWerte[i]);
                }
                xWerte = newXWerte.ToArray();
                yWerte = newYWerte.ToArray();
            }
        }

    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for DoubleComparer.
    /// </summary>
    public class DoubleComparer : IComparer<double>
    {
        private double eps;

        /// <summary>
        /// Property to get the precission.
        /// </summary>
        public double Eps
        {
            get
            {
                return eps;
            }
        }

        /// <summary>
        /// DoubleComparer constructor sets the precission.
        /// </summary>
        public DoubleComparer(double eps)
        {
            // The bound is exclusive at both ends; zero would make every nonequal pair compare
            // unequal, and 1 or more would merge nearly everything.
            if (eps <= 0.0 || eps >= 1.0)
            {
                throw new ArgumentException("Precission must be between 0..1");
            }
            this.eps = eps;
        }

        /// <summary>
        /// Compares two doubles up to the given precission.
        /// </summary>
        public int Compare(double x, double y)
        {
            double xy = 0;
            // When x is within eps of zero, the difference is scaled by y, not by x, to avoid
            // dividing by a near-zero value.
            if (System.Math.Abs(x - 0) < eps)
            {
                // If y is also exactly zero, this gives NaN, the test below fails, and the plain
                // comparison returns 0.
                xy = (System.Math.Abs((y - x) / y));
            }
            else
            {
                xy = (System.Math.Abs((x - y) / x));
            }
            // The test is relative: with eps 0.01, 100 and 100.5 differ by 0.005, so they count as
            // equal.
            if (xy <= eps)
            {
                return 0;
            }
            // Outside the tolerance, the result falls back to the ordinary ordering of the two
            // values.
            return new Comparer(CultureInfo.InvariantCulture).Compare(x, y);
        }
    }
}

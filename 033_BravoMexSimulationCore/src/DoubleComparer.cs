using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// object to compare value
    /// </summary>
    public class DoubleComparer : IComparer<double>
    {
        private double eps;
        /// <summary>
        /// get precision
        /// </summary>
        public double Eps
        {
            get
            {
                return eps;
            }
        }

        /// <summary>
        /// comparer to compare value
        /// </summary>
        /// <param name="eps">precision</param>
        public DoubleComparer(double eps)
        {
            // Both 0 and 1 are rejected, so eps must lie strictly between them.
            if (eps <= 0 || eps >= 1)
                throw new ArgumentException("eps cannot be smaller than 0 or greater than 1");
            this.eps = eps;
        }

        /// <summary>
        /// compare value
        /// </summary>
        /// <param name="x">value</param>
        /// <param name="y">value</param>
        /// <returns>x smaller(-1), x bigger(1) and equal(0)</returns>
        public int Compare(double x, double y)
        {
            double difference;
            // This is a relative difference. When x is near zero it divides by y instead of x.
            // Example: x=100, y=100.5 and eps=0.01 give 0.005, which counts as equal.
            if (Math.Abs(x - 0) < this.eps)
                difference = Math.Abs((y - x) / y);
            else
                difference = Math.Abs((x - y) / x);

            if (difference <= this.eps)
                return 0;
            else
                return new Comparer(CultureInfo.InvariantCulture).Compare(x, y);
        }
    }
}

/*
 * Builds the same clamped-slope cubic segments as Spline, with every x multiplied by timeUnits,
 * and samples them into a 101-entry table. The constructor allocates the segments and sets step.
 * It then runs ComputeSegments before FillTable, because FillTable reads the coefficients. Lookup
 * returns the nearest sample, while Interpolate works linearly between the raw points.
 */
using System;
using System.Linq;

namespace SplineTables
{
    using BravoMex.Simulation.MathHelpers;

    internal class SplineTable
    {
        private Polynom[] segments;
        private double[] xValues;
        private double[] yValues;
        private int timeUnits;
        /// <summary>
        /// This is the point count as given by the caller, not the array lengths.
        /// </summary>
        private int count;
        private double step;
        /// <summary>
        /// table[k] holds the curve at scaled x = k*step. Indices below the first point's scaled x
        /// stay 0.
        /// </summary>
        private double[] table;
        public SplineTable(double[] xArr_, double[] yArr_, int NN_, int tunits)
        {
            table = new double[101];

            xValues = xArr_;
            yValues = yArr_;
            timeUnits = tunits;
            count = NN_;
            // Only the first NN_−1 entries get a Polynom, one per gap.
            segments = new Polynom[NN_];

            for (int i = 0; i < NN_ - 1; i++)
                this.segments[i] = new Polynom();
            // step is one hundredth of the last scaled x, so index 100 is the last point.
            step = xArr_[NN_ - 1] * tunits / 100;

            ComputeSegments();

            FillTable();
        }

        public Polynom GetSegment(int index)
        {
            return this.segments[index];
        }

        public void SetSegment(int index, Polynom value)
        {
            this.segments[index] = value;
        }

        /// <summary>
        /// GetSegment returns the stored Polynom object, so setting its properties below updates
        /// the array.
        /// </summary>
        private void ComputeSegments()
        {
            double s;
            double s1;
            double s2;
            double sl;
            double sr;
            double ut;
            for (int i = 0; i <= count - 2; i++)
            {
                sr = (yValues[i + 1] - yValues[i]) / (xValues[i + 1] * timeUnits - xValues[i] * timeUnits);

                // left 
                if (i == 0)
                {
                    s2 = 2 * sr; // extrem
                }
                else
                {
                    s2 = (yValues[i] - yValues[i - 1]) / (xValues[i] * timeUnits - xValues[i - 1] * timeUnits);
                }

                // right 
                if (i == count - 2)
                {
                    sl = sr; // extrem
                }
                else
                {
                    sl = (yValues[i + 2] - yValues[i + 1]) / (xValues[i + 2] * timeUnits - xValues[i + 1] * timeUnits);
                }

                //Endbedingungen
                this.GetSegment(i).StartSlope = (2 * sr + s2) / 3;
                // Max and Min of 2*sr and 0.5*sr give the band for either sign of sr. When sr = 0,
                // both bounds are 0 and the slope becomes 0.
                if (this.GetSegment(i).StartSlope > Math.Max(2 * sr, 0.5 * sr)) this.GetSegment(i).StartSlope = Math.Max(2 * sr, 0.5 * sr);
                if (this.GetSegment(i).StartSlope < Math.Min(2 * sr, 0.5 * sr)) this.GetSegment(i).StartSlope = Math.Min(2 * sr, 0.5 * sr);

                this.GetSegment(i).EndSlope = (2 * sr + sl) / 3;
                if (this.GetSegment(i).EndSlope > Math.Max(2 * sr, 0.5 * sr))
                    this.GetSegment(i).EndSlope = Math.Max(2 * sr, 0.5 * sr);
                if (this.GetSegment(i).EndSlope < Math.Min(2 * sr, 0.5 * sr))
                    this.GetSegment(i).EndSlope = Math.Min(2 * sr, 0.5 * sr);
                this.GetSegment(i).IntervalX = xValues[i + 1] * timeUnits - xValues[i] * timeUnits;
                this.GetSegment(i).IntervalY = yValues[i + 1] - yValues[i];
                this.GetSegment(i).LinearTerm = this.GetSegment(i).StartSlope;
                s = Math.Pow(this.GetSegment(i).IntervalX, 4);
                s1 = ((this.GetSegment(i).EndSlope + this.GetSegment(i).StartSlope) * this.GetSegment(i).IntervalX - 2 * this.GetSegment(i).IntervalY) * this.GetSegment(i).IntervalX;
                ut = ((-this.GetSegment(i).StartSlope * this.GetSegment(i).IntervalX + this.GetSegment(i).IntervalY) * this.GetSegment(i).IntervalX - s1) * this.GetSegment(i).IntervalX;
                this.GetSegment(i).QuadraticTerm = ut / s;
                this.GetSegment(i).CubicTerm = s1 / s;
                // Evaluating at b = IntervalX works out to IntervalY up to rounding, which is the
                // y change across the gap rather than the absolute end y.
                this.GetSegment(i).EndValue = ((this.GetSegment(i).CubicTerm * this.GetSegment(i).IntervalX + this.GetSegment(i).QuadraticTerm) * (this.GetSegment(i).IntervalX) + this.GetSegment(i).LinearTerm) * this.GetSegment(i).IntervalX;
            }
        }

        /// <summary>
        /// Inner gaps write one sample fewer, so the shared knot comes from the next gap's j = 0.
        /// Example: x = {0, 0.5, 1}, timeUnits 10 gives step 0.1. Gap 0 gets NN = 49 and fills
        /// 0..49, and the last gap gets NN = 50 and fills 50..100.
        /// </summary>
        private void FillTable()
        {
            int NN;
            double tmp;

            for (int i = 0; i <= count - 2; i++)
            {
                if (i == count - 2) // LETZTEr Streckenabschnitt
                    NN = (int)Math.Round((xValues[i + 1] * timeUnits - xValues[i] * timeUnits) / step);
                else
                    NN = (int)Math.Round((xValues[i + 1] * timeUnits - xValues[i] * timeUnits) / step) - 1;

                for (int j = 0; j <= NN; j++)
                {
                    tmp = xValues[i] * timeUnits + j * step;
                    table[(int)Math.Round(tmp / step)] = yValues[i] + ((GetSegment(i).CubicTerm * (j * step) + GetSegment(i).QuadraticTerm) * j * step + GetSegment(i).LinearTerm) * j * step;
                }
            }
        }

        public double Lookup(double xp_)
        {
            int i;
            i = (int)Math.Round(xp_ / step);
            // xp_ is a scaled x rounded to the nearest sample, and any index outside 0..100
            // returns −1.
            if ((i < 0) || (i > 100)) return -1;
            return table[i];
        }


        /// <summary>
        /// The scan never passes the last gap. An x at or below the first scaled point, or above
        /// the last, fails the range test and returns −1.
        /// </summary>
        public double Interpolate(double xp_)
        {
            int i = 0;
            while (i < count - 2 && xp_ > xValues[i + 1] * timeUnits) i++;

            if ((xp_ > xValues[i] * timeUnits) && (xp_ <= xValues[i + 1] * timeUnits))
                return yValues[i] + (xp_ - xValues[i] * timeUnits) * (yValues[i + 1] - yValues[i]) / (xValues[i + 1] * timeUnits - xValues[i] * timeUnits);

            return -1.0;
        }
    }
}

/*
 * Makes lookups between interior points interpolate power rather than voltage, following a
 * constant-power shape. The constructor records the end points, then switchSupportPoints adds one
 * padding point at each end and shifts the original points up one index. GetIsoY relies on that
 * layout, reading yWerte[1] and yWerte[Length-2] as the first and last original voltages.
 */
using BravoMex.Simulation.MathHelpers;
using System;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class IsoInterpolation : LinearInterpolation
    {
        /// <summary>
        /// After construction these hold the padding points, which GetIsoY uses as clamping bounds.
        /// </summary>
        private double iFirst = 0.0;
        private double uFirst = 0.0;
        private double iLast = 0.0;
        private double uLast = 0.0;

        public IsoInterpolation(double[] XWerteIn, double[] YWerteIn) : base(XWerteIn, YWerteIn)
        {
            this.iFirst = this.xWerte[0];
            this.iLast = this.xWerte[this.xWerte.Length - 1];
            this.uFirst = this.yWerte[0];
            this.uLast = this.yWerte[this.yWerte.Length - 1];
            this.switchSupportPoints();
        }

        private void switchSupportPoints()
        {
            var iF = this.iFirst;
            var uF = this.uFirst;
            var iL = this.iLast;
            var uL = this.uLast;
            double[] iWerte = new double[this.xWerte.Length + 2];
            double[] uWerte = new double[this.xWerte.Length + 2];
            // Falling-current input: the new first current lies 0.0001 above the old one, and the
            // new last voltage lies 0.0001 above the old one.
            if (iF > iL)
            {
                var iFn = iF + 0.0001;
                var uFn = uF > 0.0001 ? 0.0001 : 0.0;
                var iLn = iL > 0.0001 ? 0.0001 : 0.0;
                var uLn = uL + 0.0001;
                iWerte[0] = iFn;
                uWerte[0] = uFn;
                iWerte[iWerte.Length - 1] = iLn;
                uWerte[uWerte.Length - 1] = uLn;
                this.iFirst = iFn;
                this.uFirst = uFn;
                this.iLast = iLn;
                this.uLast = uLn;
            }
            else
            {
                // Rising-current input. For example, first (0, 40) and last (9, 0) give padding
                // points (0, 40.0001) and (9.0001, 0).
                var iFn = iF > 0.0001 ? 0.0001 : iF;
                var uFn = uF > 0.01 ? uF + 0.0001 : uF;
                var iLn = iL > 0.01 ? iL + 0.0001 : iL;
                var uLn = uL > 0.01 ? 0.0001 : uL;
                iWerte[0] = iFn;
                uWerte[0] = uFn;
                iWerte[iWerte.Length - 1] = iLn;
                uWerte[uWerte.Length - 1] = uLn;
                this.iFirst = iFn;
                this.uFirst = uFn;
                this.iLast = iLn;
                this.uLast = uLn;
            }

            for (Int32 i = 0; i < this.xWerte.Length; i++)
            {
                iWerte[i + 1] = this.xWerte[i];
                uWerte[i + 1] = this.yWerte[i];
            }

            this.xWerte = iWerte;
            this.yWerte = uWerte;
        }

        public override double GetY(double x)
        {
            return this.GetIsoY(x);
        }

        public double GetIsoY(double x)
        {
            if (this.xWerte.Length == 0 || this.yWerte.Length == 0)
            {
                return 0.0;
            }

            if (x == 0.0)
            {
                return this.yWerte[1];
            }

            // Inputs at or below the first padding current return the first original voltage.
            if (x <= this.iFirst)
            {
                return this.yWerte[1];
            }
            
            if (x >= this.iLast)
            {
                return this.yWerte[this.yWerte.Length - 2];
            }


            // Finds i with xWerte[i] <= x < xWerte[i+1]. For rising currents, the clamps above
            // keep this scan inside the array.
            Int32 i = 0;
            while (x >= this.xWerte[i + 1]) i++;

            if (i == 0)
            {
                return this.yWerte[1];
            }

            if (i == (this.xWerte.Length - 1))
            {
                return this.yWerte[this.yWerte.Length - 2];
            }

            // The first interior segment is interpolated linearly in voltage.
            if (i == 1)
            {
                Double di = x - this.xWerte[i];
                return this.yWerte[i] + di * (this.yWerte[i + 1] - this.yWerte[i]) / (this.xWerte[i + 1] - this.xWerte[i]);
            }

            // The segment into the end padding returns the last original voltage.
            if (i == this.xWerte.Length-2)
            {
                return this.yWerte[this.yWerte.Length - 2];
            }

            // Power is interpolated, then divided by x. Points (2, 50) and (4, 30) give powers 100
            // and 120, so x = 3 yields 110 / 3 ≈ 36.7, not 40.
            var p1 = this.xWerte[i] * this.yWerte[i];
            var p2 = this.xWerte[i + 1] * this.yWerte[i + 1];
            if (System.Math.Abs(p1 - p2) > 0.000001)
            {
                Double di = x - this.xWerte[i];
                return (p1 + di * (p2 - p1) / (this.xWerte[i + 1] - this.xWerte[i])) / x;
            }

            // Equal powers mean a constant-power segment.
            return p1 / x;

        }
    }
}

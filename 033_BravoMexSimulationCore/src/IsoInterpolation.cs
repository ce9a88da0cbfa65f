/*
 * Extends a linear interpolation table by one padding point at each end and evaluates it so that
 * between interior support points the product x·y, not y itself, is interpolated linearly. The
 * constructor saves the original end points. TestForZeroAndInsertFakePoint pads the arrays and
 * updates those saved ends. GetY, through GetIsoY, reads the original end values at indices 1 and
 * Length − 2 to hold the curve flat outside the range.
 */
using System;
using PVModelling.DiffuseModel;

namespace BravoMex.Simulation.Core
{
    public class IsoInterpolation : LinearInterpolation
    {
        private double IsoFirstXWert;
        private double IsoLastXWert;
        private double IsoFirstYWert;
        private double IsoLastYWert;

        /// <summary>
        /// The Iso end fields hold the original end points only until the padding step below
        /// replaces them with the padded ones.
        /// </summary>
        public IsoInterpolation(double[] XWerteIn, double[] YWerteIn) : base(XWerteIn, YWerteIn)
        {
            this.IsoFirstXWert = this.xWerte[0];
            this.IsoLastXWert = this.xWerte[this.xWerte.Length - 1];
            this.IsoFirstYWert = this.yWerte[0];
            this.IsoLastYWert = this.yWerte[this.yWerte.Length - 1];
            TestForZeroAndInsertFakePoint();

        }

        /// <summary>
        /// inserts an additional point at the start and at the end of the X and Y arrays.
        /// </summary>
        
        private void TestForZeroAndInsertFakePoint()
        {
            double testFirstXWert = IsoFirstXWert;
            double testFirstYWert = IsoFirstYWert;
            double testLastXWert = IsoLastXWert;
            double testLastYWert = IsoLastYWert;

            // Both arrays grow by two and the original points move up one index, so the original
            // first point ends at index 1 and the original last at Length − 2; GetIsoY depends on
            // that layout. tmpY takes its length from xWerte, so both input arrays must be the
            // same length.
            double[] tmpX = new double[this.xWerte.Length + 2];
            double[] tmpY = new double[this.xWerte.Length + 2];
            if (testFirstXWert > testLastXWert)
            {
                double newLastXWert = testFirstXWert + 0.0001;
                double newFirstYWert = testFirstYWert > 0.0001 ? 0.0001 : 0;
                double newLastYWert = testLastXWert > 0.0001 ? 0.0001 : 0;
                double newFirstXWert = testLastYWert + 0.0001;

                tmpX[0] = newLastXWert;
                tmpY[0] = newFirstYWert;
                tmpX[tmpX.Length - 1] = newLastYWert;
                tmpY[tmpY.Length - 1] = newFirstXWert;
                this.IsoFirstXWert = newLastXWert;
                this.IsoFirstYWert = newFirstYWert;
                this.IsoLastXWert = newLastYWert;
                this.IsoLastYWert = newFirstXWert;
            }
            else
            {
                // For ascending x, the new first x is 0.0001 unless the original first x is
                // already at or below it. The new last x lies 0.0001 beyond the original when that
                // exceeds 0.01, so the padded range encloses the original one.
                double newFirstXWert = testFirstXWert > 0.0001 ? 0.0001 : testFirstXWert;
                double newFirstYWert = testFirstYWert > 0.01 ? testFirstYWert + 0.0001 : testFirstYWert;
                double newLastXWert = testLastXWert > 0.01 ? testLastXWert + 0.0001 : testLastXWert;
                double newLastYWert = testLastYWert > 0.01 ? 0.0001 : testLastYWert;

                tmpX[0] = newFirstXWert;
                tmpY[0] = newFirstYWert;
                tmpX[tmpX.Length - 1] = newLastXWert;
                tmpY[tmpY.Length - 1] = newLastYWert;
                this.IsoFirstXWert = newFirstXWert;
                this.IsoFirstYWert = newFirstYWert;
                this.IsoLastXWert = newLastXWert;
                this.IsoLastYWert = newLastYWert;
            }
            for (int j = 0; j < this.xWerte.Length; j++)
            {

                tmpX[j + 1] = this.xWerte[j];
                tmpY[j + 1] = this.yWerte[j];
            }
            this.xWerte = tmpX;
            this.yWerte = tmpY;
        }
        public override double GetY(double x)
        {
            return this.GetIsoY(x);
        }
        public double GetIsoY(double x)
        {
            if (xWerte.Length == 0 || yWerte.Length == 0)
                return 0;
            // An x of zero, or one at or below the padded first x, gives the original first y; one
            // at or above the padded last x gives the original last y.
            if (x == 0.0)
            {
                return yWerte[1];
            }
            if (x <= IsoFirstXWert)
                return yWerte[1];
            else if (x >= IsoLastXWert)
                return yWerte[yWerte.Length - 2];
            // Linear scan for the segment [x[i], x[i+1]) that holds x; given ascending x, it ends
            // before the last entry because x is already known to be below IsoLastXWert.
            int i = 0;
            while(x >= xWerte[i + 1])
                i++;

            if (i == 0)
                return yWerte[1];
            if (i == xWerte.Length - 1)
                return yWerte[yWerte.Length - 2];
            // The first original segment is interpolated plainly in y.
            if (i == 1)
            {
                var d = x - xWerte[i];
                return yWerte[i] + d * (yWerte[i + 1] - yWerte[i]) / (xWerte[i + 1] - xWerte[i]);
            }
            else if (i == xWerte.Length -2)
            {
                // The last original segment is held at the original last y rather than
                // interpolated.
                return yWerte[yWerte.Length - 2];
            }
            else
            {
                //falls eine Kurve einen Wert fixieren soll durch z.B.: x[2]= x[3] und y[2]= y[3] dann wird wird die Kurve weitergezogen. 
                double Ezaehler = xWerte[i] * yWerte[i];
                // Interior segments interpolate E = x·y linearly and divide by x, following curves
                // of constant product. Points (2, 5) and (4, 3) give E of 10 and 12, so x = 3
                // yields 11/3 ≈ 3.67 instead of 4. Equal products return E/x directly.
                double ENenner = xWerte[i + 1] * yWerte[i + 1];
                if (Math.Abs(Ezaehler - ENenner) > 0.000001)
                {
                    var d = x - xWerte[i];
                    return (Ezaehler + d * (ENenner - Ezaehler) / (xWerte[i + 1] - xWerte[i])) / x;
                }
                else
                    return Ezaehler / x;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Klasse die auf Stützstellen basierend einen linearen interpolierten Wert ausgibt.
    /// </summary>
    public class LinearInterpolation
    {
        /// <summary>
        /// Alle X-Werte
        /// </summary>
        public double[] xWerte;

        /// <summary>
        /// Alle Y-Werte
        /// </summary>
        public double[] yWerte;
        /// <summary>
        /// The order is by X only, so points with equal X compare as equal and their relative order
        /// after Array.Sort is not guaranteed.
        /// </summary>
        private class XYCoord : IComparable<XYCoord>
        {
            public double X { get; set; }
            public double Y { get; set; }

            public int CompareTo(XYCoord compare)
            {
                if (X < compare.X)
                    return -1;

                if (X > compare.X)
                    return 1;

                return 0;
            }
        }

        /// <summary>
        /// These counters are only incremented here and are shared across all instances without
        /// synchronization.
        /// </summary>
        private static int c_PreSortedGoodCase;
        private static int c_PreSortedBadCase;

        public LinearInterpolation(double[] XWerteIn, double[] YWerteIn)
        {
            UpdateKnownXYCoordinates(XWerteIn, YWerteIn);
        }

        /// <summary>
        /// Konstruktor der Klasse (erwartet zwei Zeilenvektoren)
        /// </summary>
        /// <param name="XWerteIn">x-Werte 1 Zeilen Vektor</param>
        /// <param name="YWerteIn">y-Werte 1 Zeilen Vektor</param>
        /// <param name="isSorted">Vorsortiert</param>
        public LinearInterpolation(double[] XWerteIn, double[] YWerteIn, bool isSorted)
        {
            if (!isSorted)
            {
                UpdateKnownXYCoordinates(XWerteIn, YWerteIn);
                return;
            }

            // With isSorted set, the input is taken as is, with no length check, sorting or
            // duplicate removal.
            xWerte = XWerteIn;
            yWerte = YWerteIn;
        }

        // Wirth, p. 30
        private void SortQuick(ref double[] a)
        {
            int lo = 0;
            int hi = a.Length - 1;
            SortQuick(a, lo, hi);
        }

        private void SortQuick(double[] a, int lo, int hi)
        {
            int I = lo;
            int j = hi;
            double x = a[(lo + hi) / 2];

            do
            {
                while ((a[I] < x) && (I < hi))
                    I++;
                while ((x < a[j]) && (j > lo))
                    j--;
                if (I <= j)
                {
                    var b = a[I];
                    a[I] = a[j];
                    a[j] = b;
                    I++; j--;
                }
            } while (I <= j);

            if (lo < j)
                SortQuick(a, lo, j);
            if (I < hi)
                SortQuick(a, I, hi);
        }

        private void UpdateKnownXYCoordinates(double[] a, double[] b)
        {
            // The longer array is truncated to the shorter length so that the pairs stay aligned.
            if (a.Length != b.Length)
                if (a.Length > b.Length)
                    CutArray(ref a, b.Length);
            if (b.Length > a.Length)
                CutArray(ref b, a.Length);

            if (a.Length == 0 || b.Length == 0)
            {
                xWerte = a;
                yWerte = b;
                return;
            }

            // Optimization for a special case when used
            var isPreSortedInvalidValues = true;
            // This only tests whether the positive values rise strictly; zeros are allowed except
            // directly after a positive value.
            for (int I = 1; I < a.Length; I++)
            {
                if (a[I] > 0.0)
                {
                    if (a[I] <= a[I - 1])
                    {
                        isPreSortedInvalidValues = false;
                        break;
                    }
                }
                else if (a[I] == 0.0)
                {
                    // for the cases [X, 0] where X > 0 - there may be added zero at the first position
                    // this zero value will be first after sorting
                    if (a[I - 1] > 0)
                    {
                        isPreSortedInvalidValues = false;
                        break;
                    }
                }
            }
            // The name is inverted: the fast descending path is only tried when the ascending
            // check above failed.
            if (!isPreSortedInvalidValues)
            {
                var isPreSorted = true;
                var count = a.Length;
                var max = count - 1;
                // Any equal neighbours rule out this path, so a strictly descending input is
                // simply reversed without a general sort.
                for (int I = max; I > 0; I--)
                {
                    // Values may be equal on some intervals
                    if (a[I] >= a[I - 1])
                    {
                        isPreSorted = false;
                        break;
                    }
                }

                // Fast sorting for preset Xa array
                // Convert "descending" to "ascending"
                if (isPreSorted)
                {
                    var xa = new double[count];
                    var ya = new double[count];
                    var j = 0;
                    for (int I = max; I >= 0; I--)
                    {
                        xa[j] = a[I];
                        ya[j] = b[I];
                        j++;
                    }
                    xWerte = xa;
                    yWerte = ya;
                    return;
                }

                ++c_PreSortedBadCase;
            }
            else
            {
                ++c_PreSortedGoodCase;
            }

            var xyWerte = new XYCoord[a.Length];
            for (int i = 0; i < a.Length; ++i)
            {
                xyWerte[i] = new XYCoord
                {
                    X = a[i],
                    Y = b[i],
                };
            }
            // Sorting by X keeps each Y with its X.
            Array.Sort(xyWerte);

            // remove duplicated x-positions (the y-value of the first wins)
            var count2 = RemoveDuplicatedX(xyWerte);

            // Only the first count2 entries are valid after duplicate removal.
            var ab = new XYCoord[count2];
            for (int i = 0; i < count2; ++i)
                ab[i] = xyWerte[i];
            xWerte = new double[ab.Length];
            yWerte = new double[ab.Length];

            int I0 = 0;
            foreach (var coord in ab)
            {
                xWerte[I0] = coord.X;
                yWerte[I0] = coord.Y;
                ++I0;
            }
        }

        /// <summary>
        /// Compacts runs of equal X in place and returns how many distinct values remain; the entry
        /// at the start of each run is kept.
        /// </summary>
        private int RemoveDuplicatedX(XYCoord[] xyWerte)
        {
            var n = 0;
            var len = xyWerte.Length;
            for (int i=0, j=0; i < len && j < len; ++i)
            {
                var i1 = j;
                for (; j < len && xyWerte[i].X == xyWerte[j].X; ++j)
                    n += j > i1 ? 1 : 0;
                if (j > i && j < len)
                    xyWerte[i + 1] = xyWerte[j];
            }
            return xyWerte.Length - n;
        }

        /// <summary>
        /// Funktion, die zu einem X-Wert den zugehörigen Y-Wert durch lineare Interpolation berechnet 
        /// </summary>
        /// <param name="x">Gesuchter X-Wert</param>
        /// <returns>berechneter Y-Wert für den gesuchten X-Wert durch lineare Interpolation </returns>
        public virtual double GetY(double x)
        {
            return GetLinearY(x);
        }

        /// <summary>
        /// Funktion, die zu einem X-Wert den zugehörigen Y-Wert durch lineare Interpolation berechnet 
        /// </summary>
        /// <param name="x">Gesuchter X-Wert</param>
        /// <returns>berechneter Y-Wert für den gesuchten X-Wert durch lineare Interpolation </returns>
        public double GetLinearY(double x)
        { 
            //If no xvalue enter return zero
            if (xWerte.Length == 0)
                return 0;

            //If the requested x-Value is smaller than the smallest value in the x-Array accept it as attitude lying in the curve
            //(Give the lowest yValue back)
            if (x <= xWerte[0])
                return yWerte[0];

            //If the requested x-Value is bigger than the biggest value in the x-Array accept it as attitude lying in the curve
            //(Give the highest yValue back)
            if (x >= xWerte[xWerte.Length - 1])
                return yWerte[yWerte.Length - 1];

            // Unreachable for a single point, because the two checks above already return for any
            // x.
            if (xWerte.Length == 1)
                return yWerte[yWerte.Length - 1];

            //index for xArray
            int i = 0;
            int j = 0;
            int end = xWerte.Length - 1;
            
            //Optimize gefundenen Wert nehmen
            if (end > 7)
            {
                // Coarse search in strides of 7 that starts the linear scan up to 7 points before
                // the first support point >= x.
                for (int k = 0; k < end; k += 7)
                {
                    j = k - 7;
                    if (x <= xWerte[k])
                    {
                        if (j < 0)
                            j = 0;
                        break;
                    }
                }
            }

            // After the scan, i is the left end of the interval containing x, so xWerte[i] < x <=
            // xWerte[i+1].
            for (int l = j; l < end; l++)
            {
                i = l;
                if (x <= xWerte[l])
                {
                    if (x >= xWerte[l])
                        break;
                    i--; //Decrease by one to get left and right border of requested x-Value
                    break;
                }
            }

            var variance = x - xWerte[i];
            //Calculation of linear interpolation in the magic middle
            if (variance == 0)
                return yWerte[i];

            // Example: the points (0,0) and (10,5) with x = 4 give 0 + 4 * 5/10 = 2.
            return yWerte[i] + (variance) * (yWerte[i + 1] - yWerte[i]) / (xWerte[i + 1] - xWerte[i]);
        }


        public (double m, double x, double y) GetGeradenParameter(double x)
        {
            //If no xvalue enter return zero
            if (xWerte.Length == 0)
                return (0.0, 0.0, 0.0);

            //If the requested x-Value is smaller than the smallest value in the x-Array accept it as attitude lying in the curve
            //(Give the lowest yValue back)
            if (x <= xWerte[0])
                return ((yWerte[1] - yWerte[0]) / (xWerte[1] - xWerte[0]), xWerte[0], yWerte[0]);

            //If the requested x-Value is bigger than the biggest value in the x-Array accept it as attitude lying in the curve
            //(Give the highest yValue back)
            // The last segment's slope, kept off 0 as below.
            if (x >= xWerte[xWerte.Length - 1])
                return (yWerte[xWerte.Length - 1] != yWerte[xWerte.Length - 2] ? (yWerte[xWerte.Length - 1] - yWerte[xWerte.Length - 2]) / (xWerte[xWerte.Length - 1] - xWerte[xWerte.Length - 2]) : 0.000001, xWerte[yWerte.Length - 1], yWerte[yWerte.Length - 1]);

            if (xWerte.Length == 1)
                return (0.0, xWerte[0], yWerte[0]);

            //index for xArray
            int i = 0;
            int j = 0;
            int end = xWerte.Length - 1;

            //Optimize gefundenen Wert nehmen
            if (end > 7)
            {
                for (int k = 0; k < end; k += 7)
                {
                    j = k - 7;
                    if (x <= xWerte[k])
                    {
                        if (j < 0)
                            j = 0;
                        break;
                    }
                }
            }

            for (int l = j; l < end; l++)
            {
                i = l;
                if (x <= xWerte[l])
                {
                    if (x >= xWerte[l])
                        break;
                    i--; //Decrease by one to get left and right border of requested x-Value
                    break;
                }
            }

            var variance = x - xWerte[i];
            //Calculation of linear interpolation in the magic middle
            // At a curve point the segment starting there, its slope kept off 0 as below.
            if (variance == 0)
                return (yWerte[i + 1] != yWerte[i] ? (yWerte[i + 1] - yWerte[i]) / (xWerte[i + 1] - xWerte[i]) : 0.000001, xWerte[i], yWerte[i]);

            var M = (yWerte[i + 1] - yWerte[i]) / (xWerte[i + 1] - xWerte[i]);
            //Verhindern, das M nicht 0 wird für Skalierungszwecke
            if (M == 0)
                M = 0.000001;
            return (M, xWerte[i], yWerte[i]);
        }

        private void CutArray(ref double[] a, int l)
        {
            // No operation needed 
            if (a.Length <= l)
                return;

            var b = new double[l];

            for (int i = 0; i < l; i++)
                b[i] = a[i];

            a = b;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(MsgConst.InitToString); //Append init
            var separator = MsgConst.Delimiter;
            var endOfGroup = MsgConst.EndDelimiter;
            for (int j = 0; j < xWerte.Length; j++)
            {
                // Values are scaled and truncated to int, so fractions below the scaling step are
                // lost and large values can overflow.
                var x = (int)(xWerte[j] * AlsavexMathConstants.LinearInterpolationScalingFactor);
                string sx = x.ToString(CultureInfo.InvariantCulture);
                sb.Append(sx);
                sb.Append(separator);
            }
            // Removes the trailing separator; with an empty array this would remove the opening
            // marker instead.
            sb.Remove(sb.Length - 1, 1);
        	sb.Append(endOfGroup);
            for (int j = 0; j < yWerte.Length; j++)
            {
                var y = (int)(yWerte[j] * AlsavexMathConstants.LinearInterpolationScalingFactor);
                string sy = y.ToString(CultureInfo.InvariantCulture);
                sb.Append(sy);
                sb.Append(separator);
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(MsgConst.EndToString);
            return sb.ToString();
        }
    }
}

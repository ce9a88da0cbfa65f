using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.MathHelpers
{
    /// <summary>
    /// Piecewise linear lookup that clamps to the first and last y outside the x range. xWerte must
    /// be strictly ascending for GetLinearY.
    /// </summary>
    public class LinearInterpolation
    {
        public double[] xWerte;
        public double[] yWerte;
        public LinearInterpolation(double[] XWerteIn, double[] YWerteIn)
        {
            FormListDependingOnRadian(XWerteIn, YWerteIn);
        }

        /// <summary>
        /// With isSorted true, the arrays are kept by reference without any length or order check.
        /// </summary>
        public LinearInterpolation(double[] XWerteIn, double[] YWerteIn, bool isSorted)
        {
            if (isSorted)
            {
                xWerte = XWerteIn;
                yWerte = YWerteIn;
            }
            else
            {
                FormListDependingOnRadian(XWerteIn, YWerteIn);
            }
        }

        /// <summary>
        /// Produces ascending x with matching y. Longer input is truncated to the shorter length.
        /// Strictly ascending input is kept as is, strictly descending input is reversed, and
        /// anything else is insertion-sorted.
        /// </summary>
        private void FormListDependingOnRadian(double[] a, double[] b)
        {
            if (a.Length != b.Length)
            {
                if (a.Length > b.Length)
                    makeArraySameLength(ref a, b.Length);
                if (b.Length > a.Length)
                    makeArraySameLength(ref b, a.Length);
            }

            // Empty input is stored as is; GetLinearY would then fail on index 0.
            if (a.Length == 0 || b.Length == 0)
            {
                xWerte = a;
                yWerte = b;

                return;
            }

            List<double[]> koor = new List<double[]>();    //speichert sortierte x-y-koordinaten
            koor.Add(new double[] { a[0], b[0] });       //fügt erste Werte in Objektrückgabekoordinaten hinzu

            //erste Überprüfung, ob eine aufsteigende Liste vorhanden ist
            bool parameterIncreasing = true;
            for (int i = 1; i < a.Length; i++)
            {
                if (a[i] <= a[i - 1])
                {
                    parameterIncreasing = false;
                    break;                             //nicht aufsteigender x-Wert gefunden, beende die FOR-Schleife
                }
            }

            if (!parameterIncreasing)
            {
                //Überprüfung ob es sich um eine absteigende Liste handelt
                bool reverseList = true;

                int lenX = a.Length;
                int tempint = lenX - 1;
                // The loop does not break early, so every pair is checked. Any equal or rising
                // pair rules out the plain reversal.
                for (int i = tempint; i > 0; i--)
                {
                    if (a[i] >= a[i - 1])
                    {
                        reverseList = false;
                    }
                }
                if (reverseList)
                {
                    double[] aReverse = new double[lenX];       //new array for XWerte and YWerte
                    double[] bReverse = new double[lenX];
                    int tempic = 0;
                    for (int ic = tempint; ic >= 0; ic--)
                    {
                        aReverse[tempic] = a[ic];
                        bReverse[tempic] = b[ic];
                        tempic++;
                    }
                    xWerte = aReverse;
                    yWerte = bReverse;
                    return;
                }

                //platziere restliche x-Werte und y-Werte nach aufsteigender Logik in List<double[]> koor
                for (int i = 1; i < a.Length; i++)
                {
                    double x_val = a[i];                            //tempäre Variable für x-wert
                    int kCount = koor.Count - 1;         //Anzahl an vorhandenden xy-Koordinaten in der Liste

                    // Insertion uses strict comparisons, so an x equal to one already in the list
                    // matches no branch and that point is dropped. Example: x {2,1,2} keeps only x
                    // {1,2}.
                    if (x_val > koor[kCount][0])    //Für den Fall, dass der x-wert größer als der xy-letzte Wert-Paar in der Liste ist, platziere x-wert & y-wert im Anschluss an dem hinteren Ende der Liste
                    {
                        koor.Add(new double[] { x_val, b[i] });
                    }

                    else if (x_val < koor[0][0]) //Für den Fall, dass der x-wert kleiner als der erste xy-Wert-Paar in der Liste ist, platziere x-wert & y-wert im Anschluss an dem vorderen Ende der Liste
                    {
                        koor.Insert(0, new double[] { x_val, b[i] });
                    }
                    else                        //Für den Fall, das x-wert zwischen Liste platziert werden soll
                    {
                        for (int j = 0; j < kCount; j++)            //Schleife, um Stelle in dem sich die xy-Werte in der Liste befinden soll
                        {
                            if (koor[j][0] < x_val && koor[j + 1][0] > x_val)    //Überprüfung ob vor und nach der Stelle (j) gibt...
                            {
                                koor.Insert(j + 1, new double[] { x_val, b[i] });           //x-wert & y-wert wird kurz vor dem zu kleinen Wert "hinter" den zu kleinen Wert in der Liste platzieren.
                                break;
                            }
                        }
                    }
                }
                //Die x & y Werte werden aus der Liste extrahiert und an Objektrückgabevariablen platziert
                xWerte = new double[koor.Count];
                yWerte = new double[koor.Count];
                int count1 = 0;
                foreach (double[] i in koor)
                {
                    xWerte[count1] = i[0];
                    yWerte[count1] = i[1];
                    count1++;
                }
            }
            else
            {
                xWerte = a;
                yWerte = b;
            }
        }

        public virtual double GetY(double x)
        {
            return GetLinearY(x);
        }
        /// <summary>
        /// At x equal to a point, that point's y is returned exactly.
        /// </summary>
        public double GetLinearY(double x)
        {
            if (x <= xWerte[0])
                return yWerte[0];
            if (x >= xWerte[xWerte.Length - 1])
                return yWerte[yWerte.Length - 1];
            if (xWerte.Length == 1)
                return yWerte[yWerte.Length - 1];

            int j = 0;
            int ji = 0;
            int mylength = xWerte.Length - 1;
            // For more than 8 points, a coarse scan in strides of 7 picks a start index at most 7
            // before the first stride point at or above x, which shortens the linear scan that
            // follows.
            if (mylength > 7)
            {
                for (int i = 0; i < mylength; i += 7)
                {
                    ji = i - 7;
                    if (x <= xWerte[i])
                    {
                        if (ji < 0)
                        {
                            ji = 0;
                            break;
                        }
                        break;
                    }
                }
            }

            for (int i = ji; i < mylength; i++)
            {
                j = i;
                if (x <= xWerte[i])
                {
                    // j ends as the left end of the segment holding x. When x equals xWerte[i], j
                    // stays i and the deltaX == 0 shortcut returns yWerte[i].
                    if (x < xWerte[i])
                        j--;
                    break;
                }
            }

            double deltaX = x - xWerte[j];

            if (deltaX == 0)
                return yWerte[j];

            return yWerte[j] + deltaX * (yWerte[j + 1] - yWerte[j]) / (xWerte[j + 1] - xWerte[j]);
        }

        /// <summary>
        /// Ändert die arrays auf eine maximale Length.
        /// </summary>
        /// <param name="a">Array</param>
        /// <param name="maxLength">betreffende Length</param>
        private void makeArraySameLength(ref double[] a, int maxLength)
        {
            if (a.Length <= maxLength) return;

            double[] b = new double[maxLength];
            for (int i = 0; i < maxLength; i++)
            {
                b[i] = a[i];
            }

            a = b;
        }

        public override string ToString()
        {
            var orderedCurveAsString = new StringBuilder();
            // x values
            orderedCurveAsString.Append("[");
            string comma = ";";
            String closePar = "]";
            for (int i = 0; i < xWerte.Length; i++)
            {
                // Values are scaled and truncated toward zero to int, so fractions are lost and
                // large values can overflow.
                int result = (int)(xWerte[i] * AlsavexMathConstants.LinearInterpolationScalingFactor);
                string num = result.ToString(CultureInfo.InvariantCulture);
                orderedCurveAsString.Append(num);
                orderedCurveAsString.Append(comma);
            }

            // Removes the trailing separator. For empty xWerte this removes the opening bracket
            // instead.
            orderedCurveAsString.Remove(orderedCurveAsString.Length - 1, 1);
            orderedCurveAsString.Append(closePar);
            // y values
            for (int i = 0; i < yWerte.Length; i++)
            {
                int result = (int)(yWerte[i] * AlsavexMathConstants.LinearInterpolationScalingFactor);
                string num = result.ToString(CultureInfo.InvariantCulture);
                orderedCurveAsString.Append(num);
                orderedCurveAsString.Append(comma);
            }

            orderedCurveAsString.Remove(orderedCurveAsString.Length - 1, 1);
            orderedCurveAsString.Append("]");

            return orderedCurveAsString.ToString();
        }
    }
}

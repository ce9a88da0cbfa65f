/*
 * Builds a value distribution around p50Ertrag from MeteoNorm P10 and P90 percentages instead of a
 * fixed variability. Each percentage becomes a deviation per unit z-score, and a line through both
 * is fitted over the 0–1 probability axis. P90Calculator's z-score interpolation then turns each
 * half-percent step into a value.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Calculation.Economy
{
    /// <summary>
    /// Calculates p50, p90 and p10 using the function o(p) = 1.28(a*p + b)
    /// </summary>
    public class P10P90MeteoNorm
    {

        private double pFactorForP90Value(double meteoNormP90)
        {
            return satisfactionFactor(meteoNormP90, 1.28);
        }

        private double pFactorForP10Value(double meteoNormP10)
        {
            // Negative because P10 lies above P50, 1.28 standard deviations as P90 lies below it. For
            // example, P10 = 105 gives (1 - 1.05) / -1.28 = 0.039.
            return satisfactionFactor(meteoNormP10, -1.28);
        }

        /// <summary>
        /// P90 = 92 gives (1 - 0.92) / 1.28 = 0.0625.
        /// </summary>
        private double satisfactionFactor(double meteoNorm, double multiplier)
        {
            return (1 - meteoNorm / 100.0) / multiplier;
        }

        /// <summary>
        /// Slope over the 0.8 gap between the 0.1 and 0.9 points.
        /// </summary>
        private double aFactorForP(double x1, double x2)
        {
            return (x2 - x1) / 0.8;
        }

        /// <summary>
        /// Places the line so it equals x1 at 0.1 and therefore x2 at 0.9.
        /// </summary>
        private double bFactorForP(double x1, double a)
        {
            double relationToASDStartValue = -0.1;

            return x1 + a * relationToASDStartValue;
        }

        public Dictionary<double, double> GenerateRepartitionFunction(double p50Ertrag,  P90Model p90ModelModel) {
            return GenerateRepartitionFunction(p90ModelModel.Data.P10MeteoNorm, p90ModelModel.Data.P90MeteoNorm, p50Ertrag);
        }

        private Dictionary<double, double> GenerateRepartitionFunction(double meteoNormP10, double meteoNormP90, double p50Ertrag)
    {
        double e10 = pFactorForP10Value(meteoNormP10);
        double e90 = pFactorForP90Value(meteoNormP90);

        double a = aFactorForP(e10, e90);
        double b = bFactorForP(e10, a); // the constant "b" used for the formula y=a*x+b

        P90Calculator caluclator = new P90Calculator();

        Dictionary<double, double> result = new Dictionary<double, double>();

        // 201 keys from 0 to 100 in steps of 0.5, all exact in binary. At key 90 the z-score is
        // about 1.28 and the line gives e90, so the value comes to roughly p50Ertrag * P90 / 100.
        for (double i = 0.0; i <= 100.0; i += 0.5)
        {
            double multiplier = caluclator.InterpolateZScore(i);
            double relationToASDValue = i / 100.0 * a + b;

            double value = p50Ertrag * (1.0 - multiplier * relationToASDValue);
            result.Add(i, value);
        }

        return result;
    }
    }
}

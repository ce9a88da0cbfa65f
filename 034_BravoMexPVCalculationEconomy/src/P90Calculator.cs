/*
 * Turns a P50 value and a relative variability into a table of values keyed by percentage,
 * assuming a normal spread. InterpolateZScore approximates the inverse standard normal
 * distribution by linear interpolation in two index-aligned tables. GenerateRepartitionFunction
 * applies this per percent, or hands models with MeteoNorm values to P10P90MeteoNorm.
 * GetP90ReductionFactor reads one entry of a table built for P50 = 100. The variability field is
 * shared state that GetTotalVariability overwrites.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Calculation.Economy
{
    /// <inheritdoc cref="https://de.wikipedia.org/wiki/Normalverteilung#Anwendung"/>
    public class P90Calculator
    {
        /// <summary>
        /// Starts at 0.05 and is replaced whenever GetTotalVariability runs, including inside
        /// GenerateRepartitionFunction.
        /// </summary>
        private double variabilityAsDecimal;

        // Pre-calculated values for performance 

        // PDF formulas rows 21-101 on the excel sheet
        // mean: p50Ertrag
        // SD: p50Ertrag * variabilityAsDecimal

        double[] function_value_by_percent = new double[] {
            0.999968329	,
            0.999951904	,
            0.999927652	,
            0.99989220	,
            0.999840891	,
            0.999767371	,
            0.999663071	,
            0.999516576	,
            0.999312862	,
            0.999032397	,
            0.998650102,
            0.998134187	,
            0.99744487	,
            0.996533026	,
            0.995338812	,
            0.993790335	,
            0.991802464,
            0.98927589	,
            0.986096552	,
            0.982135579	,
            0.977249868	,
            0.97128344,
            0.964069681	,
            0.955434537	,
            0.945200708	,
            0.933192799	,
            0.919243341	,
            0.903199515	,
            0.88493033,
            0.864333939	,
            0.841344746	,
            0.815939875	,
            0.788144601	,
            0.758036348	,
            0.725746882	,
            0.691462461	,
            0.655421742	,
            0.617911422	,
            0.579259709	,
            0.539827837	,
            0.5,
            0.460172163,
            0.420740291	,
            0.382088578	,
            0.344578258	,
            0.308537539	,
            0.274253118	,
            0.241963652	,
            0.211855399	,
            0.184060125	,
            0.158655254	,
            0.135666061	,
            0.11506967,
            0.096800485	,
            0.080756659	,
            0.066807201	,
            0.054799292	,
            0.044565463	,
            0.035930319	,
            0.02871656,
            0.022750132	,
            0.017864421	,
            0.013903448	,
            0.01072411,
            0.008197536	,
            0.006209665	,
            0.004661188	,
            0.003466974	,
            0.00255513,
            0.001865813	,
            0.001349898,
        };

        /// <summary>
        /// Entry i is the z-score paired with function_value_by_percent[i]; both hold 71 entries,
        /// running from 4 down to -3 in steps of 0.1, so 0.5 sits opposite 0 at index 40.
        /// </summary>
        double[] p_to_sd = new double[] {
            4,
            3.9,
            3.8,
            3.7,
            3.6,
            3.5,
            3.4,
            3.3,
            3.2	,
            3.1	,
            3,
            2.9	,
            2.8	,
            2.7	,
            2.6	,
            2.5	,
            2.4	,
            2.3	,
            2.2	,
            2.1	,
            2,
            1.9	,
            1.8	,
            1.7	,
            1.6	,
            1.5	,
            1.4	,
            1.3	,
            1.2	,
            1.1	,
            1,
            0.9	,
            0.8	,
            0.7	,
            0.6	,
            0.5	,
            0.4	,
            0.3	,
            0.2	,
            0.1	,
            0,
            -0.1	,
            -0.2,
            -0.3	,
            -0.4	,
            -0.5	,
            -0.6	,
            -0.7	,
            -0.8	,
            -0.9	,
            -1,
            -1.1	,
            -1.2	,
            -1.3	,
            -1.4	,
            -1.5	,
            -1.6	,
            -1.7	,
            -1.8	,
            -1.9	,
            -2,
            -2.1	,
            -2.2	,
            -2.3	,
            -2.4	,
            -2.5	,
            -2.6	,
            -2.7	,
            -2.8	,
            -2.9,
            -3,
        };

        public P90Calculator()
        {
            variabilityAsDecimal = 0.05;
        }

        /// <inheritdoc cref="https://www.probabilitycourse.com/chapter3/3_3_4_sum_independent_normal.php"/>
        public double GetTotalVariability(double variabilityIrradiance, double uncertaintySimulation)
        {
            // Combines two independent relative spreads as the root of their squares; 0.04 and
            // 0.03 give 0.05.
            variabilityAsDecimal = Math.Sqrt((variabilityIrradiance*variabilityIrradiance)+(uncertaintySimulation*uncertaintySimulation));
            return variabilityAsDecimal;
        }

        public Dictionary<double, double> GenerateRepartitionFunction(double p50, P90Model p90ModelModel)
        {
            // MeteoNorm models skip the variability path and get half-percent keys instead of
            // whole ones.
            if(p90ModelModel.HasMeteoNormValues)
            {
                return new P10P90MeteoNorm().GenerateRepartitionFunction(p50, p90ModelModel);
            }

            Dictionary<double, double> result = new Dictionary<double, double>();

            variabilityAsDecimal = GetTotalVariability(p90ModelModel.Data.VariabilityGlobalIrradiation, p90ModelModel.Data.VariabilitySimulation);

            // 101 keys from 0 to 100 by 1. With variability 0.05 and P50 100, key 90 has a z-score
            // near 1.2825, so it gives 100 * (1 - 1.2825 * 0.05) ≈ 93.6; key 50 returns P50
            // exactly.
            for (double i = 0.0; i <= 100.0; i++)
            {
                double multiplier = InterpolateZScore(i);
                double value = p50 * (1.0 - multiplier * variabilityAsDecimal);
                result.Add(i, value);
            }

            return result;
        }

        public double GetP90ReductionFactor(P90Model p90ModelModel)
        {
            double EPC90 = p90ModelModel.Data.P50P90PCustom;
            if (EPC90 == 50.0)
                return 1.0;

            Dictionary<double, double> rp = GenerateRepartitionFunction(100.0, p90ModelModel);
            // The table is built for P50 = 100 so its values read as percentages, and a setting
            // below 1 is taken as a fraction, so 0.9 becomes 90.
            if (EPC90 < 1.0)
                EPC90 *= 100.0;

            // The key must equal a table key exactly, a whole percent or a half percent for
            // MeteoNorm models, or the lookup throws KeyNotFoundException.
            return rp[EPC90] / 100.0;
        }

        internal double InterpolateZScore(double p) {
            // simplified NORM.INV function
            // used settings:
            // Mean := 0
            // SD := 1
            // Using Row 96 in pv_tariff.xlsx            

            p /= 100.0;

            // The table descends, so index becomes the first entry strictly below p.
            int index = -1;

            for (int i=0; i<function_value_by_percent.Length; i++)
            {
                if (p > function_value_by_percent[i])
                {
                    index = i;
                    break;
                }
            }

            // A p at or below every entry, such as key 0, returns -4.0, and one above the first
            // entry, such as key 100, returns 4.0.
            if (index == -1) { return -4.0; }
            if (index == 0) { return 4.0; }

            double p1 = function_value_by_percent[index];
            double p0 = function_value_by_percent[index - 1];
            double dp = p0 - p1;

            double v1 = p_to_sd[index];
            double v0 = p_to_sd[index - 1];
            double dv = v0 - v1;

            // Linear between neighbouring rows: p = 0.9 lies between 0.903199515 (z 1.3) and
            // 0.88493033 (z 1.2), giving 1.3 + 0.1 / 0.018269185 * (0.9 - 0.903199515) ≈ 1.2825; p
            // = 0.5 lands on the 0.5 row and gives 0.
            return v0 + dv / dp * (p - p0);
        }
    }
}

/*
 * Fits a single-diode solar-cell model to four datasheet points (open-circuit voltage,
 * short-circuit current, and maximum-power voltage and current), with every exponent evaluated at
 * 298.15 K. Module values are first reduced to per-cell values. Series resistance is then found by
 * Newton iteration, with a bracketing scan as fallback. Parallel resistance, saturation current
 * and photocurrent follow in closed form, each from the earlier results.
 * CalcutateStandardParameters writes the results into the static fields of the nested
 * ModelParameter, so each call overwrites one process-wide set; TestStandardParameters runs the
 * same chain into locals and scores it with CheckSolution.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class IU1DiodeModel : IUDiodeModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CalculateSeriesResistance(double uoc, double isc, double umpp, double impp, double idealityFactor)
        {
            double rs;
            try
            {
                // The first Newton attempt starts from rs = 0.
                rs = SolveSeriesResistance(uoc, isc, umpp, impp, idealityFactor, 0d);
            }
            catch (Exception)
            {
                // If the Newton solve throws, the scan result is returned as is, without Newton
                // refinement.
                return ScanSeriesResistance(uoc, isc, umpp, impp, idealityFactor);
            }
            // NaN comes from the divergence guard in SolveSeriesResistance (rs > 10), and results
            // above 0.2 are rejected too. In either case the scan's estimate seeds a second Newton
            // run, whose result is returned unchecked.
            if (double.IsNaN(rs) || rs > 0.2)
            {
                rs = ScanSeriesResistance(uoc, isc, umpp, impp, idealityFactor);
                rs = SolveSeriesResistance(uoc, isc, umpp, impp, idealityFactor, rs);
            }
            return rs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SolveSeriesResistance(double uoc, double isc, double umpp, double impp, double idealityFactor, double startValue)
        {
            double residual;
            double derivative;
            double rs = startValue;
            double mppDifference;
            double iscDifference;
            double mppExpMinusOne;
            double mppExp;
            double iscExp;
            double mppFactor;
            double squaredThermalDifference;
            double thermalDifference;
            double uocDrop;
            double mppNumerator;
            double mppDrop;
            double denominator;
            // Elementary charge, Boltzmann constant and 298.15 K fix the thermal voltage k·T/q at
            // about 25.7 mV; it is scaled by idealityFactor.
            double charge = 1.602176565e-19;
            double boltzmann = 1.3806488e-23;
            double temperature = 298.15;
            // This term does not depend on rs, so it is computed once, outside the loop.
            double uocExp = Math.Exp(charge * uoc / (idealityFactor * boltzmann * temperature)) - 1d;
            double iscExcess;
            double mppExcess;
            double ratio;
            double weightedRatio;
            double previousRs = rs;
            {
                double iscArgument;
                double thermalEnergy;
                int iteration = 0;
                for (; iteration < MaxIterations; iteration++)
                {
                    // Diode voltages at the MPP (umpp + impp·rs) and at short circuit (isc·rs,
                    // terminal voltage zero) both include the series drop.
                    double mppArgument = charge * (umpp + impp * rs);
                    iscArgument = charge * isc * rs;
                    thermalEnergy = idealityFactor * boltzmann * temperature;
                    iscExcess = Math.Exp(iscArgument / thermalEnergy) - 1d;
                    mppExcess = Math.Exp(mppArgument / thermalEnergy) - 1d;
                    mppDifference = -Math.Exp(mppArgument / thermalEnergy) + uocExp + 1d;
                    iscDifference = -Math.Exp(iscArgument / thermalEnergy) + uocExp + 1d;
                    mppExpMinusOne = Math.Exp(mppArgument / thermalEnergy) - 1d;
                    mppExp = Math.Exp(mppArgument / thermalEnergy);
                    iscExp = Math.Exp(iscArgument / thermalEnergy);
                    mppFactor = charge * umpp / thermalEnergy + 1d;
                    squaredThermalDifference = thermalEnergy * iscDifference * iscDifference;
                    thermalDifference = thermalEnergy * iscDifference;
                    uocDrop = uoc - isc * rs;
                    mppNumerator = uocExp - mppFactor * mppExpMinusOne;
                    mppDrop = uoc - umpp - impp * rs;
                    denominator = -(uocDrop * mppDifference / iscDifference) + mppDrop;
                    // ratio compares the diode-current terms, taken relative to open circuit, at
                    // the MPP and at short circuit. CalculateParallelResistance uses the same
                    // quotient to express rp, which leaves the residual a function of rs alone.
                    ratio = (uocExp - mppExcess) / (uocExp - iscExcess);
                    weightedRatio = (uocExp - mppExcess * (1d + charge * umpp / thermalEnergy)) / (uocExp - iscExcess);
                    residual = weightedRatio * isc + (impp - ratio * isc) * (uoc - 2d * umpp - impp * rs - weightedRatio * uocDrop) / (uoc - umpp - impp * rs - ratio * uocDrop);
                    // This is the analytic derivative of the residual with respect to rs, built
                    // from the helper terms above, so it must change together with the residual
                    // expression.
                    derivative = (impp - isc * mppDifference / iscDifference) * (charge * impp * uocDrop * mppFactor * mppExp / thermalDifference - charge * isc * uocDrop * iscExp * mppNumerator / squaredThermalDifference + isc * mppNumerator / iscDifference - impp) / denominator - (-(uocDrop * mppNumerator) / iscDifference + uoc - 2d * umpp - impp * rs) * (impp - isc * mppDifference / iscDifference) * (charge * impp * uocDrop * mppExp / thermalDifference - charge * isc * uocDrop * iscExp * mppDifference / squaredThermalDifference + isc * mppDifference / iscDifference - impp) / (denominator * denominator) + (-(uocDrop * mppNumerator) / iscDifference + uoc - 2d * umpp - impp * rs) * (charge * impp * isc * mppExp / thermalDifference - charge * isc * isc * iscExp * mppDifference / squaredThermalDifference) / denominator - charge * impp * isc * mppFactor * mppExp / thermalDifference + charge * isc * isc * iscExp * mppNumerator / squaredThermalDifference;
                    // Newton step: rs moves by residual/derivative from the previous estimate.
                    rs = previousRs - residual / derivative;
                    // A step past 10 counts as divergence and is reported as NaN, which
                    // CalculateSeriesResistance checks for.
                    if (rs > 10d)
                    {
                        return double.NaN;
                    }
                    // The loop stops on NaN, which is returned as is, or when two successive
                    // estimates differ by less than Accuracy. After MaxIterations passes the last
                    // rs is returned, converged or not.
                    if (double.IsNaN(rs) || Math.Abs(rs - previousRs) < Accuracy)
                        break;
                    previousRs = rs;
                }
            }
            return rs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ScanSeriesResistance(double uoc, double isc, double umpp, double impp, double idealityFactor)
        {
            // Starting at −1 makes the while condition true on the first entry.
            double residual = -1d;
            double lastResidual;
            double rs;
            double previousRs = 0d;
            double uocExp;
            double iscExp;
            double mppExp;
            double ratio;
            double weightedRatio;
            // Beyond this bound the MPP drop uoc − umpp − impp·rs turns negative; for example, uoc
            // 0.6, umpp 0.5 and impp 5 give 0.02.
            double upperBound = (uoc - umpp) / impp;
            double lowerBound = 0d;
            rs = lowerBound;
            bool searching = true;
            uocExp = Math.Exp(1.602176565e-19 * uoc / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
            while (Math.Abs(residual) > Accuracy & searching)
            {
                for (int step = 1; step < MaxIterations; step++)
                {
                    previousRs = rs;
                    lastResidual = residual;
                    // Points are evenly spaced over the bracket, and step runs from 1 to
                    // MaxIterations − 1, so the upper bound itself is never evaluated.
                    rs = (upperBound - lowerBound) / MaxIterations * step + lowerBound;
                    iscExp = Math.Exp(1.602176565e-19 * isc * rs / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
                    mppExp = Math.Exp(1.602176565e-19 * (umpp + impp * rs) / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
                    ratio = (uocExp - mppExp) / (uocExp - iscExp);
                    weightedRatio = (uocExp - mppExp * (1d + 1.602176565e-19 * umpp / (idealityFactor * 1.3806488e-23 * 298.15))) / (uocExp - iscExp);
                    residual = weightedRatio * isc + (impp - ratio * isc) * (uoc - 2d * umpp - impp * rs - weightedRatio * (uoc - isc * rs)) / (uoc - umpp - impp * rs - ratio * (uoc - isc * rs));
                    // A nearly flat residual between neighbouring points ends the whole search
                    // with the current rs.
                    if (Math.Abs(residual - lastResidual) < Accuracy)
                    {
                        searching = false;
                        break;
                    }
                    // A sign change between neighbours brackets a root between previousRs and rs.
                    // Step 1 is excluded because lastResidual then still holds the previous pass's
                    // value, −1 on the first pass.
                    if (residual / lastResidual < 0d && step != 1)
                    {
                        // The sign flip leaves |residual|, which the while condition tests,
                        // unchanged.
                        residual *= -1d;
                        break;
                    }
                }
                // The next pass subdivides only the last interval examined: the bracketing one, or
                // the final step of the range if no sign change occurred.
                upperBound = rs;
                lowerBound = previousRs;
            }
            return rs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CalculateParallelResistance(double uoc, double isc, double umpp, double impp, double rs, double idealityFactor)
        {
            // The open-circuit and short-circuit equations give Is·(uocExp − iscExp) = isc − (uoc
            // − isc·rs)/rp, and the MPP gives the same form with mppExp. Dividing the two removes
            // Is, and solving for rp yields the returned expression.
            double uocExp = Math.Exp(1.602176565e-19 * uoc / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
            double iscExp = Math.Exp(1.602176565e-19 * isc * rs / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
            double mppExp = Math.Exp(1.602176565e-19 * (umpp + impp * rs) / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
            double ratio = (uocExp - mppExp) / (uocExp - iscExp);
            return (uoc - umpp - impp * rs - ratio * (uoc - isc * rs)) / (impp - ratio * isc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CalculateSaturationCurrent(double uoc, double isc, double umpp, double impp, double rs, double rp, double idealityFactor)
        {
            double uocExp = Math.Exp(1.602176565e-19 * uoc / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
            double iscExp = Math.Exp(1.602176565e-19 * isc * rs / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
            // The short-circuit relation is rearranged for Is, using rs and rp from the earlier
            // steps.
            return (isc - 1d / rp * (uoc - isc * rs)) / (uocExp - iscExp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double CalculatePhotoCurrent(double uoc, double isc, double umpp, double impp, double saturationCurrent, double rs, double rp, double idealityFactor)
        {
            double uocExp = Math.Exp(1.602176565e-19 * uoc / (idealityFactor * 1.3806488e-23 * 298.15)) - 1d;
            // Current is zero at open circuit, so Iph equals the diode term Is·uocExp plus the
            // shunt current uoc/rp.
            return saturationCurrent * uocExp + uoc / rp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double CalculateSaturationCoefficient(double saturationCurrent, double idealityFactor, double bandGap, double exponent)
        {
            // bandGap must already be in joules. The divisor is chosen so that
            // Cs·298.15^exponent·exp(−bandGap/(m·k·298.15)) reproduces saturationCurrent.
            double boltzmannFactor = Math.Exp(-bandGap / (idealityFactor * 1.3806488e-23 * 298.15));
            double temperatureFactor = Math.Pow(298.15, exponent);
            return saturationCurrent / (temperatureFactor * boltzmannFactor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CalcutateStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaI, double nrOfCells, double nrOfStrings, double m, double eGap, double kassel)
        {
            // Module values are scaled to one cell through GetRatio and GetQuotient, using the
            // cell and string counts, before fitting.
            double cellUoc = IUDiodeModel.GetRatio(uocSTC, nrOfCells, nrOfStrings);
            double cellUmpp = IUDiodeModel.GetRatio(umppSTC, nrOfCells, nrOfStrings);
            double cellIsc = IUDiodeModel.GetQuotient(iscSTC, nrOfStrings);
            double cellImpp = IUDiodeModel.GetQuotient(imppSTC, nrOfStrings);
            // Multiplying by the elementary charge turns electronvolts into joules, matching the
            // joule-based Boltzmann term; for example, 1.12 becomes about 1.794e-19.
            eGap *= 1.602176565e-19;
            // The order is fixed because each result feeds the next: Rs into Rp, both into Is, Is
            // and Rp into Iph, Is into Cs, and Iph together with C2 into C1.
            IU1DiodeModel.ModelParameter.RsSTC = CalculateSeriesResistance(cellUoc, cellIsc, cellUmpp, cellImpp, m);
            IU1DiodeModel.ModelParameter.RpSTC = CalculateParallelResistance(cellUoc, cellIsc, cellUmpp, cellImpp, IU1DiodeModel.ModelParameter.RsSTC, m);
            IU1DiodeModel.ModelParameter.IsSTC = CalculateSaturationCurrent(cellUoc, cellIsc, cellUmpp, cellImpp, IU1DiodeModel.ModelParameter.RsSTC, IU1DiodeModel.ModelParameter.RpSTC, m);
            IU1DiodeModel.ModelParameter.IphSTC = CalculatePhotoCurrent(cellUoc, cellIsc, cellUmpp, cellImpp, IU1DiodeModel.ModelParameter.IsSTC, IU1DiodeModel.ModelParameter.RsSTC, IU1DiodeModel.ModelParameter.RpSTC, m);
            IU1DiodeModel.ModelParameter.Cs = CalculateSaturationCoefficient(IU1DiodeModel.ModelParameter.IsSTC, m, eGap, kassel);
            IU1DiodeModel.ModelParameter.C2 = IUDiodeModel.GetScaledProduct(cellIsc, alphaI);
            IU1DiodeModel.ModelParameter.C1 = IUDiodeModel.GetReferenceOffset(IU1DiodeModel.ModelParameter.IphSTC, IU1DiodeModel.ModelParameter.C2);
            // Returns true whatever values were stored.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double TestStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double nrOfCellsPerString, double nrOfStrings, double m)
        {
            // Same per-cell reduction and fitting chain as CalcutateStandardParameters, but the
            // results stay local and the static ModelParameter fields are left untouched.
            uocSTC = IUDiodeModel.GetRatio(uocSTC, nrOfCellsPerString, nrOfStrings);
            umppSTC = IUDiodeModel.GetRatio(umppSTC, nrOfCellsPerString, nrOfStrings);
            iscSTC = IUDiodeModel.GetQuotient(iscSTC, nrOfStrings);
            imppSTC = IUDiodeModel.GetQuotient(imppSTC, nrOfStrings);
            double rs = CalculateSeriesResistance(uocSTC, iscSTC, umppSTC, imppSTC, m);
            double rp = CalculateParallelResistance(uocSTC, iscSTC, umppSTC, imppSTC, rs, m);
            double saturationCurrent = CalculateSaturationCurrent(uocSTC, iscSTC, umppSTC, imppSTC, rs, rp, m);
            double photoCurrent = CalculatePhotoCurrent(uocSTC, iscSTC, umppSTC, imppSTC, saturationCurrent, rs, rp, m);
            return IUDiodeModel.CheckSolution(uocSTC, iscSTC, umppSTC, imppSTC, photoCurrent, saturationCurrent, 0d, rs, rp, m, 1d);
        }

        /// <summary>
        /// Newton iteration for the voltage at a fixed current eIi. The residual is the diode
        /// current balance with voltage as the unknown, and derivative is its derivative with
        /// respect to voltage. Iteration starts at eU0, with eUt scaled by m as the thermal
        /// voltage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Iterate(double eIi, double eU0, double eUt, double photoCurrent, double eIs, double m, double eRs, double eRp)
        {
            double voltage = eU0;
            // This value is returned only if the loop never runs; otherwise the last Newton
            // estimate is returned, converged or not.
            double nextVoltage = -1000d;
            for (int iteration = 0; iteration < MaxIterations; iteration++)
            {
                double residual = photoCurrent - eIs * Math.Exp((voltage + eRs * eIi) / (m * eUt)) - (voltage + eIi * eRs) / eRp - eIi;
                double derivative = -eIs / (m * eUt) * Math.Exp((voltage + eRs * eIi) / (m * eUt)) - 1d / eRp;
                nextVoltage = voltage - residual / derivative;
                // Iteration has converged once the voltage step is below Accuracy; nextVoltage,
                // not voltage, is returned.
                if (Math.Abs(nextVoltage - voltage) < Accuracy)
                {
                    break;
                }
                voltage = nextVoltage;
            }
            return nextVoltage;
        }

        /// <summary>
        /// Because these fields are static, one set is shared by every caller. This nested class is
        /// separate from the top-level ModelParameter of the same name.
        /// </summary>
        public class ModelParameter
        {
            public static double C1;
            public static double C2;
            public static double Cs;
            public static double RsSTC;
            public static double RpSTC;
            public static double IphSTC;
            public static double IsSTC;
            public static double M;
            public static double EGap;
            public static double Kassel;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ModelParameter()
            {
            }
        }
    }
}

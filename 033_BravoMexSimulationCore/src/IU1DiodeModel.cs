/*
 * Fits a one-diode solar-cell model to datasheet points at standard test conditions, and solves
 * that model for voltage at a given current. CalcutateStandardParameters first scales module
 * values to cell values. It then finds the series resistance by Newton iteration, with a
 * bracketing scan as fallback, and derives Rp, Is, Iph, Cs, C2 and C1 in that order, each from the
 * ones before. Results go into static fields of the nested ModelParameter, so every fit overwrites
 * the last. Iterate solves the same equation for voltage at a given current.
 */
using System;

namespace BravoMex.Simulation.Core
{
    /// <summary>Methods for computing current and voltage of a IU solar cell.</summary>
    public class IU1DiodeModel : IUDiodeModel
    {
        /// <summary>
        /// Physical constants in SI units; TemperatureSTC is 25 °C in kelvin, and every exponent in
        /// this class uses it.
        /// </summary>
        private const double ElementaryCharge = 1.602176565e-19;
        private const double BoltzmannConstant = 1.3806488e-23;
        private const double TemperatureSTC = 298.15;

        #region Iteration methods

        /// <summary>
        /// Newton is tried first, starting from zero. If it throws, the scan's result is returned
        /// as is. If Newton gives NaN or more than 0.2, the scan's estimate seeds a second Newton
        /// run, whose result, possibly NaN, is returned. CalcutateStandardParameters and
        /// TestStandardParameters pass the ideality factor m as eRs, where it scales the thermal
        /// voltage.
        /// </summary>
        internal static double newa(double eU0, double eU1, double eI1, double eI0, double eRs)
        {
            double d;
            try
            {
                d = newa(eU0, eU1, eI1, eI0, eRs, 0.0);
            }
            catch (Exception)
            {
                return SecondApproximatedRs(eU0, eU1, eI1, eI0, eRs);
            }
            if (double.IsNaN(d) || d > 0.2)
            {
                d = SecondApproximatedRs( eU0, eU1, eI1, eI0, eRs);
                d = newa(eU0, eU1, eI1, eI0, eRs, d);
            }
            return d;
        }

        /// <summary>The series resistance of the one-diode fit, as the two-diode model asks for it.</summary>
        internal static double CalculateSeriesResistance(double eU0, double eU1, double eI1, double eI0, double eRs)
        {
            return newa(eU0, eU1, eI1, eI0, eRs);
        }

        /// <summary>Newton iteration for the series resistance, starting at the given value.</summary>
        internal static double newa(double eU0, double eU1, double eI1, double eI0, double eRs, double eInit)
        {
            // With the argument order CalcutateStandardParameters uses, eU0 is open-circuit
            // voltage, eU1 short-circuit current, eI1 MPP voltage and eI0 MPP current, all at cell
            // level.
            double newRs = eInit;
            double oldRs = newRs;
            // expUoc does not depend on Rs, so it is computed once outside the loop.
            double expUoc = Math.Exp(ElementaryCharge * eU0 / (eRs * BoltzmannConstant * TemperatureSTC)) - 1.0;
            for (int i = 0; i < IU1DiodeModel.MaxIterations; i++)
            {
                double argMpp = ElementaryCharge * (eI1 + eI0 * newRs);
                double argSc = ElementaryCharge * eU1 * newRs;
                double thermal = eRs * BoltzmannConstant * TemperatureSTC;
                double expMpp = Math.Exp(argMpp / thermal);
                double expSc = Math.Exp(argSc / thermal);
                double fSc = expSc - 1.0;
                double fMpp = expMpp - 1.0;
                // n equals expUoc minus fMpp and p equals expUoc minus fSc, so n/p is ratio and
                // am/p is ratioDerivative; derivative is written in terms of these names.
                double n = -expMpp + expUoc + 1.0;
                double p = -expSc + expUoc + 1.0;
                double v = ElementaryCharge * eI1 / thermal + 1.0;
                double w = thermal * p * p;
                double x = thermal * p;
                double dropSc = eU0 - eU1 * newRs;
                double am = expUoc - v * fMpp;
                double dropMpp = eU0 - eI1 - eI0 * newRs;
                // bn is the denominator of the second term of value, numerator is its bracketed
                // factor, and slope is its leading factor.
                double bn = -(dropSc * n / p) + dropMpp;
                double ratio = (expUoc - fMpp) / (expUoc - fSc);
                double ratioDerivative = (expUoc - fMpp * (1.0 + ElementaryCharge * eI1 / thermal)) / (expUoc - fSc);
                // value is the residual whose root is taken as Rs; SecondApproximatedRs evaluates
                // the same expression.
                double value = ratioDerivative * eU1 + (eI0 - ratio * eU1) * (eU0 - 2.0 * eI1 - eI0 * newRs - ratioDerivative * dropSc) / (eU0 - eI1 - eI0 * newRs - ratio * dropSc);
                double slope = eI0 - eU1 * n / p;
                double numerator = -(dropSc * am) / p + eU0 - 2.0 * eI1 - eI0 * newRs;
                // derivative is d(value)/dRs by the product and quotient rules, using dn/dRs =
                // -q·eI0·expMpp/thermal and dp/dRs = -q·eU1·expSc/thermal; that is where x =
                // thermal·p and w = thermal·p² come from.
                double derivative = slope * (ElementaryCharge * eI0 * dropSc * v * expMpp / x - ElementaryCharge * eU1 * dropSc * expSc * am / w + eU1 * am / p - eI0) / bn
                        - numerator * slope * (ElementaryCharge * eI0 * dropSc * expMpp / x - ElementaryCharge * eU1 * dropSc * expSc * n / w + eU1 * n / p - eI0) / (bn * bn)
                        + numerator * (ElementaryCharge * eI0 * eU1 * expMpp / x - ElementaryCharge * eU1 * eU1 * expSc * n / w) / bn
                        - ElementaryCharge * eI0 * eU1 * v * expMpp / x + ElementaryCharge * eU1 * eU1 * expSc * am / w;
                newRs = oldRs - value / derivative;
                // A step past 10 is reported as NaN so that the wrapper treats it as a failed
                // start; for example, a step landing at 12 returns NaN at once.
                if (newRs > 10.0)
                {
                    return double.NaN;
                }
                // The loop stops on NaN or when a step is smaller than Accuracy; if MaxIterations
                // runs out, the last iterate is returned unconverged.
                if (double.IsNaN(newRs) || Math.Abs(newRs - oldRs) < IU1DiodeModel.Accuracy)
                {
                    break;
                }
                oldRs = newRs;
            }
            return newRs;

        }

        /// <summary>
        /// Bracketing scan on the same residual. It samples evenly spaced Rs values between 0 and
        /// (eU0 - eI1)/eI0, which is (Uoc - Umpp)/Impp in the caller's order. At the first sign
        /// change it rescans between the last two samples. It repeats until |residual| is below
        /// Accuracy or two successive residuals differ by less than Accuracy.
        /// </summary>
        internal static double SecondApproximatedRs(double eU0, double eU1, double eI1, double eI0, double eRs)
        {
            // Starting at -1 lets the while test pass on entry for any Accuracy below 1.
            double residual = -1.0;
            double previousResidual;
            double previousRs = 0.0;
            double upper = (eU0 - eI1) / eI0;
            double lower = 0.0;
            double rs = lower;
            bool searching = true;
            double expUoc = Math.Exp(ElementaryCharge * eU0 / (eRs * BoltzmannConstant * TemperatureSTC)) - 1.0;
            while (Math.Abs(residual) > IU1DiodeModel.Accuracy & searching)
            {
                for (int i = 1; i < IU1DiodeModel.MaxIterations; i++)
                {
                    previousRs = rs;
                    previousResidual = residual;
                    // Sample i lies i/MaxIterations of the way from lower to upper, so a sweep
                    // runs from one step above lower to one step below upper.
                    rs = (upper - lower) / IU1DiodeModel.MaxIterations * i + lower;
                    double expSc = Math.Exp(ElementaryCharge * eU1 * rs / (eRs * BoltzmannConstant * TemperatureSTC)) - 1.0;
                    double expMpp = Math.Exp(ElementaryCharge * (eI1 + eI0 * rs) / (eRs * BoltzmannConstant * TemperatureSTC)) - 1.0;
                    double ratio = (expUoc - expMpp) / (expUoc - expSc);
                    double ratioDerivative = (expUoc - expMpp * (1.0 + ElementaryCharge * eI1 / (eRs * BoltzmannConstant * TemperatureSTC))) / (expUoc - expSc);
                    residual = ratioDerivative * eU1 + (eI0 - ratio * eU1) * (eU0 - 2.0 * eI1 - eI0 * rs - ratioDerivative * (eU0 - eU1 * rs)) / (eU0 - eI1 - eI0 * rs - ratio * (eU0 - eU1 * rs));
                    if (Math.Abs(residual - previousResidual) < IU1DiodeModel.Accuracy)
                    {
                        searching = false;
                        break;
                    }
                    // The i != 1 guard skips comparing against the residual carried over from the
                    // previous sweep. On a sign change, the residual is negated, which leaves its
                    // magnitude unchanged for the while test.
                    if (residual / previousResidual < 0.0 && i != 1)
                    {
                        residual *= -1.0;
                        break;
                    }
                }
                // Even without a sign change, the bracket shrinks to the sweep's last two samples,
                // just below the old upper bound.
                upper = rs;
                lower = previousRs;
            }
            return rs;
        }

        /// <summary>
        /// With CalcutateStandardParameters' order, eI1 is short-circuit current, eI0 MPP voltage,
        /// eU1 MPP current and eUT the ideality factor. Rp comes from eliminating the saturation
        /// current between the open-circuit, short-circuit and MPP balances of the one-diode
        /// equation in its exp-minus-one form.
        /// </summary>
        internal static double RpFromSTCValues(double eU0, double eI1, double eI0, double eU1, double eRs, double eUT)
        {
            double expUoc = Math.Exp(ElementaryCharge * eU0 / (eUT * BoltzmannConstant * TemperatureSTC)) - 1.0;
            double expSc = Math.Exp(ElementaryCharge * eI1 * eRs / (eUT * BoltzmannConstant * TemperatureSTC)) - 1.0;
            double expMpp = Math.Exp(ElementaryCharge * (eI0 + eU1 * eRs) / (eUT * BoltzmannConstant * TemperatureSTC)) - 1.0;
            double ratio = (expUoc - expMpp) / (expUoc - expSc);
            // ratio is (expUoc - expMpp)/(expUoc - expSc). Subtracting ratio times the
            // short-circuit balance from the MPP balance, Impp = Is·(expUoc - expMpp) + (Uoc -
            // Umpp - Impp·Rs)/Rp, leaves only Rp.
            return (eU0 - eI0 - eU1 * eRs - ratio * (eU0 - eI1 * eRs)) / (eU1 - ratio * eI1);
        }

        /// <summary>
        /// Solves the short-circuit balance Isc = Is·(expUoc - expSc) + (Uoc - Isc·Rs)/Rp for Is;
        /// an Rp of zero makes the result infinite or NaN.
        /// </summary>
        internal static double IsFromSTCValues(double eU0, double eI1, double eI0, double eU1, double eRs, double eRp, double eUT)
        {
            double expUoc = Math.Exp(ElementaryCharge * eU0 / (eUT * BoltzmannConstant * TemperatureSTC)) - 1.0;
            double expSc = Math.Exp(ElementaryCharge * eI1 * eRs / (eUT * BoltzmannConstant * TemperatureSTC)) - 1.0;
            return (eI1 - 1.0 / eRp * (eU0 - eI1 * eRs)) / (expUoc - expSc);

        }

        /// <summary>
        /// Open-circuit balance: at zero current, Iph equals the diode term Is·expUoc plus Uoc/Rp.
        /// </summary>
        private static double IphFromSTCValues(double eU0, double eI1, double eI0, double eU1, double eIs, double eRs, double eRp, double eUT)
        {
            double expUoc = Math.Exp(ElementaryCharge * eU0 / (eUT * BoltzmannConstant * TemperatureSTC)) - 1.0;
            return eIs * expUoc + eU0 / eRp;

        }

        /// <summary>
        /// Divides Is by T^kassel·exp(-EGap/(m·k·T)) at T = 298.15 K. eEGap must already be
        /// multiplied by the elementary charge for the exponent to be dimensionless. With kassel 3,
        /// the power term is 298.15³ ≈ 2.65e7.
        /// </summary>
        private static double CsFromSTCValues(double eIs, double eUT, double eEGap, double eKassel)
        {
            double eUTSTC = TemperatureSTC;
            double eK = Math.Exp(-eEGap / (eUT * BoltzmannConstant * eUTSTC));
            double ePow = Math.Pow(eUTSTC, eKassel);
            return eIs / (ePow * eK);
        }
        #endregion Iteration methods

        /// <summary>
        /// Multiplies eGap by the elementary charge (electron volts to joules) before storing and
        /// using it. It always returns true; a failed Rs fit shows up as NaN propagated through
        /// RpSTC, IsSTC, IphSTC and Cs.
        /// </summary>
        public static bool CalcutateStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaI, double nrOfCells, double nrOfStrings, double m, double eGap, double kassel)
        {
            double new4 = GetCellVoltage(uocSTC, nrOfCells, nrOfStrings);
            double new5 = GetCellVoltage(umppSTC, nrOfCells, nrOfStrings);
            double new6 = GetStringCurrent(iscSTC, nrOfStrings);
            double new7 = GetStringCurrent(imppSTC, nrOfStrings);
            eGap *= ElementaryCharge;
            ModelParameter.EGap = eGap;
            ModelParameter.M = m;
            ModelParameter.Kassel = kassel;
            // The helpers take values by position in the order Uoc, Isc, Umpp, Impp, so this order
            // must not change.
            ModelParameter.RsSTC = newa(new4, new6, new5, new7, m);
            ModelParameter.RpSTC = RpFromSTCValues(new4, new6, new5, new7, ModelParameter.RsSTC, m);
            ModelParameter.IsSTC = IsFromSTCValues(new4, new6, new5, new7, ModelParameter.RsSTC, ModelParameter.RpSTC, m);
            ModelParameter.IphSTC = IphFromSTCValues(new4, new6, new5, new7, ModelParameter.IsSTC, ModelParameter.RsSTC, ModelParameter.RpSTC, m);
            ModelParameter.Cs = CsFromSTCValues(ModelParameter.IsSTC, m, eGap, kassel);
            // C2 must be set before C1, because C1 is computed from IphSTC and C2.
            ModelParameter.C2 = GetC2(new6, alphaI);
            ModelParameter.C1 = GetC1(ModelParameter.IphSTC, ModelParameter.C2);
            return true;
        }

        /// <summary>
        /// Fits with m = 1, kassel = 3 and the silicon bandgap at 298.15 K. The called overload
        /// overwrites the three assignments below and stores EGap multiplied by the elementary
        /// charge.
        /// </summary>
        public static bool CalcutateStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaI, double nrOfCells, double nrOfStrings)
        {
            double m = 1d;
            double gap = GetBandgapSiliciumInElectronVolts(TemperatureSTC);
            double k = 3;
            ModelParameter.EGap = gap;
            ModelParameter.M = m;
            ModelParameter.Kassel = k;
            return CalcutateStandardParameters(uocSTC, iscSTC, umppSTC, imppSTC, alphaI, nrOfCells, nrOfStrings, m, gap, k);
        }

        /// <summary>
        /// Rs and Rp are supplied, so newa and RpFromSTCValues are skipped.
        /// </summary>
        public static bool CalcutateStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaI, double nrOfCells, double nrOfStrings,double rs, double rp, double m, double kassel)
        {
            double eGap = GetBandgapSiliciumInElectronVolts(TemperatureSTC);
            ModelParameter.EGap = eGap * ElementaryCharge;
            ModelParameter.M = m;
            ModelParameter.Kassel = kassel;
            double new4 = GetCellVoltage(uocSTC, nrOfCells, nrOfStrings);
            double new5 = GetCellVoltage(umppSTC, nrOfCells, nrOfStrings);
            double new6 = GetStringCurrent(iscSTC, nrOfStrings);
            double new7 = GetStringCurrent(imppSTC, nrOfStrings);
            // The local eGap is scaled separately because CsFromSTCValues takes it as a parameter
            // rather than reading ModelParameter.EGap.
            eGap *= ElementaryCharge;
            ModelParameter.RsSTC = rs;
            ModelParameter.RpSTC = rp;
            ModelParameter.IsSTC = IsFromSTCValues(new4, new6, new5, new7, ModelParameter.RsSTC, ModelParameter.RpSTC, m);
            ModelParameter.IphSTC = IphFromSTCValues(new4, new6, new5, new7, ModelParameter.IsSTC, ModelParameter.RsSTC, ModelParameter.RpSTC, m);
            ModelParameter.Cs = CsFromSTCValues(ModelParameter.IsSTC, m, eGap, kassel);
            ModelParameter.C2 = GetC2(new6, alphaI);
            ModelParameter.C1 = GetC1(ModelParameter.IphSTC, ModelParameter.C2);
            return true;
        }


        /// <summary>
        /// Runs the same fit as the first overload but into locals, leaving ModelParameter
        /// untouched, and returns CheckSolution's result for the fitted values.
        /// </summary>
        public double TestStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double nrOfCellsPerString, double nrOfStrings, double m)
        {
            uocSTC = GetCellVoltage(uocSTC, nrOfCellsPerString, nrOfStrings);
            umppSTC = GetCellVoltage(umppSTC, nrOfCellsPerString, nrOfStrings);
            iscSTC = GetStringCurrent(iscSTC, nrOfStrings);
            imppSTC = GetStringCurrent(imppSTC, nrOfStrings);
            double rsSTC = newa(uocSTC, iscSTC, umppSTC, imppSTC, m);
            double rpSTC = RpFromSTCValues(uocSTC, iscSTC, umppSTC, imppSTC, rsSTC, m);
            double isSTC = IsFromSTCValues(uocSTC, iscSTC, umppSTC, imppSTC, rsSTC, rpSTC, m);
            double iphSTC = IphFromSTCValues(uocSTC, iscSTC, umppSTC, imppSTC, isSTC, rsSTC, rpSTC, m);
            double isc = CheckSolution(uocSTC, iscSTC, umppSTC, imppSTC, iphSTC, isSTC, 0.0, rsSTC, rpSTC, m, 1.0);
            return isc;
        }

        /// <summary>Newton-Raphson iteration procedure for calculating the voltage at a given current.</summary>
        public static double Iterate(double eIi, double eU0, double eUt, double photoCurrent, double eIs, double m, double eRs, double eRp)
        {
            // Newton on f(V) = Iph - Is·exp((V + Rs·I)/(m·Ut)) - (V + I·Rs)/Rp - I, with h4 =
            // f'(V), starting at eU0. It returns -1000 only if MaxIterations is not positive, and
            // returns the last iterate if the step never falls below Accuracy.
            double newtemp = eU0;
            double Uresult = -1000.0;
            for (int i = 0; i < MaxIterations; i++)
            {
                double h8 = photoCurrent - eIs * Math.Exp((newtemp + eRs * eIi) / (m * eUt)) - (newtemp + eIi * eRs) / eRp - eIi;
                double h4 = -eIs / (m * eUt) * Math.Exp((newtemp + eRs * eIi) / (m * eUt)) - 1.0 / eRp;
                Uresult = newtemp - h8 / h4;
                if (Math.Abs(Uresult - newtemp) < Accuracy)
                {
                    break;
                }
                newtemp = Uresult;
            }
            return Uresult;
        }

        /// <summary>
        /// These are static fields, so each fit overwrites them for every reader. Inside
        /// IU1DiodeModel, this nested class hides the top-level ModelParameter, whose fields belong
        /// to each instance.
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
            public static double PVSyst_RShunt;
            public static double PVSyst_Rp0;
            public static double PVSyst_RpExp;
        }
    }
}

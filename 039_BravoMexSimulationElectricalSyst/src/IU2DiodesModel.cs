/*
 * Fits a two-diode solar-cell equivalent circuit to open-circuit, short-circuit and
 * maximum-power-point values at 298.15 K, and evaluates the fitted circuit. The module values are
 * first scaled through GetRatio and GetQuotient. There are two fitting routes. One is a
 * closed-form solve that uses the M1, M2, Kappa1 and Kappa2 already held in ModelParameter. The
 * other, Neues2DModell, fixes the idealities and exponents and searches over series resistance.
 * CalcutateStandardParameters runs the first route and then replaces the result with the second
 * whenever the search succeeds. Iterate solves the circuit for voltage at a given current, and
 * CheckMaximumPower and the Test methods use it to measure how well the stored parameters
 * reproduce the inputs.
 */
using System.Runtime.CompilerServices;
using BravoMex.Simulation.DiodeModel;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Uses the static helpers and settings of IUDiodeModel (MaxIterations, Accuracy, bandgap,
    /// scaling) and the series-resistance routine of IU1DiodeModel.
    /// </summary>
    public class IU2DiodesModel : IUDiodeModel
    {
        /// <summary>
        /// Holds the current fit and is the only instance state. CalcutateStandardParameters reads
        /// M1, M2, Kappa1 and Kappa2 from it, writes into the same object, and may then swap in a
        /// different object, so a reference taken before the call can end up pointing at the
        /// discarded analytic values.
        /// </summary>
        public ModelParameter ModelParameter;

        /// <summary>
        /// Computes Cs · 298.15^kappa · exp(−Eg/(m·k·298.15)) with k the Boltzmann constant. This
        /// is the inverse of the cs1 and cs2 derivation in CreateModelParameter, so feeding back a
        /// coefficient made at 298.15 K returns the original saturation current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double FirstSaturationCurrent(double coefficient, double ideality, double bandgap, double kappa)
        {
            double temperaturePower = System.Math.Pow(298.15, kappa);
            return coefficient * temperaturePower * System.Math.Exp(0.0 - bandgap / (ideality * 1.3806488E-23 * 298.15));
        }

        /// <summary>
        /// Evaluates the same expression as FirstSaturationCurrent and is applied to the second
        /// diode's coefficient, ideality and exponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SecondSaturationCurrent(double coefficient, double ideality, double bandgap, double kappa)
        {
            double temperature = 298.15;
            double boltzmann = 1.3806488E-23;
            double temperaturePower = System.Math.Pow(temperature, kappa);
            return coefficient * temperaturePower * System.Math.Exp(0.0 - bandgap / (ideality * boltzmann * temperature));
        }

        /// <summary>
        /// Gives exp(−Eg/(m·k·T)), the bandgap factor that scales a saturation coefficient into a
        /// saturation current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double BandgapTerm(double bandgap, double ideality, double temperature) => System.Math.Exp(0.0 - bandgap / (ideality * 1.3806488E-23 * temperature));

        /// <summary>
        /// Gives exp(q·V/(m·k·T)) − 1. For V = 0.6, m = 1 and T = 298.15 the exponent is about
        /// 0.6/0.02569 ≈ 23.4, so the term is roughly 1.4e10, which shows how steep it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double OpenCircuitTerm(double voltage, double ideality, double temperature) => System.Math.Exp(1.602176565E-19 * voltage / (ideality * 1.3806488E-23 * temperature)) - 1.0;

        /// <summary>
        /// Gives the same diode term with the voltage replaced by the drop I·Rs across the series
        /// resistance, which is the diode voltage at short circuit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ShortCircuitTerm(double current, double resistance, double ideality, double temperature) => System.Math.Exp(1.602176565E-19 * (current * resistance) / (ideality * 1.3806488E-23 * temperature)) - 1.0;

        /// <summary>
        /// Unlike the open- and short-circuit terms, this returns the exponential of (U + I·Rs)
        /// without subtracting 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double MppTerm(double voltage, double current, double resistance, double ideality, double temperature) => System.Math.Exp(1.602176565E-19 * (voltage + current * resistance) / (ideality * 1.3806488E-23 * temperature));

        /// <summary>
        /// Gives (Uoc − Umpp − Impp·Rs)/(Uoc − Isc·Rs). For Uoc 0.6, Isc 8, Umpp 0.5, Impp 7.5 and
        /// Rs 0.005 this is 0.0625/0.56 ≈ 0.112.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double VoltageRatio(double uoc, double isc, double umpp, double impp, double resistance) => (uoc - umpp - impp * resistance) / (uoc - isc * resistance);

        /// <summary>
        /// Folds the MPP diode voltage and the bandgap into one exponent: exp((q·(U + I·Rs) −
        /// Eg)/(m·k·T)).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double MppBandgapTerm(double voltage, double current, double resistance, double bandgap, double ideality, double temperature) => System.Math.Exp((1.602176565E-19 * (voltage + current * resistance) - bandgap) / (ideality * 1.3806488E-23 * temperature));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Power(double baseValue, double exponent) => System.Math.Pow(baseValue, exponent);

        /// <summary>
        /// Combines the diode-1 terms into the factor that links the two saturation coefficients. A
        /// zero denominator (uocTerm − mppTerm − ratio·(uocTerm − iscTerm)) yields an infinity or
        /// NaN that passes straight through into Cs2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double DiodeRatio(double voltage, double uocTerm, double mppTerm, double ratio2, double iscTerm, double temperaturePower, double ideality, double mppBandgapTerm, double ratio) => (uocTerm - mppTerm - ratio2 * (uocTerm - iscTerm) - temperaturePower * mppBandgapTerm * voltage / (ideality * 1.3806488E-23)) / (uocTerm - mppTerm - ratio * (uocTerm - iscTerm));

        /// <summary>
        /// Solves for the second-diode coefficient Cs2 from diodeRatio and the diode-2 terms. It
        /// must run before FirstSaturationCoefficient, which takes its result as input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double SecondSaturationCoefficient(double isc, double voltage, double impp, double diodeRatio, double ratio, double ratio2, double temperaturePower, double bandgapTerm, double uocTerm, double mppTerm, double iscTerm, double reducedTemperaturePower, double ideality, double mppBandgapTerm)
        {
            double numerator = 0.0 - (diodeRatio * (impp - ratio * isc) + ratio2 * isc);
            double denominator = temperaturePower * bandgapTerm * (uocTerm - mppTerm - ratio2 * (uocTerm - iscTerm) - diodeRatio * (uocTerm - mppTerm - ratio * (uocTerm - iscTerm))) - reducedTemperaturePower * mppBandgapTerm * voltage / (ideality * 1.3806488E-23);
            return numerator / denominator;
        }

        /// <summary>
        /// Obtains Cs1 by removing the diode-2 contribution, built from cs2, from Impp − Isc·ratio
        /// and dividing by the matching diode-1 expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double FirstSaturationCoefficient(double cs2, double isc, double impp, double bandgapTerm1, double bandgapTerm2, double uocTerm1, double uocTerm2, double iscTerm1, double iscTerm2, double mppTerm1, double mppTerm2, double ratio, double temperaturePower1, double temperaturePower2)
        {
            double numerator = impp - isc * ratio - cs2 * temperaturePower2 * bandgapTerm2 * (uocTerm2 - mppTerm2 - ratio * (uocTerm2 - iscTerm2));
            double denominator = temperaturePower1 * bandgapTerm1 * (uocTerm1 - mppTerm1 - ratio * (uocTerm1 - iscTerm1));
            return numerator / denominator;
        }

        /// <summary>
        /// Computes Rp as (Uoc − Isc·Rs) divided by what remains of Isc after both diode currents,
        /// each written as the difference between its open-circuit and short-circuit terms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ParallelResistance(double uoc, double isc, double resistance, double cs1, double cs2, double bandgapTerm1, double bandgapTerm2, double uocTerm1, double uocTerm2, double iscTerm1, double iscTerm2, double mppTerm1, double mppTerm2, double temperaturePower1, double temperaturePower2)
        {
            double numerator = uoc - isc * resistance;
            double denominator = isc - cs1 * temperaturePower1 * bandgapTerm1 * (uocTerm1 - iscTerm1) - cs2 * temperaturePower2 * bandgapTerm2 * (uocTerm2 - iscTerm2);
            return numerator / denominator;
        }

        /// <summary>
        /// Expresses the open-circuit current balance: the photo current equals both diode currents
        /// at Uoc plus the Uoc/Rp leakage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double PhotoCurrent(double uoc, double rp, double cs1, double cs2, double bandgapTerm1, double bandgapTerm2, double uocTerm1, double uocTerm2, double temperaturePower1, double temperaturePower2) => cs1 * temperaturePower1 * bandgapTerm1 * uocTerm1 + cs2 * temperaturePower2 * bandgapTerm2 * uocTerm2 + uoc / rp;

        /// <summary>
        /// Returns 1 − mppTerm/uocTerm − Impp/Isc for one diode. The exponents carry no ideality
        /// factor, and M1 enters only through the series resistance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Calculate2DEI(double uocSTC, double iscSTC, double umppSTC, double imppSTC, int nrOfCellsPerString, int nrOfStrings)
        {
            double uoc = IUDiodeModel.GetRatio(uocSTC, nrOfCellsPerString, nrOfStrings);
            double umpp = IUDiodeModel.GetRatio(umppSTC, nrOfCellsPerString, nrOfStrings);
            double isc = IUDiodeModel.GetQuotient(iscSTC, nrOfStrings);
            double impp = IUDiodeModel.GetQuotient(imppSTC, nrOfStrings);
            double temperature = 298.15;
            double boltzmann = 1.3806488E-23;
            double charge = 1.602176565E-19;
            double m1 = ModelParameter.M1;
            // Takes Rs from the one-diode model's routine, evaluated with ideality M1.
            double rs = IU1DiodeModel.CalculateSeriesResistance(uoc, isc, umpp, impp, m1);
            double mppTerm = System.Math.Exp(charge * (umpp + impp * rs) / (boltzmann * temperature)) - 1.0;
            double uocTerm = System.Math.Exp(charge * uoc / (boltzmann * temperature)) - 1.0;
            // Worked example: mppTerm/uocTerm = 0.0001 and Impp/Isc = 0.9 give 0.0999.
            return 1.0 - mppTerm / uocTerm - impp / isc;
        }

        /// <summary>
        /// Runs the whole Rs search in Neues2DModell and reports only whether it produced
        /// parameters, so it costs as much as a full fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanCalculateValid2DParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaUoc, double alphaI, int nrOfCellsPerString, int nrOfStrings) => Neues2DModell(uocSTC, iscSTC, umppSTC, imppSTC, alphaUoc, alphaI, nrOfCellsPerString, nrOfStrings) != null;

        /// <summary>
        /// Fills ModelParameter in a fixed order: Cs2, then Cs1 from Cs2, then Rp from both, then
        /// Iph from Rp, then C2 and C1 from Iph. Every value depends on the ones before it. The
        /// method always returns true, whether or not the search replaced the analytic result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CalcutateStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaUoc, double alphaI, int nrOfCellsPerString, int nrOfStrings)
        {
            double uoc = IUDiodeModel.GetRatio(uocSTC, nrOfCellsPerString, nrOfStrings);
            double umpp = IUDiodeModel.GetRatio(umppSTC, nrOfCellsPerString, nrOfStrings);
            double isc = IUDiodeModel.GetQuotient(iscSTC, nrOfStrings);
            double impp = IUDiodeModel.GetQuotient(imppSTC, nrOfStrings);
            double temperature = 298.15;
            // Returns the bandgap in joules. It is converted to electronvolts only when stored in
            // EGap.
            double bandgap = IUDiodeModel.GetBandgapSiliciumInJoule(temperature);
            // These four settings come from whatever ModelParameter already holds. On a fresh
            // instance they are the defaults of a new ModelParameter.
            double m1 = ModelParameter.M1;
            double m2 = ModelParameter.M2;
            double kappa1 = ModelParameter.Kappa1;
            double kappa2 = ModelParameter.Kappa2;
            double rs = IU1DiodeModel.CalculateSeriesResistance(uoc, isc, umpp, impp, m1);
            double bandgapTerm1 = BandgapTerm(bandgap, m1, temperature);
            double bandgapTerm2 = BandgapTerm(bandgap, m2, temperature);
            double uocTerm1 = OpenCircuitTerm(uoc, m1, temperature);
            double uocTerm2 = OpenCircuitTerm(uoc, m2, temperature);
            double iscTerm1 = ShortCircuitTerm(isc, rs, m1, temperature);
            double iscTerm2 = ShortCircuitTerm(isc, rs, m2, temperature);
            double mppTerm1 = MppTerm(umpp, impp, rs, m1, temperature);
            double mppTerm2 = MppTerm(umpp, impp, rs, m2, temperature);
            double voltageRatio = VoltageRatio(uoc, isc, umpp, impp, rs);
            // Repeats the ratio with the MPP voltage doubled, and the result is passed to
            // DiodeRatio and SecondSaturationCoefficient as ratio2.
            double voltageRatio2 = VoltageRatio(uoc, isc, 2.0 * umpp, impp, rs);
            double mppBandgapTerm1 = MppBandgapTerm(umpp, impp, rs, bandgap, m1, temperature);
            double mppBandgapTerm2 = MppBandgapTerm(umpp, impp, rs, bandgap, m2, temperature);
            double temperaturePower1 = Power(temperature, kappa1);
            double temperaturePower2 = Power(temperature, kappa2);
            double reducedTemperaturePower1 = Power(temperature, kappa1 - 1.0);
            double reducedTemperaturePower2 = Power(temperature, kappa2 - 1.0);
            // DiodeRatio receives the exponent-minus-one temperature power
            // (reducedTemperaturePower1), not temperaturePower1.
            double diodeRatio = DiodeRatio(umpp, uocTerm1, mppTerm1, voltageRatio2, iscTerm1, reducedTemperaturePower1, m1, mppBandgapTerm1, voltageRatio);
            ModelParameter.Cs2 = SecondSaturationCoefficient(isc, umpp, impp, diodeRatio, voltageRatio, voltageRatio2, temperaturePower2, bandgapTerm2, uocTerm2, mppTerm2, iscTerm2, reducedTemperaturePower2, m2, mppBandgapTerm2);
            ModelParameter.Cs1 = FirstSaturationCoefficient(ModelParameter.Cs2, isc, impp, bandgapTerm1, bandgapTerm2, uocTerm1, uocTerm2, iscTerm1, iscTerm2, mppTerm1, mppTerm2, voltageRatio, temperaturePower1, temperaturePower2);
            ModelParameter.RpSTC = ParallelResistance(uoc, isc, rs, ModelParameter.Cs1, ModelParameter.Cs2, bandgapTerm1, bandgapTerm2, uocTerm1, uocTerm2, iscTerm1, iscTerm2, mppTerm1, mppTerm2, temperaturePower1, temperaturePower2);
            ModelParameter.IphSTC = PhotoCurrent(uoc, ModelParameter.RpSTC, ModelParameter.Cs1, ModelParameter.Cs2, bandgapTerm1, bandgapTerm2, uocTerm1, uocTerm2, temperaturePower1, temperaturePower2);
            ModelParameter.C2 = IUDiodeModel.GetScaledProduct(isc, alphaI);
            ModelParameter.C1 = IUDiodeModel.GetReferenceOffset(ModelParameter.IphSTC, ModelParameter.C2);
            // Is1STC and Is2STC are re-derived from the new coefficients at the fixed 298.15 K.
            ModelParameter.Is1STC = FirstSaturationCurrent(ModelParameter.Cs1, m1, bandgap, kappa1);
            ModelParameter.Is2STC = SecondSaturationCurrent(ModelParameter.Cs2, m2, bandgap, kappa2);
            ModelParameter.RsSTC = rs;
            // Kappa1, Kappa2, M1 and M2 are written back unchanged, so the stored object carries
            // the values the fit used.
            ModelParameter.Kappa1 = kappa1;
            ModelParameter.Kappa2 = kappa2;
            // Dividing by the elementary charge stores the bandgap in electronvolts.
            ModelParameter.EGap = bandgap / 1.602176565E-19;
            ModelParameter.M1 = m1;
            ModelParameter.M2 = m2;
            // When the search succeeds, its new object replaces every value written above. When it
            // returns null, the analytic values stay in place.
            ModelParameter newModel = Neues2DModell(uocSTC, iscSTC, umppSTC, imppSTC, alphaUoc, alphaI, nrOfCellsPerString, nrOfStrings);
            if (newModel != null)
            {
                ModelParameter = newModel;
            }
            return true;
        }


        /// <summary>
        /// Returns a new parameter set, or null when no acceptable series resistance is found. It
        /// reads nothing from the ModelParameter field and does not change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelParameter Neues2DModell(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaUoc, double alphaI, int nrOfCellsPerString, int nrOfStrings)
        {
            double uoc = IUDiodeModel.GetRatio(uocSTC, nrOfCellsPerString, nrOfStrings);
            double umpp = IUDiodeModel.GetRatio(umppSTC, nrOfCellsPerString, nrOfStrings);
            double isc = IUDiodeModel.GetQuotient(iscSTC, nrOfStrings);
            double impp = IUDiodeModel.GetQuotient(imppSTC, nrOfStrings);
            int validCount = 0;
            // This equals k·T/q at 298.15 K with the constants used elsewhere in the file.
            double thermalVoltage = 0.025692576505761087;
            ModelParameter parameters = new ModelParameter();
            // Steps Rs from 0.0001 toward 0.1 in increments of 0.0001, about 999 trials, building
            // a full parameter set for each with m1 = 1, m2 = 2 and unscaled exponents.
            for (double rs = 0.0001; rs < 0.1; rs += 0.0001)
            {
                parameters = CreateModelParameterAtStc(uoc, isc, umpp, impp, rs, alphaI, 1.0);
                Iterate(impp, 1.0, thermalVoltage, parameters);
                // Accepts a trial only if 0 < Is2STC < 1e-5 and RpSTC > 0. Rejected trials still
                // overwrite parameters.
                if (!(parameters.Is2STC < 1E-05) || !(parameters.Is2STC > 0.0) || !(parameters.RpSTC > 0.0))
                {
                    continue;
                }
                validCount++;
                // Stops at the third accepted Rs, so the result is that third accepted set rather
                // than the first.
                if (validCount == 3)
                {
                    break;
                }
            }
            // Reaching the end of the sweep with fewer than three accepted trials gives null.
            if (validCount != 3)
            {
                return null;
            }
            // Further rejects a negative C1, C2 or Cs1, or a parallel resistance above 500.
            if (parameters.C1 < 0.0 || parameters.C2 < 0.0 || parameters.Cs1 < 0.0 || parameters.RpSTC > 500.0)
            {
                return null;
            }
            Iterate(impp, 1.0, thermalVoltage, parameters);
            Iterate(isc, 0.1, thermalVoltage, parameters);
            Iterate(impp, 1.0, thermalVoltage, parameters);
            Iterate(0.0, uoc * 1.3, thermalVoltage, parameters);
            return parameters;
        }

        /// <summary>
        /// Fixes the temperature at 298.15 K for CreateModelParameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ModelParameter CreateModelParameterAtStc(double uoc, double isc, double umpp, double impp, double rs, double alphaI, double kappaFactor)
        {
            double temperature = 298.15;
            return CreateModelParameter(uoc, isc, umpp, impp, rs, alphaI, kappaFactor, temperature);
        }

        /// <summary>
        /// Solves the two-diode parameters in closed form for a given Rs and temperature. Ideality
        /// is fixed at 1 and 2, and the exponents 3 and 2.5 are multiplied by kappaFactor. Rp is
        /// found first, then Is2, then Is1, then Iph, and each step uses the ones before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ModelParameter CreateModelParameter(double uoc, double isc, double umpp, double impp, double rs, double alphaI, double kappaFactor, double temperature)
        {
            ModelParameter result = new ModelParameter();
            double charge = 1.602176565E-19;
            double boltzmann = 1.3806488E-23;
            // This is k·T/q. At 298.15 K it is about 0.02569 V, and it divides every diode
            // exponent below.
            double thermalVoltage = boltzmann * temperature / charge;
            double m1 = 1.0;
            double m2 = 2.0;
            double kappa1 = 3.0;
            double kappa2 = 2.5;
            kappa1 *= kappaFactor;
            kappa2 *= kappaFactor;
            double uocArgument1 = uoc / m1 / thermalVoltage;
            double uocArgument2 = uoc / m2 / thermalVoltage;
            double uocTerm1 = System.Math.Exp(uocArgument1) - 1.0;
            double uocTerm2 = System.Math.Exp(uocArgument2) - 1.0;
            double iscArgument1 = isc * rs / m1 / thermalVoltage;
            double iscArgument2 = isc * rs / m2 / thermalVoltage;
            double iscTerm1 = System.Math.Exp(iscArgument1) - 1.0;
            double iscTerm2 = System.Math.Exp(iscArgument2) - 1.0;
            double mppArgument1 = (umpp + impp * rs) / m1 / thermalVoltage;
            double mppArgument2 = (umpp + impp * rs) / m2 / thermalVoltage;
            double mppTerm1 = System.Math.Exp(mppArgument1) - 1.0;
            double mppTerm2 = System.Math.Exp(mppArgument2) - 1.0;
            // mppTerm divided by m·Ut serves as each diode term's slope at the MPP. Together with
            // the 1/umpp term in the Rp formula, it brings a condition on the MPP slope into the
            // solution.
            double mppDerivative1 = mppTerm1 / m1 / thermalVoltage;
            double mppDerivative2 = mppTerm2 / m2 / thermalVoltage;
            // ratioA and ratioC express the diode-1 short-circuit and slope terms relative to its
            // open-to-MPP difference. This lets diode 1 be eliminated, leaving denominatorB and
            // termD in diode-2 terms only.
            double ratioA = (uocTerm1 - iscTerm1) / (uocTerm1 - mppTerm1);
            double denominatorB = uocTerm2 - iscTerm2 - (uocTerm2 - mppTerm2) * ratioA;
            double ratioC = mppDerivative1 / (uocTerm1 - mppTerm1);
            double termD = mppDerivative2 - (uocTerm2 - mppTerm2) * ratioC;
            double factorE = ratioA * termD / denominatorB - ratioC;
            double factorF = termD / denominatorB;
            // Rp is obtained from the combined factors E and F. A zero denominator here gives an
            // infinite or NaN Rp, which the search rejects through its RpSTC > 0 test only when
            // the value is non-positive.
            double rp = (1.0 + factorE * (uoc - umpp - impp * rs) - factorF * (uoc - isc * rs)) / (impp * (1.0 / umpp + factorE) - factorF * isc);
            // Is2 follows from the short-circuit balance once Rp is known, with Is1 eliminated
            // through ratioA.
            double is2 = 1.0 / denominatorB * (isc - (impp - 1.0 / rp * (uoc - umpp - impp * rs)) * ratioA - 1.0 / rp * (uoc - isc * rs));
            // Is1 follows from the MPP balance once Rp and Is2 are known.
            double is1 = (impp - 1.0 / rp * (uoc - umpp - impp * rs) - is2 * (uocTerm2 - mppTerm2)) / (uocTerm1 - mppTerm1);
            double iph = is1 * uocTerm1 + is2 * uocTerm2 + uoc / rp;
            // C2 = alphaI·Isc/1000 and C1 = Iph/1000 − C2·T. For alphaI 0.0005, Isc 8 and Iph
            // 8.05, C2 is 4e-6 and C1 is 0.00805 − 0.0011926 ≈ 0.0068574.
            double c2 = alphaI * isc / 1000.0;
            double c1 = iph / 1000.0 - c2 * temperature;
            double bandgap = IUDiodeModel.GetBandgapSiliciumInJoule(temperature);
            // Dividing out T^kappa and the bandgap exponential turns each saturation current into
            // the coefficient that FirstSaturationCurrent and SecondSaturationCurrent scale back.
            double cs1 = is1 / System.Math.Pow(temperature, kappa1) / System.Math.Exp((0.0 - bandgap) / m1 / boltzmann / temperature);
            double cs2 = is2 / System.Math.Pow(temperature, kappa2) / System.Math.Exp((0.0 - bandgap) / m2 / boltzmann / temperature);
            result.C1 = c1;
            result.C2 = c2;
            result.Cs1 = cs1;
            result.Cs2 = cs2;
            result.RsSTC = rs;
            result.RpSTC = rp;
            result.IphSTC = iph;
            result.Is1STC = is1;
            result.Is2STC = is2;
            result.M1 = m1;
            result.M2 = m2;
            // Stored in electronvolts, as CalcutateStandardParameters stores EGap.
            result.EGap = bandgap / charge;
            result.Kappa1 = kappa1;
            result.Kappa2 = kappa2;
            return result;
        }

        /// <summary>
        /// Scales the module values as the fit does, then passes them with the stored parameters to
        /// CheckSolution and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double TestStandardParameters(double uocSTC, double iscStc, double umppStc, double imppStc, int nrOfCellsPerString, int nrOfStrings)
        {
            uocSTC = IUDiodeModel.GetRatio(uocSTC, nrOfCellsPerString, nrOfStrings);
            umppStc = IUDiodeModel.GetRatio(umppStc, nrOfCellsPerString, nrOfStrings);
            iscStc = IUDiodeModel.GetQuotient(iscStc, nrOfStrings);
            imppStc = IUDiodeModel.GetQuotient(imppStc, nrOfStrings);
            return IUDiodeModel.CheckSolution(uocSTC, iscStc, umppStc, imppStc, ModelParameter.IphSTC, ModelParameter.Is1STC, ModelParameter.Is2STC, ModelParameter.RsSTC, ModelParameter.RpSTC, ModelParameter.M1, ModelParameter.M2);
        }

        /// <summary>
        /// Scales the MPP values and measures them against the stored parameters with
        /// CheckMaximumPower.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double TestMpp(double umppStc, double imppStc, int nrOfCellsPerString, int nrOfStrings)
        {
            umppStc = IUDiodeModel.GetRatio(umppStc, nrOfCellsPerString, nrOfStrings);
            imppStc = IUDiodeModel.GetQuotient(imppStc, nrOfStrings);
            return CheckMaximumPower(umppStc, imppStc, ModelParameter.IphSTC, ModelParameter.Is1STC, ModelParameter.Is2STC, ModelParameter.RsSTC, ModelParameter.RpSTC, ModelParameter.M1, ModelParameter.M2);
        }

        /// <summary>
        /// Returns the relative gap between the highest power found near Impp and Umpp·Impp, where
        /// zero means the MPP is reproduced exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CheckMaximumPower(double umpp, double impp, double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            double power = umpp * impp;
            // Any MPP power below 0.0001, zero or negative included, returns 1e10 as a large
            // error.
            if (power < 0.0001)
            {
                return 10000000000.0;
            }
            double maxPower = 0.0;
            double charge = 1.602176565E-19;
            double boltzmann = 1.3806488E-23;
            double temperature = 298.15;
            double thermalVoltage = boltzmann * temperature / charge;
            // Tries about 400 currents from 0.8·Impp to 1.2·Impp, solving each voltage from a
            // start at Umpp. A point that fails returns 0 V and contributes zero power.
            for (double current = impp * 0.8; current < impp * 1.2; current += impp * 0.001)
            {
                maxPower = System.Math.Max(Iterate(current, umpp, thermalVoltage, iph, isat, isat2, rs, rp, m1, m2) * current, maxPower);
            }
            // Worked example: a stated MPP power of 5 and a best found power of 5.1 give |5.1/5 −
            // 1| = 0.02.
            return System.Math.Abs(maxPower / power - 1.0);
        }

        /// <summary>
        /// Evaluates the circuit with the STC values of the given parameter set. The set itself is
        /// not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Iterate(double eIi, double eU0, double eUt, ModelParameter mp) => Iterate(eIi, eU0, eUt, mp.IphSTC, mp.Is1STC, mp.Is2STC, mp.RsSTC, mp.RpSTC, mp.M1, mp.M2);

        /// <summary>
        /// Uses Newton's method to find the terminal voltage at which the two-diode circuit
        /// delivers current eIi, starting from eU0, with eUt as the thermal voltage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Iterate(double eIi, double eU0, double eUt, double photoCurrent, double eIs1, double eIs2, double eRs, double eRp, double m1, double m2)
        {
            bool converged = false;
            double voltage = eU0;
            // The −1000 start is never returned. If the loop does not run, converged stays false
            // and the result becomes 0.
            double nextVoltage = (0.0 - 1000.0);
            for (int iteration = 0; iteration < IUDiodeModel.MaxIterations; iteration++)
            {
                double diodeTerm1 = System.Math.Exp((voltage + eIi * eRs) / (m1 * eUt)) - 1.0;
                double diodeTerm2 = System.Math.Exp((voltage + eIi * eRs) / (m2 * eUt)) - 1.0;
                // This residual is the current balance Iph − diode 1 − diode 2 − (V + I·Rs)/Rp −
                // I, which is zero at the solution.
                double residual = photoCurrent - eIs1 * diodeTerm1 - eIs2 * diodeTerm2 - (voltage + eIi * eRs) / eRp - eIi;
                // The slope is built from the same diode terms, each divided by its m·Ut, minus
                // 1/Rp.
                double derivative = (0.0 - eIs1) / (m1 * eUt) * diodeTerm1 - eIs2 / (m2 * eUt) * diodeTerm2 - 1.0 / eRp;
                nextVoltage = voltage - residual / derivative;
                // A NaN step also ends the loop, so exponent overflow stops the iteration instead
                // of running to MaxIterations.
                if (System.Math.Abs(nextVoltage - voltage) < IUDiodeModel.Accuracy || (double.IsNaN(nextVoltage)))
                {
                    converged = true;
                    break;
                }
                voltage = nextVoltage;
            }
            // NaN and non-convergence are both reported as 0 V, so a caller cannot tell them apart
            // from a true zero-voltage solution.
            if ((double.IsNaN(nextVoltage)) || !converged)
            {
                nextVoltage = 0.0;
            }
            return nextVoltage;
        }

        /// <summary>
        /// Starts with an empty parameter set so the Test methods and the closed-form fit have an
        /// object to read before any fit has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IU2DiodesModel()
        {
            ModelParameter = new ModelParameter();
        }
    }
}

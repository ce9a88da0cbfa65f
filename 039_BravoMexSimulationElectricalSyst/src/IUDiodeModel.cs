using System;
using System.Linq;
using System.Threading.Tasks;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Diode-model helpers for a solar cell: thermal voltage, silicon band gap, photo and
    /// saturation currents, cell and string counts, and residual checks of a fitted two-diode
    /// model.
    /// </summary>
    public class IUDiodeModel
    {
        /// <summary>
        /// Public writable statics, so a change here affects every caller in the process.
        /// </summary>
        public static double Accuracy = 0.000001;
        public static int MaxIterations = 100;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetScaledProduct(double value, double factor) {
            // Example: value 500, factor 2 gives 2 * 500 / 1000 = 1.0.
            return factor * value / 1000.0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetReferenceOffset(double value, double coefficient) {
            // 298.15 K is the 25 °C reference. Example: value 1000, coefficient 0.004 gives 1.0 -
            // 1.1926 = -0.1926.
            return value / 1000.0 - coefficient * 298.15;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetRatio(double numerator, double denominator, double ignored) {
            // The third argument has no effect on the result.
            return numerator / denominator;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetQuotient(double numerator, double denominator) {
            return numerator / denominator;
        }


        /// <summary>
        /// Umrechnung der Celsius-Temperatur in eine Kelvin-Temperatur.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetTKelvin(double temperature)
        {
            // Example: 25 °C gives 298.15 K.
            return temperature + 273.15;
        }

        /// <summary>
        /// Thermische Spannung einer Solarzelle bei der die Temperatur in Kelvin eingegeben wird.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetThermalVoltage(double tKelvin)
        {
            // Boltzmann constant divided by the elementary charge, times T. At 298.15 K this gives
            // about 0.02569 V.
            return 1.3806488e-23 * tKelvin / 1.602176565e-19;
        }

        /// <summary>
        /// Energielücke (bandgap) von Silicium bei der die Temperatur in Kelvin eingegeben wird.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetBandgapSiliciumInElectronVolts(double tKelvin)
        {
            // Example at 300 K: 0.000473 * 90000 / 936 = 0.04548, so the gap is about 1.1245 eV.
            return 1.17 - 0.000473 * tKelvin * tKelvin / (636 + tKelvin);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetBandgapSiliciumInJoule(double tKelvin)
        {
            // Converts eV to joules with the elementary charge. Callers of GetGamma need this
            // joule value.
            return 1.602176565e-19 * GetBandgapSiliciumInElectronVolts(tKelvin);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetPhotoCurrent(double irradiation, double tKelvin, double c1, double c2)
        {
            // Linear in irradiation, so zero irradiation always gives zero photo current.
            return irradiation * (c1 + c2 * tKelvin);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetTheta(double tKelvin, double kassel)
        {
            // An exponent of 3, within 1e-6, is computed as an exact cube rather than through
            // Math.Pow. Both paths agree up to rounding.
            if (Math.Abs(kassel - 3.0) < 0.000001)
            {
                return tKelvin * tKelvin * tKelvin;
            }
            else
            {
                return Math.Pow(tKelvin, kassel);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetGamma(double tKelvin, double eGap, double m)
        {
            // eGap must be in joules because it is divided by the Boltzmann constant in J/K. m and
            // tKelvin must be non-zero.
            return Math.Exp(-eGap / (1.3806488e-23 * tKelvin * m));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetSaturationCurrent(double cs, double theta, double gamma)
        {
            return cs * theta * gamma;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetIs0(double uocSTC, double iscSTC, double nrOfCells, double nrOfStrings, double ut)
        {
            // By operator precedence this is exp(-(uocSTC / nrOfCells) * nrOfStrings / ut).
            // Example: 36 V over 60 cells, 1 string, ut 0.0257 gives exp(-23.35), about 7.2e-11
            // times iscSTC.
            return iscSTC * Math.Exp(-uocSTC / nrOfCells * nrOfStrings / ut);
        }

        /// <summary>
        /// Sättigungsstrom Solarzelle. Berechnung Energielücke mit Simmon's Modell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetIs(double is0, double tKelvin, double uGap, double ut)
        {
            var c2 = 298.15;
            // At 298.15 K both factors are 1, so the result equals is0. uGap must be in volts to
            // match ut.
            return is0 * Math.Exp((tKelvin / c2 - 1) * (uGap / ut)) * Math.Pow(tKelvin / c2, 3);
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetUoc(double isc, double isIst, double ut)
        {
            // isc at or below isIst gives zero or a negative voltage. isc of zero gives negative
            // infinity.
            return ut * Math.Log(isc / isIst);
        }

        /// <summary>
        /// Berechnet die Anzahl der Zellen in einem String abhängig von der Modulleerlaufspannung
        /// </summary>
        /// <param name="uocSTC">[V]</param>
        /// <returns>Anzahl Zellen im String</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetCalculatedNrOfCellsPerString(double uocSTC)
        {
            // About 0.6 V per cell. Math.Round rounds halves to even. Example: 36.3 / 0.6 = 60.5
            // gives 60, and 39 / 0.6 = 65 gives 65, reduced to 64 below.
            int nrOfCellsCalc = (int)Math.Round(uocSTC / 0.6);
            if (nrOfCellsCalc % 2 != 0)
            {
                // Module werden grundsätzlich aus geraden Zellanzahlen zusammengesetzt...
                nrOfCellsCalc--;
            }
            return nrOfCellsCalc;
        }

        /// <summary>
        /// Berechnet die Anzahl der Zellen in einem String
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetNrOfCellsPerString(int nrOfCellsCalc, int nrOfCellsPerModule)
        {
            // A stated module count within 4 cells of the calculated one wins. Example: calculated
            // 60, module 62 returns 62.
            if (Math.Abs(nrOfCellsPerModule - nrOfCellsCalc) < 5)
            {
                // Nur bei geringen Abweichungen wird eine Anpassung vorgenommen...
                return nrOfCellsPerModule;
            }
            else if (nrOfCellsPerModule < 2)
            {
                // A module count of 0 or 1 falls back to the calculated value.
                return nrOfCellsCalc;
            }
            else
            {
                var remains = nrOfCellsPerModule % nrOfCellsCalc;
                // For larger gaps the calculated count is kept. Example: calculated 60, module 120
                // returns 60.
                return nrOfCellsCalc;
            }
        }

        /// <summary>
        /// Berechnet die Anzahl der Strings in einem Modul
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetNrOfStrings(int nrOfCellsCalc, int nrOfCellsPerModule)
        {
            // nrOfCellsCalc of zero throws DivideByZeroException. Example: 120 and 60 give 2
            // strings, 72 and 60 give 1.
            if (nrOfCellsPerModule % nrOfCellsCalc == 0)
            {
                return (int)nrOfCellsPerModule / nrOfCellsCalc;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Residual of the two-diode equation for the given voltage and current.
        /// </summary>
        /// <param name="u">Voltage</param>
        /// <param name="i">Current</param>
        /// <param name="iph">Photo current</param>
        /// <param name="isat">Saturation current I</param>
        /// <param name="isat2">Saturation current II</param>
        /// <param name="rs">Serial resistance</param>
        /// <param name="rp">Parallel resistance</param>
        /// <param name="m1">Ideality factor I</param>
        /// <param name="m2">Ideality factor II</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static double GetCurrentResidual(double u, double i, double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            // Zero when (u, i) lies on the curve. The thermal voltage is fixed at 298.15 K
            // whatever the cell temperature.
            var c1 = u + rs * i;
            var d1 = m1 * GetThermalVoltage(298.15);
            var d2 = m2 * GetThermalVoltage(298.15);

            // Two-diode model, intentionally written out part by part for easier debugging.
            double funcVal = iph - isat * (System.Math.Exp(c1 / d1) - 1) - isat2 * (System.Math.Exp(c1 / d2) - 1) - c1 / rp - i;

            return funcVal;
        }

        /// <summary>
        /// Berechnet die Ableitung des Lösungspunkts bei Vorgabe einer Spannung an der Zelle (= an zwei hintereinandergeschalteten Dioden).
        /// </summary>
        /// <param name="u">Voltage</param>
        /// <param name="i">Current</param>
        /// <param name="iph">Photo current</param>
        /// <param name="isat">Saturation current I</param>
        /// <param name="isat2">Saturation current II</param>
        /// <param name="rs">Serial resistance</param>
        /// <param name="rp">Parallel resistance</param>
        /// <param name="m1">Ideality factor I</param>
        /// <param name="m2">Ideality factor II</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static double GetSlopeResidual(double u, double i, double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            var d1 = u + rs * i;
            var d2 = m1 * GetThermalVoltage(298.15);
            var d3 = m2 * GetThermalVoltage(298.15);

            // Formula for single and double diode.
            var Ydetail = -isat * System.Math.Exp(d1 / d2) / d2 - isat2 * System.Math.Exp(d1 / d3) / d3 - 1.0 / rp;
            // Ydetail is the junction conductance dI/dV. Dividing by (1 - Ydetail * rs) turns it
            // into the slope at the terminals.
            var _deltaI = Ydetail / (1.0 - Ydetail * rs);
            // d(U*I)/dU = I + U * dI/dU, so this value is zero exactly at a true power maximum.
            return i + _deltaI * u;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double CheckMaximumPower(double umpp, double impp, double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            // Checks punkt of maximum power MPP.

            // Calculate Pmax at MPP.
            double pMax = umpp * impp;

            // If power is zero, then it is a very bad solution and we will return 1E+10.
            if (pMax < 0.0001)
                return 1e+10;

            // Half the junction voltage at the MPP. The loop sweeps umpp from minus to plus this
            // amount in 21 steps of one tenth.
            var deltaU = (umpp - impp * rs) / 2.0;
            var maxSearchResult = 0.0;

            for (var i = -10; i <= 10; i++)
            {
                // Distence from MPP, negative values low to MPP, positive values high from MPP.
                var deltaU1 = umpp + deltaU * i / 10.0;

                // Solution of the Diode equation stemmed from the model data.
                var maxResult = GetCurrentResidual(deltaU1, 0.0, iph, isat, isat2, rs, rp, m1, m2);

                // Find the maximum power.
                maxSearchResult = Math.Max((deltaU1 - rs * maxResult) * maxResult, maxSearchResult);
            }

            // Return the relative between the true maximum Pmax and the calculated Pmax.
            return Math.Abs(maxSearchResult / pMax - 1.0);
        }

        /// <summary>
        /// Checks the quality of the I/U characteristics based on the data from the cell manufacturers and calculations.
        /// The diode equation is evaluated at short circuit, at open circuit and at the maximum power point,
        /// together with the slope at the maximum power point, each relative to the short circuit current.
        /// The result is the logarithm to the base of 10 of the largest deviation: strongly negative values for a good solution,
        /// values near 0 or above for a poor solution.
        /// </summary>
        /// <param name="uoc">Open circuit voltage</param>
        /// <param name="isc">Short circuit current</param>
        /// <param name="umpp">Voltage at MPP</param>
        /// <param name="impp">Current at MPP</param>
        /// <param name="iph">Photo current</param>
        /// <param name="isat">Saturation current I</param>
        /// <param name="isat2">Saturation current II</param>
        /// <param name="rs">Serial resistance</param>
        /// <param name="rp">Parallel resistance</param>
        /// <param name="m1">M1</param>
        /// <param name="m2">M2</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double CheckSolution(
            double uoc, double isc, double umpp, double impp,
            double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            // Each residual is scaled by isc. isc of zero gives infinite or NaN terms.
            var resultsIsc = IUDiodeModel.GetCurrentResidual(0.0, isc, iph, isat, isat2, rs, rp, m1, m2) / isc;
            var resultsa = IUDiodeModel.GetCurrentResidual(uoc, 0.0, iph, isat, isat2, rs, rp, m1, m2) / isc;
            var resultsUmpp = IUDiodeModel.GetCurrentResidual(umpp, impp, iph, isat, isat2, rs, rp, m1, m2) / isc;
            var resultsUmppRelation = IUDiodeModel.GetSlopeResidual(umpp, impp, iph, isat, isat2, rs, rp, m1, m2) / isc;

            // The 1e-30 floor keeps Log10 finite, so the best possible score is -30.
            return Math.Log10(
                Math.Max(
                    Math.Max(
                        Math.Max(
                            Math.Max(Math.Abs(resultsIsc), Math.Abs(resultsa)),
                            Math.Abs(resultsUmpp)),
                        Math.Abs(resultsUmppRelation)),
                    1e-30));

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IUDiodeModel()
        {
        }
    }
}

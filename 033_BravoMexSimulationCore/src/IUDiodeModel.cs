/*
 * Static helpers shared by the diode models: unit and physics conversions, temperature scaling of
 * photocurrent and saturation current, guesses of the cell count, and residual checks that score a
 * fitted parameter set. Accuracy and MaxIterations are public static fields read by every Newton
 * loop in IU2DiodesModel.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class IUDiodeModel
    {
        public static double Accuracy = 1E-06;
		public static int MaxIterations = 100;
        internal static double GetC2(double a, double b)
        {
            return b * a / 1000.0;
        }
        /// <summary>
        /// Inverse of GetC2 through GetPhotoCurrent: 1000·(C1 + C2·298.15) returns a.
        /// </summary>
        internal static double GetC1(double a, double b)
        {
            return a / 1000.0 - b * 298.15;
        }
        internal static double GetCellVoltage(double a, double b, double c)
        {
            return a / b;
        }
        internal static double GetStringCurrent(double a, double b)
        {
            return a / b;
        }
        public static double GetTKelvin(double temperature)
        {
            return temperature + Constants.OriginCelsius;
        }

        public static double GetThermalVoltage(double tKelvin)
        {
            return 1.3806488E-23 * tKelvin / 1.602176565E-19;
        }

        public static double GetBandgapSiliciumInElectronVolts(double tKelvin)
        {
            // At 298.15 K this gives 1.17 − 0.000473·88893/934.15 ≈ 1.125 eV.
            return 1.17 - 0.000473 * tKelvin * tKelvin / (636.0 + tKelvin);
        }

        public static double GetBandgapSiliciumInJoule(double tKelvin)
        {
            return 1.602176565E-19 * IUDiodeModel.GetBandgapSiliciumInElectronVolts(tKelvin);
        }

        public static double GetPhotoCurrent(double irradiation, double tKelvin, double c1, double c2)
        {
            return irradiation * (c1 + c2 * tKelvin);
        }

        public static double GetTheta(double tKelvin, double kassel)
        {
            // Exactly 3 takes the multiply path, and any other exponent uses Math.Pow.
            if (Math.Abs(kassel - 3.0) < 1E-06)
            {
                return tKelvin * tKelvin * tKelvin;
            }
            return Math.Pow(tKelvin, kassel);
        }

        public static double GetGamma(double tKelvin, double eGap, double m)
        {
            return Math.Exp(-eGap / (1.3806488E-23 * tKelvin * m));
        }

        public static double GetSaturationCurrent(double cs, double theta, double gamma)
        {
            return cs * theta * gamma;
        }

        public static double GetIs0(double uocSTC, double iscSTC, double nrOfCells, double nrOfStrings, double ut)
        {
            // The expression groups as ((−Uoc/nrOfCells)·nrOfStrings)/ut.
            return iscSTC * Math.Exp(-uocSTC / nrOfCells * nrOfStrings / ut);
        }

        public static double GetIs(double is0, double tKelvin, double uGap, double ut)
        {
            // At tKelvin = 298.15 both factors are 1, so is0 comes back unchanged.
            double tKelvin2 = 298.15;
            return is0 * Math.Exp((tKelvin / tKelvin2 - 1.0) * (uGap / ut)) * Math.Pow(tKelvin / tKelvin2, 3.0);
        }

        public static double GetUoc(double isc, double isIst, double ut)
        {
            return ut * Math.Log(isc / isIst);
        }

        public static int GetCalculatedNrOfCellsPerString(double uocSTC)
        {
            // For example, 22 V / 0.6 rounds to 37, which is odd and so drops to 36. Math.Round
            // rounds midpoints to even.
            int num = (int)Math.Round(uocSTC / 0.6);
            if (num % 2 != 0)
            {
                num--;
            }
            return num;
        }
        public static int GetNrOfCellsPerString(int nrOfCellsCalc, int nrOfCellsPerModule)
        {
            // Any difference under 5 keeps the module's count; otherwise the calculated count is
            // used.
            if (Math.Abs(nrOfCellsPerModule - nrOfCellsCalc) < 5)
            {
                return nrOfCellsPerModule;
            }
            if (nrOfCellsPerModule < 2)
            {
                return nrOfCellsCalc;
            }
            return nrOfCellsCalc;
        }

        public static int GetNrOfStrings(int nrOfCellsCalc, int nrOfCellsPerModule)
        {
            // For example, 72 and 36 give 2. A calculated count of 0 throws DivideByZeroException.
            if (nrOfCellsPerModule % nrOfCellsCalc == 0)
            {
                return nrOfCellsPerModule / nrOfCellsCalc;
            }
            return 1;
        }

        /// <summary>
        /// Residual of the two-diode equation at voltage a and current b, with h as Rs and i as Rp;
        /// it is zero on the curve.
        /// </summary>
        private static double GetCurrentDeviation(double a, double b, double c, double f, double g, double h, double i, double k, double m)
        {
            double num = a + h * b;
            double num2 = k * IUDiodeModel.GetThermalVoltage(IUDiodeModel.GetTKelvin(25.0));
            double num3 = m * IUDiodeModel.GetThermalVoltage(IUDiodeModel.GetTKelvin(25.0));
            return c - f * (Math.Exp(num / num2) - 1.0) - g * (Math.Exp(num / num3) - 1.0) - num / i - b;
        }

        /// <summary>
        /// Implicit differentiation: num4 is ∂I/∂V across the diodes, num5 = num4/(1 − num4·Rs) is
        /// dI/dU, and d(U·I)/dU = I + U·dI/dU vanishes at the MPP.
        /// </summary>
        private static double GetPowerDerivative(double a, double b, double c, double f, double g, double h, double i, double k, double m)
        {
            double num = a + h * b;
            double num2 = k * IUDiodeModel.GetThermalVoltage(IUDiodeModel.GetTKelvin(25.0));
            double num3 = m * IUDiodeModel.GetThermalVoltage(IUDiodeModel.GetTKelvin(25.0));
            double num4 = -f * Math.Exp(num / num2) / num2 - g * Math.Exp(num / num3) / num3 - 1.0 / i;
            double num5 = num4 / (1.0 - num4 * h);
            return b + num5 * a;
        }
        public static double CheckMaximumPower(double umpp, double impp, double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            double num = umpp * impp;
            if (num < 0.0001)
            {
                return 1E+10;
            }
            // Scans 21 diode voltages within ±(Umpp − Impp·Rs)/2 of Umpp. Each sample's current
            // gives terminal voltage num4 − Rs·I.
            double num2 = (umpp - impp * rs) / 2.0;
            double num3 = 0.0;
            for (int i = -10; i <= 10; i++)
            {
                double num4 = umpp + num2 * (double)i / 10.0;
                double num5 = IUDiodeModel.GetCurrentDeviation(num4, 0.0, iph, isat, isat2, rs, rp, m1, m2);
                num3 = Math.Max((num4 - rs * num5) * num5, num3);
            }
            return Math.Abs(num3 / num - 1.0);
        }

        public static double CheckSolution(double uoc, double isc, double umpp, double impp, double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            double val = Math.Abs(IUDiodeModel.GetCurrentDeviation(0.0, isc, iph, isat, isat2, rs, rp, m1, m2) / isc);
            double val2 = Math.Abs(IUDiodeModel.GetCurrentDeviation(uoc, 0.0, iph, isat, isat2, rs, rp, m1, m2) / isc);
            double val3 = Math.Abs(IUDiodeModel.GetCurrentDeviation(umpp, impp, iph, isat, isat2, rs, rp, m1, m2) / isc);
            double val4 = Math.Abs(IUDiodeModel.GetPowerDerivative(umpp, impp, iph, isat, isat2, rs, rp, m1, m2) / isc);
            // The 1e-30 floor keeps Log10 finite, so a perfect fit scores −30.
            return Math.Log10(Math.Max(Math.Max(Math.Max(Math.Max(val, val2), val3), val4), 1E-30));
        }
    }
}

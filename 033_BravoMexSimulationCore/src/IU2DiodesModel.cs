/*
 * Fits the parameters of a two-diode solar cell model from module datasheet values at standard
 * conditions, and solves its current-voltage curve. Module voltages and currents are first scaled
 * to one cell and one string. Neues2DModell then sweeps the series resistance through the
 * closed-form ParameterBerechnenNeuesModell and keeps the third trial that passes its filters.
 * CalcutateStandardParameters first fills ModelParameter by a different closed form and then
 * replaces it with that result when one exists. Iterate is the Newton solver for terminal voltage
 * at a given current; the sweep, the maximum-power check and the saturation search all call it.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class IU2DiodesModel : IUDiodeModel
    {
        /// <summary>
        /// CalcutateStandardParameters reads M1, M2, Kappa1 and Kappa2 from this object before
        /// overwriting every field, and may then replace the whole object; the Test methods read
        /// the current fit from it.
        /// </summary>
        public ModelParameter ModelParameter = new ModelParameter();

        /// <summary>
        /// Newton iteration for m, starting from the passed m. g and h sit in every exponent where
        /// n stands in q·V/(n·kB·T) at 298.15 K, and a, b·m and c + f·m are the voltages fed to
        /// them. Each pass rebuilds the terms for the current m and steps to m − da/dd. It stops
        /// when the step is below IUDiodeModel.Accuracy or after MaxIterations, and it returns the
        /// last estimate in either case.
        /// </summary>
        private double IterateSeriesResistance(double a, double b, double c, double f, double g, double h, double i, double k, double m)
		{
			double num = 1.602176565E-19;
			double num2 = Math.Exp(num * a / (g * (1.3806488E-23 * 298.15))) - 1.0;
			double num3 = Math.Exp(num * a / (h * (1.3806488E-23 * 298.15))) - 1.0;
			double num4 = m;
			for (int iteration = 0; iteration < IUDiodeModel.MaxIterations; iteration++)
			{
				double num5 = num * (c + f * m);
				double num6 = num * b * m;
				double num7 = Math.Exp(num5 / (h * (1.3806488E-23 * 298.15)));
				double num8 = num3 - (num * c / (h * (1.3806488E-23 * 298.15)) + 1.0) * (num7 - 1.0);
				double num9 = Math.Exp(num6 / (g * (1.3806488E-23 * 298.15)));
				double num10 = (1.0 - num9) * num8;
				double num11 = Math.Exp(num5 / (g * (1.3806488E-23 * 298.15)));
				double num12 = num11 - 1.0;
				double num13 = Math.Exp(num6 / (h * (1.3806488E-23 * 298.15)));
				double num14 = num13 - 1.0;
				double num15 = num * c / (g * (1.3806488E-23 * 298.15)) + 1.0;
				double num16 = num2 - num3 * (num9 - 1.0) / num14;
				double num17 = a - b * m;
				double num18 = -(num * f * (num * c / (h * (1.3806488E-23 * 298.15)) + 1.0) * (1.0 - num9) * num7) / (h * (1.3806488E-23 * 298.15) * num14) - num * b * (1.0 - num9) * num13 * num8 / ((1.3806488E-23 * 298.15) * h * num14 * num14) - num * b * num9 * num8 / ((1.3806488E-23 * 298.15) * g * num14) - num * f * num15 * num11 / (g * (1.3806488E-23 * 298.15));
				double num19 = num * b * num3 * (num9 - 1.0) * num13 / ((1.3806488E-23 * 298.15) * h * num14 * num14) - num * b * num3 * num9 / ((1.3806488E-23 * 298.15) * g * num14);
				double num20 = -(num * f * (1.0 - num9) * num7) / (h * (1.3806488E-23 * 298.15) * num14) - num * b * (1.0 - num9) * num13 * (1.0 - num7 + num3) / ((1.3806488E-23 * 298.15) * h * num14 * num14) - num * b * num9 * (1.0 - num7 + num3) / ((1.3806488E-23 * 298.15) * g * num14) - num * f * num11 / (g * (1.3806488E-23 * 298.15));
				double num21 = (1.0 - num9) * (1.0 - num7 + num3) / num14 - num11 + num2 + 1.0;
				double num22 = 1.0 - num13 + num3;
				double num23 = -(num * c / (h * (1.3806488E-23 * 298.15)) + 1.0) * (num7 - 1.0) - num22 * (num10 / num14 - num15 * num12 + num2) / num16 + num3;
				double num24 = num10 / num14 - num15 * num12 + num2;
				double num25 = -(num17 * num21) / num16 + a - c - f * m;
				double num26 = num * b * k;
				double num27 = -num7 - num22 * num21 / num16 + num3 + 1.0;
				double num28 = -(k * (num9 - 1.0) * num27) / num14 - b * num21 / num16 + f;
				double num29 = -(num17 * num24) / num16 + a - 2.0 * c - f * m;
				double num30 = h * (1.3806488E-23 * 298.15);
				double num31 = num9 - 1.0;
				double num32 = num9 - 1.0;
				double num33 = num13 - 1.0;
				double num34 = num11 - 1.0;
				double num35 = num7 - 1.0;
				double num36 = (num2 - num34 - num32 / num33 * (num3 - num35)) / (num2 - num32 * num3 / num33);
				double num37 = (num2 - num34 * (1.0 + num * c / (g * (1.3806488E-23 * 298.15))) - num32 / num33 * (num3 - num35 * (1.0 + num * c / num30))) / (num2 - num32 * num3 / num33);
				// num36 is the same ratio that GetSeriesResistanceStep computes as num10. num37 is
				// its counterpart with the extra factor 1 + q·c/(n·kB·T) on the diode terms.
				double da = k * num31 / num33 * (num3 - num35 * (1.0 + num * c / num30) - num37 * (num3 - num33)) + num37 * b + (a - 2.0 * c - f * m - num37 * (a - b * m)) / (a - c - f * m - num36 * (a - b * m)) * (f - b * num36 - k * num31 / num33 * (num3 - num35 - num36 * (num3 - num33)));
				double dd = num29 * (-(k * (num9 - 1.0) * (-(num22 * num20) / num16 - num * f * num7 / num30 + num22 * num19 * num21 / num16 / num16 + num * b * num13 * num21 / (num30 * num16))) / num14 - b * num20 / num16 + num26 * (num9 - 1.0) * num13 * num27 / (num30 * num14 * num14) - num26 * num9 * num27 / (g * (1.3806488E-23 * 298.15) * num14) + b * num19 * num21 / num16 / num16) / num25 + k * (num9 - 1.0) * (-(num22 * num18) / num16 - num * f * (num * c / num30 + 1.0) * num7 / num30 + num22 * num19 * num24 / num16 / num16 + num * b * num13 * num24 / (num30 * num16)) / num14 + num28 * (-(num17 * num18) / num16 + num17 * num19 * num24 / num16 / num16 + b * num24 / num16 - f) / num25 - num29 * num28 * (-(num17 * num20) / num16 + num17 * num19 * num21 / num16 / num16 + b * num21 / num16 - f) / (num25 * num25) + b * num18 / num16 - num26 * (num9 - 1.0) * num13 * num23 / (num30 * num14 * num14) + num26 * num9 * num23 / (g * (1.3806488E-23 * 298.15) * num14) - b * num19 * num24 / num16 / num16;
				// If da/dd is NaN, the convergence test below is false on every pass, so the loop
				// runs to MaxIterations and returns NaN.
				m = num4 - da / dd;

                if (Math.Abs(m - num4) < IUDiodeModel.Accuracy)
				{
					break;
				}
				num4 = m;
			}
			return m;
		}

		/// <summary>
		/// Uses the same exponentials as IterateSeriesResistance. num10 weighs the first diode's
		/// change between a and c + f·m against the second diode's change. The result is the
		/// voltage residual a − c − f·m − num10·(a − b·m), divided by f − b·num10 minus a diode
		/// correction weighted by k.
		/// </summary>
		private double GetSeriesResistanceStep(double a, double b, double c, double f, double g, double h, double i, double k, double m)
		{
			double num = 1.602176565E-19;
			double tKelvin = 298.15;
			double num2 = 1.3806488E-23;
			double num3 = Math.Exp(num * a / (g * (num2 * tKelvin))) - 1.0;
			double num4 = Math.Exp(num * a / (h * (num2 * tKelvin))) - 1.0;
			double num5 = Math.Exp(num * b * m / (g * (num2 * tKelvin))) - 1.0;
			double num6 = Math.Exp(num * b * m / (g * (num2 * tKelvin))) - 1.0;
			double num7 = Math.Exp(num * b * m / (h * (num2 * tKelvin))) - 1.0;
			double num8 = Math.Exp(num * (c + f * m) / (g * (num2 * tKelvin))) - 1.0;
			double num9 = Math.Exp(num * (c + f * m) / (h * (num2 * tKelvin))) - 1.0;
			double num10 = (num3 - num8 - num6 / num7 * (num4 - num9)) / (num3 - num6 * num4 / num7);
			return (a - c - f * m - num10 * (a - b * m)) / (f - b * num10 - k * num5 / num7 * (num4 - num9 - num10 * (num4 - num7)));
		}
		/// <summary>
		/// Looks for a sign change of c minus the voltage that Iterate finds at current f, over
		/// trial values from 1e8 to 1e10. Each trial becomes two saturation currents and a matching
		/// open-circuit photocurrent before the solve.
		/// </summary>
		private double SearchSaturationCurrentConstant(double a, double b, double c, double f, double g, double h, double i, double k, double m, double n, double p, double t)
		{
			double num2 = 0.0;
			double thermalVoltage = IUDiodeModel.GetThermalVoltage(IUDiodeModel.GetTKelvin(25.0));
			double num3 = 10000000000.0;
			double num4 = 100000000.0;
			double num5 = num4;
			double num = -1.0;
			bool flag = true;
			// num starts at −1 so the first pass always runs. Passes repeat until the residual is
			// within 1e-10 or two neighbouring samples give the same residual.
			while (Math.Abs(num) > 1E-10 && flag)
			{
				for (int step = 1; step < 100; step++)
				{
					num2 = num5;
					double num6 = num;
					// Samples 99 evenly spaced points of [num4, num3]. For example, step 1 of the
					// first pass is 1e8 + 9.9e7 = 1.99e8.
					num5 = (num3 - num4) / 100.0 * ((double)step) + num4;
					double num7 = this.GetSaturationCurrentRatio(a, b, c, f, g, h, i, n, k, m, num5, p, t);
					double num8 = this.Multiply(num7, num5);
					double num9 = this.GetSaturationCurrent1(num8, g, i, p);
					double num10 = this.GetSaturationCurrent2(num7, h, i, t);
					double num11 = this.GetPhotoCurrentAtOpenCircuit(a, b, c, f, g, h, i, num9, num10, k, m);
					num = c - Iterate(f, c, thermalVoltage, num11, num9, num10, k, m, g, h);
					// Step 1 skips both tests because num6 still holds the previous pass's last
					// residual, or the initial −1.
					if (num == num6 && step != 1)
					{
						flag = false;
						break;
					}
					if (num / num6 < 0.0 && step != 1)
					{
						num *= -1.0;
						break;
					}
				}
				// The next pass scans only between the last two samples. Without a sign flip, that
				// is steps 98 to 99 of the current range.
				num3 = num5;
				num4 = num2;
			}
			return 15000.0;
		}
		private double Multiply(double a, double b)
		{
			return b * a;
		}
		/// <summary>
		/// Computes k·x1 / (p·T^r·γ1·x1 + T^t·γ2·x2) at 298.15 K, where xn = exp(q·a/(n·kB·T)) − 1
		/// and γn = exp(−i/(n·kB·T)), with g and h as n. The search passes its trial value as p,
		/// uses the result as the second diode's constant, and uses the result times the trial
		/// value as the first diode's constant.
		/// </summary>
		private double GetSaturationCurrentRatio(double a, double b, double c, double f, double g, double h, double i, double k, double m, double n, double p, double r, double t)
		{
			double num = 1.602176565E-19;
			double num2 = 298.15;
			double num3 = 1.3806488E-23;
			double num4 = Math.Pow(num2, r);
			double num5 = Math.Pow(num2, t);
			double num6 = Math.Exp(num * a / (g * num3 * num2)) - 1.0;
			double num7 = Math.Exp(num * a / (h * num3 * num2)) - 1.0;
			double num8 = Math.Exp(-i / (g * num3 * num2));
			double num9 = Math.Exp(-i / (h * num3 * num2));
			return k * num6 / (p * num4 * num8 * num6 + num5 * num9 * num7);
		}
		/// <summary>
		/// Returns a·T^f·exp(−c/(b·kB·T)) at GetTKelvin(25.0), with callers passing the bandgap in
		/// joules as c. This has the same form as IUDiodeModel.GetSaturationCurrent(cs, GetTheta,
		/// GetGamma).
		/// </summary>
		private double GetSaturationCurrent1(double a, double b, double c, double f)
		{
			double num = Math.Pow(IUDiodeModel.GetTKelvin(25.0), f);
			return a * num * Math.Exp(-c / (b * 1.3806488E-23 * IUDiodeModel.GetTKelvin(25.0)));
		}
		private double GetSaturationCurrent2(double a, double b, double c, double f)
		{
			double tKelvin = IUDiodeModel.GetTKelvin(25.0);
			double num = 1.3806488E-23;
			double num2 = Math.Pow(tKelvin, f);
			return a * num2 * Math.Exp(-c / (b * num * tKelvin));
		}
		/// <summary>
		/// Photocurrent that balances the two-diode equation at zero current and voltage a. Here k
		/// and m are the saturation currents, g and h their diode factors, and p the parallel
		/// resistance.
		/// </summary>
		private double GetPhotoCurrentAtOpenCircuit(double a, double b, double c, double f, double g, double h, double i, double k, double m, double n, double p)
		{
			double num = 1.602176565E-19;
			double tKelvin = IUDiodeModel.GetTKelvin(25.0);
			double num2 = 1.3806488E-23;
			double num3 = Math.Exp(num * a / (g * num2 * tKelvin)) - 1.0;
			double num4 = Math.Exp(num * a / (h * num2 * tKelvin)) - 1.0;
			return k * num3 + m * num4 + a / p;
		}
		private static double GetGammaFactor(double a, double b, double c)
		{
			return Math.Exp(-a / (b * 1.3806488E-23 * c));
		}
		private static double GetDiodeTermAtVoltage(double a, double b, double c)
		{
			return Math.Exp(1.602176565E-19 * a / (b * 1.3806488E-23 * c)) - 1.0;
		}
		/// <summary>
		/// The voltage across the diodes at short circuit is a·b, that is, the short-circuit
		/// current times the series resistance.
		/// </summary>
		private static double GetDiodeTermAtShortCircuit(double a, double b, double c, double f)
		{
			return Math.Exp(1.602176565E-19 * (a * b) / (c * 1.3806488E-23 * f)) - 1.0;
		}
		/// <summary>
		/// Unlike the two helpers above, this does not subtract 1.
		/// </summary>
		private static double GetExponentAtMpp(double a, double b, double c, double f, double g)
		{
			return Math.Exp(1.602176565E-19 * (a + b * c) / (f * 1.3806488E-23 * g));
		}
		/// <summary>
		/// Returns (Uoc − U − I·Rs)/(Uoc − Isc·Rs). For example, Uoc 0.6, U 0.5, I 8, Isc 8.5 and
		/// Rs 0.005 give 0.06/0.5575 ≈ 0.108. CalcutateStandardParameters also passes 2·Umpp as c.
		/// </summary>
		private static double GetVoltageRatio(double a, double b, double c, double f, double g)
		{
			return (a - c - f * g) / (a - b * g);
		}
		private static double GetExponentAtMppWithBandgap(double a, double b, double c, double f, double g, double h)
		{
			return Math.Exp((1.602176565E-19 * (a + b * c) - f) / (g * 1.3806488E-23 * h));
		}
		private static double Power(double a, double b)
		{
			return Math.Pow(a, b);
		}
		/// <summary>
		/// GetCs2Factor, GetCs2, GetCs1, GetParallelResistance and GetPhotoCurrentSTC must run in
		/// this order, because each one takes the results of the earlier ones as arguments.
		/// </summary>
		private static double GetCs2Factor(double a, double b, double c, double f, double g, double h, double i, double k, double m)
		{
			return (b - c - f * (b - g) - h * k * a / (i * 1.3806488E-23)) / (b - c - m * (b - g));
		}
		private static double GetCs2(double a, double b, double c, double f, double g, double h, double i, double k, double m, double n, double p, double r, double t, double u)
		{
			return -(f * (c - g * a) + h * a) / (i * k * (m - n - h * (m - p) - f * (m - n - g * (m - p))) - r * u * b / (t * 1.3806488E-23));
		}
		private static double GetCs1(double a, double b, double c, double f, double g, double h, double i, double k, double m, double n, double p, double r, double t, double u)
		{
			return (c - b * r - a * u * g * (i - p - r * (i - m))) / (t * f * (h - n - r * (h - k)));
		}
		private static double GetParallelResistance(double a, double b, double c, double f, double g, double h, double i, double k, double m, double n, double p, double r, double t, double u, double v)
		{
			return (a - b * c) / (b - f * u * h * (k - n) - g * v * i * (m - p));
		}
		/// <summary>
		/// Open-circuit balance: each saturation constant times its T^κ factor, its gamma factor
		/// and its diode term at Uoc, plus Uoc/Rp.
		/// </summary>
		private static double GetPhotoCurrentSTC(double a, double b, double c, double f, double g, double h, double i, double k, double m, double n)
		{
			return c * m * g * i + f * n * h * k + a / b;
		}

		/// <summary>
		/// Returns 1 − (exp(q·(Umpp + Impp·Rs)/(kB·T)) − 1)/(exp(q·Uoc/(kB·T)) − 1) − Impp/Isc for
		/// one cell at 298.15 K. Rs comes from IU1DiodeModel.CalculateSeriesResistance with M1. M1
		/// reaches only that estimate; the exponents here carry no diode factor.
		/// </summary>
		public double Calculate2DEI(double uocSTC, double iscSTC, double umppSTC, double imppSTC, int nrOfCellsPerString, int nrOfStrings)
        {
            double eV = IUDiodeModel.GetCellVoltage(uocSTC, nrOfCellsPerString, nrOfStrings);
            double eUo = IUDiodeModel.GetCellVoltage(umppSTC, nrOfCellsPerString, nrOfStrings);
            double isc = IUDiodeModel.GetStringCurrent(iscSTC, nrOfStrings);
            double iu = IUDiodeModel.GetStringCurrent(imppSTC, nrOfStrings);
            double num = 298.15;
            double num2 = 1.3806488E-23;
            double num3 = 1.602176565E-19;
            double m2 = this.ModelParameter.M1;
            double eIs = IU1DiodeModel.CalculateSeriesResistance(eV, isc, eUo, iu, m2);
            double num4 = Math.Exp(num3 * (eUo + iu * eIs) / (num2 * num)) - 1.0;
            double num5 = Math.Exp(num3 * eV / (num2 * num)) - 1.0;
            return 1.0 - num4 / num5 - iu / isc;
        }

		/// <summary>
		/// Runs the whole Neues2DModell sweep just to test for a result; the parameters it finds
		/// are not stored.
		/// </summary>
		public bool CanCalculateValid2DParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaUoc, double alphaI, int nrOfCellsPerString, int nrOfStrings)
        {
			return this.Neues2DModell(uocSTC, iscSTC, umppSTC, imppSTC, alphaUoc, alphaI, nrOfCellsPerString, nrOfStrings) != null;
		}


		/// <summary>
		/// Works in two stages. A closed form writes every field, using Rs from IU1DiodeModel and
		/// M1, M2, Kappa1 and Kappa2 read from the current ModelParameter. Neues2DModell then runs,
		/// and a non-null result replaces the object entirely. The method returns true either way.
		/// </summary>
		public bool CalcutateStandardParameters(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaUoc, double alphaI, int nrOfCellsPerString, int nrOfStrings)
        {
            double eV = IUDiodeModel.GetCellVoltage(uocSTC, nrOfCellsPerString, nrOfStrings);
            double eUo = IUDiodeModel.GetCellVoltage(umppSTC, nrOfCellsPerString, nrOfStrings);
            double isc = IUDiodeModel.GetStringCurrent(iscSTC, nrOfStrings);
            double iu = IUDiodeModel.GetStringCurrent(imppSTC, nrOfStrings);
            double tKelvin = IUDiodeModel.GetTKelvin(25.0);
            double bandgapSiliciumInJoule = IUDiodeModel.GetBandgapSiliciumInJoule(tKelvin);
            double m2 = this.ModelParameter.M1;
            double m3 = this.ModelParameter.M2;
            double num = this.ModelParameter.Kappa1;
            double num2 = this.ModelParameter.Kappa2;
            double eIs = IU1DiodeModel.CalculateSeriesResistance(eV, isc, eUo, iu, m2);
            double num3 = IU2DiodesModel.GetGammaFactor(bandgapSiliciumInJoule, m2, tKelvin);
            double num4 = IU2DiodesModel.GetGammaFactor(bandgapSiliciumInJoule, m3, tKelvin);
            double num5 = IU2DiodesModel.GetDiodeTermAtVoltage(eV, m2, tKelvin);
            double num6 = IU2DiodesModel.GetDiodeTermAtVoltage(eV, m3, tKelvin);
            double num7 = IU2DiodesModel.GetDiodeTermAtShortCircuit(isc, eIs, m2, tKelvin);
            double num8 = IU2DiodesModel.GetDiodeTermAtShortCircuit(isc, eIs, m3, tKelvin);
            double num9 = IU2DiodesModel.GetExponentAtMpp(eUo, iu, eIs, m2, tKelvin);
            double num10 = IU2DiodesModel.GetExponentAtMpp(eUo, iu, eIs, m3, tKelvin);
            double num11 = IU2DiodesModel.GetVoltageRatio(eV, isc, eUo, iu, eIs);
            double num12 = IU2DiodesModel.GetVoltageRatio(eV, isc, 2.0 * eUo, iu, eIs);
            double mppFactor1 = IU2DiodesModel.GetExponentAtMppWithBandgap(eUo, iu, eIs, bandgapSiliciumInJoule, m2, tKelvin);
            double mppFactor2 = IU2DiodesModel.GetExponentAtMppWithBandgap(eUo, iu, eIs, bandgapSiliciumInJoule, m3, tKelvin);
            double num13 = IU2DiodesModel.Power(tKelvin, num);
            double num14 = IU2DiodesModel.Power(tKelvin, num2);
            double powKappa1Minus1 = IU2DiodesModel.Power(tKelvin, num - 1.0);
            double powKappa2Minus1 = IU2DiodesModel.Power(tKelvin, num2 - 1.0);
            // The helpers take their arguments by position. For example, GetCs2Factor gets num12
            // (the 2·Umpp ratio) as f and num11 as m.
            double cs2Factor = IU2DiodesModel.GetCs2Factor(eUo, num5, num9, num12, num7, powKappa1Minus1, m2, mppFactor1, num11);
            this.ModelParameter.Cs2 = IU2DiodesModel.GetCs2(isc, eUo, iu, cs2Factor, num11, num12, num14, num4, num6, num10, num8, powKappa2Minus1, m3, mppFactor2);
            this.ModelParameter.Cs1 = IU2DiodesModel.GetCs1(this.ModelParameter.Cs2, isc, iu, num3, num4, num5, num6, num7, num8, num9, num10, num11, num13, num14);
            this.ModelParameter.RpSTC = IU2DiodesModel.GetParallelResistance(eV, isc, eIs, this.ModelParameter.Cs1, this.ModelParameter.Cs2, num3, num4, num5, num6, num7, num8, num9, num10, num13, num14);
            this.ModelParameter.IphSTC = IU2DiodesModel.GetPhotoCurrentSTC(eV, this.ModelParameter.RpSTC, this.ModelParameter.Cs1, this.ModelParameter.Cs2, num3, num4, num5, num6, num13, num14);
            // C2 and C1 are set so that IUDiodeModel.GetPhotoCurrent with irradiation 1000 gives
            // IphSTC back at 298.15 K.
            this.ModelParameter.C2 = IUDiodeModel.GetC2(isc, alphaI);
            this.ModelParameter.C1 = IUDiodeModel.GetC1(this.ModelParameter.IphSTC, this.ModelParameter.C2);
            // Turns the constants back into currents: Is1STC = Cs1·T^Kappa1·exp(−EGap/(M1·kB·T)).
            this.ModelParameter.Is1STC = this.GetSaturationCurrent1(this.ModelParameter.Cs1, m2, bandgapSiliciumInJoule, num);
            this.ModelParameter.Is2STC = this.GetSaturationCurrent2(this.ModelParameter.Cs2, m3, bandgapSiliciumInJoule, num2);
            this.ModelParameter.RsSTC = eIs;
            this.ModelParameter.Kappa1 = num;
            this.ModelParameter.Kappa2 = num2;
            // EGap is stored in joules here, as ParameterBerechnenNeuesModell stores it.
            this.ModelParameter.EGap = bandgapSiliciumInJoule;
            this.ModelParameter.M1 = m2;
            this.ModelParameter.M2 = m3;
            // Neues2DModell never reads this.ModelParameter, so the values written above do not
            // affect its result.
            ModelParameter modelParameter2 = this.Neues2DModell(uocSTC, iscSTC, umppSTC, imppSTC, alphaUoc, alphaI, nrOfCellsPerString, nrOfStrings);
            if (modelParameter2 != null)
            {
                this.ModelParameter = modelParameter2;
            }
            return true;
        }

        /// <summary>
        /// Fits the model with diode factors 1 and 2 by sweeping the series resistance and solving
        /// the rest in closed form for each trial. It returns null when fewer than three trials
        /// pass, or when the chosen trial fails the final checks.
        /// </summary>
        public ModelParameter Neues2DModell(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double alphaUoc, double alphaI, int nrOfCellsPerString, int nrOfStrings)
        {
            double uoc = IUDiodeModel.GetCellVoltage(uocSTC, nrOfCellsPerString, nrOfStrings);
            double eUo = IUDiodeModel.GetCellVoltage(umppSTC, nrOfCellsPerString, nrOfStrings);
            double isc = IUDiodeModel.GetStringCurrent(iscSTC, nrOfStrings);
            double iu = IUDiodeModel.GetStringCurrent(imppSTC, nrOfStrings);
            int num = 0;
            double num2 = 0.025692576505761087;
            ModelParameter modelParameter = new ModelParameter();
            // Rs trial, about a thousand steps of 0.0001 up to below 0.1. Repeated addition drifts
            // slightly from exact multiples.
            double num3 = 0.0001;
            while (num3 < 0.1)
            {
                modelParameter = IU2DiodesModel.ParameterBerechnenNeuesModell(uoc, isc, eUo, iu, num3, alphaI, 1.0);
                this.Iterate(iu, 1.0, num2, modelParameter);
                // Accepted trials need a positive Is2STC below 1e-5 and a positive Rp. NaN fails
                // these comparisons, so it is never counted. Accepted trials need not be
                // consecutive.
                if (modelParameter.Is2STC < 1E-05 && modelParameter.Is2STC > 0.0 && modelParameter.RpSTC > 0.0)
                {
                    num++;
                }
                // The third accepted trial is kept. For example, if every Rs from 0.0003 on
                // qualifies, the loop ends near 0.0005. If the sweep ends first, num stays below 3
                // and null is returned.
                if (num == 3)
                {
                    break;
                }
                num3 += 0.0001;
            }
            // C1, C2 and Cs1 must not be negative, and Rp may be at most 500.
            if (num == 3 && !(modelParameter.C1 < 0.0 || modelParameter.C2 < 0.0 || modelParameter.Cs1 < 0.0 || modelParameter.RpSTC > 500.0))
            {
                this.Iterate(iu, 1.0, num2, modelParameter);
                this.Iterate(isc, 0.1, num2, modelParameter);
                this.Iterate(iu, 1.0, num2, modelParameter);
                this.Iterate(0.0, uoc * 1.3, num2, modelParameter);
                return modelParameter;
            }
            return null;
        }

        private static ModelParameter ParameterBerechnenNeuesModell(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double rs, double alphaI, double kappaFactor)
        {
            double tKelvin = IUDiodeModel.GetTKelvin(25.0);
            return IU2DiodesModel.ParameterBerechnenNeuesModell(uocSTC, iscSTC, umppSTC, imppSTC, rs, alphaI, kappaFactor, tKelvin);
        }

        /// <summary>
        /// Closed-form fit for a fixed Rs at cell level, with diode factors 1 and 2 and thermal
        /// voltage kB·T/q. It combines the short-circuit, open-circuit and maximum-power equations
        /// to get Rp, then Is2, then Is1, then the photocurrent, and last the temperature
        /// constants. kappaFactor scales the default T exponents 3 and 2.5.
        /// </summary>
        private static ModelParameter ParameterBerechnenNeuesModell(double uocSTC, double iscSTC, double umppSTC, double imppSTC, double rs, double alphaI, double kappaFactor, double tKelvin)
        {
            ModelParameter modelParameter = new ModelParameter();
            double num = 1.602176565E-19;
            double num2 = 1.3806488E-23;
            double num3 = num2 * tKelvin / num;
            double num4 = 1.0;
            double num5 = 2.0;
            double num6 = 3.0;
            double num7 = 2.5;
            num6 *= kappaFactor;
            num7 *= kappaFactor;
            // Exponent arguments V/(n·Ut) for n = 1 and n = 2, at open circuit, at short circuit
            // (V = Isc·Rs) and at the maximum power point (V = Umpp + Impp·Rs).
            double num8 = uocSTC / num4 / num3;
            double num9 = uocSTC / num5 / num3;
            double num10 = Math.Exp(num8) - 1.0;
            double num11 = Math.Exp(num9) - 1.0;
            double num12 = iscSTC * rs / num4 / num3;
            double num13 = iscSTC * rs / num5 / num3;
            double num14 = Math.Exp(num12) - 1.0;
            double num15 = Math.Exp(num13) - 1.0;
            double num16 = (umppSTC + imppSTC * rs) / num4 / num3;
            double num17 = (umppSTC + imppSTC * rs) / num5 / num3;
            double num18 = Math.Exp(num16) - 1.0;
            double num19 = Math.Exp(num17) - 1.0;
            double num20 = num18 / num4 / num3;
            double num21 = num19 / num5 / num3;
            // num22 is the first diode's drop from open to short circuit over its drop from open
            // circuit to the MPP; it eliminates Is1. num23 is what remains of the second diode's
            // terms after that.
            double num22 = (num10 - num14) / (num10 - num18);
            double num23 = num11 - num15 - (num11 - num19) * num22;
            double num24 = num20 / (num10 - num18);
            double num25 = num21 - (num11 - num19) * num24;
            double num26 = num22 * num25 / num23 - num24;
            double num27 = num25 / num23;
            // A zero denominator here, or in num22 or num23, gives infinity or NaN, which flows
            // into every later field.
            double num28 = (1.0 + num26 * (uocSTC - umppSTC - imppSTC * rs) - num27 * (uocSTC - iscSTC * rs)) / (imppSTC * (1.0 / umppSTC + num26) - num27 * iscSTC);
            double num29 = 1.0 / num23 * (iscSTC - (imppSTC - 1.0 / num28 * (uocSTC - umppSTC - imppSTC * rs)) * num22 - 1.0 / num28 * (uocSTC - iscSTC * rs));
            double num30 = (imppSTC - 1.0 / num28 * (uocSTC - umppSTC - imppSTC * rs) - num29 * (num11 - num19)) / (num10 - num18);
            // At zero current, Iph = Is1·x1(Uoc) + Is2·x2(Uoc) + Uoc/Rp.
            double num31 = num30 * num10 + num29 * num11 + uocSTC / num28;
            // Same as IUDiodeModel.GetC2 and GetC1. For example, alphaI 0.0005, Isc 8 and Iph 8.01
            // give C2 = 0.000004 and C1 = 0.00801 − 0.0011926 = 0.0068174.
            double num32 = alphaI * iscSTC / 1000.0;
            double num33 = num31 / 1000.0 - num32 * tKelvin;
            double bandgapSiliciumInJoule = IUDiodeModel.GetBandgapSiliciumInJoule(tKelvin);
            // Divides out T^κ and exp(−Eg/(n·kB·T)), so IUDiodeModel.GetSaturationCurrent(Cs,
            // GetTheta(T, κ), GetGamma(T, EGap, n)) returns Is1STC or Is2STC again.
            double value = num30 / Math.Pow(tKelvin, num6) / Math.Exp(-bandgapSiliciumInJoule / num4 / num2 / tKelvin);
            double value2 = num29 / Math.Pow(tKelvin, num7) / Math.Exp(-bandgapSiliciumInJoule / num5 / num2 / tKelvin);
            modelParameter.C1 = num33;
            modelParameter.C2 = num32;
            modelParameter.Cs1 = value;
            modelParameter.Cs2 = value2;
            modelParameter.RsSTC = rs;
            modelParameter.RpSTC = num28;
            modelParameter.IphSTC = num31;
            modelParameter.Is1STC = num30;
            modelParameter.Is2STC = num29;
            modelParameter.M1 = num4;
            modelParameter.M2 = num5;
            modelParameter.EGap = bandgapSiliciumInJoule;
            modelParameter.Kappa1 = num6;
            modelParameter.Kappa2 = num7;
            return modelParameter;
        }

        /// <summary>
        /// The result is log10 of the worst relative residual from IUDiodeModel.CheckSolution, so
        /// more negative means a closer fit.
        /// </summary>
        public double TestStandardParameters(double uocSTC, double iscStc, double umppStc, double imppStc, int nrOfCellsPerString, int nrOfStrings)
        {
            uocSTC = IUDiodeModel.GetCellVoltage(uocSTC, nrOfCellsPerString, nrOfStrings);
            umppStc = IUDiodeModel.GetCellVoltage(umppStc, nrOfCellsPerString, nrOfStrings);
            iscStc = IUDiodeModel.GetStringCurrent(iscStc, nrOfStrings);
            imppStc = IUDiodeModel.GetStringCurrent(imppStc, nrOfStrings);
            return IUDiodeModel.CheckSolution(uocSTC, iscStc, umppStc, imppStc, this.ModelParameter.IphSTC, this.ModelParameter.Is1STC, this.ModelParameter.Is2STC, this.ModelParameter.RsSTC, this.ModelParameter.RpSTC, this.ModelParameter.M1, this.ModelParameter.M2);
        }

        public double TestMpp(double umppStc, double imppStc, int nrOfCellsPerString, int nrOfStrings)
        {
            umppStc = IUDiodeModel.GetCellVoltage(umppStc, nrOfCellsPerString, nrOfStrings);
            imppStc = IUDiodeModel.GetStringCurrent(imppStc, nrOfStrings);
            return this.CheckMaximumPower(umppStc, imppStc, this.ModelParameter.IphSTC, this.ModelParameter.Is1STC, this.ModelParameter.Is2STC, this.ModelParameter.RsSTC, this.ModelParameter.RpSTC, this.ModelParameter.M1, this.ModelParameter.M2);
        }

        /// <summary>
        /// Samples currents around Impp and solves each for voltage with Iterate, starting from
        /// Umpp. It returns |Pmax/(Umpp·Impp) − 1|.
        /// </summary>
        public double CheckMaximumPower(double umpp, double impp, double iph, double isat, double isat2, double rs, double rp, double m1, double m2)
        {
            double num = umpp * impp;
            // A target power below 1e-4, including zero Impp, returns before the loop, whose step
            // would otherwise be zero.
            if (num < 0.0001)
            {
                return 1E+10;
            }
            double num2 = 0.0;
            double thermalVoltage = 1.3806488E-23 * 298.15 / 1.602176565E-19;
            // About 400 samples from 0.8·Impp up to just under 1.2·Impp. For example, Impp = 8
            // steps by 0.008 from 6.4. A failed solve returns 0 V and adds no power.
            for (double num3 = impp * 0.8; num3 < impp * 1.2; num3 += impp * 0.001)
            {
                double num4 = this.Iterate(num3, umpp, thermalVoltage, iph, isat, isat2, rs, rp, m1, m2);
                num2 = Math.Max(num4 * num3, num2);
            }
            return Math.Abs(num2 / num - 1.0);
        }

        public double Iterate(double eIi, double eU0, double eUt, ModelParameter mp)
        {
            return this.Iterate(eIi, eU0, eUt, mp.IphSTC, mp.Is1STC, mp.Is2STC, mp.RsSTC, mp.RpSTC, mp.M1, mp.M2);
        }

        /// <summary>
        /// Newton solve for the voltage U at current eIi, starting from eU0. The residual is f(U) =
        /// Iph − Is1·(exp((U + I·Rs)/(m1·Ut)) − 1) − Is2·(exp((U + I·Rs)/(m2·Ut)) − 1) − (U +
        /// I·Rs)/Rp − I, and num5 is its derivative in U. The method returns 0 on NaN or when the
        /// loop does not settle within MaxIterations.
        /// </summary>
        public double Iterate(double eIi, double eU0, double eUt, double photoCurrent, double eIs1, double eIs2, double eRs, double eRp, double m1, double m2)
        {
            bool flag = false;
            double num = eU0;
            double result = -1000.0;
            for (int i = 0; i < IUDiodeModel.MaxIterations; i++)
            {
                double num2 = Math.Exp((num + eIi * eRs) / (m1 * eUt)) - 1.0;
                double num3 = Math.Exp((num + eIi * eRs) / (m2 * eUt)) - 1.0;
                double num4 = photoCurrent - eIs1 * num2 - eIs2 * num3 - (num + eIi * eRs) / eRp - eIi;
                double num5 = -eIs1 / (m1 * eUt) * num2 - eIs2 / (m2 * eUt) * num3 - 1.0 / eRp;
                result = num - num4 / num5;
                // NaN also ends the loop early, but it is replaced by 0 below.
                if (Math.Abs(result - num) < IUDiodeModel.Accuracy || double.IsNaN(result))
                {
                    flag = true;
                    break;
                }
                num = result;
            }
            if (double.IsNaN(result) || !flag)
            {
                result = 0.0;
            }
            return result;
        }
    }
}

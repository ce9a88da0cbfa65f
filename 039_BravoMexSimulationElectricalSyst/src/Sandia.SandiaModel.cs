/*
 * Collects stateless static formulas for a photovoltaic module: angle conversion, incidence angle
 * and air mass; back and module temperature from tabulated coefficients; and short-circuit,
 * maximum-power and intermediate currents and voltages. The results and parameters line up so one
 * method's output can feed another. For example, GetP2P0 feeds GetAMa, which feeds GetF1; GetTheta
 * feeds GetF2; and GetEe's ratio is the eE of the current and voltage methods. Units differ
 * between methods: the electrical methods compare against 298.15 and so take kelvin, while
 * GetBackTemperature returns Celsius and GetThermalVoltage expects Celsius.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation.ElectricalSystems
{
	public class SandiaModel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetIsc(double iscSTC, double f1, double irradiation, double alphaIsc, double temperature)
		{
			// Temperature is in kelvin, measured against 298.15 K: iscSTC 8, f1 1, irradiation
			// 1000 and 298.15 K give 8, while irradiation 500 gives 4.
			return iscSTC * f1 * (irradiation / 1000.0) * (1.0 + alphaIsc * (temperature - (25.0 + 273.15)));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetIsc(double iscSTC, double f1, double irradiationHor, double f2, double fd, double irradiationDiff, double alphaIsc, double temperature)
		{
			// Same as the overload above, except that the beam part is weighted by f2 and the
			// diffuse part by fd before dividing by 1000.
			return iscSTC * f1 * ((irradiationHor * f2 + fd * irradiationDiff) / 1000.0) * (1.0 + alphaIsc * (temperature - (25.0 + 273.15)));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetEgHor(double irradiationDNI, double thetaDEG)
		{
			double thetaRAD = GetAngleRAD(thetaDEG);  //Umrechnung von Grad in Radianten
			// An input of 800 at 60 degrees gives 400, and angles beyond 90 degrees give a
			// negative value.
			return irradiationDNI * System.Math.Cos(thetaRAD);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAngleRAD(double angleDEG)
		{
			return angleDEG * System.Math.PI / 180.0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAngleDEG(double angleRAD)
		{
			return angleRAD / System.Math.PI * 180.0;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetModuleTemperature(double backTemperature, double irradiation, double deltaT)
		{
			// Both temperatures share one unit: a back temperature of 56.1 with irradiation 1000
			// and deltaT 3 gives 59.1.
			return backTemperature + irradiation / 1000.0 * deltaT;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetBackTemperature(double irradiation, double a, double b, double vWind, double Temperature)
		{
			// Ambient Temperature is taken in kelvin and the result is in Celsius: 1000, a -3.47,
			// b -0.0594, no wind and 298.15 K give about 31.1 + 25 = 56.1.
			return irradiation * System.Math.Exp(a + b * vWind) + (Temperature - 273.15);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetA(int idModuleType, int idConstructionType)
		{
			// Only ids 0 and 1 are recognised; any other pair returns 0.0, as in GetB and
			// GetDeltaT, so the exponent in GetBackTemperature becomes exp(0) = 1.
			double a = 0.0;
			if (idModuleType == 0)
			{
				if (idConstructionType == 0)
				{
					a = -2.98;
				}
				if (idConstructionType == 1)
				{
					a = -3.47;
				}
			}
			if (idModuleType == 1)
			{
				if (idConstructionType == 0)
				{
					a = -2.81;
				}
				if (idConstructionType == 1)
				{
					a = -3.56;
				}
			}
			return a;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetB(int idModuleType, int idConstructionType)
		{
			double a = 0.0;
			if (idModuleType == 0)
			{
				if (idConstructionType == 0)
				{
					a = -0.0471;
				}
				if (idConstructionType == 1)
				{
					a = -0.0594;
				}
			}
			if (idModuleType == 1)
			{
				if (idConstructionType == 0)
				{
					a = -0.0455;
				}
				if (idConstructionType == 1)
				{
					a = -0.075;
				}
			}
			return a;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetDeltaT(int idModuleType, int idConstructionType)
		{
			// For the id pair (1,1) the tabulated value is itself 0.0, so that pair returns the
			// same value as an unrecognised pair.
			double a = 0.0;
			if (idModuleType == 0)
			{
				if (idConstructionType == 0)
				{
					a = 3.0;
				}
				if (idConstructionType == 1)
				{
					a = 1.0;
				}
			}
			if (idModuleType == 1)
			{
				if (idConstructionType == 0)
				{
					a = 3.0;
				}
				if (idConstructionType == 1)
				{
					a = 0.0;
				}
			}
			return a;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetF1(double amA, double a0, double a1, double a2, double a3, double a4)
		{
			// Evaluates a fourth-degree polynomial in amA term by term; if every coefficient but
			// a0 is zero, it returns a0.
			return a0 + a1 * amA + a2 * amA * amA + a3 * amA * amA * amA + a4 * amA * amA * amA * amA;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetF2(double theta, double b0, double b1, double b2, double b3, double b4, double b5)
		{
			// Evaluates a fifth-degree polynomial in theta term by term, in the same way as GetF1.
			return b0 + b1 * theta + b2 * theta * theta + b3 * theta * theta * theta + b4 * theta * theta * theta * theta + b5 * theta * theta * theta * theta * theta;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetP2P0(double height)
		{
			// Returns 1 at height 0 and drops below 1 as height grows.
			return System.Math.Exp(-0.0001187 * height);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAMa(double p2p0, double am)
		{
			return p2p0 * am;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAM(double gammaSDEG)
		{
			double gammaSRAD = GetAngleRAD(gammaSDEG);
			// A negative base in Pow gives NaN, so gammaSDEG above 96.08 yields NaN; at 0 the
			// result is 1/(1 + 0.0000291), about 0.99997.
			return 1.0 / (System.Math.Cos(gammaSRAD) + 0.05057 * System.Math.Pow(96.08 - gammaSDEG, -1.634));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetTheta(double alphaMDEG, double gammaMDEG, double alphaSDEG, double gammaSDEG)
		{
			double alphaMRAD = GetAngleRAD(alphaMDEG);
			double gammaMRAD = GetAngleRAD(gammaMDEG);
			double alphaSRAD = GetAngleRAD(alphaSDEG);
			double gammaSRAD = GetAngleRAD(gammaSDEG);
			// Uses the spherical law of cosines to get the angle between two directions, each
			// given by a gamma and an alpha angle. Identical directions give 0, and any result
			// lies between 0 and 180 degrees.
			return GetAngleDEG(System.Math.Acos(System.Math.Cos(gammaMRAD) * System.Math.Cos(gammaSRAD) + System.Math.Sin(gammaMRAD) * System.Math.Sin(gammaSRAD) * System.Math.Cos(alphaSRAD - alphaMRAD)));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetImpp(double imppSTC, double c0, double eE, double c1, double alphaImpp, double temperature)
		{
			return imppSTC * (c0 * eE + c1 * eE * eE) * (1.0 + alphaImpp * (temperature - 298.15));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetEe(double isc, double iscSTC, double alphaIsc, double temperature)
		{
			// Returns 1 when isc equals the temperature-corrected STC value; isc 4 against an
			// iscSTC of 8 at 298.15 K gives 0.5.
			return isc / (iscSTC * (1.0 + alphaIsc * (temperature - 298.15)));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetUmpp(double umppSTC, double c2, double c3, double nS, double ut, double temperature, double eE, double betaUmpp)
		{
			// Log(eE) is negative infinity at eE 0 and NaN below it; at eE 1 both log terms
			// vanish, leaving umppSTC plus the temperature term.
			return umppSTC + c2 * nS * ut * System.Math.Log(eE) + c3 * nS * ut * ut * System.Math.Log(eE) * System.Math.Log(eE) + betaUmpp * (temperature - 298.15);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetBetaUmpp(double betaUmppSTC, double mBetaUmpp, double eE)
		{
			// At eE 1 this returns betaUmppSTC unchanged.
			return betaUmppSTC + mBetaUmpp * (1.0 - eE);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetUoc(double uocSTC, double nS, double ut, double temperature, double eE, double betaUoc)
		{
			// Has the same log and temperature structure as GetUmpp, but without the squared log
			// term.
			return uocSTC + nS * ut * System.Math.Log(eE) + betaUoc * (temperature - 298.15);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetBetaUoc(double betaUocSTC, double mBetaUoc, double eE)
		{
			return betaUocSTC + mBetaUoc * (1.0 - eE);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetIx(double ixSTC, double eE, double c4, double c5, double alphaIsc, double temperature)
		{
			return ixSTC * (c4 * eE + c5 * eE * eE) * (1.0 + alphaIsc * (temperature - 298.15));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetIxx(double ixxSTC, double eE, double c6, double c7, double alphaImpp, double temperature)
		{
			return ixxSTC * (c6 * eE + c7 * eE * eE) * (1.0 + alphaImpp * (temperature - 298.15));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetThermalVoltage(double temperature, double diodeFactor)
		{
			// Multiplies the diode factor and absolute temperature by the Boltzmann constant over
			// the elementary charge. The input is in Celsius, so 25 with factor 1 gives about
			// 0.02569 V.
			return diodeFactor * 1.3806488E-23 * (temperature + 273.15) / 1.602176565E-19;
		}
	}
}

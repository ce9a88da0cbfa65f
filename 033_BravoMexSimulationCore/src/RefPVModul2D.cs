/*
 * Models a PV module with a two-diode equation held in its own IU2DiodesModel instance. Initialise
 * builds the thermal model and derives diode parameters from the datasheet STC values. It then
 * runs one simulation at 1000 W/m² and 298.15 K to store the STC MPP power, and sets up the power
 * optimizer. Each Simulate(bool) call samples a current–voltage curve, refines its MPP and writes
 * U0, I0, Umpp and Impp to Modul, keeping the curve as two interpolations that GetU and GetI
 * query. An exception during simulation zeroes these outputs instead of propagating.
 */
using System;
using System.Collections.Concurrent;

namespace BravoMex.Simulation.Core
{
	public class RefPVModul2D : SubComponent, IRefModul
	{
		private RefPVModul _Modul;

		private IU2DiodesModel IU2DiodesModel;

		public Parameter<int> NrOfStrings;

		public Parameter<double> EGap;

		public Parameter<double> C1;

		public Parameter<double> C2;

		public Parameter<double> M1;

		public Parameter<double> M2;

		public Parameter<double> Cs1;

		public Parameter<double> Cs2;

		public Parameter<double> RsSTC;

		public Parameter<double> RpSTC;

		public Parameter<double> IphSTC;

		public Parameter<bool> Calculate2DStandardParameters;

		/// <summary>
		/// Ratio of MPP to short-circuit current at STC, dividing the sampled current range into
		/// the part below and the part above the MPP current.
		/// </summary>
		private double impp_Isc_STC;

		/// <summary>
		/// Scale from model photocurrent to per-string current; photoCurrent * q is the current of
		/// the last regular sample.
		/// </summary>
		private double q;

		public LinearInterpolation UvonIKennlinie { get; set; }

		public LinearInterpolation UvonIKennlinieDiffus { get; set; }

		public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie { get; set; }

		public LinearInterpolation IvonUKennlinie { get; set; }

		public RefPVModul Modul
		{
			get
			{
				return _Modul;
			}
			set
			{
				_Modul = value;
			}
		}

		public RefPVModul2D(Component parent, string name)
			: base(parent, name)
		{
			IU2DiodesModel = new IU2DiodesModel();
			base.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
			NrOfStrings = new Parameter<int>(this, "NrOfStrings", Contexts.NumberOf);
			EGap = new Parameter<double>(this, "EGap", Contexts.Energy);
			C1 = new Parameter<double>(this, "C1", Contexts.Current);
			C2 = new Parameter<double>(this, "C2", Contexts.Current);
			M1 = new Parameter<double>(this, "M1", Contexts.Current);
			M2 = new Parameter<double>(this, "M2", Contexts.Current);
			Cs1 = new Parameter<double>(this, "Cs1", Contexts.Current);
			Cs2 = new Parameter<double>(this, "Cs2", Contexts.Current);
			RsSTC = new Parameter<double>(this, "RsSTC", Contexts.Resistance);
			RpSTC = new Parameter<double>(this, "RpSTC", Contexts.Resistance);
			IphSTC = new Parameter<double>(this, "IphSTC", Contexts.Current);
			Calculate2DStandardParameters = new Parameter<bool>(this, "Calculate2DStandardParameters", Contexts.YesNo);
			Modul = new RefPVModul(this, name);
		}

		public void CalculateParameters()
		{
			double impp_Isc_STC = Modul.dI_dT.Value / Modul.I0STC.Value;
			double num = Modul.dU_dT.Value / Modul.U0STC.Value;
			// Passes the voltage and current temperature coefficients relative to their STC
			// values, plus the cells per string.
			IU2DiodesModel.CalcutateStandardParameters(Modul.U0STC.Value, Modul.I0STC.Value, Modul.UmppSTC.Value, Modul.ImppSTC.Value, num, impp_Isc_STC, Modul.NrOfCells.Value / NrOfStrings.Value, NrOfStrings.Value);
		}

		public void Initialise(SimulationInfo info)
		{
			InitialiseThermics(info);
			InitialiseElectric();
			Modul.InitialisePowerOptimizer();
		}

		public void InitialiseElectric()
		{
			Modul.InitialiseParameterArrays();
			// Counts of 20 or fewer leave the module's existing _iuMaxPoints in place.
			if (Modul.NumberOfPointsPerIUCurve.Value > 20)
			{
				Modul._iuMaxPoints = Modul.NumberOfPointsPerIUCurve.Value;
			}
			Modul.Isc_STC = Modul.ApplyManufacturerDeviation(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
			Modul.Imp_STC = Modul.ApplyManufacturerDeviation(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);
			// Must precede q, which reads the IphSTC it produces, and the STC run below.
			CalculateParameters();
			impp_Isc_STC = Modul.ImppSTC.Value / Modul.I0STC.Value;
			q = Modul.I0STC.Value / NrOfStrings.Value / IU2DiodesModel.ModelParameter.IphSTC;
			// The STC run overwrites Modul's U0, I0, Umpp and Impp, and mpp_STC is taken from
			// those values.
			Simulate(1000.0, 298.15);
			Modul.mpp_STC = Modul.Impp * Modul.Umpp;
		}

		public void InitialiseThermics(SimulationInfo info)
		{
			Modul.Modul_Thermie = new ModulThermieKlassisch(info)
			{
				Einbauort = Modul.Einbau.Value,
				Modulflaeche = Modul.Area.Value,
				Modulmasse = Modul.Weight.Value,
				HinterbuectungsfolieVorhanden = Modul.IsHalfCellModule.Value
			};
			Modul.Modul_Thermie.initialiseParameters();
		}

		public void Simulate(bool withDiffuse)
		{
			SchonGerechneteUvonIKennlinie = new ConcurrentDictionary<string, LinearInterpolation>();
			try
			{
				if (Modul.Irradiation > 1.0)
				{
					LinearInterpolation[] uIKennlinien = Simulate(Modul.Irradiation, Modul.mTmodul.Value);
					if (Modul.Umpp * Modul.Impp > 0.0)
					{
						// dEta_dT = -0.004 with the module at 308.15 K gives 0.04; a curve without
						// positive MPP power gets 0.
						double num = (0.0 - Modul.dEta_dT.Value) * (Modul.mTmodul.Value - 298.15);
						Modul.TemperatureReduction = num;
					}
					else
					{
						Modul.TemperatureReduction = 0.0;
					}
					UvonIKennlinie = uIKennlinien[0];
					IvonUKennlinie = uIKennlinien[1];
					if (withDiffuse)
					{
						// The diffuse run overwrites Modul's operating values, so the values from
						// the full irradiance are saved and restored around it.
						double u0 = Modul.U0, i0 = Modul.I0, umpp = Modul.Umpp, impp = Modul.Impp;
						LinearInterpolation[] array = Simulate(Modul.DiffuseIrradiation, Modul.mTmodul.Value);
						Modul.U0 = u0;
						Modul.I0 = i0;
						Modul.Umpp = umpp;
						Modul.Impp = impp;
						UvonIKennlinieDiffus = array[0];
						// If diffuse light alone yields only a single point while full irradiance
						// yields a curve, the main curves are also collapsed to a single zero
						// point.
						if (UvonIKennlinieDiffus.xWerte.Length <= 1 && UvonIKennlinie.xWerte.Length > 1)
						{
							UvonIKennlinie = new LinearInterpolation(new double[1], new double[1]);
							IvonUKennlinie = new LinearInterpolation(new double[1], new double[1]);
							Modul.TemperatureReduction = 0.0;
						}
					}
				}
				else
				{
					Modul.U0 = 0.0;
					Modul.I0 = 0.0;
					Modul.Umpp = 0.0;
					Modul.Impp = 0.0;
					Modul.TemperatureReduction = 0.0;
					UvonIKennlinie = new LinearInterpolation(new double[1], new double[1]);
					if (withDiffuse)
					{
						UvonIKennlinieDiffus = UvonIKennlinie;
					}
				}
			}
			catch (Exception ex)
			{
				_ = ex.Message;
				Modul.U0 = 0.0;
				Modul.I0 = 0.0;
				Modul.Umpp = 0.0;
				Modul.Impp = 0.0;
				Modul.TemperatureReduction = 0.0;
				UvonIKennlinie = new LinearInterpolation(new double[1], new double[1]);
				IvonUKennlinie = new LinearInterpolation(new double[1], new double[1]);
				if (withDiffuse)
				{
					UvonIKennlinieDiffus = UvonIKennlinie;
				}
			}
		}

		private LinearInterpolation[] Simulate(double irradiation, double tKelvin)
		{
			double num = 0.0;
			double impp = 0.0;
			double num2 = 0.0;
			// Currents, voltages and power stay per string and per cell until the final scaling.
			double[] array = new double[Modul._iuMaxPoints];
			double[] array2 = new double[Modul._iuMaxPoints];
			double[] _pxU = new double[Modul._iuMaxPoints];
			double num3 = IUDiodeModel.GetBandgapSiliciumInJoule(298.15);
			double bandGapInEV = num3 / 1.602176565E-19;
			double thermicVoltage = IUDiodeModel.GetThermalVoltage(tKelvin);
			double photoCurrent = IUDiodeModel.GetPhotoCurrent(irradiation, tKelvin, IU2DiodesModel.ModelParameter.C1, IU2DiodesModel.ModelParameter.C2);
			double theta = IUDiodeModel.GetTheta(tKelvin, IU2DiodesModel.ModelParameter.Kappa1);
			double theta2 = IUDiodeModel.GetTheta(tKelvin, IU2DiodesModel.ModelParameter.Kappa2);
			double gamma = IUDiodeModel.GetGamma(tKelvin, num3, M1.Value);
			double gamma2 = IUDiodeModel.GetGamma(tKelvin, num3, M2.Value);
			double thermalVoltage = IUDiodeModel.GetThermalVoltage(298.15);
			// This saturation current only feeds the open-circuit estimate that seeds the first
			// iteration; the two diode saturation currents below shape the curve.
			double tZeroSaturationCurrent = IUDiodeModel.GetIs0(Modul.U0STC.Value, Modul.Isc_STC, Modul.NrOfCells.Value, NrOfStrings.Value, thermalVoltage);
			double tKelvinSaturationCurrent = IUDiodeModel.GetIs(tZeroSaturationCurrent, tKelvin, bandGapInEV, thermicVoltage);
			num = IUDiodeModel.GetUoc(photoCurrent, tKelvinSaturationCurrent, thermicVoltage);
			double saturationCurrent = IUDiodeModel.GetSaturationCurrent(IU2DiodesModel.ModelParameter.Cs1, theta, gamma);
			double saturationCurrent2 = IUDiodeModel.GetSaturationCurrent(IU2DiodesModel.ModelParameter.Cs2, theta2, gamma2);
			double num4 = IU2DiodesModel.ModelParameter.RpSTC;
			double rsSTC = IU2DiodesModel.ModelParameter.RsSTC;
			// Shunt becomes RpSTC * (1000/G) * (0.5 + 0.5*G/1000): G = 500 gives 1.5 * RpSTC, G =
			// 1000 gives RpSTC.
			if (Modul.CalculateWithStandardParameters)
			{
				double num5 = 0.5;
				num4 = IU2DiodesModel.ModelParameter.RpSTC * Math.Pow(1000.0 / irradiation, 1.0);
				double num6 = (num5 + irradiation / 1000.0 * (1.0 - num5)) * 1.0;
				num4 *= num6;
			}
			array[0] = 0.0;
			array2[0] = IU2DiodesModel.Iterate(array[0], num, thermicVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num4, M1.Value, M2.Value);
			// The first half rises along a sine to the MPP fraction of the short-circuit current
			// at i = N/2, with each voltage solved from the previous one; currents are rounded to
			// 6 decimals.
			for (int i = 2; i <= Modul._iuMaxPoints / 2; i++)
			{
				array[i - 1] = Math.Round(Math.Sin((double)i / (double)Modul._iuMaxPoints * Math.PI) * photoCurrent * q * impp_Isc_STC, 6);
				double num7 = IU2DiodesModel.Iterate(array[i - 1], array2[i - 2], thermicVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num4, M1.Value, M2.Value);
				array2[i - 1] = num7;
			}
			// The second half adds the remaining fraction, so the sample at i = N reaches
			// photoCurrent * q.
			for (int i = Modul._iuMaxPoints / 2 + 1; i <= Modul._iuMaxPoints; i++)
			{
				array[i - 1] = Math.Round(photoCurrent * q * impp_Isc_STC + Math.Sin((double)(i - Modul._iuMaxPoints / 2) / (double)Modul._iuMaxPoints * Math.PI) * photoCurrent * q * (1.0 - impp_Isc_STC), 6);
				double num8 = IU2DiodesModel.Iterate(array[i - 1], array2[i - 2], thermicVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num4, M1.Value, M2.Value);
				array2[i - 1] = num8;
			}
			// A line through samples N-3 and N-2 is extended to zero voltage; an intercept not
			// above the MPP-fraction current is replaced by photoCurrent * q.
			double num9 = array2[Modul._iuMaxPoints - 3] - array2[Modul._iuMaxPoints - 2];
			double num10 = (array[Modul._iuMaxPoints - 3] - array[Modul._iuMaxPoints - 2]) / num9;
			double num11 = array[Modul._iuMaxPoints - 2] - num10 * array2[Modul._iuMaxPoints - 2];
			num11 = ((num11 > photoCurrent * q * impp_Isc_STC) ? num11 : (photoCurrent * q));
			double num12 = IU2DiodesModel.Iterate(num11, array2[Modul._iuMaxPoints - 2], thermicVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num4, M1.Value, M2.Value);
			// A solved voltage below minus one fifth of the open-circuit voltage (under -0.14 for
			// 0.7) is rejected. At STC the last point is then forced to short circuit at 0 V;
			// elsewhere the sampled last point stays.
			if (num12 < 0.0 - array2[0] / 5.0)
			{
				if (Math.Abs(irradiation - 1000.0) < 0.001 && Math.Abs(tKelvin - 298.15) < 0.001)
				{
					array[Modul._iuMaxPoints - 1] = photoCurrent * q;
					array2[Modul._iuMaxPoints - 1] = 0.0;
				}
			}
			else
			{
				array[Modul._iuMaxPoints - 1] = num11;
				array2[Modul._iuMaxPoints - 1] = num12;
			}
			int num13 = 0;
			for (int i = 1; i <= Modul._iuMaxPoints; i++)
			{
				_pxU[i - 1] = array[i - 1] * array2[i - 1];
				// Ties keep the first sample, and with no positive power num13 stays 0.
				if (_pxU[i - 1] > num2)
				{
					num13 = i - 1;
					impp = array[num13];
					num = array2[num13];
					num2 = _pxU[num13];
				}
			}
			// The MPP index needs a neighbour on each side; at index 0 or N-1 these reads throw,
			// which Simulate(bool) turns into zeroed outputs.
			double num14 = array2[num13 - 1];
			double num15 = array2[num13];
			double num16 = array2[num13 + 1];
			double num17 = array[num13 - 1];
			double num18 = array[num13];
			double num19 = array[num13 + 1];
			// Tests 19 evenly spaced points on the segment from the lower neighbour to the MPP
			// sample and keeps any with higher power; the next loop does the same from the upper
			// neighbour.
			for (int i = 1; i < 20; i++)
			{
				double num20 = num14 + (double)i / 20.0 * (num15 - num14);
				double num21 = num17 + (double)i / 20.0 * (num18 - num17);
				double num22 = num20 * num21;
				if (num22 > num2)
				{
					array[num13] = num21;
					array2[num13] = num20;
					_pxU[num13] = num22;
					impp = array[num13];
					num = array2[num13];
					num2 = _pxU[num13];
				}
			}
			for (int i = 1; i < 20; i++)
			{
				double num23 = num16 + (double)i / 20.0 * (num15 - num16);
				double num24 = num19 + (double)i / 20.0 * (num18 - num19);
				double num25 = num23 * num24;
				if (num25 > num2)
				{
					array[num13] = num24;
					array2[num13] = num23;
					_pxU[num13] = num25;
					impp = array[num13];
					num = array2[num13];
					num2 = _pxU[num13];
				}
			}
			// Voltages scale by cells per string, currents by the string count and power by the
			// total cell count.
			double num26 = photoCurrent * NrOfStrings.Value * q;
			double num27 = array2[0] * Modul.NrOfCells.Value / NrOfStrings.Value;
			num *= (double)Modul.NrOfCells.Value / (double)NrOfStrings.Value;
			impp *= NrOfStrings.Value;
			num2 *= Modul.NrOfCells.Value;
			double num28 = num2 / (Modul.Area.Value * irradiation);
			double num29 = num2 / (num27 * num26);
			Modul.U0 = num27;
			Modul.I0 = num26;
			Modul.Umpp = num;
			Modul.Impp = impp;
			// The samples get the same scaling to module units and are rounded to 6 decimals.
			for (int i = 0; i < Modul._iuMaxPoints; i++)
			{
				array[i] = Math.Round(array[i] * NrOfStrings.Value, 6);
				array2[i] = Math.Round(array2[i] * Modul.NrOfCells.Value / NrOfStrings.Value, 6);
			}
			// Element 0 maps current to voltage; element 1 maps voltage to current.
			return new LinearInterpolation[2]
			{
				new LinearInterpolation(array, array2),
				new LinearInterpolation(array2, array)
			};
		}

		public double GetI(double u)
		{
			// Same cutoff as Simulate(bool), whose low-irradiance branch leaves IvonUKennlinie
			// unchanged.
			if (Modul.Irradiation > 1.0)
			{
				return IvonUKennlinie.GetLinearY(u);
			}
			return 0.0;
		}

		public double GetU(double i)
		{
			if (Modul.Irradiation > 1.0)
			{
				return UvonIKennlinie.GetLinearY(i);
			}
			return 0.0;
		}
	}
}

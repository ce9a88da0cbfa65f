/*
 * Models a PV module with a one-diode equation. Initialise builds the thermal model and then fills
 * IU1DiodeModel.ModelParameter, either from values derived from the datasheet STC figures or from
 * this component's own parameters. Simulate samples a 20-point current–voltage curve and picks its
 * maximum-power sample. It then scales the results by the cell and string counts and writes the
 * open-circuit, short-circuit and MPP values onto Modul. GetI and GetU interpolate the unscaled
 * curve, so InitialiseElectric must run before Simulate, and Simulate before either lookup.
 */
using System;
using System.Collections.Concurrent;

namespace BravoMex.Simulation.Core
{
	public class RefPVModul1D : SubComponent, IRefModul
	{
		private RefPVModul _Modul;

		public Parameter<double> NrOfCells;

		public Parameter<double> NrOfStrings;

		public Parameter<double> EGap;

		public Parameter<double> C1;

		public Parameter<double> C2;

		public Parameter<double> M;

		public Parameter<double> Cs;

		public Parameter<double> RsSTC;

		public Parameter<double> RpSTC;

		public Parameter<double> IphSTC;

		/// <summary>
		/// Ratio of MPP current to short-circuit current at STC; it splits the sampled current
		/// range into the part below and the part above the MPP current.
		/// </summary>
		private double faktorImpp_Isc_STC;

		/// <summary>
		/// Scales model photocurrent to per-string current: with I0STC 9, NrOfStrings 3 and IphSTC
		/// 3, q is 1.
		/// </summary>
		private double q;

		private double xMinp;

		/// <summary>
		/// Rows 0, 1 and 2 hold current, voltage and power for 20 samples, ordered from zero
		/// current to short-circuit current, in per-string current and per-cell voltage.
		/// </summary>
		public double[,] _iuCurve;

		/// <summary>
		/// Indices 0 to 4 hold open-circuit voltage, short-circuit current, MPP voltage, MPP
		/// current and MPP power after scaling.
		/// </summary>
		private double[] k_iU;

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

		public LinearInterpolation UvonIKennlinie { get; set; }

		public LinearInterpolation UvonIKennlinieDiffus { get; set; }

		public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie { get; set; }

		public RefPVModul1D(Component parent, string name)
			: base(parent, name)
		{
			base.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
			NrOfCells = new Parameter<double>(this, "NrOfCells", Contexts.NumberOf);
			NrOfStrings = new Parameter<double>(this, "NrOfStrings", Contexts.NumberOf);
			EGap = new Parameter<double>(this, "EGap", Contexts.Energy);
			C1 = new Parameter<double>(this, "C1", Contexts.Current);
			C2 = new Parameter<double>(this, "C2", Contexts.Current);
			M = new Parameter<double>(this, "M", Contexts.Current);
			Cs = new Parameter<double>(this, "Cs", Contexts.Current);
			RsSTC = new Parameter<double>(this, "RsSTC", Contexts.Resistance);
			RpSTC = new Parameter<double>(this, "RpSTC", Contexts.Resistance);
			IphSTC = new Parameter<double>(this, "IphSTC", Contexts.Current);
			Modul = new RefPVModul(this, name);
		}

		public void CalculateParameters()
		{
			// The ratio passed is the current temperature coefficient over the STC short-circuit
			// current; the final 3.0 matches the theta exponent Simulate uses.
			double impp_Isc_STC = Modul.dI_dT.Value / Modul.I0STC.Value;
			IU1DiodeModel.CalcutateStandardParameters(Modul.U0STC.Value, Modul.I0STC.Value, Modul.UmppSTC.Value, Modul.ImppSTC.Value, impp_Isc_STC, NrOfCells.Value, NrOfStrings.Value, M.Value, EGap.Value, 3.0);
		}

		public void Initialise(SimulationInfo info)
		{
			InitialiseThermics(info);
			InitialiseElectric();
		}

		public void InitialiseElectric()
		{
			Modul.InitialiseParameterArrays();
			Modul.Isc_STC = Modul.ApplyManufacturerDeviation(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
			Modul.Imp_STC = Modul.ApplyManufacturerDeviation(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);
			// Both branches must set IphSTC, since q below divides by it.
			if (Modul.CalculateWithStandardParameters)
			{
				CalculateParameters();
				Console.WriteLine("StdPara.C1: " + IU1DiodeModel.ModelParameter.C1);
				Console.WriteLine("StdPara.C2: " + IU1DiodeModel.ModelParameter.C2);
				Console.WriteLine("StdPara.Cs: " + IU1DiodeModel.ModelParameter.Cs);
				Console.WriteLine("StdPara.RsSTC: " + IU1DiodeModel.ModelParameter.RsSTC);
				Console.WriteLine("StdPara.RpSTC: " + IU1DiodeModel.ModelParameter.RpSTC);
			}
			else
			{
				IU1DiodeModel.ModelParameter.C1 = C1.Value;
				IU1DiodeModel.ModelParameter.C2 = C2.Value;
				IU1DiodeModel.ModelParameter.Cs = Cs.Value;
				IU1DiodeModel.ModelParameter.RsSTC = RsSTC.Value;
				IU1DiodeModel.ModelParameter.RpSTC = RpSTC.Value;
				IU1DiodeModel.ModelParameter.IphSTC = IphSTC.Value;
			}
			faktorImpp_Isc_STC = Modul.ImppSTC.Value / Modul.I0STC.Value;
			q = Modul.I0STC.Value / NrOfStrings.Value / IU1DiodeModel.ModelParameter.IphSTC;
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
			_iuCurve = new double[3, 20];
			k_iU = new double[8];
			k_iU[4] = 0.0;
			double TKelvin = Modul.mTmodul.Value;
			double irradiation = Modul.Irradiation;
			double eGap = EGap.Value;
			Simulate(irradiation, TKelvin);
		}

		public void Simulate(double irradiation, double tKelvin)
		{
			_iuCurve = new double[3, 20];
			k_iU = new double[8];
			k_iU[4] = 0.0;
			double eV = EGap.Value * 1.602176565E-19;
			double thermicVoltage = IUDiodeModel.GetThermalVoltage(tKelvin);
			double photoCurrent = IUDiodeModel.GetPhotoCurrent(irradiation, tKelvin, IU1DiodeModel.ModelParameter.C1, IU1DiodeModel.ModelParameter.C2);
			double theta = IUDiodeModel.GetTheta(tKelvin, 3.0);
			double gamma = IUDiodeModel.GetGamma(tKelvin, eV, M.Value);
			double saturationCurrent = IUDiodeModel.GetSaturationCurrent(IU1DiodeModel.ModelParameter.Cs, theta, gamma);
			double num = IUDiodeModel.GetUoc(photoCurrent, saturationCurrent, thermicVoltage);
			// At 1000 W/m² and above, shunt resistance falls inversely with irradiance (2000 W/m²
			// gives half of RpSTC); below that, it moves exponentially from PVSyst_Rp0 at zero
			// irradiance toward PVSyst_RShunt.
			if (irradiation < 1000.0)
			{
				xMinp = IU1DiodeModel.ModelParameter.PVSyst_RShunt + (IU1DiodeModel.ModelParameter.PVSyst_Rp0 - IU1DiodeModel.ModelParameter.PVSyst_RShunt) * Math.Exp((0.0 - IU1DiodeModel.ModelParameter.PVSyst_RpExp) * irradiation / 1000.0);
			}
			else
			{
				xMinp = IU1DiodeModel.ModelParameter.RpSTC * 1000.0 / irradiation;
			}
			_iuCurve[0, 0] = 0.0;
			// Sample 0 is the open-circuit point seeded with the estimated open-circuit voltage;
			// each later Iterate call starts from the previous sample's voltage.
			_iuCurve[1, 0] = IU1DiodeModel.Iterate(_iuCurve[0, 0], num, thermicVoltage, photoCurrent, saturationCurrent, M.Value, IU1DiodeModel.ModelParameter.RsSTC, xMinp);
			for (int j = 2; j <= 10; j++)
			{
				// sin(j/20·π) reaches 1 at j = 10, so sample 9 sits exactly at the MPP fraction of
				// the short-circuit current, with samples bunched near that end.
				_iuCurve[0, j - 1] = Math.Sin((double)j / 20.0 * Math.PI) * photoCurrent * q * faktorImpp_Isc_STC;
				_iuCurve[1, j - 1] = IU1DiodeModel.Iterate(_iuCurve[0, j - 1], _iuCurve[1, j - 2], thermicVoltage, photoCurrent, saturationCurrent, M.Value, IU1DiodeModel.ModelParameter.RsSTC, xMinp);
			}
			for (int i = 11; i <= 20; i++)
			{
				// The remaining fraction is added the same way; at i = 20 the sine is 1, giving
				// the full photoCurrent * q.
				_iuCurve[0, i - 1] = photoCurrent * q * faktorImpp_Isc_STC + Math.Sin((double)(i - 10) / 20.0 * Math.PI) * photoCurrent * q * (1.0 - faktorImpp_Isc_STC);
				_iuCurve[1, i - 1] = IU1DiodeModel.Iterate(_iuCurve[0, i - 1], _iuCurve[1, i - 2], thermicVoltage, photoCurrent, saturationCurrent, M.Value, IU1DiodeModel.ModelParameter.RsSTC, xMinp);
			}
			for (int k = 1; k <= 20; k++)
			{
				_iuCurve[2, k - 1] = _iuCurve[0, k - 1] * _iuCurve[1, k - 1];
				// Strictly greater than a running maximum that starts at 0, so ties keep the
				// earlier sample and a curve with no positive power leaves indices 2 and 3 at 0.
				if (_iuCurve[2, k - 1] > k_iU[4])
				{
					k_iU[3] = _iuCurve[0, k - 1];
					k_iU[2] = _iuCurve[1, k - 1];
					k_iU[4] = _iuCurve[2, k - 1];
				}
			}
			k_iU[1] = photoCurrent * NrOfStrings.Value * q;
			k_iU[0] = _iuCurve[1, 0];
			// Voltages are multiplied by cells per string and currents by the string count, while
			// power is multiplied by the total cell count.
			k_iU[0] = k_iU[0] * NrOfCells.Value / NrOfStrings.Value;
			k_iU[2] = k_iU[2] * NrOfCells.Value / NrOfStrings.Value;
			k_iU[3] = k_iU[3] * NrOfStrings.Value;
			k_iU[4] = k_iU[4] * NrOfCells.Value;
			k_iU[6] = k_iU[4] / (Modul.Area.Value * irradiation);
			k_iU[5] = k_iU[4] / (k_iU[0] * k_iU[1]);
			Modul.U0 = k_iU[0];
			Modul.I0 = k_iU[1];
			Modul.Umpp = k_iU[2];
			Modul.Impp = k_iU[3];
		}

		public double GetI(double u)
		{
			double num = 0.0;
			for (int i = 1; i < 20; i++)
			{
				// Voltage falls as the index rises, so the first sample below u is taken; the scan
				// starts at index 1 so the i - 1 access stays in the array, and with no match the result is 0.
				if (u > _iuCurve[1, i])
				{
					// Currents 2 and 3 at voltages 0.6 and 0.5 give 2.5 for u = 0.55.
					num = _iuCurve[0, i] + (_iuCurve[0, i] - _iuCurve[0, i - 1]) / (_iuCurve[1, i] - _iuCurve[1, i - 1]) * (u - _iuCurve[1, i]);
					break;
				}
			}
			return num;
		}

		public double GetU(double i)
		{
			double num = 0.0;
			// Scans from the second highest current down, so the first sample below i and the one
			// above it bound the segment; at or below the lowest current the result is 0.
			for (int num2 = 18; num2 >= 0; num2--)
			{
				if (i > _iuCurve[0, num2])
				{
					// Currents 2 and 3 at voltages 0.6 and 0.5 give 0.55 for i = 2.5.
					num = _iuCurve[1, num2] + (_iuCurve[1, num2 + 1] - _iuCurve[1, num2]) / (_iuCurve[0, num2 + 1] - _iuCurve[0, num2]) * (i - _iuCurve[0, num2]);
					break;
				}
			}
			return num;
		}
	}
}

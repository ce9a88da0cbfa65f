/*
 * Models a PV array with a one-diode cell model. It sets up a thermal model and the diode
 * parameters, then builds a ten-point I-V curve on each simulation step and reads currents and
 * voltages off that curve. Initialise must run before Simulate, because Simulate uses the ratios
 * and diode parameters set by InitialiseElectric. Simulate must run before GetI or GetU, which
 * read the curve points it stores. The diode parameters are kept in IU1DiodeModel.ModelParameter,
 * not in this object. Each step writes Uoc, Isc and the MPP values back onto Modul.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems
{
public class RefPVModul1D : SubComponent, BravoMex.Simulation.ElectricalSystems.IRefModul
{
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

	private RefPVModul modul;

	private LinearInterpolation uvonIKennlinie;

	private LinearInterpolation uvonIKennlinieDiffus;

	private ConcurrentDictionary<string, LinearInterpolation> schonGerechneteUvonIKennlinie;

	private RefPVModul referenceModul;
	private double mppCurrentRatio;
	private double photoCurrentFactor;
	private double parallelResistance;
	private double[,] curvePoints;
	private double[] curveData;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public RefPVModul1D(Component parent, string name)
		: base(parent, name)
	{
		TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

		NrOfCells = new Parameter<double>(this, "N_ZL_ser", Contexts.NumberOf);
		NrOfStrings = new Parameter<double>(this, "N_ZL_par", Contexts.NumberOf);
		EGap = new Parameter<double>(this, "E_g", Contexts.Energy);
		C1 = new Parameter<double>(this, "C1", Contexts.Current);
		C2 = new Parameter<double>(this, "C2", Contexts.Current);
		M = new Parameter<double>(this, "m", Contexts.Current);
		Cs = new Parameter<double>(this, "Cs", Contexts.Current);
		RsSTC = new Parameter<double>(this, "R_s,STC", Contexts.Resistance);
		RpSTC = new Parameter<double>(this, "R_p,STC", Contexts.Resistance);
		IphSTC = new Parameter<double>(this, "I_ph,STC", Contexts.Current);
		// Modul supplies the STC data, area, irradiance and temperature, and receives the
		// simulated array values at the end of Simulate.
		Modul = new RefPVModul(this, name);
	}

	public RefPVModul Modul
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return modul;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			modul = value;
		}
	}

	public LinearInterpolation UvonIKennlinie
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return uvonIKennlinie;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			uvonIKennlinie = value;
		}
	}

	public LinearInterpolation UvonIKennlinieDiffus
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return uvonIKennlinieDiffus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			uvonIKennlinieDiffus = value;
		}
	}

	public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return schonGerechneteUvonIKennlinie;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			schonGerechneteUvonIKennlinie = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CalculateParameters()
	{
		// The current temperature coefficient is passed relative to I0STC. The final 3.0 is the
		// same constant that Simulate passes to GetTheta.
		double value = Modul.dI_dT.Value / Modul.I0STC.Value;
		IU1DiodeModel.CalcutateStandardParameters(Modul.U0STC.Value, Modul.I0STC.Value, Modul.UmppSTC.Value, Modul.ImppSTC.Value, value, NrOfCells.Value, NrOfStrings.Value, M.Value, EGap.Value, 3.0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Initialise(SimulationInfo info )
	{
		InitialiseThermics(info);
		InitialiseElectric();

	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void InitialiseElectric()
	{
		Modul.InitialiseParameterArrays();
		Modul.I0Korrigiert = Modul.GetCorrectedValue(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
		Modul.ImppKorrigiert = Modul.GetCorrectedValue(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);

		if (Modul.CalculateWithStandardParameters)
		{
			//Für einen vorgegebenen MPP auf der I-V-Kennlinie werden die Bauteilparameter
			//C1, C2, Cs, RsSTC, RpSTC 
			//eines RefPVModul1D - Elementes  
			//so ermittelt, dass der MPP stimmt.

			CalculateParameters();
			Console.WriteLine("Parameter C1 = " + IU1DiodeModel.ModelParameter.C1.ToString());
			Console.WriteLine("Parameter C2 = " + IU1DiodeModel.ModelParameter.C2.ToString());
			Console.WriteLine("Parameter Cs = " + IU1DiodeModel.ModelParameter.Cs.ToString());
			Console.WriteLine("RsSTC = " + IU1DiodeModel.ModelParameter.RsSTC.ToString());
			Console.WriteLine("RpSTC = " + IU1DiodeModel.ModelParameter.RpSTC.ToString());
		}
		else
		{
			//Ermittelung von C1, C2, usw. nicht notwendig.
			//hier bereits von aussen vorgegeben.

			IU1DiodeModel.ModelParameter.C1 = C1.Value;
			IU1DiodeModel.ModelParameter.C2 = C2.Value;
			IU1DiodeModel.ModelParameter.Cs = Cs.Value;
			IU1DiodeModel.ModelParameter.RsSTC = RsSTC.Value;
			IU1DiodeModel.ModelParameter.RpSTC = RpSTC.Value;
			IU1DiodeModel.ModelParameter.IphSTC = IphSTC.Value;
		}

		// Example: ImppSTC 8.5 A and I0STC 9 A give a ratio of about 0.944, which fixes where the
		// MPP current sits on the sampled curve.
		mppCurrentRatio = Modul.ImppSTC.Value / Modul.I0STC.Value;
		// The factor makes Isc = Iph * strings * factor equal I0STC at STC, where the photocurrent
		// is IphSTC. Example: I0STC 9 A, 2 strings and IphSTC 4.5 A give a factor of 1.
		photoCurrentFactor = Modul.I0STC.Value / this.NrOfStrings.Value / IU1DiodeModel.ModelParameter.IphSTC;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void InitialiseThermics(SimulationInfo info)
	{
		// Each call builds a new thermal model from the module geometry, replacing any previous
		// one. That model must be initialised before it is used.
		Modul.ThermieKlassisch = new ModulThermieKlassisch(info)
		{
			mKollektorTyp = Modul.Einbau.Value, //Einbaulage of the module (parallel to a wall, free-standing, float)
			mModulFlaeche = Modul.Area.Value, //Module area in [m²]
			mModulMasse = Modul.Weight.Value, //Module weight in [kg]
			mIsHinterlueftet = Modul.IsHalfCellModule.Value
		};
		Modul.ThermieKlassisch.Initialise();
	}

	//Simulates the I-V curve of the entire PV array at the current module temperature and insolation
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Simulate(bool withDiffuse)
	{
		// curvePoints rows hold current, voltage and power for ten points, from open circuit at
		// index 0 to full current at index 9. curveData indices 0 to 6 hold Uoc, Isc, Umpp, Impp,
		// Pmpp, fill factor and efficiency. Both arrays are new on each call.
		curvePoints = new double[3, 10];
		curveData = new double[8];
		// Pmpp starts at 0, so only a point with positive power can become the MPP. If no point
		// has positive power, Umpp and Impp stay 0.
		curveData[4] = 0.0;

		double temperature = Modul.mTmodul.Value;
		double insolation = Modul.Irradiance;
		// The band gap is converted from electronvolts to joules using the elementary charge.
		double energyGap = EGap.Value * 1.602176565e-19;
		double thermalVoltage = IUDiodeModel.GetThermalVoltage(temperature);
		double photoCurrent = IUDiodeModel.GetPhotoCurrent(insolation, temperature, IU1DiodeModel.ModelParameter.C1, IU1DiodeModel.ModelParameter.C2);
		double theta = IUDiodeModel.GetTheta(temperature, 3.0);
		double gamma = IUDiodeModel.GetGamma(temperature, energyGap, M.Value);
		double saturationCurrent = IUDiodeModel.GetSaturationCurrent(IU1DiodeModel.ModelParameter.Cs, theta, gamma);
		double uoc = IUDiodeModel.GetUoc(photoCurrent, saturationCurrent, thermalVoltage);

		// Parallel resistance scales inversely with irradiance relative to 1000 W/m². At 500 W/m²
		// it doubles, and for a positive RpSTC zero irradiance gives infinity.
		parallelResistance = IU1DiodeModel.ModelParameter.RpSTC * 1000.0 / insolation;

		// open-circuit point
		curvePoints[0, 0] = 0.0; //I
		// The open-circuit voltage is solved at zero current, with the analytic uoc as the
		// starting guess.
		curvePoints[1, 0] = IU1DiodeModel.Iterate(curvePoints[0, 0], uoc, thermalVoltage, photoCurrent, saturationCurrent, M.Value, IU1DiodeModel.ModelParameter.RsSTC, parallelResistance);

		// apply sinusoid to create currents between 0 and the MPP current
		for (int u = 2; u <= 5; u++)
		{
			// For u = 2 to 5 the sine gives about 0.59, 0.81, 0.95 and 1.0, so points crowd toward
			// the MPP current and index 4 lands exactly on it. Each Iterate call starts from the
			// previous point's voltage, so the points must be filled in this order.
			curvePoints[0, u - 1] = System.Math.Sin((double)u / 10.0 * System.Math.PI) * photoCurrent * photoCurrentFactor * mppCurrentRatio; //I
			curvePoints[1, u - 1] = IU1DiodeModel.Iterate(curvePoints[0, u - 1], curvePoints[1, u - 2], thermalVoltage,
				photoCurrent, saturationCurrent, M.Value, IU1DiodeModel.ModelParameter.RsSTC, parallelResistance);
		}

		// apply sinusoid to create currents between the MPP current and the short-circuit current
		for (int x = 6; x <= 10; x++)
		{
			// For x = 6 to 10 this adds about 0.31, 0.59, 0.81, 0.95 and 1.0 of the remaining
			// current. Index 9 therefore reaches photoCurrent * photoCurrentFactor, the per-string
			// short-circuit current.
			curvePoints[0, x - 1] = photoCurrent * photoCurrentFactor * mppCurrentRatio +
				System.Math.Sin((double)(x - 5) / 10.0 * System.Math.PI) * photoCurrent * photoCurrentFactor * (1.0 - mppCurrentRatio); //I
			curvePoints[1, x - 1] = IU1DiodeModel.Iterate(curvePoints[0, x - 1], curvePoints[1, x - 2], thermalVoltage,
				photoCurrent, saturationCurrent, M.Value, IU1DiodeModel.ModelParameter.RsSTC, parallelResistance);
		}

		// calculate power of each point and keep the maximum power point
		for (int i = 1; i <= 10; i++)
		{
			curvePoints[2, i - 1] = curvePoints[0, i - 1] * curvePoints[1, i - 1] / 1.0;

			// Because the comparison is strict, the first of several points with equal power is
			// kept.
			if (curvePoints[2, i - 1] > curveData[4])
			{
				curveData[3] = curvePoints[0, i - 1];
				curveData[2] = curvePoints[1, i - 1];
				curveData[4] = curvePoints[2, i - 1];
			}
		}

		// short-circuit current and open-circuit voltage, then scale cell values to the array
		curveData[1] = photoCurrent * NrOfStrings.Value * photoCurrentFactor;
		// Uoc is taken from the iterated zero-current point, not from the analytic uoc.
		curveData[0] = curvePoints[1, 0];

		// Voltages are multiplied by cells/strings, current by strings and power by cells, so the
		// scaled Umpp * Impp still equals the scaled Pmpp. curvePoints itself stays unscaled.
		curveData[0] = curveData[0] * NrOfCells.Value / NrOfStrings.Value;
		curveData[2] = curveData[2] * NrOfCells.Value / NrOfStrings.Value;
		curveData[3] = curveData[3] * NrOfStrings.Value;
		curveData[4] = curveData[4] * NrOfCells.Value;
		// Efficiency is Pmpp / (area * irradiance), and the fill factor is Pmpp / (Uoc * Isc),
		// both from scaled values.
		curveData[6] = curveData[4] / (Modul.Area.Value * insolation);
		curveData[5] = curveData[4] / (curveData[0] * curveData[1]);

		Modul.U0 = curveData[0]; //Uoc
		Modul.I0 = curveData[1]; //Isc
		Modul.Umpp = curveData[2]; //Voltage at MPP
		Modul.Impp = curveData[3]; //Current at MPP
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public double GetI(double u)
	{
		double result = 0.0;
		for (int i = 1; i < 10; i++)
		{
			if (u > curvePoints[1, i])
			{
				result = curvePoints[0, i] + (curvePoints[0, i] - curvePoints[0, i - 1]) / (curvePoints[1, i] - curvePoints[1, i - 1]) * (u - curvePoints[1, i]);
				break;
			}
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public double GetU(double i)
	{
		double result = 0.0;
		for (int num = 8; num >= 0; num--)
		{
			if (i > curvePoints[0, num])
			{
				result = curvePoints[1, num] + (curvePoints[1, num + 1] - curvePoints[1, num]) / (curvePoints[0, num + 1] - curvePoints[0, num]) * (i - curvePoints[0, num]);
				break;
			}
		}
		return result;
	}
}
}

/*
 * Holds the configuration and per-step working values of one PV module: the constructor registers
 * ports, state variables and named parameters on the owning SubComponent, and callers then read
 * those values and store step results in the public and internal fields. The methods derive values
 * from that state: a monthly soiling lookup, scaling by the manufacturer deviation, absolute and
 * relative efficiency from Umpp, Impp and Gakt, and power-optimizer output from a linear
 * efficiency curve. InitialisePowerOptimizer must run before CalculatePowerOptimizer or
 * GetEtaForPower, because both use the interpolation it builds.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.Simulation;

namespace BravoMex.Simulation.Core
{
	public class RefPVModul
	{
		public string Name;

		public Port<double> G;

		public Port<double> IrradianceBackside;

		public Port<double> Tmod;

		public Port<double> OutU0;

		public Port<double> OutEtaTL;

		public Port<double> aufstellWinkelModulIn;

		public Port<double> azimutModulIn;

		public Port<double> einstrahlungDirektIn;

		public Port<double> einstrahlungDiffusIn;

		public Parameter<string> Id;

		public Parameter<double> Area;

		public Parameter<double> Weight;

		public Parameter<int> Einbau;

		public Parameter<double> BifacialityFactor;

		public Parameter<bool> CalculateTemperature;

		public Parameter<int> NumberOfPointsPerIUCurve;

		public Parameter<double> Ver_Herstellerangaben;

		public Parameter<double> Ver_Dioden;

		public ParameterArray<double> Ver_Verschmutzung;

		public Parameter<double> NrOfDiodes;

		public Parameter<int> NrOfCells;

		public Parameter<int> CellTypeID;

		public Parameter<string> StringOrientation;

		public Parameter<bool> IsHalfCellModule;

		public Parameter<double> I0STC;

		public Parameter<double> U0STC;

		public Parameter<double> ImppSTC;

		public Parameter<double> UmppSTC;

		public Parameter<double> dU_dT;

		public Parameter<double> dI_dT;

		public Parameter<double> dEta_dT;

		public Parameter<double> Herstellerabweichung;

		public Parameter<bool> HasPowerOptimizer;

		public Parameter<double> PowerOptimizerPdc;

		public Parameter<double> PowerOptimizerUmax;

		public Parameter<double> PowerOptimizerUmin;

		public Parameter<double> PowerOptimizerImax;

		public ParameterArray<double> PowerOptimizerEta_EfficiencyCurve_X;

		public ParameterArray<double> PowerOptimizerEta_EfficiencyCurve_Y;

		public Parameter<double> PowerOptimizerVocReduction;

		public Parameter<double> PowerOptimizerUmaxOut;

		public Parameter<double> PowerOptimizerImaxOut;

		public Parameter<string> PowerOptimizerMode;

		internal ModulThermie Modul_Thermie;

		/// <summary>
		/// Present operating values of the module; BerechneEta and BerechneRelativeEta take Umpp
		/// times Impp as the module power.
		/// </summary>
		public double I0;

		public double U0;

		public double Umpp;

		public double Impp;

		/// <summary>
		/// Temperature state variables; the constructor names them after the module name, so
		/// modules with different names on one subcomponent do not collide.
		/// </summary>
		public StateVariable<double> mTmodul;

		public StateVariable<double> mTend;

		/// <summary>
		/// Irradiance that both efficiency methods divide by; a value of zero or less makes them
		/// return 0 without dividing.
		/// </summary>
		internal double Gakt;

		internal double INGS;

		internal double dU12dT1;

		internal double dU21dT2;

		internal double dINGSdT2;

		internal double dU_dT_;

		internal double last_U0Solar;

		internal double last_I0Solar;

		internal double last_G;

		internal double last_Tamb;

		internal double last_Tmod;

		internal double last_Tend;

		internal double last_WindSpeed;

		internal double last_clouds;

		internal double last_IrradianceBackside;

		internal double last_Angle;

		/// <summary>
		/// init_needed starts as true and last_lm starts at 30; the constructor sets both.
		/// </summary>
		internal bool init_needed;

		internal int last_lm;

		internal double errorCount;

		/// <summary>
		/// Stays null until InitialisePowerOptimizer runs with HasPowerOptimizer set, and
		/// GetEtaForPower depends on it.
		/// </summary>
		private LinearInterpolation powerOptimizerInterpolation;

		// The irradiances and angles that PVGenerator hands to the module models in each step
		// (W/m² and radians); einstrahlung is the irradiance on the module plane after soiling.
		public double einstrahlung;

		public double einstrahlungDiffus;

		public double einstrahlungDirekt;

		public double hoehenWinkelSonne;

		public double azimutSonne;

		public double aufstellWinkelModul;

		public double azimutModul;

		public double Irradiation => einstrahlung;

		public double DiffuseIrradiation => einstrahlungDiffus;

		public double PowerPerArea => einstrahlung;

		// STC currents after the manufacturer deviation, and the power at STC.
		public double Isc_STC;

		public double Imp_STC;

		public double mpp_STC;

		public double StcPower => mpp_STC;

		public bool CalculateWithStandardParameters;

		// Points of the module's I-U curve; only more than 20 configured points replace this.
		internal int _iuMaxPoints = 20;

		/// <summary>
		/// Wraps _iuMaxPoints without checks, so the setter accepts any value, including zero or
		/// negative counts.
		/// </summary>
		public int NumberOfPointsPerIUCurveReal
		{
			get => _iuMaxPoints;
			set => _iuMaxPoints = value;
		}

		// Efficiency loss from the module temperature in the current step.
		public double TemperatureReduction;

		public double TemperatureLoss => TemperatureReduction;

		// Members that the PVSol and Sandia module models use under other names: each refers to
		// the plain member (as RefPVModul2D uses it) that holds the value; FillFactor is set and
		// read by PVSol alone.
		internal double I0Korrigiert { get => Isc_STC; set => Isc_STC = value; }

		internal double ImppKorrigiert { get => Imp_STC; set => Imp_STC = value; }

		internal double PmppSTC { get => mpp_STC; set => mpp_STC = value; }

		internal double LeistungsverlustDurchTemperatur { get => TemperatureReduction; set => TemperatureReduction = value; }

		internal double Irradiance { get => einstrahlung; set => einstrahlung = value; }

		internal double DiffuseIrradiance => einstrahlungDiffus;

		internal double FillFactor;

		internal double BeamIrradiance => einstrahlungDirekt;

		internal double SunZenithAngle => Math.PI / 2 - hoehenWinkelSonne; // zenith angle of the sun, as SandiaModel.GetAM and GetTheta take it

		internal double SunAzimuth => azimutSonne;

		internal double ModuleTilt => aufstellWinkelModul;

		internal double ModuleAzimuth => azimutModul;

		/// <summary>
		/// The getter casts Modul_Thermie, so it returns null when the field is null and throws
		/// InvalidCastException when the field holds an object that is not a ModulThermieKlassisch.
		/// </summary>
		internal ModulThermieKlassisch ThermieKlassisch { get => (ModulThermieKlassisch)Modul_Thermie; set => Modul_Thermie = value; }

		/// <summary>
		/// Same result as ApplyManufacturerDeviation; for example, value 8 with deviation -0.02
		/// gives 8 - 0.16 = 7.84.
		/// </summary>
		internal double GetCorrectedValue(double value, double deviation)
		{
			return ApplyManufacturerDeviation(value, deviation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double Verschmutzung(int month)
		{
			double num = Ver_Verschmutzung.Value[month];
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RefPVModul(SubComponent subParent, string name)
		{
			init_needed = true;
			last_lm = 30;
			Name = name;
			// Ports and state variables get the module name as a prefix, while the parameters
			// below keep fixed names on the subcomponent.
			mTmodul = new StateVariable<double>(subParent, name + "_mTmodul", subParent.component.Info, Contexts.Temperature);
			mTend = new StateVariable<double>(subParent, name + "_mTend", subParent.component.Info, Contexts.Temperature);
			G = new Port<double>(subParent, name + "_G", subParent.component.Info, Contexts.Radiation, PortClassification.Input);
			IrradianceBackside = new Port<double>(subParent, name + "_IrradianceBackside", subParent.component.Info, Contexts.Radiation, PortClassification.Input);
			aufstellWinkelModulIn = new Port<double>(subParent, name + "_aufstellWinkelModulIn", subParent.component.Info, Contexts.Angle, PortClassification.Input);
			azimutModulIn = new Port<double>(subParent, name + "_azimutModulIn", subParent.component.Info, Contexts.Angle, PortClassification.Input);
			einstrahlungDirektIn = new Port<double>(subParent, name + "_einstrahlungDirektIn", subParent.component.Info, Contexts.Radiation, PortClassification.Input);
			einstrahlungDiffusIn = new Port<double>(subParent, name + "_einstrahlungDiffusIn", subParent.component.Info, Contexts.Radiation, PortClassification.Input);
			Tmod = new Port<double>(subParent, name + "_Tmod", subParent.component.Info, Contexts.Temperature, PortClassification.Output);
			OutU0 = new Port<double>(subParent, name + "_OutU0", subParent.component.Info, Contexts.Voltage, PortClassification.Output);
			OutEtaTL = new Port<double>(subParent, name + "_OutEtaTL", subParent.component.Info, Contexts.Factor0To1, PortClassification.Output);
			Id = new Parameter<string>(subParent, "Id", Contexts.Guid);
			Area = new Parameter<double>(subParent, "Area", Contexts.Unspecific);
			Weight = new Parameter<double>(subParent, "Weight", Contexts.Unspecific);
			Einbau = new Parameter<int>(subParent, "Einbau", Contexts.IndikatorNumber);
			BifacialityFactor = new Parameter<double>(subParent, "BifacialityFactor", Contexts.Factor0To1);
			CalculateTemperature = new Parameter<bool>(subParent, "CalculateTemperature", Contexts.YesNoDefaultYes);
			Ver_Herstellerangaben = new Parameter<double>(subParent, "Ver_Herstellerangaben", Contexts.Factor0To1);
			Ver_Dioden = new Parameter<double>(subParent, "Ver_Dioden", Contexts.Factor0To1);
			Ver_Verschmutzung = new ParameterArray<double>(subParent, "Ver_Verschmutzung", Contexts.Factor0To1);
			// These three loss parameters start at 0 through SetValueFromString, so they hold a
			// value even when nothing else sets them.
			Ver_Dioden.SetValueFromString("0");
			Ver_Herstellerangaben.SetValueFromString("0");
			Ver_Verschmutzung.SetValueFromString("0");
			NrOfDiodes = new Parameter<double>(subParent, "NrOfDiodes", Contexts.NumberOf);
			NrOfCells = new Parameter<int>(subParent, "NrOfCells", Contexts.NumberOf);
			CellTypeID = new Parameter<int>(subParent, "CellTypeID", Contexts.NumberOf);
			StringOrientation = new Parameter<string>(subParent, "StringOrientation", Contexts.IndikatorString);
			IsHalfCellModule = new Parameter<bool>(subParent, "IsHalfCellModule", Contexts.YesNo);
			NumberOfPointsPerIUCurve = new Parameter<int>(subParent, "NumberOfPointsPerIUCurve", Contexts.NumberOf);
			I0STC = new Parameter<double>(subParent, "I0STC", Contexts.Current);
			U0STC = new Parameter<double>(subParent, "U0STC", Contexts.Voltage);
			ImppSTC = new Parameter<double>(subParent, "ImppSTC", Contexts.Current);
			UmppSTC = new Parameter<double>(subParent, "UmppSTC", Contexts.Voltage);
			dU_dT = new Parameter<double>(subParent, "dU_dT", Contexts.VoltageByTemperature);
			dI_dT = new Parameter<double>(subParent, "dI_dT", Contexts.CurrentByTemperature);
			dEta_dT = new Parameter<double>(subParent, "dEta_dT", Contexts.FaktorByTemperature);
			Herstellerabweichung = new Parameter<double>(subParent, "Herstellerabweichung", Contexts.Factor0To1);
			HasPowerOptimizer = new Parameter<bool>(subParent, "HasPowerOptimizer", Contexts.YesNo);
			PowerOptimizerPdc = new Parameter<double>(subParent, "PowerOptimizerPdc", Contexts.Power);
			PowerOptimizerUmax = new Parameter<double>(subParent, "PowerOptimizerUmax", Contexts.Voltage);
			PowerOptimizerUmin = new Parameter<double>(subParent, "PowerOptimizerUmin", Contexts.Voltage);
			PowerOptimizerImax = new Parameter<double>(subParent, "PowerOptimizerImax", Contexts.Current);
			PowerOptimizerEta_EfficiencyCurve_X = new ParameterArray<double>(subParent, "PowerOptimizerEta_EfficiencyCurve_X", Contexts.Factor0To1);
			PowerOptimizerEta_EfficiencyCurve_Y = new ParameterArray<double>(subParent, "PowerOptimizerEta_EfficiencyCurve_Y", Contexts.Factor0To1);
			PowerOptimizerVocReduction = new Parameter<double>(subParent, "PowerOptimizerVocReduction", Contexts.Unspecific);
			PowerOptimizerUmaxOut = new Parameter<double>(subParent, "PowerOptimizerUmaxOut", Contexts.Voltage);
			PowerOptimizerImaxOut = new Parameter<double>(subParent, "PowerOptimizerImaxOut", Contexts.Current);
			PowerOptimizerMode = new Parameter<string>(subParent, "PowerOptimizerMode", Contexts.IndikatorString);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double ApplyManufacturerDeviation(double a, double b)
		{
			double num = a + a * b;
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double BerechneEta()
		{
			double result;
			if (Gakt <= 0.0)
			{
				result = 0.0;
			}
			else
			{
				double num = Umpp * Impp;
				double num2 = Gakt;
				double num3 = num / num2;
				result = num3 / Area.Value;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double BerechneRelativeEta()
		{
			double result;
			if (Gakt <= 0.0)
			{
				result = 0.0;
			}
			else
			{
				double num = Umpp * Impp;
				double num2 = Gakt;
				double num3 = num / num2;
				double num4 = 1000.0;
				double num5 = UmppSTC.Value * ImppSTC.Value / num4;
				result = num3 / num5;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitialiseParameterArrays()
		{
			Ver_Verschmutzung.Initialise12MonthArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitialisePowerOptimizer()
		{
			if (HasPowerOptimizer.Value)
			{
				double[] xWerte = PowerOptimizerEta_EfficiencyCurve_X.Value;
				double[] yWerte = PowerOptimizerEta_EfficiencyCurve_Y.Value;
				LinearInterpolation linearInterpolation = new LinearInterpolation(xWerte, yWerte);
				powerOptimizerInterpolation = linearInterpolation;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsoInterpolation CalculatePowerOptimizer(LinearInterpolation uVonIKennlinie)
		{
			IsoInterpolation result;
			if (uVonIKennlinie.yWerte.Length == 0)
			{
				result = new IsoInterpolation(new double[1]
				{
					0.0
				}, new double[1]
				{
					0.0
				});
			}
			else if (this.HasPowerOptimizer.Value)
			{
				// The curve's first y value replaces PowerOptimizerUmaxOut only when U0STC lies
				// within 0.001 of it. For example, with U0STC = 40 and UmaxOut = 40.0005 the
				// difference is 0.0005, so yWerte[0] is used.
				double num = uVonIKennlinie.yWerte[0];
				double num2 = Math.Abs(U0STC.Value - PowerOptimizerUmaxOut.Value);
				double num3 = (!(num2 < 0.001)) ? PowerOptimizerUmaxOut.Value : num;
				double value = PowerOptimizerImax.Value;
				double value2 = PowerOptimizerUmax.Value;
				double value3 = PowerOptimizerImaxOut.Value;
				double num4 = num3;
				string value4 = PowerOptimizerMode.Value;
				LinearInterpolation eta_EfficiencyCurve = powerOptimizerInterpolation;
				double value5 = PowerOptimizerVocReduction.Value;
				double value6 = PowerOptimizerPdc.Value;
				// The arguments go in this order: the input curve, input current and voltage
				// limits, output current limit, output voltage limit, mode, efficiency curve, Voc
				// reduction and rated DC power.
				result = KennlinienHelper.CalculatePowerOptimizerOutput(uVonIKennlinie, value, value2, value3, num4, value4, eta_EfficiencyCurve, value5, value6);
			}
			else
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetEtaForPower(double pDc)
		{
			double x = pDc / PowerOptimizerPdc.Value;
			double y = powerOptimizerInterpolation.GetY(x);
			return y;
		}
	}
}

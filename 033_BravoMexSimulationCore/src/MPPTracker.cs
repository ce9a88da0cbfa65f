/*
 * Finds the DC operating point of a PV field on its current-voltage curve and books the energy
 * lost to each kind of limit. SimulateTimeStep runs two passes tracked in loop. Pass 0 reads the
 * curve and finds its unlimited maximum power point (PDC_MPP). It then searches again inside the
 * inverter's voltage, current and power limits, optionally scaling the curve's currents first for
 * a power optimizer, and publishes the expected power PDC. Pass 1 waits for a power limit from
 * upstream and searches again only if that limit differs from PDC. It then writes the voltage,
 * currents, energies and loss shares. The operating point and the clipping flags are fields that
 * carry results from pass 0 into pass 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BravoMex.Infrastructure;

namespace BravoMex.Simulation.Core
{
	public class MPPTracker : Component
	{
		// Parameters
		public Parameter<bool> WRcheck;

		public Parameter<double> Uwr_min;

		public Parameter<double> Uwr_max;

		public Parameter<double> ETA_Mpp_20;

		public Parameter<double> ETA_Mpp_100;

		public Parameter<double> P_DC_Nenn;

		public Parameter<double> I_DC_max;

		public Parameter<double> P_DC_max;

		public Parameter<bool> Leistungsoptimierer;

		// Variables
		private double Wechselrichter_geschlossene_Gleichungen;

		/// <summary>
		/// Operating-point voltage; Wechselrichter_geschlossene_Gleichungen holds the matching
		/// current, so UDC times that field is the DC power taken before efficiency.
		/// </summary>
		private double UDC;

		/// <summary>
		/// Sample points per refinement round in the search helpers; the step is the bracket width
		/// divided by (this − 1), so 20 gives 19 steps.
		/// </summary>
		private int stützstellenNummer;

		/// <summary>
		/// Expected DC power from pass 0 after part-load efficiency; pass 1 compares the incoming
		/// limit with it to decide whether to search again.
		/// </summary>
		private double PDC;

		/// <summary>
		/// Power at the maximum of the unscaled curve without limits; it is the base for optimizer
		/// scaling and for every loss value (PDC_MPP minus the power actually taken).
		/// </summary>
		private double PDC_MPP;

		/// <summary>
		/// ClippingByI, ClippingByP and ClippingByPac record which limit moved the operating point;
		/// pass 0 resets all three, and in pass 1 they decide which loss ports receive the
		/// shortfall.
		/// </summary>
		private bool ClippingByI;

		private bool ClippingByU;

		private bool ClippingByP;

		private bool ClippingByPac;

		/// <summary>
		/// Sum of the STC power dictionary, read once and kept; while it is still 0.0, pass 0 reads
		/// it again, and waits if no new value is there.
		/// </summary>
		private double STCSum;

		/// <summary>
		/// Factor of at most 1 applied to the curve's currents when the optimizer is on; 1.0 means
		/// unscaled. Published on OutPPoptimizerAbregelung.
		/// </summary>
		private double Leistungsoptimierer_Skalierung;

		// Ports
		public Port<LinearInterpolation> InKennlinie;

		public Port<double> OutPPoptimizerAbregelung;

		/// <summary>
		/// Power limit read in pass 1; NaN leaves the optimizer scaling at 1, and 0 forces the
		/// operating point to zero.
		/// </summary>
		public Port<double> InPDCmaxACAbregelung;

		public Port<Dictionary<string, double>> InSTCPower;

		public Port<double> OutUDC;

		public Port<double> OutIDC;

		public Port<double> OutIFeld;

		public Port<double> OutPDCTest;

		public Port<double> OutSTCPower;

		/// <summary>
		/// Ea receives voltage times current at the operating point before efficiency; Eb receives
		/// the same after part-load efficiency.
		/// </summary>
		public SumPort Ea;

		public SumPort Eb;

		/// <summary>
		/// Loss ports: each pass-1 step writes the shortfall PDC_MPP minus Ea's power into the
		/// ports whose clipping case applies, and 0 into the others.
		/// </summary>
		public SumPort EverlustAbregelungPdcStart;

		public SumPort EverlustAbregelungU;

		public SumPort EverlustAbregelungI;

		public SumPort EverlustAbregelungP;

		public SumPort EverlustAbregelungPAC;

		public MPPTracker(string name, SimulationInfo info) : base(name, info)
		{
			InKennlinie = new Port<LinearInterpolation>(this, nameof(InKennlinie), info);
			InPDCmaxACAbregelung = new Port<double>(this, nameof(InPDCmaxACAbregelung), info, Contexts.Power);
			InSTCPower = new Port<Dictionary<string, double>>(this, nameof(InSTCPower), info, Contexts.Power);
			OutPPoptimizerAbregelung = new Port<double>(this, nameof(OutPPoptimizerAbregelung), info, Contexts.Factor0To1, PortClassification.Output);
			OutUDC = new Port<double>(this, nameof(OutUDC), info, Contexts.Voltage, PortClassification.Output);
			OutIDC = new Port<double>(this, nameof(OutIDC), info, Contexts.Current, PortClassification.Output);
			OutPDCTest = new Port<double>(this, nameof(OutPDCTest), info, Contexts.Power, PortClassification.Output);
			OutIFeld = new Port<double>(this, nameof(OutIFeld), info, Contexts.Current, PortClassification.Output);
			OutSTCPower = new Port<double>(this, nameof(OutSTCPower), info, Contexts.Power, PortClassification.Output);
			Ea = new SumPort(this, nameof(Ea), info, Contexts.Power, PortClassification.Output);
			Eb = new SumPort(this, nameof(Eb), info, Contexts.Power, PortClassification.Output);
			EverlustAbregelungPdcStart = new SumPort(this, nameof(EverlustAbregelungPdcStart), info, Contexts.Power, PortClassification.Output);
			EverlustAbregelungU = new SumPort(this, nameof(EverlustAbregelungU), info, Contexts.Power, PortClassification.Output);
			EverlustAbregelungI = new SumPort(this, nameof(EverlustAbregelungI), info, Contexts.Power, PortClassification.Output);
			EverlustAbregelungP = new SumPort(this, nameof(EverlustAbregelungP), info, Contexts.Power, PortClassification.Output);
			EverlustAbregelungPAC = new SumPort(this, nameof(EverlustAbregelungPAC), info, Contexts.Power, PortClassification.Output);
			WRcheck = new Parameter<bool>(this, nameof(WRcheck), Contexts.YesNo);
			Uwr_min = new Parameter<double>(this, nameof(Uwr_min), Contexts.Voltage);
			Uwr_max = new Parameter<double>(this, nameof(Uwr_max), Contexts.Voltage);
			ETA_Mpp_20 = new Parameter<double>(this, nameof(ETA_Mpp_20), Contexts.Factor0To1);
			ETA_Mpp_100 = new Parameter<double>(this, nameof(ETA_Mpp_100), Contexts.Factor0To1);
			P_DC_Nenn = new Parameter<double>(this, nameof(P_DC_Nenn), Contexts.Power);
			I_DC_max = new Parameter<double>(this, nameof(I_DC_max), Contexts.Current);
			P_DC_max = new Parameter<double>(this, nameof(P_DC_max), Contexts.Power);
			this.Leistungsoptimierer = new Parameter<bool>(this, nameof(this.Leistungsoptimierer), Contexts.YesNo);
			
			// 20 sample points per search round; optimizer scaling starts neutral.
			this.stützstellenNummer = 20;
			Leistungsoptimierer_Skalierung = 1.0;
		}

		/// <summary>
		/// Strict comparison; NaN on either side yields false.
		/// </summary>
		private bool _istA_GrößerB(double a, double b)
		{
			if (a > b)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when a &gt; b / c; callers pass a current, a power cap and a voltage, so for
		/// positive voltage this asks whether the power at that point exceeds the cap.
		/// </summary>
		private bool _istA_GrößerAlsB_geteiltdurchC(double a, double b, double c)
		{
			if (a > b / c)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns {voltage, current} on a sampled curve (xWerte voltages, yWerte currents) within
		/// a voltage window, a current cap and a power cap; UMax_MPP acts as the lower voltage
		/// bound and UMax_Abregelung as the upper one. Writes ClippingByP when the unlimited
		/// maximum exceeds the power cap, and ClippingByI when it exceeds only the current cap. It
		/// reads Leistungsoptimierer.
		/// </summary>
		private double[] GetMaximumPowerPoint(LinearInterpolation kennlinie, int stützstellenNummer, double UMax_MPP, double UMax_Abregelung, double IMaxLeistungsabgabe, double PMaxLeistungsabgabe, ref bool ClippingByI, ref bool ClippingByP)
		{
			// A one-point curve is returned as it is, with no limit checks and the ref flags left
			// unchanged.
			if (kennlinie.xWerte.Length == 1 && kennlinie.yWerte.Length == 1)
			{
				return new double[] { kennlinie.xWerte[0], kennlinie.yWerte[0] };
			}

			// Starting at negative infinity lets the first point that qualifies win even at zero
			// or negative power.
			double _P_DC_Kennlinie_Leistungspkt1 = double.NegativeInfinity;
			double _U_DC_Kennlinie_Leistungspkt1 = 1;
			double _I_DC_ForUDC_Kennlinie_Leistungspkt1 = 0;
			double _U_DC_Ausgewählt = 0;
			double _P_DC_Ausgewählt = 0;

			//Logisch: Kennlinie soweit möglich aufwärts verfolgen
			// suchen des MPPs der Kennlinie
			for (int i = 0; i < kennlinie.xWerte.Length; i++)
			{
				double _U_DC_Kennlinie_Leistungspkt2 = kennlinie.xWerte[i];
				double _I_DC_ForUDC_Kennlinie_Leistungspkt2 = kennlinie.yWerte[i];

				double _P_DC_Kennlinie_Leistungspkt2 = _U_DC_Kennlinie_Leistungspkt2 * _I_DC_ForUDC_Kennlinie_Leistungspkt2;

				// A point replaces the best so far when it has more power and is not a zero-power
				// point at zero voltage, or when its power is within 0.001 of the best and its
				// voltage is higher, so near-ties move toward higher voltage.
				if (((Math.Abs(_P_DC_Kennlinie_Leistungspkt2 - 0) > 0.000001 || _U_DC_Kennlinie_Leistungspkt2 > 0) && _P_DC_Kennlinie_Leistungspkt2 > _P_DC_Kennlinie_Leistungspkt1) || (Math.Abs(_P_DC_Kennlinie_Leistungspkt2 - _P_DC_Kennlinie_Leistungspkt1) < 0.001 && _U_DC_Kennlinie_Leistungspkt2 > _U_DC_Kennlinie_Leistungspkt1))
				{
					_P_DC_Kennlinie_Leistungspkt1 = _P_DC_Kennlinie_Leistungspkt2;
					_U_DC_Kennlinie_Leistungspkt1 = _U_DC_Kennlinie_Leistungspkt2;
					_I_DC_ForUDC_Kennlinie_Leistungspkt1 = _I_DC_ForUDC_Kennlinie_Leistungspkt2;
				}
			}
			_U_DC_Ausgewählt = _U_DC_Kennlinie_Leistungspkt1;
			_P_DC_Ausgewählt = _P_DC_Kennlinie_Leistungspkt1;

			// The four ways the unlimited maximum can break a limit: current above cap, power
			// above cap, voltage below the lower bound, voltage above the upper bound.
			bool clIbtemp = (_I_DC_ForUDC_Kennlinie_Leistungspkt1 > IMaxLeistungsabgabe);
			bool clPbtemp = (_P_DC_Kennlinie_Leistungspkt1 > PMaxLeistungsabgabe);
			bool clUMaxbtemp = (_U_DC_Kennlinie_Leistungspkt1 < UMax_MPP);
			bool clUMinbtemp = _U_DC_Kennlinie_Leistungspkt1 > UMax_Abregelung;
			ClippingByP = clPbtemp;
			// Power clipping takes precedence, so this method never sets both flags.
			ClippingByI = clIbtemp && !ClippingByP;

			if (!(clIbtemp || clPbtemp || clUMaxbtemp || clUMinbtemp))
			{
				return new double[] { _U_DC_Ausgewählt, _I_DC_ForUDC_Kennlinie_Leistungspkt1 };
			}

			// Second scan, from the last sample to the first, keeps the highest-power sample that
			// meets all four limits; after the first hit, a later candidate must also lie at or
			// above the unlimited maximum's voltage.
			_P_DC_Kennlinie_Leistungspkt1 = 0;
			bool flagMax = false;
			int mppIndex = 0;
			for (int i = kennlinie.xWerte.Length - 1; i >= 0; i--)
			{
				double _U_DC_Kennlinie_Leistungspkt2 = kennlinie.xWerte[i];
				double _I_DC_ForUDC_Kennlinie_Leistungspkt2 = kennlinie.yWerte[i];

				double _P_DC_Kennlinie_Leistungspkt2 = _U_DC_Kennlinie_Leistungspkt2 * _I_DC_ForUDC_Kennlinie_Leistungspkt2;

				if (_U_DC_Kennlinie_Leistungspkt2 >= UMax_MPP &&
				_U_DC_Kennlinie_Leistungspkt2 <= UMax_Abregelung &&
				_I_DC_ForUDC_Kennlinie_Leistungspkt2 <= IMaxLeistungsabgabe &&
				_P_DC_Kennlinie_Leistungspkt2 <= PMaxLeistungsabgabe &&
				_P_DC_Kennlinie_Leistungspkt2 > _P_DC_Kennlinie_Leistungspkt1)
				{
					if (flagMax == false || !(_U_DC_Kennlinie_Leistungspkt2 < _U_DC_Ausgewählt))
					{
						flagMax = true;
						mppIndex = i;
						_P_DC_Kennlinie_Leistungspkt1 = _P_DC_Kennlinie_Leistungspkt2;
						_U_DC_Kennlinie_Leistungspkt1 = _U_DC_Kennlinie_Leistungspkt2;
						_I_DC_ForUDC_Kennlinie_Leistungspkt1 = _I_DC_ForUDC_Kennlinie_Leistungspkt2;
					}
				}
			}

			if (flagMax)
			{
				// A winner at index 0 has no left neighbour to refine toward, so that sample is
				// returned.
				if (mppIndex == 0)
					return new double[] { _U_DC_Kennlinie_Leistungspkt1, _I_DC_ForUDC_Kennlinie_Leistungspkt1 };

				// Current clipping: with the optimizer on, the sample is used directly; otherwise
				// the segment ending at it is cut at the current cap. Example: (300 V, 10 A) to
				// (310 V, 8 A) with a 9 A cap gives slope −0.2 and voltage (9 − 10)/−0.2 + 300 =
				// 305 V, returned as (305, 9).
				if (ClippingByI)
				{
					if (Leistungsoptimierer.Value)
					{
						return new double[] { _U_DC_Kennlinie_Leistungspkt1, _I_DC_ForUDC_Kennlinie_Leistungspkt1 };
					}
					else
					{
						double _x1 = kennlinie.xWerte[mppIndex - 1];
						double _x2 = kennlinie.xWerte[mppIndex];
						double _y1 = kennlinie.yWerte[mppIndex - 1];
						double _y2 = kennlinie.yWerte[mppIndex];
						// If neither end of the segment exceeds the cap, there is no crossing to
						// interpolate.
						if (_y1 <= IMaxLeistungsabgabe && _y2 <= IMaxLeistungsabgabe)
							return new double[] { _U_DC_Kennlinie_Leistungspkt1, _I_DC_ForUDC_Kennlinie_Leistungspkt1 };
						double a = (_y2 - _y1) / (_x2 - _x1);
						double newUMPP = (IMaxLeistungsabgabe - _y1) / a + _x1;
						return new double[] { newUMPP, IMaxLeistungsabgabe };
					}
				}
				// Power clipping: refine between the winning sample and its left neighbour,
				// capping currents at the unlimited maximum power, and keep the best point found
				// under the power cap.
				if (clPbtemp)
				{
					double _x1 = kennlinie.xWerte[mppIndex - 1];
					double _x2 = kennlinie.xWerte[mppIndex];
					_U_DC_Kennlinie_Leistungspkt1 = SucheAbregelungspunktRückwärts(kennlinie, stützstellenNummer, IMaxLeistungsabgabe, PMaxLeistungsabgabe, true, _x1, _x2, _P_DC_Ausgewählt, _P_DC_Kennlinie_Leistungspkt1, _U_DC_Kennlinie_Leistungspkt1, ref _I_DC_ForUDC_Kennlinie_Leistungspkt1);
					return new double[] { _U_DC_Kennlinie_Leistungspkt1, _I_DC_ForUDC_Kennlinie_Leistungspkt1 };
				}
				// Only the voltage window was broken: clamp to that bound and read the current
				// from the curve there.
				if (clUMaxbtemp)
				{
					return new double[] { UMax_MPP, kennlinie.GetY(UMax_MPP) };
				}
				if (clUMinbtemp)
				{
					return new double[] { UMax_Abregelung, kennlinie.GetY(UMax_Abregelung) };
				}
			}

			// if no max found, redo without restriction

			UMax_Abregelung = kennlinie.xWerte[kennlinie.xWerte.Length - 1];
			// Reached only when no sample met every limit. The upper voltage bound is now the last
			// sample's voltage, and the scan repeats without the voltage-order rule.
			_P_DC_Kennlinie_Leistungspkt1 = 0;
			flagMax = false;

			for (int i = kennlinie.xWerte.Length - 1; i >= 0; i--)
			{
				double _U_DC_Kennlinie_Leistungspkt2 = kennlinie.xWerte[i];
				double _I_DC_ForUDC_Kennlinie_Leistungspkt2 = kennlinie.yWerte[i];

				double _P_DC_Kennlinie_Leistungspkt2 = _U_DC_Kennlinie_Leistungspkt2 * _I_DC_ForUDC_Kennlinie_Leistungspkt2;

				if (_U_DC_Kennlinie_Leistungspkt2 >= UMax_MPP &&
				_U_DC_Kennlinie_Leistungspkt2 <= UMax_Abregelung &&
				_I_DC_ForUDC_Kennlinie_Leistungspkt2 <= IMaxLeistungsabgabe &&
				_P_DC_Kennlinie_Leistungspkt2 <= PMaxLeistungsabgabe &&
				_P_DC_Kennlinie_Leistungspkt2 > _P_DC_Kennlinie_Leistungspkt1)
				{
					flagMax = true;
					_P_DC_Kennlinie_Leistungspkt1 = _P_DC_Kennlinie_Leistungspkt2;
					_U_DC_Kennlinie_Leistungspkt1 = _U_DC_Kennlinie_Leistungspkt2;
					_I_DC_ForUDC_Kennlinie_Leistungspkt1 = _I_DC_ForUDC_Kennlinie_Leistungspkt2;
				}
			}
			if (flagMax)
			{
				return new double[] { _U_DC_Kennlinie_Leistungspkt1, _I_DC_ForUDC_Kennlinie_Leistungspkt1 };
			}

			// No sample qualified even then, so {0, 0} is returned.
			return new double[2];
		}

		/// <summary>
		/// Another operating-point search over the same curve and limits. It picks the best sample
		/// in the voltage window and brackets it: ±10 %, or the segment at the current or power
		/// crossing. When the unlimited maximum breaks a limit, it refines inside that bracket for
		/// up to four rounds. It writes both ref flags, with power clipping clearing current
		/// clipping.
		/// </summary>
		private double[] GetPmaximumPointForLessOption2(LinearInterpolation kennlinie, int stützstellenNummer, double UMax_MPP, double UMax_Abregelung, double IMaxLeistungsabgabe, double PMaxLeistungsabgabe, ref bool ClippingByI, ref bool ClippingByP)
		{
			var temp = 1E-2;
			double _P_DC_Kennlinie_Leistungspkt1 = 0;
			double _U_DC_Kennlinie_Leistungspkt1 = 1;
			double _I_DC_ForUDC_Kennlinie_Leistungspkt1 = 0;
			double _U_DC_Kennlinie_Leistungspkt2_Linear = UMax_MPP;
			// The upper bound cannot exceed the last sample; if it then falls below the lower
			// bound, the window is empty and {0, 0} is returned.
			UMax_Abregelung = Math.Min(UMax_Abregelung, kennlinie.xWerte[kennlinie.xWerte.Length - 1]);
			if (UMax_Abregelung < UMax_MPP)
			{
				return new double[2];
			}
			double _U_DC_Grenze_Rechts = UMax_Abregelung;
			double _P_DC_Ausgewählt = 0;

			for (int i = 0; i < kennlinie.xWerte.Length; i++)
			{
				double _U_DC_Kennlinie_Leistungspkt2 = kennlinie.xWerte[i];
				double _I_DC_ForUDC_Kennlinie_Leistungspkt2 = kennlinie.yWerte[i];

				double _P_DC_Kennlinie_Leistungspkt2 = _U_DC_Kennlinie_Leistungspkt2 * _I_DC_ForUDC_Kennlinie_Leistungspkt2;
				// ">=" lets later samples win ties of equal power.
				if (_P_DC_Kennlinie_Leistungspkt2 >= _P_DC_Kennlinie_Leistungspkt1)
				{
					_P_DC_Kennlinie_Leistungspkt1 = _P_DC_Kennlinie_Leistungspkt2;
					_U_DC_Kennlinie_Leistungspkt1 = _U_DC_Kennlinie_Leistungspkt2;
					_I_DC_ForUDC_Kennlinie_Leistungspkt1 = _I_DC_ForUDC_Kennlinie_Leistungspkt2;
				}
			}
			_P_DC_Ausgewählt = _P_DC_Kennlinie_Leistungspkt1;
			// Whether the unlimited maximum breaks any limit; only then is the right bracket edge
			// tried directly and the refinement started.
			bool ausserhalbGrenzen = _U_DC_Kennlinie_Leistungspkt1 > UMax_Abregelung || _U_DC_Kennlinie_Leistungspkt1 < UMax_MPP || _I_DC_ForUDC_Kennlinie_Leistungspkt1 > IMaxLeistungsabgabe || _P_DC_Kennlinie_Leistungspkt1 > PMaxLeistungsabgabe;

			_P_DC_Kennlinie_Leistungspkt1 = 0;
			for (int i = 0; i < kennlinie.xWerte.Length; i++)
			{
				double _U_DC_Kennlinie_Leistungspkt2 = kennlinie.xWerte[i];
				if (_U_DC_Kennlinie_Leistungspkt2 >= UMax_MPP && _U_DC_Kennlinie_Leistungspkt2 <= UMax_Abregelung)
				{
					double _I_DC_ForUDC_Kennlinie_Leistungspkt2 = kennlinie.yWerte[i];
					if (_U_DC_Kennlinie_Leistungspkt2 * _I_DC_ForUDC_Kennlinie_Leistungspkt2 > _P_DC_Kennlinie_Leistungspkt1)
					{
						_P_DC_Kennlinie_Leistungspkt1 = _U_DC_Kennlinie_Leistungspkt2 * _I_DC_ForUDC_Kennlinie_Leistungspkt2;
						_U_DC_Kennlinie_Leistungspkt1 = _U_DC_Kennlinie_Leistungspkt2;
						_I_DC_ForUDC_Kennlinie_Leistungspkt1 = _I_DC_ForUDC_Kennlinie_Leistungspkt2;
						// Bracket of 90 % to 110 % of this sample's voltage, clipped to the
						// window; e.g. 400 V in a 200–800 V window gives 360–440 V.
						_U_DC_Kennlinie_Leistungspkt2_Linear = Math.Max(UMax_MPP, 0.9 * _U_DC_Kennlinie_Leistungspkt2);
						_U_DC_Grenze_Rechts = Math.Min(UMax_Abregelung, 1.1 * _U_DC_Kennlinie_Leistungspkt2);
					}
				}
			}

			// Current of the best in-window sample, as power over voltage, compared with the cap.
			ClippingByI = _istA_GrößerB(_P_DC_Kennlinie_Leistungspkt1 / _U_DC_Kennlinie_Leistungspkt1, IMaxLeistungsabgabe);
			if (ClippingByI)
			{
				//Ein Schnitpunkt ist vorhanden, die erstmal gefundene Stelle die am nächsten liegt
				for (int i = 0; i < kennlinie.yWerte.Length; i++)
				{
					// First sample whose current is under the cap; index 0 is moved to 1 so a left
					// neighbour exists, and that segment becomes the bracket.
					if (kennlinie.yWerte[i] < IMaxLeistungsabgabe)
					{
						if (i == 0) { i = 1; }
						_P_DC_Kennlinie_Leistungspkt1 = kennlinie.xWerte[i] * kennlinie.yWerte[i];
						_U_DC_Kennlinie_Leistungspkt1 = kennlinie.xWerte[i];
						_I_DC_ForUDC_Kennlinie_Leistungspkt1 = kennlinie.yWerte[i];
						_U_DC_Kennlinie_Leistungspkt2_Linear = Math.Max(UMax_MPP, kennlinie.xWerte[i - 1]);
						_U_DC_Grenze_Rechts = Math.Min(UMax_Abregelung, kennlinie.xWerte[i]);
						break;   //Suchschleife abbrechen
					}
				}
			}
			// Power check on the chosen point; when it fails, power clipping replaces current
			// clipping.
			ClippingByP = _istA_GrößerAlsB_geteiltdurchC(_P_DC_Kennlinie_Leistungspkt1 / _U_DC_Kennlinie_Leistungspkt1, PMaxLeistungsabgabe, _U_DC_Kennlinie_Leistungspkt1);
			if (ClippingByP)
			{
				ClippingByI = false;
				_P_DC_Kennlinie_Leistungspkt1 = 0;
				// A zero power cap makes the first sample the point and the first segment the
				// bracket.
				if (PMaxLeistungsabgabe == 0)
				{
					_P_DC_Kennlinie_Leistungspkt1 = kennlinie.xWerte[0] * kennlinie.yWerte[0];
					_U_DC_Kennlinie_Leistungspkt1 = kennlinie.xWerte[0];
					_I_DC_ForUDC_Kennlinie_Leistungspkt1 = kennlinie.yWerte[0];
					_U_DC_Kennlinie_Leistungspkt2_Linear = Math.Max(UMax_MPP, _U_DC_Kennlinie_Leistungspkt1);
					_U_DC_Grenze_Rechts = Math.Min(UMax_Abregelung, kennlinie.xWerte[1]);
				}
				else
				{
					for (int i = 0; i < kennlinie.yWerte.Length; i++)
					{
						// First sample above the power cap; the sample before it becomes the point
						// and the segment between them the bracket, skipping cases where that
						// earlier sample has non-positive voltage.
						if (kennlinie.yWerte[i] * kennlinie.xWerte[i] > PMaxLeistungsabgabe)
						{
							if (i == 0) { i = 1; }
							if (kennlinie.xWerte[i - 1] <= 0) { continue; }
							_P_DC_Kennlinie_Leistungspkt1 = kennlinie.xWerte[i - 1] * kennlinie.yWerte[i - 1];
							_U_DC_Kennlinie_Leistungspkt1 = kennlinie.xWerte[i - 1];
							_I_DC_ForUDC_Kennlinie_Leistungspkt1 = kennlinie.yWerte[i - 1];
							_U_DC_Kennlinie_Leistungspkt2_Linear = Math.Max(UMax_MPP, kennlinie.xWerte[i - 1]);
							int xSu = kennlinie.xWerte.Length > 1 ? i : 0;
							_U_DC_Grenze_Rechts = Math.Min(UMax_Abregelung, kennlinie.xWerte[xSu]);
							break;
						}
					}
				}
			}

			if (ausserhalbGrenzen)
			{
				// Try the right bracket edge directly; it wins if it respects both caps and beats
				// the best power so far.
				double temp_x = _U_DC_Grenze_Rechts;
				double temp_y = kennlinie.GetY(temp_x);
				if (!_istA_GrößerB(temp_y, IMaxLeistungsabgabe) && !_istA_GrößerAlsB_geteiltdurchC(temp_y, PMaxLeistungsabgabe, temp_x) && temp_x * temp_y > _P_DC_Kennlinie_Leistungspkt1)
				{
					return new double[] { temp_x, temp_y };
				}
			}

			bool clippingLinCorrecction = false;
			bool clippingbyCorrection = ausserhalbGrenzen;
			double Saveval_x = _U_DC_Kennlinie_Leistungspkt2_Linear;
			double Saveval_z = _U_DC_Grenze_Rechts;
			// "|" binds tighter than "&&", so rounds repeat while either flag was set in the
			// previous round, the bracket is not empty and fewer than four rounds have run.
			for (int i = 0; clippingLinCorrecction | clippingbyCorrection && (Saveval_x < Saveval_z && i < 4); i++)
			{
				clippingLinCorrecction = false;
				clippingbyCorrection = false;
				// Step for this round is the bracket width over (stützstellenNummer − 1), e.g. 1 V
				// across 360–379 V; a step under 0.01 V ends the search.
				double trueDiff = (1.0 / (1.0 * stützstellenNummer - 1.0)) * (Saveval_z - Saveval_x);
				if (trueDiff < temp)
				{
					break;
				}
				_U_DC_Kennlinie_Leistungspkt2_Linear = Saveval_x;
				_U_DC_Grenze_Rechts = Saveval_z;
				for (int j = 0; j < stützstellenNummer; j++)
				{
					double checkVal0 = _U_DC_Kennlinie_Leistungspkt2_Linear + j * trueDiff;
					if (checkVal0 > _U_DC_Grenze_Rechts){ break; }
					double checkVal1 = kennlinie.GetLinearY(checkVal0);
					// Currents are capped at the unlimited maximum power divided by voltage, so no
					// refined point can exceed that power.
					if (checkVal1 > (_P_DC_Ausgewählt / checkVal0)){ checkVal1 = (_P_DC_Ausgewählt / checkVal0); }
					// A current over the cap moves the bracket's left edge one step past that
					// voltage.
					if (_istA_GrößerB(checkVal1, IMaxLeistungsabgabe))
					{
						Saveval_x = checkVal0;
						Saveval_x += trueDiff;
						clippingLinCorrecction = true;
						break;
					}
					// Power over the cap shrinks the bracket to the step just before that voltage.
					if (_istA_GrößerAlsB_geteiltdurchC(checkVal1, PMaxLeistungsabgabe, checkVal0))
					{
						Saveval_x = checkVal0 - trueDiff;
						Saveval_z = checkVal0;
						clippingLinCorrecction = true;
						break;
					}
					else if (checkVal0 * checkVal1 > _P_DC_Kennlinie_Leistungspkt1 + 1e-1)
					{
						// A gain of more than 0.1 over the best is kept and the bracket moves to
						// the next step; smaller gains are ignored so the rounds can end.
						_P_DC_Kennlinie_Leistungspkt1 = checkVal0 * checkVal1;
						_U_DC_Kennlinie_Leistungspkt1 = checkVal0;
						_I_DC_ForUDC_Kennlinie_Leistungspkt1 = checkVal1;
						clippingbyCorrection = true;
						Saveval_x = checkVal0;
						Saveval_z = checkVal0 + trueDiff;
						if (Saveval_z >= _U_DC_Grenze_Rechts)
						{
							break;
						}
					}
				}
			}

			return new double[] { _U_DC_Kennlinie_Leistungspkt1, _I_DC_ForUDC_Kennlinie_Leistungspkt1 };
		}

		/// <summary>
		/// Refines a bracket [_x1, _x2] by scanning forward from its left edge, with the same rules
		/// as the refinement in GetPmaximumPointForLessOption2: currents capped at _P_DC_Grenze /
		/// voltage, a current violation moves the left edge past the point, a power violation
		/// shrinks to the step before it, and a gain over 0.1 is kept and moves the bracket on.
		/// Returns the best voltage and writes its current through _I_DC_Ausgewählt; without a
		/// gain, the passed voltage comes back unchanged.
		/// </summary>
		private double SucheAbregelungspunktVorwärts(LinearInterpolation kennlinie, int stützstellenNummer, double IMaxLeistungsabgabe, double PMaxLeistungsabgabe, bool clippingStart, double _x1, double _x2, double _P_DC_Grenze, double _P_DC_Ausgewählt, double _U_DC_Ausgewählt, ref double _I_DC_Ausgewählt)
		{
			bool clIbright = false;
			bool clPbright = clippingStart;
			double _x1c = _x1;
			double _x2c = _x2;

			// Rounds run while a flag from the previous round is set; clippingStart false skips
			// refinement entirely.
			for (int ii = 0; clIbright | clPbright && (_x1c < _x2c && ii < 4); ii++)
			{
				clIbright = false;
				clPbright = false;
				double righttruediff = (1.0 / (1.0 * stützstellenNummer - 1.0)) * (_x2c - _x1c);
				if (righttruediff < 1e-2)
				{
					break;
				}
				_x1 = _x1c;
				_x2 = _x2c;
				for (int j = 0; j < stützstellenNummer; j++)
				{
					double checkValRight0 = _x1 + j * righttruediff;
					if (checkValRight0 > _x2){ break; }
					double checkValRight1 = kennlinie.GetLinearY(checkValRight0);
					if (checkValRight1 > (_P_DC_Grenze / checkValRight0)) { checkValRight1 = (_P_DC_Grenze / checkValRight0); }
					if (_istA_GrößerB(checkValRight1, IMaxLeistungsabgabe))
					{
						_x1c = checkValRight0;
						_x1c = _x1c + righttruediff;
						clIbright = true;
						break;
					}
					else if (_istA_GrößerAlsB_geteiltdurchC(checkValRight1, PMaxLeistungsabgabe, checkValRight0))
					{
						_x1c = checkValRight0 - righttruediff;
						_x2c = checkValRight0;
						clIbright = true;
						break;
					}
					else if (checkValRight0 * checkValRight1 > _P_DC_Ausgewählt + 1e-1)
					{
						_P_DC_Ausgewählt = checkValRight0 * checkValRight1;
						_U_DC_Ausgewählt = checkValRight0;
						_I_DC_Ausgewählt = checkValRight1;
						clPbright = true;
						_x1c = checkValRight0;
						_x2c = checkValRight0 + righttruediff;
						if (_x2c >= _x2)
						{
							break;
						}
					}
				}
			}
			return _U_DC_Ausgewählt;
		}

		/// <summary>
		/// Backward variant used for power clipping in GetMaximumPowerPoint: it samples the bracket
		/// from the right edge toward the left, caps currents at _P_DC_Grenze / voltage and stops
		/// once the step falls under 0.001 V. Returns the best voltage and writes its current
		/// through _I_DC_Ausgewählt.
		/// </summary>
		private double SucheAbregelungspunktRückwärts(LinearInterpolation kennlinie, int stützstellenNummer, double IMaxLeistungsabgabe, double PMaxLeistungsabgabe, bool clippingStart, double _x1, double _x2, double _P_DC_Grenze, double _P_DC_Ausgewählt, double _U_DC_Ausgewählt, ref double _I_DC_Ausgewählt)
		{
			bool clIbleft = false;
			bool clPbleft = clippingStart;
			double _x1c = _x1;
			double _x2c = _x2;

			for (int ii = 0; clIbleft | clPbleft && (_x1c < _x2c && ii < 4); ii++)
			{
				clIbleft = false;
				clPbleft = false;
				double lefttruediff = (1.0 / (1.0 * stützstellenNummer - 1.0)) * (_x2c - _x1c);
				if (lefttruediff < 1e-3)
				{
					break;
				}
				_x1 = _x1c;
				_x2 = _x2c;
				for (int j = stützstellenNummer - 1; j >= 0; j--)
				{
					double checkValLeft0 = _x1 + j * lefttruediff;
					if (checkValLeft0 > _x2){ break; }
					double checkValLeft1 = kennlinie.GetLinearY(checkValLeft0);
					if (checkValLeft1 > (_P_DC_Grenze / checkValLeft0)) { checkValLeft1 = (_P_DC_Grenze / checkValLeft0); }
					// A current over the cap moves the left edge one step past the point for the
					// next round.
					if (_istA_GrößerB(checkValLeft1, IMaxLeistungsabgabe))
					{
						_x1c = checkValLeft0;
						_x1c = _x1c + lefttruediff;
						clIbleft = true;
						break;
					}
					else if (_istA_GrößerAlsB_geteiltdurchC(checkValLeft1, PMaxLeistungsabgabe, checkValLeft0))
					{
						// Power over the cap narrows the bracket to the step to the right of that
						// point, the side the scan came from.
						_x1c = checkValLeft0;
						_x2c = checkValLeft0 + lefttruediff;
						clIbleft = true;
						break;
					}
					else if (checkValLeft0 * checkValLeft1 > _P_DC_Ausgewählt + 1e-1)
					{
						// A gain over 0.1 is kept while the scan goes on leftward, and the flag
						// asks for another round over the same bracket.
						_P_DC_Ausgewählt = checkValLeft0 * checkValLeft1;
						_U_DC_Ausgewählt = checkValLeft0;
						_I_DC_Ausgewählt = checkValLeft1;
						clPbleft = true;
					}
				}
			}
			return _U_DC_Ausgewählt;
		}

		/// <summary>
		/// Part-load efficiency. With load ratio r = I·U / Nenndaten, it returns etamax for r of
		/// 0.2 or more. Below 0.2 it follows a straight line from etamax − 2(etamax − etamin) at r
		/// = 0 up to etamax, passing etamin at r = 0.1. E.g. etamax 0.98, etamin 0.96 and r = 0.05
		/// give 0.94 + 0.25·0.04 = 0.95. Callers pass ETA_Mpp_100 as etamax and ETA_Mpp_20 as
		/// etamin.
		/// </summary>
		private double Teillastwirkungsgrad(double IPV, double UPV, double Nenndaten, double etamax, double etamin)
		{
			double wirkungsgrad = (IPV * UPV) / Nenndaten;
			if (wirkungsgrad < 0.2)
			{
				return etamax - 2 * (etamax - etamin) + wirkungsgrad / 0.2 * 2 * (etamax - etamin);
			}
			return etamax;
		}

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus retVal = SimulationStatus.Waiting;

			// Pass 0 returns Step and pass 1 returns Success; either pass returns Waiting, without
			// moving loop on, until its input has arrived.
			switch (this.loop)
			{
				case 0:
					{
						ClippingByI = false;
						ClippingByP = false;
						ClippingByPac = false;

						// STC power is fetched once; while the sum is still 0.0 and no value has
						// arrived, the step waits before looking at the curve.
						if (STCSum.Equals(0.0))
						{
							if (InSTCPower.NewValueAvailable)
							{
								STCSum = InSTCPower.NewValue.Values.Sum();
							}
							else
							{
								return retVal;
							}
						}

						if (InKennlinie.NewValueAvailable)
						{
							// First search with no limits (lower bound 0, other caps MaxValue)
							// gives the field's true maximum; the flags it sets are overwritten by
							// the limited search below.
							double[] temp = GetMaximumPowerPoint(InKennlinie.NewValue, stützstellenNummer, 0.0, double.MaxValue, double.MaxValue, double.MaxValue, ref ClippingByI, ref ClippingByP);
							PDC_MPP = temp[0] * temp[1];
							LinearInterpolation kennlinieTmp = new LinearInterpolation((double[])InKennlinie.NewValue.xWerte.Clone(), (double[])InKennlinie.NewValue.yWerte.Clone());
							Leistungsoptimierer_Skalierung = 1.0;
							// With the optimizer on and the maximum above P_DC_max, all currents
							// are scaled so the curve's peak power equals P_DC_max; e.g. 12 kW
							// against 10 kW gives the factor 0.8333.
							if (Leistungsoptimierer.Value)
							{
								if (PDC_MPP > P_DC_max.Value)
								{
									Leistungsoptimierer_Skalierung = P_DC_max.Value / PDC_MPP;
									for (int i = 0; i < kennlinieTmp.yWerte.Length; i++)
									{
										kennlinieTmp.yWerte[i] *= Leistungsoptimierer_Skalierung;
									}
								}
							}
							double[] MpSpitzenkoord = GetMaximumPowerPoint(kennlinieTmp, stützstellenNummer, Uwr_min.Value, Uwr_max.Value, I_DC_max.Value, P_DC_max.Value, ref ClippingByI, ref ClippingByP);
							UDC = MpSpitzenkoord[0];
							Wechselrichter_geschlossene_Gleichungen = MpSpitzenkoord[1];
							// Capping the current keeps UDC times it at or below PDC_MPP.
							if (PDC_MPP < UDC * Wechselrichter_geschlossene_Gleichungen) Wechselrichter_geschlossene_Gleichungen = PDC_MPP / UDC;
							if(Leistungsoptimierer_Skalierung < 1.0)
							{
								ClippingByP = true;  // To trigger clipping when PDC is scaled
								ClippingByI = false;
							}
							// The unscaled curve's current at UDC enters only the load ratio of
							// the efficiency.
							PDC = UDC * Wechselrichter_geschlossene_Gleichungen * Teillastwirkungsgrad(UDC, InKennlinie.NewValue.GetY(UDC), this.P_DC_Nenn.Value, ETA_Mpp_100.Value, ETA_Mpp_20.Value);
							OutPDCTest.NewValue = PDC;
							OutSTCPower.NewValue = STCSum;
							this.loop++;
							retVal = SimulationStatus.Step;
						}
					}
					break;
				case 1:
					{
						// Pass 1 waits for the limit. When the limit equals PDC within 1e-6, the
						// pass-0 operating point and flags are kept. A NaN limit never passes that
						// test, so it always starts a new search.
						if (InPDCmaxACAbregelung.NewValueAvailable)
						{
							//zuweisen der berechneten Variablen Werte
							if (
							! (Math.Abs(InPDCmaxACAbregelung.NewValue - PDC) < 1e-6) //wenn sich die PDC-Max-Leistung geändert hat
							)
							{
								Leistungsoptimierer_Skalierung = 1.0;
								// As in step 0 the arrays are cloned, so optimizer scaling here
								// does not write into the input curve's currents.
								LinearInterpolation kennlinieTmp = new LinearInterpolation((double[])InKennlinie.NewValue.xWerte.Clone(), (double[])InKennlinie.NewValue.yWerte.Clone());

								if(Leistungsoptimierer.Value)
								{
									if(Double.IsNaN(InPDCmaxACAbregelung.NewValue))
									{
										Leistungsoptimierer_Skalierung = 1.0;
									}
									else
									{
										// Factor limit / PDC_MPP, never above 1; e.g. an 8 kW
										// limit against 10 kW gives 0.8.
										Leistungsoptimierer_Skalierung = Math.Min(1.0, InPDCmaxACAbregelung.NewValue / PDC_MPP);
									}
									for (int i = 0; i < kennlinieTmp.yWerte.Length; i++)
									{
										kennlinieTmp.yWerte[i] *= Leistungsoptimierer_Skalierung;
									}
								}
								// A zero limit switches the field off and counts as AC-side
								// clipping.
								if(Math.Abs(InPDCmaxACAbregelung.NewValue - 0) < 1e-6)
								{
									//Fall 0kW Einspeisung
									//Alles wird auf 0 gesetzt
									UDC = 0;
									Wechselrichter_geschlossene_Gleichungen = 0;
									ClippingByPac = true;
								}
								else
								{
									// The incoming limit replaces P_DC_max as the power cap, and
									// power clipping found here goes to ClippingByPac instead of
									// ClippingByP.
									double[] MpSpitzenkoord = GetMaximumPowerPoint(kennlinieTmp, stützstellenNummer, Uwr_min.Value, Uwr_max.Value, I_DC_max.Value, InPDCmaxACAbregelung.NewValue, ref ClippingByI, ref ClippingByPac);
									UDC = MpSpitzenkoord[0];
									Wechselrichter_geschlossene_Gleichungen = MpSpitzenkoord[1];
									// Negative results are handled like the zero limit.
									if(UDC < 0 || Wechselrichter_geschlossene_Gleichungen < 0)
									{
										UDC = 0;
										Wechselrichter_geschlossene_Gleichungen = 0;
										ClippingByPac = true;
									}
								}
								if(!Double.IsNaN(InPDCmaxACAbregelung.NewValue))
								{
									if(Leistungsoptimierer_Skalierung < 1.0)
									{
										ClippingByPac = true;
										ClippingByI = false;
									}
								}
							}

							//zuweisen der berechneten Ausgabewerte
							OutIFeld.NewValue = Wechselrichter_geschlossene_Gleichungen;
							OutPPoptimizerAbregelung.NewValue = Leistungsoptimierer_Skalierung;
							OutUDC.NewValue = UDC;

							// _IDC is the current after part-load efficiency; OutIFeld carries the
							// current before it.
							var _IDC = Wechselrichter_geschlossene_Gleichungen * Teillastwirkungsgrad(UDC, InKennlinie.NewValue.GetY(UDC), P_DC_Nenn.Value, ETA_Mpp_100.Value, ETA_Mpp_20.Value);
							OutIDC.NewValue = _IDC;

							//Einmal ClippingByP soll weiternutzbar bleiben, wenn später bei höherer Spannung in der Kurve eine stärkere Leistung
							//rauskommen würde -> true
							//doch wenn der String dann soweit abgeregelt wurde, dass die MPP-Suche
							//von ganz alleine in die Ur_max reingekommen ist, dann verliert
							//ClippingByP seine Bedeutung, weil dann nur noch Loss = ClippingByPAC interessant ist.-> false

							if (!Double.IsNaN(InPDCmaxACAbregelung.NewValue) && PDC > InPDCmaxACAbregelung.NewValue && ClippingByPac)
							{
								ClippingByP = false;
								ClippingByI = false;
							}

							// AC-side clipping counts only when neither current nor power clipping
							// is set.
							ClippingByPac &= !ClippingByI && !ClippingByP;
							bool keineAbregelung = !ClippingByI && !ClippingByP && !ClippingByPac;
							this.Ea.NewValue = UDC * Wechselrichter_geschlossene_Gleichungen;

							// AC-side clipping with PDC under 10 % of P_DC_Nenn goes to
							// EverlustAbregelungPdcStart instead. keineAbregelung was computed
							// before this, so EverlustAbregelungU does not get the shortfall too.
							bool wasClippedBy_LOnly = ClippingByPac && PDC < 0.1 * P_DC_Nenn.Value;
							if (wasClippedBy_LOnly)
							{
								ClippingByPac = false;
							}
							// Shortfall against the unscaled maximum; e.g. PDC_MPP 10 kW against
							// 400 V × 20 A = 8 kW gives 2 kW.
							double val = PDC_MPP - UDC * Wechselrichter_geschlossene_Gleichungen;
							this.EverlustAbregelungPdcStart.NewValue = wasClippedBy_LOnly ? val : 0.0;
							this.EverlustAbregelungU.NewValue = keineAbregelung ? val : 0.0;
							this.EverlustAbregelungI.NewValue = ClippingByI ? val : 0.0;
							this.EverlustAbregelungP.NewValue = ClippingByP ? val : 0.0;
							this.EverlustAbregelungPAC.NewValue = ClippingByPac ? val : 0.0;
							this.Eb.NewValue = UDC * _IDC;
							// Back to pass 0 for the next time step.
							this.loop = 0;
							retVal = SimulationStatus.Success;
						}
					}
					break;
			}
			
			return retVal;
		}
	}
}

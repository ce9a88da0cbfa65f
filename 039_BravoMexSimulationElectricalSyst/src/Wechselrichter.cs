/*
 * Models one or more identical inverters as a simulation component that turns DC voltage and
 * current into AC current, voltage, energy and loss outputs. Initialise adjusts the efficiency
 * curve, builds its interpolation and sets the AC power limit, so it must run before any time
 * step. Each time step takes two passes chosen by the loop counter: the first uses a trial DC
 * power and the STC power to report how much DC power the AC limit allows, and the second uses
 * actual DC voltage, current, grid voltage and sun angle to compute AC outputs and losses. A pass
 * returns Postponed until all of its inputs have new values.
 */
using System;
using BravoMex.Simulation;
using BravoMex.Simulation.Math;
using BravoMex.Simulation.MathHelpers;
using System.Linq;

namespace BravoMex.Simulation.ElectricalSystems
{
	public class Wechselrichter : Component
	{
		#region Parameters

		public Parameter<int> AnzahlWR;

		public Parameter<double> P_DC_Nenn;
		public Parameter<double> P_DC_Start;
		public Parameter<double> P_StandBy;
		public Parameter<double> P_Nacht;

		public Parameter<double> RkabelAC;
		public Parameter<double> Ver_KabelGesamt;
		public Parameter<double> AnzahlPhasen;
		public Parameter<double> AnzahlPhasenNetz;

		public Parameter<double> S_AC_max;
		public Parameter<double> P_AC_max;
		public Parameter<double> CosPhi;
		public Parameter<double> U_DC_Nenn;

		public Parameter<double> AbweichungNennwirkungsgrad;

		public ParameterArray<double> EfficiencyCurve_X;
		public ParameterArray<double> EfficiencyCurve_Y;

		public Parameter<double> AbregelungsFaktor;

		#endregion

		#region States

		/// <summary>
		/// Efficiency lookup over relative DC power, built in Initialise from the curve arrays; it
		/// stays null until Initialise has run.
		/// </summary>
		private LinearInterpolation linearInterpolation;
		/// <summary>
		/// AC active power limit, set in Initialise and lowered in each first pass to the STC power
		/// times AbregelungsFaktor when that is smaller, so it never rises again until Initialise
		/// runs.
		/// </summary>
		private double pACmax;
		/// <summary>
		/// Trial DC power times static efficiency; it is written and read only within the first
		/// pass.
		/// </summary>
		private double pDCmaxWandler;

		#endregion

		#region Input Ports

		public Port<double> InIDC;
		public Port<double> InUDC;
		public Port<double> InUNetz;

		public Port<double> InPDCTest;

		public Port<double> hoehenWinkelSonneIn;
		public Port<double> InSTCPower;

		#endregion

		#region Output Ports

		public Port<double> OutUAC;
		public Port<double> OutIAC;

		public Port<double> OutPDCmaxACAbregelung;
		public Port<double> OutPDCminAbregelung;

		public Port<double> Ea;
		public Port<double> Eb;
		public Port<double> EverlustACKabel;
		public Port<double> EverlustEtaAnpassung;

		public Port<int> OutAnzahlWR;
		public Port<double> OutPDcStart;
		public Port<double> OutEMitAnzahlWR;

		#endregion

		#region State Variables

		/// <summary>
		/// EtaUmwandlung0 records the efficiency at the trial power, and EtaUmwandlung1 records it
		/// at the actual DC power.
		/// </summary>
		public StateVariable<double> EtaUmwandlung0;
		public StateVariable<double> EtaUmwandlung1;

		#endregion

		#region Constructors

		public Wechselrichter(string name, SimulationInfo info)
			: base(name, info)
		{
			InUDC = new Port<double>(this, "inPUDC", info, Contexts.Voltage, PortClassification.Input);
			InIDC = new Port<double>(this, "inPIDC", info, Contexts.Current, PortClassification.Input);

			InPDCTest = new Port<double>(this, "inPDCTest", info, Contexts.Power, PortClassification.Input);
			InUNetz = new Port<double>(this, "inUNetz", info, Contexts.Voltage, PortClassification.Input);

			hoehenWinkelSonneIn = new Port<double>(this, "hoehenWinkelSonneIn", info, Contexts.Angle, PortClassification.Input);
			InSTCPower = new Port<double>(this, "inSTCPower", info, Contexts.Power, PortClassification.Input);

			OutUAC = new Port<double>(this, "OutUAC", info, Contexts.Voltage, PortClassification.Output);
			OutIAC = new Port<double>(this, "OutIAC", info, Contexts.Current, PortClassification.Output);

			OutPDCmaxACAbregelung = new Port<double>(this, "OutPDCmaxACAbregelung", info, Contexts.Power, PortClassification.Output);
			OutPDCminAbregelung = new Port<double>(this, "OutPDCminAbregelung", info, Contexts.Power, PortClassification.Output);

			Ea = new Port<double>(this, "Ea", info, Contexts.Power, PortClassification.Output);
			Eb = new Port<double>(this, "Eb", info, Contexts.Power, PortClassification.Output);
			EverlustACKabel = new Port<double>(this, "EverlustACKabel", info, Contexts.Power, PortClassification.Output);
			EverlustEtaAnpassung = new Port<double>(this, "EverlustEtaAnpassung", info, Contexts.Power, PortClassification.Output);

			OutAnzahlWR = new Port<int>(this, "OutAnzahlWR", info, Contexts.NumberOf, PortClassification.Output);
			OutPDcStart = new Port<double>(this, "OutPDcStart", info, Contexts.Power, PortClassification.Output);
			OutEMitAnzahlWR = new Port<double>(this, "OutEMitAnzahlWR", info, Contexts.Power, PortClassification.Output);

			AnzahlWR = new Parameter<int>(this, "AnzahlWR", Contexts.NumberOf);
			RkabelAC = new Parameter<double>(this, "RkabelAC", Contexts.Resistance);
			Ver_KabelGesamt = new Parameter<double>(this, "Ver_KabelGesamt", Contexts.Factor0To1);
			AnzahlPhasen = new Parameter<double>(this, "AnzahlPhasen", Contexts.NumberOf);
			AnzahlPhasenNetz = new Parameter<double>(this, "AnzahlPhasenNetz", Contexts.NumberOf);

			EfficiencyCurve_X = new ParameterArray<double>(this, "EfficiencyCurve_X", Contexts.Factor0To1);
			EfficiencyCurve_Y = new ParameterArray<double>(this, "EfficiencyCurve_Y", Contexts.Factor0To1);

			P_DC_Nenn = new Parameter<double>(this, "P_DC_Nenn", Contexts.Power);
			P_DC_Start = new Parameter<double>(this, "P_DC_Start", Contexts.Power);
			P_StandBy = new Parameter<double>(this, "P_StandBy", Contexts.Power);
			P_Nacht = new Parameter<double>(this, "P_Nacht", Contexts.Power);
			AbweichungNennwirkungsgrad = new Parameter<double>(this, "AbweichungNennwirkungsgrad", Contexts.Factor0To1);

			U_DC_Nenn = new Parameter<double>(this, "U_DC_Nenn", Contexts.Voltage);
			S_AC_max = new Parameter<double>(this, "S_AC_max", Contexts.Power);
			P_AC_max = new Parameter<double>(this, "P_AC_max", Contexts.Power);
			CosPhi = new Parameter<double>(this, "CosPhi", Contexts.Factor0To1);

			AbregelungsFaktor = new Parameter<double>(this, "AbregelungsFaktor", Contexts.Factor0To1);

			EtaUmwandlung0 = new StateVariable<double>(this, "EtaUmwandlung0", info, Contexts.Factor0To1);
			EtaUmwandlung1 = new StateVariable<double>(this, "EtaUmwandlung1", info, Contexts.Factor0To1);

		}
		#endregion

		#region Step Functions

		/// <summary>
		/// With current within 1e-6 of zero, returns the negated night consumption when the sun
		/// angle is below the fixed threshold, otherwise the negated standby consumption. With
		/// current flowing it returns uDC·iDC·eta·faktor, so 600 V, 8 A, eta 0.96 and faktor 0.99
		/// give about 4562 W.
		/// </summary>
		double CalculateDauerBetrieb(double uDC, double iDC, double eta, double faktor, double pNacht, double pStandBy, double hoehenWinkelSonne)
		{
			double ret;

			if (System.Math.Abs(iDC - 0.0) < 1e-6)
			{
				if (hoehenWinkelSonne < -0.174532925)
				{
					ret = -pNacht;
				}
				else
				{
					ret = -pStandBy;
				}
			}
			else
			{
				ret = uDC * iDC * eta * faktor;
			}
			return ret;
		}

		/// <summary>
		/// Load as a fraction of rated power, for example 500 W of 5000 W gives 0.1.
		/// </summary>
		double CalculateRelativeLeistung(double p, double pNenn)
		{
			return p / pNenn;
		}

		/// <summary>
		/// Below the first curve X it returns 0, which later marks power that is not converted.
		/// Above 1 it holds the last Y, and otherwise it interpolates.
		/// </summary>
		double GetEtaStatisch(double rel, LinearInterpolation interpolation)
		{
			if (rel < interpolation.xWerte[0])
			{
				return 0;
			}
			else if (rel > 1)
			{
				return interpolation.yWerte[interpolation.yWerte.GetUpperBound(0)];
			}
			else
			{
				return interpolation.GetY(rel);
			}
		}

		/// <summary>
		/// Efficiency factor falls linearly with the voltage distance from nominal: 600 V against
		/// 700 V with a = 0.01 gives 1 − 1/100 = 0.99.
		/// </summary>
		double CalculatePverlMOSFET_aPV_kf(double uDC, double uDCNenn, double a)
		{
			return 1 - System.Math.Abs((uDC - uDCNenn) * a) / 100;
		}

		double CalculateIACaus(double pac, double uac, double rkabel, double kNetzKabel)
		{
			double ret;
			// With a cable resistance and no loss fraction, this solves R·i² + U·i = P for the
			// current. For U = 230, R = 0.5 and P = 1000, the roots are −230 ± 234.31, so the
			// larger root, 4.31 A, is used.
			if (rkabel > 0 && kNetzKabel.Equals(0.0))
			{
				double pac_halbe = uac / (2 * rkabel);
				double pac_quad = -pac / rkabel;
				double i1 = -pac_halbe + System.Math.Sqrt(pac_halbe * pac_halbe - pac_quad);
				double i2 = -pac_halbe - System.Math.Sqrt(pac_halbe * pac_halbe - pac_quad);
				ret = System.Math.Max(i1, i2);
			}
			else
			{
				// Here the loss fraction scales the current. Positive power shrinks it (1000 W,
				// 230 V, k 0.02 gives 4.26 A), while negative power, which is consumption, grows
				// it by dividing.
				double c = pac / uac;
				if (pac < 0)
				{
					ret = c / (1 - kNetzKabel);
				}
				else
				{
					ret = c * (1 - kNetzKabel);
				}
			}
			return ret;
		}
		/// <summary>
		/// For kt between 0.5 and 0.9 exclusive, s = 1 − (1 − kt²)/2.4, so kt 0.7 gives 0.7875.
		/// Outside that range s is 1.
		/// </summary>
		public double GetLeistungsaufteilung(double kt)
		{
			double s = 1.0;
			if (kt < 0.9 && kt > 0.5)
			{
				s = 1.0 - (1.0 - (kt * kt)) / 2.4;
			}
			return s;
		}
		/// <summary>
		/// With s 0.7875 and p 1000, p1 is about 1269.8. GetP2FromP1 then gives about 730.2, so p1
		/// and p2 always average to p.
		/// </summary>
		public double GetP1FromLeistungsaufteilung(double s, double p)
		{
			return p / s;
		}
		public double GetP2FromP1(double p1, double p)
		{
			return (2 * p) - p1;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// The loop field selects the pass. Any value other than 0 or 1 only postpones.
		/// </summary>
		protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			bool logSa;
			switch (loop)
			{
				case 0:
					// Once written in this step, these outputs are not rewritten when the pass is
					// re-entered after a postponement.
					if (!OutAnzahlWR.NewValueAvailable)
					{
						OutAnzahlWR.NewValue = AnzahlWR.Value;
						OutPDcStart.NewValue = P_DC_Start.Value;
					}
					if (!(InPDCTest.NewValueAvailable && InSTCPower.NewValueAvailable))
						return SimulationStatus.Postponed;

					pACmax = System.Math.Min(pACmax, (InSTCPower.NewValue * AbregelungsFaktor.Value));

					double relativeDCLeistung = CalculateRelativeLeistung(InPDCTest.NewValue, P_DC_Nenn.Value);
					double etaStat = GetEtaStatisch(relativeDCLeistung, linearInterpolation);
					// Positive trial power with zero efficiency means the load is below the curve
					// start, so the whole trial power is reported as not converted.
					logSa = InPDCTest.NewValue > 0 && System.Math.Abs(etaStat - 0.0) < 1e-6;
					double pa = logSa ? InPDCTest.NewValue : 0;

					OutPDCminAbregelung.NewValue = pa;

					EtaUmwandlung0.Value = etaStat;

					pDCmaxWandler = InPDCTest.NewValue * etaStat;
					// DC power whose AC output fits the limit. A trial power of 5000 W at eta 0.96
					// gives 4800 W AC, and with a 4600 W limit this yields 4600/0.96 ≈ 4791.7 W. A
					// zero efficiency yields 0 instead of dividing.
					double pdc_akt = etaStat > 0 ? (System.Math.Min(pDCmaxWandler, pACmax) / etaStat) : 0;

					OutPDCmaxACAbregelung.NewValue = pdc_akt;
					// The next call then runs the second pass.
					loop++;
					return SimulationStatus.Partial_Step_Completed;

				case 1:
					if (!(InUDC.NewValueAvailable &&
						InIDC.NewValueAvailable &&
						InUNetz.NewValueAvailable &&
						hoehenWinkelSonneIn.NewValueAvailable))
						return SimulationStatus.Postponed;

					double uDC = InUDC.NewValue;
					double iDC = InIDC.NewValue;
					double ipUpI = uDC * iDC;
					double relDCLeistung = CalculateRelativeLeistung(ipUpI, P_DC_Nenn.Value);

					double eta = GetEtaStatisch(relDCLeistung, linearInterpolation);

					EtaUmwandlung1.Value = eta;

					double relUDC = CalculatePverlMOSFET_aPV_kf(uDC, U_DC_Nenn.Value, AbweichungNennwirkungsgrad.Value);
					// The uncorrected power uses factor 1. Its difference from the
					// voltage-corrected power is reported as EverlustEtaAnpassung.
					double pDC_Pn = CalculateDauerBetrieb(uDC, iDC, eta, 1, P_Nacht.Value, P_StandBy.Value, hoehenWinkelSonneIn.NewValue);
					double pDC = CalculateDauerBetrieb(uDC, iDC, eta, relUDC, P_Nacht.Value, P_StandBy.Value, hoehenWinkelSonneIn.NewValue);

					// Splits the power evenly across phases, solves the current for one phase and
					// scales it back by the phase count.
					double iAC = CalculateIACaus(pDC / AnzahlPhasen.Value, InUNetz.NewValue, RkabelAC.Value, Ver_KabelGesamt.Value) * AnzahlPhasen.Value;
					// Without current, the AC voltage falls back to the grid voltage instead of
					// dividing by zero.
					double uAC = iAC.Equals(0.0) ? InUNetz.NewValue : pDC / iAC;

					OutUAC.NewValue = uAC;
					// Current is multiplied by the inverter count, while voltage stays per
					// inverter.
					OutIAC.NewValue = iAC * AnzahlWR.Value;

					double ipUni = iAC;
					double ea = ipUpI;
					Ea.NewValue = ea;
					EverlustEtaAnpassung.NewValue = pDC_Pn - pDC;

					// Conductor factor: 3 for a multi-phase grid, otherwise 2.
					int ee = AnzahlPhasenNetz.Value > 1 ? 3 : 2;
					double everlustKabel = 0.0;
					if (RkabelAC.Value > 0)
					{
						double ipKorUKabelAbs = ipUni / AnzahlPhasen.Value;
						// I²R loss per phase, scaled by the ratio of inverter phases to grid
						// phases. For example, 10 A on one phase, 0.5 Ω, factor 2 and one grid
						// phase give 100 W.
						everlustKabel = (ipKorUKabelAbs * ipKorUKabelAbs) * RkabelAC.Value * ee * AnzahlPhasen.Value / AnzahlPhasenNetz.Value;
					}
					// A positive loss fraction replaces the resistance result with current times
					// the voltage rise over the grid.
					if (Ver_KabelGesamt.Value > 0)
					{
						everlustKabel = iAC * (uAC - InUNetz.NewValue);
					}
					EverlustACKabel.NewValue = everlustKabel;

					// Ergebnisausgabe
					double eb = pDC;
					Eb.NewValue = eb;
					OutEMitAnzahlWR.NewValue = eb * AnzahlWR.Value;
					// Resetting the counter makes the next time step start again at the first
					// pass.
					loop = 0;
					return SimulationStatus.Step_Completed;
				default: return SimulationStatus.Postponed;
			}
		}

		protected override void Initialise()
		{
			base.Initialise();

			// Without a positive rated power the curve is left unchanged.
			if (P_DC_Nenn.Value > 0)
			{
				double start = P_DC_Start.Value / P_DC_Nenn.Value;
				// Moves the first curve point to the start ratio. Its efficiency is read off the
				// first segment at that ratio. This needs at least two points with distinct X[0]
				// and X[1], and it overwrites the parameter arrays.
				double wert = ((EfficiencyCurve_Y[1] - EfficiencyCurve_Y[0]) / (EfficiencyCurve_X[1] - EfficiencyCurve_X[0])) * (start - EfficiencyCurve_X[0]) + EfficiencyCurve_Y[0];
				EfficiencyCurve_X.Value[0] = start;
				EfficiencyCurve_Y.Value[0] = wert;
			}

			linearInterpolation = new LinearInterpolation(EfficiencyCurve_X.Value, EfficiencyCurve_Y.Value);
			// Apparent power times power factor, capped by P_AC_max when that is set. For example,
			// 5000 VA at 0.95 gives 4750 W, and a 4600 W cap lowers it to 4600 W.
			pACmax = S_AC_max.Value * CosPhi.Value;
			if (P_AC_max.Value > 0.0)
			{
				pACmax = System.Math.Min(P_AC_max.Value, pACmax);
			}
		}

		#endregion
	}
}

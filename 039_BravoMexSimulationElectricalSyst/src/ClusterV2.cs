/*
 * Simulates a battery cluster that converts between a cluster-side current setpoint and
 * battery-side power, using a load-dependent efficiency curve, the charge-strategy logic in
 * Ladestrategien and SOC-based protection stages. Each time step takes two calls of
 * SimulateTimeStep, driven by the loop counter. Call 0 reads the setpoint and cluster voltage,
 * picks the charge or discharge path and publishes the battery power request. Call 1 reads the
 * battery's resulting power and SOC back to report the actual cluster current and the conversion
 * losses. The discharge path goes through SetSpeicherSchonen and then SetWRBetrieb, which applies
 * a timed overload window; the charge path goes through GetIbattListe, and Initialise must run
 * first to build the curve, the two SOC_Steuerung stages and the LadestrategieParameter object.
 */
using System;
using BravoMex.Simulation;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems
{
	public class ClusterV2 : Component
	{
		#region Parameters

		/// <summary>
		/// Y values of the efficiency curve; lookups use X as the load fraction, that is, current
		/// per unit divided by AnzahlWR and Imax.
		/// </summary>
		public ParameterArray<double> EfficiencyCurve_Y;
		public ParameterArray<double> EfficiencyCurve_X;
		/// <summary>
		/// Cluster power drawn in protection stages 1 and 2 (P_StandBy) and with no protection
		/// stage active (P_OhneLast); SetSpeicherSchonen divides them by the cluster voltage to get
		/// a current.
		/// </summary>
		public Parameter<double> P_StandBy;
		public Parameter<double> P_OhneLast;
		/// <summary>
		/// Must not be zero, since every load fraction and every per-unit current divides by it.
		/// </summary>
		public Parameter<double> AnzahlWR;
		/// <summary>
		/// Imax is the continuous per-unit limit and Imax30 the limit allowed during the first 30
		/// minutes of an overload; Erholungszeit is in minutes and extends the period capped at
		/// Imax after those 30 minutes.
		/// </summary>
		public Parameter<double> Imax;
		public Parameter<double> Imax30;
		public Parameter<double> Erholungszeit;
		/// <summary>
		/// Time pairs for the two SOC_Steuerung stages; Initialise accepts each pair in either
		/// order.
		/// </summary>
		public Parameter<Int32> T1Stufe1;
		public Parameter<Int32> T2Stufe1;
		public Parameter<Int32> T1Stufe2;
		public Parameter<Int32> T2Stufe2;
		/// <summary>
		/// SOCStufe1 and SOCStufe2 are the base thresholds handed to the stages; at or below
		/// SOCStufe3 the cluster delivers no current at all.
		/// </summary>
		public Parameter<double> SOCStufe1;
		public Parameter<double> SOCStufe2;
		public Parameter<double> SOCStufe3;
		/// <summary>
		/// When true, a maintenance charge reported on OutLoadStrategy sends even a non-negative
		/// setpoint to the charging path.
		/// </summary>
		public Parameter<bool> GeneratorVorhanden;
		/// <summary>
		/// KpBatterie and ILadeMax feed Ladestrategien.GetLadeStrom; ILadeMax is also the per-unit
		/// cap on battery current in both directions.
		/// </summary>
		public Parameter<double> KpBatterie;
		public Parameter<double> ILadeMax;
		/// <summary>
		/// The strategy logic reads these through LadestrategieParameter, which copies them once in
		/// Initialise.
		/// </summary>
		public Parameter<double> ZyklusFull;
		public Parameter<double> ZyklusEqual;
		public Parameter<double> TLadeBoost;
		public Parameter<double> TLadeFull;
		public Parameter<double> TLadeEqual;
		public Parameter<double> SOCMin;
		public Parameter<double> SOCFloatStart;
		public Parameter<double> SOCBoostStart;
		public Parameter<double> SOCBoostEnd;
		public Parameter<double> SOCFullEnd;
		public Parameter<double> SOCEqualEnd;

		#endregion

		#region Privat Variabeln

		/// <summary>
		/// Every conversion between cluster power and battery power goes through this curve.
		/// </summary>
		private LinearInterpolation wirkungsgradKurve;
		/// <summary>
		/// Queried by SetSpeicherSchonen, with stufe2 checked before stufe1.
		/// </summary>
		private SOC_Steuerung stufe1;
		private SOC_Steuerung stufe2;

		#endregion

		#region State Variablen

		/// <summary>
		/// Stufe2LastCheck holds the time of the last two-hourly check in stage mode
		/// Netztrennen_30Min_Zwangsladen; UeberlastTrigger holds the time the current overload
		/// window started.
		/// </summary>
		public StateVariable<Double> Stufe2LastCheck;
		public StateVariable<Double> UeberlastTrigger;

		/// <summary>
		/// Both are carried from call 0 to call 1 of a time step: the setpoint read in call 0 and
		/// the efficiency at the load chosen there.
		/// </summary>
		private double iClusterSoll;
		private double wirkungsgradWR;

		/// <summary>
		/// Stored as Int32 casts of ModusLaderegelung, ModusBattWRBetrieb and
		/// ModusBattschonbetrieb, although SetSpeicherSchonen writes Battschonbetrieb as the plain
		/// numbers 0 to 3.
		/// </summary>
		public StateVariable<Int32> ladestrategie;
		public StateVariable<Int32> BattWRBetrieb;
		public StateVariable<Int32> Battschonbetrieb;
		/// <summary>
		/// Last SOC reported by the battery in call 1; call 0 of the next step uses it.
		/// </summary>
		public StateVariable<Double> SOC;

		#endregion

		#region Referenz - Variablen

		/// <summary>
		/// Persisted copies of the Sv_ fields in LadestrategieParameter, kept in step by the two
		/// REBUILD methods.
		/// </summary>
		public StateVariable<Double> SummeLadeZeit;
		public StateVariable<Double> SOCBeiSpannungsLadeEnde;
		public StateVariable<Double> FullEnde;
		public StateVariable<Double> EqualizingEnde;
		public StateVariable<Double> KumulierteEntladungbeiFloat;
		/// <summary>
		/// True after a step in normal operation took the discharge path; the next step reads it as
		/// warEntladen to detect a switch away from charging.
		/// </summary>
		public StateVariable<bool> SwitchedToEntladen;
		public StateVariable<bool> EntladungNachU0UnterbrechungMehrAls1Prozent;
		/// <summary>
		/// Cleared at the start of every call 0 and set by SetSpeicherSchonen while the SOCStufe3
		/// shutdown is active.
		/// </summary>
		public StateVariable<String> Meldungen;

		#endregion

		#region Logger

		public NoticeStateVariable LadestrategieLogger;

		#endregion

		#region Ports

		/// <summary>
		/// Inputs come from the cluster side (setpoint, voltage) and from the battery (voltage,
		/// SOC, power, maximum power); outputs are the battery power request, actual cluster
		/// current, SOC, strategy and losses.
		/// </summary>
		public AveragePort OutPbatt;
		public Port<double> InUbatt;
		public AveragePort InIcluster_soll;
		public AveragePort OutIcluster_ist;
		public Port<double> OutSOC;
		public Port<double> InSOC;
		public Port<double> InUcluster;
		public Port<Int32> OutLoadStrategy;
		public AveragePort InPBat;
		public AveragePort InPMaxBat;
		public SumPort E_BatterieVerluste;

		#endregion

		/// <summary>
		/// Passed into every Ladestrategien call; its Sv_ fields survive across calls only through
		/// the state variables.
		/// </summary>
		private LadestrategieParameter LadestrategieParameter;

		#region Constructor

		/// <summary>
		/// Only creates ports, state variables and parameters; their values are first read in
		/// Initialise.
		/// </summary>
		public ClusterV2(string name, SimulationInfo info) : base(name, info)
		{
			#region Ports

			InUbatt = new Port<double>(this, "InUbatt", info, Contexts.Voltage, PortClassification.Input);
			InIcluster_soll = new AveragePort(this, "InIcluster_soll", info, Contexts.Current, PortClassification.Input);
			InSOC = new Port<double>(this, "InSOC", info, Contexts.SOC, PortClassification.Input);
			InUcluster = new Port<double>(this, "InUcluster", info, Contexts.Voltage, PortClassification.Input);
			InPBat = new AveragePort(this, "InPBat", info, Contexts.Power, PortClassification.Input);
			InPMaxBat = new AveragePort(this, "InPMaxBat", info, Contexts.Power, PortClassification.Input);

			OutPbatt = new AveragePort(this, "OutPbatt", info, Contexts.Power, PortClassification.Output);
			OutIcluster_ist = new AveragePort(this, "OutIcluster_ist", info, Contexts.Current, PortClassification.Output);
			OutSOC = new Port<double>(this, "OutSOC", info, Contexts.SOC, PortClassification.Output);
			OutLoadStrategy = new Port<Int32>(this, "OutLoadStrategy", info, Contexts.YesNo, PortClassification.Output);
			E_BatterieVerluste = new SumPort(this, "E_BatterieVerluste", info, Contexts.Energy, PortClassification.Output);

			#endregion

			#region States

			ladestrategie = new StateVariable<Int32>(this, "ladestrategie", info);
			BattWRBetrieb = new StateVariable<Int32>(this, "BattWRBetrieb", info);
			Battschonbetrieb = new StateVariable<Int32>(this, "Battschonbetrieb", info);
			Meldungen = new StateVariable<string>(this, "Meldungen", info);
			LadestrategieLogger = new NoticeStateVariable(this, "LadestrategieLogger", info, Contexts.Notice);

			#endregion

			#region Variabeln

			SOC = new StateVariable<Double>(this, "SOC", info);
			UeberlastTrigger = new StateVariable<double>(this, "UeberlastTrigger", info);
			Stufe2LastCheck = new StateVariable<double>(this, "Stufe2LastCheck", info);
			SummeLadeZeit = new StateVariable<double>(this, "SummeLadeZeit", info);
			SOCBeiSpannungsLadeEnde = new StateVariable<double>(this, "SOCBeiSpannungsLadeEnde", info);
			FullEnde = new StateVariable<double>(this, "FullEnde", info);
			EqualizingEnde = new StateVariable<double>(this, "EqualizingEnde", info);
			KumulierteEntladungbeiFloat = new StateVariable<double>(this, "KumulierteEntladungbeiFloat", info);
			SwitchedToEntladen = new StateVariable<bool>(this, "SwitchedToEntladen", info);
			EntladungNachU0UnterbrechungMehrAls1Prozent = new StateVariable<bool>(this, "EntladungNachU0UnterbrechungMehrAls1Prozent", info);

			#endregion

			#region Parameters

			EfficiencyCurve_Y = new ParameterArray<double>(this, "EffCurve_Y", Contexts.Factor0To1);
			EfficiencyCurve_X = new ParameterArray<double>(this, "EffCurve_X", Contexts.Factor0To1);

			AnzahlWR = new Parameter<double>(this, "AnzahlWR", Contexts.NumberOf);
			Imax = new Parameter<double>(this, "Imax", Contexts.Current);
			Imax30 = new Parameter<double>(this, "Imax30", Contexts.Current);
			Erholungszeit = new Parameter<double>(this, "Erholungszeit", Contexts.MinuteTime);
			P_StandBy = new Parameter<double>(this, "P_StandBy", Contexts.Power);
			P_OhneLast = new Parameter<double>(this, "P_OhneLast", Contexts.Power);
			T1Stufe1 = new Parameter<Int32>(this, "T1Stufe1", Contexts.Time);
			T2Stufe1 = new Parameter<Int32>(this, "T2Stufe1", Contexts.Time);
			T1Stufe2 = new Parameter<Int32>(this, "T1Stufe2", Contexts.Time);
			T2Stufe2 = new Parameter<Int32>(this, "T2Stufe2", Contexts.Time);
			SOCStufe1 = new Parameter<double>(this, "SOCStufe1", Contexts.Factor0To1);
			SOCStufe2 = new Parameter<double>(this, "SOCStufe2", Contexts.Factor0To1);
			SOCStufe3 = new Parameter<double>(this, "SOCStufe3", Contexts.Factor0To1);
			GeneratorVorhanden = new Parameter<bool>(this, "GeneratorVorhanden", Contexts.YesNoDefaultYes);
			ILadeMax = new Parameter<double>(this, "ILadeMax", Contexts.Current);
			ZyklusFull = new Parameter<double>(this, "ZyklusFull", Contexts.DayTime);
			ZyklusEqual = new Parameter<double>(this, "ZyklusEqual", Contexts.DayTime);
			TLadeBoost = new Parameter<double>(this, "TLadeBoost", Contexts.Time);
			TLadeFull = new Parameter<double>(this, "TLadeFull", Contexts.Time);
			TLadeEqual = new Parameter<double>(this, "TLadeEqual", Contexts.Time);
			SOCMin = new Parameter<double>(this, "SOCMin", Contexts.SOC);
			SOCFloatStart = new Parameter<double>(this, "SOCFloatStart", Contexts.SOC);
			SOCBoostStart = new Parameter<double>(this, "SOCBoostStart", Contexts.SOC);
			SOCBoostEnd = new Parameter<double>(this, "SOCBoostEnd", Contexts.SOC);
			SOCFullEnd = new Parameter<double>(this, "SOCFullEnd", Contexts.SOC);
			SOCEqualEnd = new Parameter<double>(this, "SOCEqualEnd", Contexts.SOC);
			KpBatterie = new Parameter<double>(this, "KpBatterie");

			#endregion
		}

		#endregion

		#region Initialise

		protected override void Initialise()
		{
			base.Initialise();

			// A curve starting at (0, 0) would give zero efficiency at zero load, and several
			// places divide by the looked-up efficiency; raising the first Y to 0.1 avoids that.
			if (EfficiencyCurve_X.Value[0] <= 0 && EfficiencyCurve_Y.Value[0] <= 0)
				EfficiencyCurve_Y.Value[0] = 0.1;

			wirkungsgradKurve = new LinearInterpolation(EfficiencyCurve_X.Value, EfficiencyCurve_Y.Value);

			// Every run starts in Unterbrochenes_Laden_mit_BoostUndFull, with no overload and no
			// protection stage, and takes SOC from OutSOC's previous value.
			ladestrategie.Value = (Int32)ModusLaderegelung.Unterbrochenes_Laden_mit_BoostUndFull;
			BattWRBetrieb.Value = (Int32)ModusBattWRBetrieb.Keine_Ueberlast;
			Battschonbetrieb.Value = (Int32)ModusBattschonbetrieb.Kein_Schonbetrieb;
			SOC.Value = OutSOC.OldValue;

			// Times and threshold pairs are swapped together, so the first two arguments are
			// always ascending; the pair (stage SOC + 0.05, stage SOC) comes first when T1 <= T2
			// and second otherwise.
			if (T1Stufe1.Value > T2Stufe1.Value)
				stufe1 = new SOC_Steuerung(T2Stufe1.Value, T1Stufe1.Value, 0.05, 0, SOCStufe1.Value + 0.05, SOCStufe1.Value, info);
			else
				stufe1 = new SOC_Steuerung(T1Stufe1.Value, T2Stufe1.Value, SOCStufe1.Value + 0.05, SOCStufe1.Value, 0.05, 0, info);

			if (T1Stufe2.Value > T2Stufe2.Value)
				stufe2 = new SOC_Steuerung(T2Stufe2.Value, T1Stufe2.Value, 0.05, 0, SOCStufe2.Value + 0.05, SOCStufe2.Value, info);
			else
				stufe2 = new SOC_Steuerung(T1Stufe2.Value, T2Stufe2.Value, SOCStufe2.Value + 0.05, SOCStufe2.Value, 0.05, 0, info);


			// The Sv_ fields are left out here because REBUILD_LADESTRATEGIEPARAMETER fills them
			// from the state variables before each step.
			LadestrategieParameter = new LadestrategieParameter()
			{
				ZyklusFull = ZyklusFull.Value,
				ZyklusEqual = ZyklusEqual.Value,
				TLadeBoost = TLadeBoost.Value,
				TLadeFull = TLadeFull.Value,
				TLadeEqual = TLadeEqual.Value,
				SOCMin = SOCMin.Value,
				SOCFloatStart = SOCFloatStart.Value,
				SOCBoostStart = SOCBoostStart.Value,
				SOCBoostEnd = SOCBoostEnd.Value,
				SOCFullEnd = SOCFullEnd.Value,
				SOCEqualEnd = SOCEqualEnd.Value
			};
		}

		#endregion

		#region Solver

		/// <summary>
		/// Charging path: turns setpoint i into cluster current i2 and battery current eff1, both
		/// negative while charging. Example with AnzahlWR 2, Imax 50, uCluster 230, uBatt 48 and i
		/// = -20: cluster power -4600 W, load fraction -0.2, and if the curve gives 0.9 at 0.2,
		/// battery power -4140 W and battery current -86.25 A. The return value is the current
		/// before clamping; SimulateTimeStep uses only the out values.
		/// </summary>
		internal double GetIbattListe(double i, out double i2, out double eff1, double uBatt, double uCluster)
		{
			double item;

			double ICHamVCluster = i * uCluster;
			// The uCluster factors cancel, so this equals i / AnzahlWR / Imax.
			double ICHamVBatt = ICHamVCluster / AnzahlWR.Value / (Imax.Value * uCluster);
			double PLadungAblitterung = ICHamVCluster * wirkungsgradKurve.GetY(Math.Abs(ICHamVBatt));
			double IBatt = PLadungAblitterung / uBatt;

			// In this mode the setpoint passes through unchanged apart from the efficiency
			// conversion.
			if (ladestrategie.Value == (Int32)ModusLaderegelung.Unterbrochenes_Laden_mit_BoostUndFull)
			{
				item = IBatt;
				eff1 = item;
				i2 = i;
			}
			else
			{
				// Charging time accumulates for every strategy except Float.
				if (ladestrategie.Value != (Int32)ModusLaderegelung.Float)
					this.LadestrategieParameter.Sv_SummeLadeZeit += info.StepSize;

				// The strategy dictates the battery current; the cluster current is derived
				// backwards by dividing by the efficiency, because the cluster must also supply
				// the losses.
				item = Ladestrategien.GetLadeStrom((ModusLaderegelung)this.ladestrategie.Value, this.ILadeMax.Value, this.KpBatterie.Value, this.OutSOC.OldValue, this.LadestrategieParameter, info.StepSize);
				eff1 = item;
				PLadungAblitterung = eff1 * uBatt;
				ICHamVBatt = PLadungAblitterung / AnzahlWR.Value / (Imax.Value * uCluster);
				ICHamVCluster = PLadungAblitterung * (1 / wirkungsgradKurve.GetY(Math.Abs(ICHamVBatt)));
				i2 = ICHamVCluster / uCluster;
			}

			// A positive cluster current would mean discharging, which this path never delivers,
			// so both results drop to zero.
			if (i2 > 0)
			{
				i2 = 0;
				eff1 = 0;
			}
			else if (i < 0)
			{
				// The strategy may not draw more charging current than the setpoint offers; for
				// example, i2 = -30 with i = -20 is cut to -20 and eff1 is recomputed.
				if (-i2 > -i)
					i2 = i;

				ICHamVBatt = i2 / AnzahlWR.Value / Imax.Value;
				ICHamVCluster = i2 * uCluster;
				PLadungAblitterung = ICHamVCluster * wirkungsgradKurve.GetY(Math.Abs(ICHamVBatt));
				eff1 = PLadungAblitterung / uBatt;
			}

			// Caps charging at ILadeMax per unit, for example -60 A for ILadeMax 30 and AnzahlWR
			// 2, then recomputes i2 from that battery current.
			if (eff1 < -this.ILadeMax.Value * AnzahlWR.Value)
			{
				eff1 = -this.ILadeMax.Value * AnzahlWR.Value;
				PLadungAblitterung = eff1 * uBatt;
				ICHamVBatt = PLadungAblitterung / AnzahlWR.Value / (Imax.Value * uCluster);
				ICHamVCluster = PLadungAblitterung * (1 / wirkungsgradKurve.GetY(Math.Abs(ICHamVBatt)));
				i2 = ICHamVCluster / uCluster;
			}

			return item;
		}

		/// <summary>
		/// Discharge path: limits the per-unit setpoint with an overload state machine, converts
		/// the result to battery current eff1 and caps that at ILadeMaxBatt. setRestepSize asks the
		/// caller to shorten the step to stepSize2 seconds when the step would run past the next
		/// mode boundary.
		/// </summary>
		private void SetWRBetrieb(double ICsoll, out double i2, out double eff1, double uBatt, double uCluster, out bool setRestepSize, out double stepSize2)
		{
			double IDCsoll_WR = 0;
			double IDCsoll;
			double ICHamVBatt;
			double ICHamVCluster;
			setRestepSize = false;
			stepSize2 = 0;

			IDCsoll = ICsoll / AnzahlWR.Value;
			double Imax = this.Imax.Value;
			double Imax30 = this.Imax30.Value;
			// The battery's previous maximum power expressed as a current; when it is positive it
			// tightens the ILadeMax cap, otherwise ILadeMax alone applies.
			double iAvMax = this.InPMaxBat.OldValue / uBatt;
			double ilademax = this.ILadeMax.Value;
			double ILadeMaxBatt = iAvMax > 0 ? Math.Min(iAvMax, ilademax) : ilademax;

			// Any overload mode ends once (Erholungszeit + 30) minutes have passed since
			// UeberlastTrigger; for Erholungszeit 20 that is 3000 s after the trigger.
			if (this.BattWRBetrieb.Value != (Int32)ModusBattWRBetrieb.Keine_Ueberlast)
			{
				if (info.SimulationTime > this.UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60)
					BattWRBetrieb.Value = (Int32)ModusBattWRBetrieb.Keine_Ueberlast;
			}

			if (BattWRBetrieb.Value == (Int32)ModusBattWRBetrieb.Keine_Ueberlast)
			{
				// Demand above Imax opens an overload. Example: AnzahlWR 3, Imax 40, Imax30 60 and
				// ICsoll 150 give 50 per unit, which is allowed in full; with a 3600 s step, a
				// re-step to 1800 s is requested.
				if (IDCsoll > Imax)
				{
					BattWRBetrieb.Value = (Int32)ModusBattWRBetrieb.Die_ersten_30Min;
					this.UeberlastTrigger.Value = info.SimulationTime;
					IDCsoll_WR = Math.Min(IDCsoll, Imax30);
					stepSize2 = 30 * 60;
					if (info.StepSize > stepSize2)
						setRestepSize = true;
				}
				else
					IDCsoll_WR = IDCsoll;
			}
			else if (BattWRBetrieb.Value == (Int32)ModusBattWRBetrieb.Die_ersten_30Min)
			{
				if (info.SimulationTime < this.UeberlastTrigger.Value + 30 * 60)
				{
					if (IDCsoll > Imax)
						IDCsoll_WR = Math.Min(IDCsoll, Imax30);
					else
					{
						// Demand falling back to Imax or below ends the 30-minute allowance early;
						// the recovery window still counts from UeberlastTrigger.
						IDCsoll_WR = IDCsoll;
						BattWRBetrieb.Value = (Int32)ModusBattWRBetrieb.Keine_Ueberlast_mehr;
					}
				}
				else
				{
					this.BattWRBetrieb.Value = (Int32)ModusBattWRBetrieb.Keine_Ueberlast_mehr;
					if (IDCsoll > Imax)
					{
						IDCsoll_WR = Imax;
						// Remaining time until the recovery window ends, so the next step can land
						// where the mode resets.
						stepSize2 = this.UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60 - info.SimulationTime;
						if (info.StepSize > stepSize2)
							setRestepSize = true;
					}
					else
						IDCsoll_WR = IDCsoll;
				}
			}
			else if (BattWRBetrieb.Value == (Int32)ModusBattWRBetrieb.Keine_Ueberlast_mehr)
			{
				if (info.SimulationTime < this.UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60)
				{
					if (IDCsoll > Imax)
					{
						IDCsoll_WR = Imax;
						stepSize2 = this.UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60 - info.SimulationTime;
						if (info.StepSize > stepSize2)
							setRestepSize = true;
					}
					else
						IDCsoll_WR = IDCsoll;
				}
				else if (IDCsoll > Imax)
				{
					this.BattWRBetrieb.Value = (int)ModusBattWRBetrieb.Die_ersten_30Min;
					this.UeberlastTrigger.Value = info.SimulationTime;
					IDCsoll_WR = Math.Min(IDCsoll, Imax30);
					stepSize2 = 30 * 60;
					if (info.StepSize > stepSize2)
						setRestepSize = true;
				}
				else
				{
					this.BattWRBetrieb.Value = (int)ModusBattWRBetrieb.Keine_Ueberlast;
					IDCsoll_WR = IDCsoll;
				}
			}

			// A zero SOC blocks discharge entirely.
			if (this.SOC.Value != 0)
				i2 = IDCsoll_WR * AnzahlWR.Value;
			else
				i2 = 0;

			ICHamVBatt = i2 / AnzahlWR.Value / this.Imax.Value;
			ICHamVCluster = i2 * uCluster;
			// On discharge the battery supplies the cluster power plus losses, so the cluster
			// power is divided by the efficiency looked up at the signed load fraction.
			double EffektivitaetWR = wirkungsgradKurve.GetY(ICHamVBatt);
			double PLadungAblitterung = ICHamVCluster / EffektivitaetWR;
			eff1 = (PLadungAblitterung / uBatt);

			// A per-unit battery current above ILadeMaxBatt is capped, and i2 is recomputed by
			// multiplying the battery power by the same efficiency.
			if (eff1 / AnzahlWR.Value > ILadeMaxBatt)
			{
				eff1 = ILadeMaxBatt * AnzahlWR.Value;
				PLadungAblitterung = eff1 * uBatt;
				ICHamVCluster = PLadungAblitterung * EffektivitaetWR;
				i2 = ICHamVCluster / uCluster;
			}
		}

		/// <summary>
		/// Chooses the protection stage from SOC, deepest first, and sets icSoll to the current
		/// that stage allows at uCluster; for example, P_StandBy 50 W at 230 V gives about 0.22 A.
		/// Returns true only for the SOCStufe3 shutdown.
		/// </summary>
		private bool SetSpeicherSchonen(out double icSoll, double uCluster)
		{
			bool res_SetSoc = false;

			if (this.SOC.Value <= this.SOCStufe3.Value)
			{
				this.Battschonbetrieb.Value = 3;
				icSoll = 0;
				res_SetSoc = true;
				Meldungen.Value = "Abschaltstrategie aktiv";
			}
			else if (this.stufe2.Check(this.SOC.Value))
			{
				this.Battschonbetrieb.Value = 2;
				icSoll = P_StandBy.Value / uCluster;
			}
			else if (this.stufe1.Check(this.SOC.Value))
			{
				this.Battschonbetrieb.Value = 1;
				icSoll = P_StandBy.Value / uCluster;
			}
			else
			{
				this.Battschonbetrieb.Value = 0;
				icSoll = P_OhneLast.Value / uCluster;
			}

			return res_SetSoc;
		}

		/// <summary>
		/// Each phase whose inputs are not yet available returns SimulationStatus.None and leaves
		/// loop unchanged, so the same phase runs again on the next call.
		/// </summary>
		protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			var res = SimulationStatus.None;

			bool resSoc = false;

			bool requestStepSize = false;
			double uBatt, stepSize2 = 0;
			double i, eff1;

			// Must come before any Ladestrategien call, so that strategy bookkeeping starts from
			// the persisted state variables.
			REBUILD_LADESTRATEGIEPARAMETER();

			switch (loop)
			{
				case 0:
					#region Requestet StepSize
					if (InIcluster_soll.NewValueAvailable && InUcluster.NewValueAvailable)
					{
						this.iClusterSoll = InIcluster_soll.NewValue;
						double u = InUcluster.NewValue;

						this.Meldungen.Value = String.Empty;

						// Battery voltage is taken from the previous value, because the battery
						// has not answered yet in this step.
						uBatt = InUbatt.OldValue;

						if (this.Battschonbetrieb.Value == (Int32)ModusBattschonbetrieb.Kein_Schonbetrieb)
						{
							// SwitchedToEntladen is cleared here and set again only if this step
							// discharges as well.
							bool warEntladen = this.SwitchedToEntladen.Value;
							this.ladestrategie.Value = (Int32)Ladestrategien.GetLadestrategieOffgrid((ModusLaderegelung)this.ladestrategie.Value, SOC.Value, InSOC.OldValue, warEntladen, this.LadestrategieParameter, info.SimulationTime);
							this.SwitchedToEntladen.Value = false;

							// Because && binds tighter than ||, any non-negative setpoint
							// discharges unless a generator exists and the previous strategy was a
							// maintenance charge.
							if (this.iClusterSoll >= 0 && (Ladestrategien.IsPflegeLadung((ModusLaderegelung)this.OutLoadStrategy.OldValue) == false && this.GeneratorVorhanden.Value || !this.GeneratorVorhanden.Value))
							{
								// On a switch from charging, record the SOC where voltage charging
								// ended for the Full strategies and reset the charge timer for
								// Boost.
								if (warEntladen == false)
								{
									if (this.ladestrategie.Value == (Int32)ModusLaderegelung.Unterbrochenes_Laden_mit_FullUndEqual || this.ladestrategie.Value == (Int32)ModusLaderegelung.UnterbrechendesLadenFull)
										this.LadestrategieParameter.Sv_SocBeiSpannungsLadeEnde = this.SOC.Value;

									if (this.ladestrategie.Value == (Int32)ModusLaderegelung.Unterbrochenes_Laden_mit_Boost)
										this.LadestrategieParameter.Sv_SummeLadeZeit = 0;
								}
								this.SwitchedToEntladen.Value = true;

								// eff1 receives the stage current, and it stays the battery
								// current when SetWRBetrieb is skipped.
								resSoc = this.SetSpeicherSchonen(out eff1, u);

								if (this.Battschonbetrieb.Value == (Int32)ModusBattschonbetrieb.Kein_Schonbetrieb && this.iClusterSoll != 0)
									this.SetWRBetrieb(this.iClusterSoll, out i, out eff1, uBatt, u, out requestStepSize, out stepSize2);
								else
									i = 0;

								this.LadestrategieParameter.Sv_KumulierteEntladungbeiFloat += this.OutSOC.OldValue - SOC.Value;
							}
							else
							{
								// Reached for a negative setpoint, or for a maintenance charge
								// with a generator present; a zero setpoint skips the charging
								// calculation.
								if (this.iClusterSoll == 0)
								{
									i = 0;
									eff1 = 0;
								}
								else
									this.GetIbattListe(this.iClusterSoll, out i, out eff1, uBatt, u);
							}

							this.LadestrategieLogger.Value = this.ladestrategie.Value.ToString();
						}
						else
						{
							// In protection mode there is no cluster current, but the stage is
							// re-evaluated so that it can fall back to 0 and normal operation can
							// resume in the next step.
							i = 0;
							resSoc = this.SetSpeicherSchonen(out eff1, u);

							// Every 7200 s in this stage, a negative (charging) setpoint releases
							// protection mode for the following steps.
							if (this.Battschonbetrieb.Value == (Int32)ModusBattschonbetrieb.Netztrennen_30Min_Zwangsladen && info.SimulationTime - this.Stufe2LastCheck.Value >= 2 * 60 * 60)
							{
								this.Stufe2LastCheck.Value = info.SimulationTime;
								if (this.iClusterSoll < 0)
									this.Battschonbetrieb.Value = (Int32)ModusBattschonbetrieb.Kein_Schonbetrieb;
							}
						}

						// Efficiency at this step's load, kept for converting the battery's answer
						// in call 1.
						this.wirkungsgradWR = this.wirkungsgradKurve.GetY(Math.Abs(i) / AnzahlWR.Value / Imax.Value);

						// Battery power request with the opposite sign to eff1; eff1 = 10 A at
						// uBatt 48 V gives -480 W.
						OutPbatt.NewValue = -eff1 * uBatt;

						this.OutLoadStrategy.NewValue = this.ladestrategie.Value;


						loop++;
						// Status priority: the shutdown comes first, then a re-step request
						// carrying stepSize2, otherwise the outputs are signalled.
						if (resSoc)
							res = SimulationStatus.WaitingForOtherComponents;
						else if (requestStepSize)
						{
							requestedStepSize = stepSize2;
							res = SimulationStatus.ReStepRequestedWaitingForOtherComponents;
						}
						else
							res = SimulationStatus.SignalsOutputs;
					}
					#endregion
					break;
				case 1:
					#region Signals nach Output
					if (InSOC.NewValueAvailable && InPBat.NewValueAvailable)
					{
						double K_3_3 = InPBat.NewValue;
						// Positive battery power is divided by the efficiency and negative power
						// multiplied by it, then the sign is flipped for the cluster current.
						// Example: InPBat -900 W, efficiency 0.9 and 230 V give p3 = -810 W and i
						// of about 3.52 A.
						double p3 = K_3_3 > 0.0f ? K_3_3 / this.wirkungsgradWR : K_3_3 * this.wirkungsgradWR;
						i = -p3 / InUcluster.NewValue;
						// Deviations under 0.01 A from the setpoint are snapped to it, which
						// removes rounding left by the round trip through the efficiency curve.
						if (Math.Abs(i - this.iClusterSoll) < 0.01)
							i = this.iClusterSoll;
						OutIcluster_ist.NewValue = i;

						SOC.Value = InSOC.NewValue;
						OutSOC.NewValue = InSOC.NewValue;

						// Losses are the gap between battery power and cluster power, 90 W in the
						// example above, times the step length.
						double e = Math.Abs(Math.Abs(InPBat.NewValue) - Math.Abs(p3));
						E_BatterieVerluste.NewValue = e * info.StepSize;

						loop = 0;
						res = SimulationStatus.FinishedTimeStep;
					}
					#endregion
					break;
			}

			// Runs after every call, including ones that returned None, so changes to the Sv_
			// fields always reach the state variables.
			REBUILD_STATEVARIABLE_AUS_LADESTRATEGIEPARAMETER();

			return res;
		}

		/// <summary>
		/// Only these four Sv_ fields are mirrored, and the copy-back below uses the same four.
		/// </summary>
		private void REBUILD_LADESTRATEGIEPARAMETER()
		{
			this.LadestrategieParameter.Sv_SummeLadeZeit = this.SummeLadeZeit.Value;
			this.LadestrategieParameter.Sv_KumulierteEntladungbeiFloat = this.KumulierteEntladungbeiFloat.Value;
			this.LadestrategieParameter.Sv_SocBeiSpannungsLadeEnde = this.SOCBeiSpannungsLadeEnde.Value;
			this.LadestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = this.EntladungNachU0UnterbrechungMehrAls1Prozent.Value;
		}

		private void REBUILD_STATEVARIABLE_AUS_LADESTRATEGIEPARAMETER()
		{
			this.SummeLadeZeit.Value = this.LadestrategieParameter.Sv_SummeLadeZeit;
			this.KumulierteEntladungbeiFloat.Value = this.LadestrategieParameter.Sv_KumulierteEntladungbeiFloat;
			this.SOCBeiSpannungsLadeEnde.Value = this.LadestrategieParameter.Sv_SocBeiSpannungsLadeEnde;
			this.EntladungNachU0UnterbrechungMehrAls1Prozent.Value = this.LadestrategieParameter.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent;
		}

		#endregion
	}
}

/*
 * Simulates a lead battery one time step at a time. It tracks the charge drawn from the cells
 * (CEntnommen), state of charge and ageing through accumulated cycle load. Initialise builds a
 * capacity-versus-time curve, a Peukert-style time factor and a cycle-life curve. SimulateTimeStep
 * then uses them on each step: it applies self-discharge, and for an electric car it books the
 * consumption from the absence on return. It then solves the charge or discharge current with an
 * iterative predictor/corrector in Laden or Entladen. When a discharge phase ends, the extracted
 * charge is turned into cycle load, which reduces capacity via KapazitaetsFaktor and can trigger a
 * battery replacement.
 */
using System;
using BravoMex.Simulation.MathHelpers;
using RuntimeSupport;
using System.Linq;
using System.Collections.Generic;

namespace BravoMex.Simulation.ElectricalSystems
{
	public class BleiBatterie : Batterie
	{
		/// <summary>
		/// Charge drawn from the cell relative to full, in the units of CBatRated. Discharge and
		/// self-discharge raise it, and charging lowers it.
		/// </summary>
		public StateVariable<double> CEntnommen;
		public StateVariable<double> DOD;
		/// <summary>
		/// Charge extracted during the current discharge phase. It is converted into cycle load and
		/// reset to 0 once the power is no longer negative.
		/// </summary>
		public StateVariable<double> CEntladeBilanz;
		public StateVariable<double> ZyklenbelastungBeimTausch;
		/// <summary>
		/// Remaining health: 1 minus the cycle load since the last replacement.
		/// </summary>
		public StateVariable<double> SOH;
		public StateVariable<double> SOC_C10;
		public StateVariable<int> BatterieTausch;
		public StateVariable<Boolean> MehrAlsMöglich;
		public StateVariable<Boolean> IsCarAvailable;

		/// <summary>
		/// Support points of the capacity curve over discharge time t. They are paired index by
		/// index in Initialise.
		/// </summary>
		public ParameterArray<double> C;
		public ParameterArray<double> t;
		public GuidParameter BauartId;

		#region Simulation Contexts

		/// <summary>
		/// Per-cell voltage offset used in both the charging voltage and the second discharge
		/// support voltage.
		/// </summary>
		static double Io { get { return 0.075; } }

		/// <summary>
		/// Exponent used in PeukertZeit.
		/// </summary>
		static double C10_C5_factor { get { return 1.25; } }
		#endregion

		double CBatNenn { get { return CBatRated.Value; } }

		private BatterieBauart bauart;
		private LinearInterpolation li_C_t;
		/// <summary>
		/// Fixed at 10 in Initialise: the time at which the reference capacity is read from li_C_t.
		/// </summary>
		private double tempDiffRef;
		/// <summary>
		/// Capacity at t = 10 divided by 10. PeukertZeit uses it as the current that maps to
		/// exactly 10 h.
		/// </summary>
		private double tempFactor;

		private LinearInterpolation li_Zyklen;
		/// <summary>
		/// Per-cell voltage reported through OutU. It starts at 2 and is overwritten by Laden and
		/// by the in-limit branch of Entladen.
		/// </summary>
		double Uref;

		/// <summary>
		/// Only VerbrauchWährendAbwesenheit increments these counters.
		/// </summary>
		int Total_Cycle_Num;
		double Total_Capacity_Used;
		#region Constructors
		public BleiBatterie(String name, SimulationInfo info)
			: base(name, info)
		{
			this.CEntnommen = new StateVariable<double>(this, HiddenStringReader.Read(4966), info, Contexts.Capacitance);
			this.DOD = new StateVariable<double>(this, HiddenStringReader.Read(4318), info, Contexts.Factor0To1);
			this.CEntladeBilanz = new StateVariable<double>(this, HiddenStringReader.Read(4528), info, Contexts.Capacitance);
			this.ZyklenbelastungBeimTausch = new StateVariable<double>(this, HiddenStringReader.Read(4474), info, Contexts.Factor0To1);
			this.SOH = new StateVariable<double>(this, HiddenStringReader.Read(4560), info, Contexts.Factor0To1);
			this.SOC_C10 = new StateVariable<double>(this, HiddenStringReader.Read(4990), info, Contexts.Factor0To1);
			this.BatterieTausch = new StateVariable<int>(this, HiddenStringReader.Read(4442), info, Contexts.NumberOf);
			this.MehrAlsMöglich = new StateVariable<bool>(this, HiddenStringReader.Read(5008), info, Contexts.YesNo);
			this.IsCarAvailable = new StateVariable<bool>(this, HiddenStringReader.Read(4876), info);
			this.C = new ParameterArray<double>(this, HiddenStringReader.Read(5040), Contexts.Capacitance);
			this.t = new ParameterArray<double>(this, HiddenStringReader.Read(5046), Contexts.HourTime);
			this.BauartId = new GuidParameter(this, HiddenStringReader.Read(5052), Contexts.Guid);
		}
		#endregion

		protected override void Initialise()
		{
			base.Initialise();

			// The type must be known before the cycle-life curve is built, because the reference
			// DOD depends on it.
			bauart = new BatterieBauart(this.BauartId.Value);
			li_C_t = new LinearInterpolation(t.Value, C.Value);
			tempDiffRef = 10;
			// Must follow the creation of li_C_t. For example, a capacity of 100 at t = 10 gives
			// tempFactor = 10.
			tempFactor = li_C_t.GetLinearY(tempDiffRef) / tempDiffRef;
			li_Zyklen = ErstelleZyklenKennlinie(ZyklenDOD.Value, ZyklenAnzahl.Value, bauart.Bauart);


			this.Zyklenbelastung.Value = 0;
			this.SOH.Value = 1;
			this.BatterieTausch.Value = 0;
			this.ZyklenbelastungBeimTausch.Value = 0;
			SOC_C10.Value = SOCOut.OldValue;
			SOCOutOldValue.Value = SOCOut.OldValue;
			// Starts the drawn charge from the previous SOC output. For example, SOC 0.8 with
			// CBatRated 100 gives CEntnommen 20.
			CEntnommen.Value = (1 - SOC_C10.Value) * CBatRated.Value;
			this.CEntladeBilanz.Value = 0;
			Uref = 2;
			IsCarAvailable.Value = IsElektroAuto.Value;
		}

		protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			// Without a new power input the step is discarded. An electric car also needs its
			// availability input.
			if (!(this.IsPBatInAvailable())) {
				return SimulationStatus.DiscardTimeStep;
			}

			if (this.IsElektroAuto.Value) {
				if (!(this.InIsNowAvailable.NewValueAvailable)) {
					return SimulationStatus.DiscardTimeStep;
				}
				// The car has just returned after being absent, so the consumption during absence
				// is booked first.
				if (!this.IsCarAvailable.Value && this.InIsNowAvailable.NewValue) {
					this.VerbrauchWährendAbwesenheit();
				}
				this.IsCarAvailable.Value = this.InIsNowAvailable.NewValue;
			}


			//Selbstentladung
			double E_DeltaChargeSelbstentladung = ((this.IsElektroAuto.Value && !this.IsCarAvailable.Value) ? 0 : BerechneSelbstentladung());


			//Prüfung ob die Entladestromstärke zu groß ist
			this.MehrAlsMöglich.Value = false;


			// Per-cell share of PBatIn. It is passed on as a power, and Laden and Entladen solve
			// for the current that matches it.
			double IPLoad_Amp = PBatIn.NewValue / (AnzahlZellenParallel.Value * AnzahlZellenSeriell.Value);

			double DQ = 0;

			if (PBatIn.NewValue < 0) { //Entladen
				// Remembers the drawn charge so that only this step's increase is added to
				// CEntladeBilanz.
				double EDelta_Start = CEntnommen.Value;
				DQ = this.Entladen(IPLoad_Amp);
				//Wenn Predictor-Corrector nicht geht, habe ich auch keine vernünftigen Werte in DQ
				if (DQ >= 0)
				{
					// DQ is only non-negative here when Entladen returned 0. In that case the SOC
					// is refreshed from self-discharge alone.
					this.AktualisiereSOC(E_DeltaChargeSelbstentladung);
				}
				this.CEntladeBilanz.Value += CEntnommen.Value - EDelta_Start;
			} else {
				// The first non-negative step after a discharge phase closes that phase and turns
				// its charge into cycle load.
				if (CEntladeBilanz.Value > 0) {
					BerechneZyklenbelastung(); //Berechnung Zyklisierungsbelastung
					CEntladeBilanz.Value = 0;
				}

				if (IPLoad_Amp > 0) //Laden
				{
					DQ = this.Laden(IPLoad_Amp);
				}
				// Covers idle steps and a charge attempt that Laden gave up on. In both cases only
				// self-discharge changes the SOC.
				if (DQ <= 0)
				{
					this.AktualisiereSOC(E_DeltaChargeSelbstentladung);
				}
			}

			//Ausgabe
			double FormFaktorMax = 1.8;

			double Verlustleistung = 1;
			// Remaining aged capacity scaled by DODmax, the factor 1.8 and the total cell count.
			// It is published as OutPMaxNext.
			double CBatNext = (CBatRated.Value * KapazitaetsFaktor(Zyklenbelastung.Value - ZyklenbelastungBeimTausch.Value) - CEntnommen.Value) * DODmax.Value / Verlustleistung * FormFaktorMax * AnzahlZellenParallel.Value * AnzahlZellenSeriell.Value;
			OutPMaxNext.NewValue = CBatNext;
			// For a non-car battery, an SOC output change of more than 0.01 within a step longer
			// than 60 s requests a repeat of the step.
			if (IsElektroAuto.Value == false && Math.Abs(SOCOut.NewValue - SOCOutOldValue.Value) > 0.01 && info.StepSize > 60) {
				return SimulationStatus.RepeatTimeStep;
			}

			// Stored so that the next step can compare its SOC change against this one.
			SOCOutOldValue.Value = SOCOut.NewValue;
			CBatOut.NewValue = CBatRated.Value * KapazitaetsFaktor(Zyklenbelastung.Value - ZyklenbelastungBeimTausch.Value);
			PBatOut.NewValue = DQ * (AnzahlZellenParallel.Value * AnzahlZellenSeriell.Value);
			OutU.NewValue = Uref * AnzahlZellenSeriell.Value;
			return SimulationStatus.SimulationTimeStepFinished;
		}

		private void AktualisiereSOC(double E_DeltaChargeSelbstentladung)
		{
			// Turns the self-discharge charge of this step into a current (× 3600 / StepSize).
			// This current only selects the Peukert capacity in BerechneSOC.
			double CCurrent = E_DeltaChargeSelbstentladung / this.info.StepSize * 3600;
			this.SOC.NewValue = BerechneSOC(CCurrent, CEntnommen.Value);
			SOC_C10.Value = BerechneSOC_C10();
			SOCOut.NewValue = SOC_C10.Value;
			E_AhVerluste.NewValue = 0;
		}

		private void VerbrauchWährendAbwesenheit()
		{
			// The charge used while absent equals the rated capacity times the SOC drop. For
			// example, 0.9 − 0.6 on 100 adds 30 to both CEntnommen and CEntladeBilanz.
			double DOD = SocMinBeforeCarAbsence.Value - SocAfterCarAbsence.Value;
			double E_Charge = CBatRated.Value * DOD;
			CEntnommen.Value += E_Charge;
			SOC_C10.Value = BerechneSOC_C10();
			CEntladeBilanz.Value += E_Charge;

			this.Total_Cycle_Num++;
			this.Total_Capacity_Used += E_Charge;
		}

		private double Laden(double IPPowerLoad_Amp) //Charging...
		{
			// The target is per-cell power times StepSize. Each iteration compares it against
			// StepSize × current × mean voltage.
			double QPowerLoad_Ah = IPPowerLoad_Amp * info.StepSize;
			double QUsedBatCapacity = 0;
			double cRate;
			double Vemf = Ruhespannung(bauart.Bauart, SOC_C10.Value);
			// Initial current guess: the power divided by 2.2.
			double E_DEPEND_ON_TEMP = (IPPowerLoad_Amp / 2.2);
			double E_Diss = 0;
			double VL = 0;
			double Vout = 0;
			double ValueOfVOut = 0;
			double function_value = 0.1;
			bool limitReached = false;
			int currentSubcalculationStrategy = 0;
			while (Math.Abs(function_value) > 0.001)
			{
				// Scaling by (function_value + 1) multiplies the current by target/actual. The
				// loop stops within 0.1 % or after 21 passes.
				E_DEPEND_ON_TEMP *= (function_value + 1);
				E_Diss = E_DEPEND_ON_TEMP * this.info.StepSize / 3600;

				cRate = CRate(E_DEPEND_ON_TEMP, CBatNenn);
				VL = Ladespannung(Vemf, SOC_C10.Value, cRate);
				// SOC at the end of the step if this current flows for StepSize seconds. It is
				// used for the end voltage Vout.
				double SOCend = (SOC_C10.Value + (E_DEPEND_ON_TEMP * this.info.StepSize / 3600 / CBatRated.Value));
				Vout = Ladespannung(Vemf, SOCend, cRate);

				ValueOfVOut = Vout;

				QUsedBatCapacity = E_DEPEND_ON_TEMP * (VL + Vout) / 2;

				double x1_y1 = this.info.StepSize * QUsedBatCapacity;
				function_value = QPowerLoad_Ah / x1_y1 - 1;

				currentSubcalculationStrategy++;
				if (currentSubcalculationStrategy > 20)
				{
					ValueOfVOut = 0;
					limitReached = true;
					break;
				}
			}



			// If the iteration did not converge and the cell is not about to be full, no charge is
			// applied this step.
			if (limitReached && CEntnommen.Value - E_Diss > 0)
			{
				//Keine Berechnung, Zellenspannung ist zu niedrig
				E_AhVerluste.NewValue = 0;
				return 0;
			}
			// Charging would overshoot full, so the charge is capped at what was drawn. The
			// current and voltages are then recomputed with an end SOC of 1.
			if (CEntnommen.Value - E_Diss < 0)
			{
				E_Diss = CEntnommen.Value;
				E_DEPEND_ON_TEMP = E_Diss / this.info.StepSize * 3600;

				cRate = CRate(E_DEPEND_ON_TEMP, CBatNenn);
				VL = Ladespannung(Vemf, SOC_C10.Value, cRate);

				Vout = Ladespannung(Vemf, 1, cRate);

				ValueOfVOut = Vout;

				QUsedBatCapacity = E_DEPEND_ON_TEMP * (VL + Vout) / 2;
			}


			CEntnommen.Value -= E_Diss;
			this.SOC_C10.Value = BerechneSOC_C10();
			double SOC = BerechneSOC(E_DEPEND_ON_TEMP, CEntnommen.Value);
			this.SOC.NewValue = SOC;
			this.SOCOut.NewValue = SOC_C10.Value;
			this.DOD.Value = 1 - SOC;
			Uref = ValueOfVOut;
			double factor = 2;
			// Reduces to (mean charging voltage − 2) × E_Diss × total cells × 3600, reported as
			// loss.
			double ESIGN = ((VL + Vout) / 2 / factor - 1) * E_Diss * (AnzahlZellenParallel.Value * AnzahlZellenSeriell.Value) * factor * 3600;
			E_AhVerluste.NewValue = ESIGN;
			// Returns a positive value, which SimulateTimeStep multiplies by the cell count for
			// PBatOut.
			return QUsedBatCapacity;
		}

		private double Entladen(double IPPowerLoad_Amp) //Entladen
		{
			// Works with the positive magnitude. The result is negated again on return.
			IPPowerLoad_Amp = -IPPowerLoad_Amp;
			bool limitReached = false;
			double QUsedBatCapacity = 0;
			double QPowerLoad_Ah = IPPowerLoad_Amp * info.StepSize;
			//--- PREDICTOR/CORRECTOR-CALCULATION   
			double E_DEPEND_ON_TEMP = (IPPowerLoad_Amp / 1.9);
			double E_Diss = 0;
			double function_value = 0.1;
			int currentSubcalculationStrategy = 0;
			double VL = 0;

			while (Math.Abs(function_value) > 0.001)
			{
				E_DEPEND_ON_TEMP *= (function_value + 1);
				E_Diss = E_DEPEND_ON_TEMP * this.info.StepSize / 3600;
				// Returns the per-cell voltages at the present drawn charge and after drawing
				// E_Diss more. The power is the current times their mean.
				double[] va_isVoutZero = BerechneEntladespannungen(this.CEntnommen.Value, E_Diss, this.CBatNenn, E_DEPEND_ON_TEMP, this.tempFactor, this.tempDiffRef, this.li_C_t, this.Ri.Value, this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value, bauart.Bauart);
				VL = va_isVoutZero[1];
				double AhStart = E_DEPEND_ON_TEMP * va_isVoutZero[0];

				double AhEnd = E_DEPEND_ON_TEMP * va_isVoutZero[1];
				QUsedBatCapacity = (AhStart + AhEnd) / 2;
				double x1_y1 = this.info.StepSize * QUsedBatCapacity;
				function_value = QPowerLoad_Ah / x1_y1 - 1;

				currentSubcalculationStrategy++;
				// A negative current or voltage, or more than 20 passes, means the load cannot be
				// met. The step then delivers nothing and MehrAlsMöglich is set.
				if (((E_DEPEND_ON_TEMP < 0) || (va_isVoutZero[0] < 0) || (va_isVoutZero[1] < 0) || (currentSubcalculationStrategy > 20)))
				{
					limitReached = true;
					break;
				}
			}
			E_AhVerluste.NewValue = 0;
			if (limitReached)
			{
				this.MehrAlsMöglich.Value = true;
				return 0;
			}
			double SOC = BerechneSOC(E_DEPEND_ON_TEMP, CEntnommen.Value + E_Diss);
			// The depth of discharge after this step is limited to the smaller of 0.95 and DODmax.
			if ((1 - SOC) <= Math.Min(0.95, this.DODmax.Value))
			{

				//Nennstrom durch DoDmax erreicht
				this.CEntnommen.Value += E_Diss;
				this.SOC.NewValue = SOC;
				this.SOC_C10.Value = BerechneSOC_C10();
				this.SOCOut.NewValue = SOC_C10.Value;
				this.DOD.Value = 1 - SOC;
				this.Uref = VL;
				return -QUsedBatCapacity;
			}
			else
			{
				// DODmax würde überschritten - es muss der maximal zulässige Strom ermittelt werden
				double C10_Akt = Math.Min(0.95, this.DODmax.Value) * (li_C_t.GetLinearY(PeukertZeit(this.tempFactor, this.tempDiffRef, E_DEPEND_ON_TEMP)) * KapazitaetsFaktor(this.Zyklenbelastung.Value - this.ZyklenbelastungBeimTausch.Value)) - this.CEntnommen.Value;
				if (C10_Akt <= 0)
				{
					//Kein Strom mehr entnehmbar
					this.MehrAlsMöglich.Value = true;
					return 0;

				}
				else
				{
					//Berechnung des verkleinerten Stromes
					QUsedBatCapacity *= (C10_Akt / E_Diss);
					//Wert für SOC usw.
					this.CEntnommen.Value += C10_Akt;
					this.SOC.NewValue = BerechneSOC(E_DEPEND_ON_TEMP, CEntnommen.Value);
					this.SOC_C10.Value = BerechneSOC_C10();
					this.SOCOut.NewValue = SOC_C10.Value;
					this.DOD.Value = 1 - SOC;
					return -QUsedBatCapacity;
				}

			}
		}

		private void BerechneZyklenbelastung() //Wird berechnet wenn Entladen aufhört
		{
			//Bestimmung Belastung durch den letzten Entladevorgang
			double Belastung = DODGewichtung(bauart.Bauart, DOD.Value, li_Zyklen) * CEntladeBilanz.Value;
			Zyklenbelastung.Value += ZyklenbelastungsAnteil(bauart.Bauart, Belastung, li_Zyklen, CBatRated.Value);
			SOH.Value = 1 - (Zyklenbelastung.Value - ZyklenbelastungBeimTausch.Value);

			// A negative SOH means the battery is worn out and is replaced. The overshoot carries
			// into the new battery. For example, Z = 1.05 and ZbT = 0 give SOH 0.95, one
			// replacement and ZbT = 1.0, which is consistent with 1 − (1.05 − 1.0).
			if (0 > SOH.Value) //Tausch
			{
				double BatterieRest = SOH.Value;
				SOH.Value = 1 + BatterieRest;
				BatterieTausch.Value += 1;
				ZyklenbelastungBeimTausch.Value = Zyklenbelastung.Value + BatterieRest;
			}
		}

		private double BerechneSOC_C10() //SOC_C10 Berechnung
		{
			// For an electric car the reference capacity is not reduced by ageing.
			if (IsElektroAuto.Value) {
				return 1 - CEntnommen.Value / (CBatRated.Value);
			}
			return 1 - CEntnommen.Value / (CBatRated.Value * KapazitaetsFaktor(Zyklenbelastung.Value - ZyklenbelastungBeimTausch.Value));
		}

		private double BerechneSOC(double CPowerLoad_Ah, double CUsed)
		{
			// The capacity is read from the C(t) curve at the Peukert discharge time for this
			// current, then reduced by the ageing factor.
			double C10_AkAt = li_C_t.GetLinearY(PeukertZeit(this.tempFactor, this.tempDiffRef, CPowerLoad_Ah)) * KapazitaetsFaktor(Zyklenbelastung.Value - ZyklenbelastungBeimTausch.Value);
			double SOC = 1 - CUsed / C10_AkAt;
			return SOC;
		}


		private double BerechneSelbstentladung() //Selbstentladung
		{
			// SOC_C10 is clamped to [0, 1]. Selbstentladung is applied as a share per 30 days. For
			// example, 0.03 × 100 over 3600 s gives about 0.0042.
			double Cbat = CBatRated.Value * Math.Max(Math.Min(SOC_C10.Value, 1), 0);
			double Abnahme = this.Selbstentladung.Value * Cbat * info.StepSize / (30 * 24 * 3600);
			CEntnommen.Value += Abnahme;
			return Abnahme;
		}

		#region Functions
		/// <summary>
		/// Builds a per-cell voltage curve over drawn charge. The support points are at 0, 5, 50,
		/// 80 and 100 % of the aged Peukert capacity. The method returns the voltages at cEntnommen
		/// and at cEntnommen + eDiss.
		/// </summary>
		private static double[] BerechneEntladespannungen(double cEntnommen, double eDiss, double cBat, double current, double tempFactor, double tempDiffRef, LinearInterpolation li_C_t, double ri, double zyklenbelastung, Bauart bauart)
		{
			double thisTempDiffRef = CRate(current, cBat);
			double tempdiff_T = PeukertZeit(tempFactor, tempDiffRef, current);
			double temp_Cbat = li_C_t.GetLinearY(tempdiff_T);
			temp_Cbat *= KapazitaetsFaktor(zyklenbelastung);
			double[] ixs = { 0 * temp_Cbat, 0.05 * temp_Cbat, 0.5 * temp_Cbat, 0.8 * temp_Cbat, 1 * temp_Cbat };
			double currentDecrementOfOSPD = Spannungsabfall(current, ri);
			// The first two support voltages start from the rest voltage at full charge minus
			// current × ri. The second also subtracts Io.
			double current_Vemf = Ruhespannung(bauart, 1);
			double var_1 = Klemmspannung(current_Vemf, currentDecrementOfOSPD);
			double var_2 = KlemmspannungMinusOffset(current_Vemf, currentDecrementOfOSPD, Io);
			// The 50, 80 and 100 % voltages use the capacity at t = 10 and the C-rate of this
			// current.
			double[] out1 = { var_1, var_2, Spannung50(li_C_t.GetLinearY(tempDiffRef), thisTempDiffRef), Spannung80(li_C_t.GetLinearY(tempDiffRef), thisTempDiffRef), Spannung100(li_C_t.GetLinearY(tempDiffRef), thisTempDiffRef) };
			LinearInterpolation li_IS_val = new LinearInterpolation(ixs, out1);
			double[] result = { li_IS_val.GetLinearY(cEntnommen), li_IS_val.GetLinearY(cEntnommen + eDiss) };
			return result;
		}

		private static double CRate(double a, double b)
		{
			return a / b;
		}

		/// <summary>
		/// Evaluates a^1.25 · b / c^1.25. Called with (tempFactor, 10, current), this is the
		/// discharge time 10 · (tempFactor / current)^1.25. Twice that reference current gives
		/// about 4.2 h.
		/// </summary>
		private static double PeukertZeit(double tempDiffRef, double tempDiff, double tempFact)
		{
			return Math.Pow(tempDiffRef, C10_C5_factor) * tempDiff / Math.Pow(tempFact, C10_C5_factor);
		}

		private static double Ruhespannung(Bauart bauart, double soc)
		{
			double uBasis;
			double uSteigung;
			switch (bauart)
			{
				case Bauart.Geschlossen:
					uBasis = 1.95;
					uSteigung = 0.0015;
					break;

				case Bauart.VerschlossenGel:
					uBasis = 1.93;
					uSteigung = 0.0022;
					break;

				default:
					uBasis = 1.94;
					uSteigung = 0.0018;
					break;
			}
			// The rest voltage rises linearly with SOC. For example, the Geschlossen type at SOC 1
			// gives 1.95 + 0.15 = 2.10.
			return uBasis + uSteigung * soc * 100;
		}

		private static double Spannungsabfall(double tempDiff, double tempDecrement)
		{
			return tempDiff * tempDecrement;
		}

		private static double Klemmspannung(double speisespannung, double b)
		{
			return speisespannung - b;
		}

		private static double KlemmspannungMinusOffset(double secondVC10, double secondCD, double offset)
		{
			return secondVC10 - secondCD - offset;
		}

		private static double Spannung50(double Cbat, double cRate)
		{
			return Entladespannung(Cbat, cRate, -0.00000000003, 0.0000002, -0.0005, 1.9596, 1.623, 2);
		}

		private static double Spannung80(double Cbat, double cRate)
		{
			return Entladespannung(Cbat, cRate, -0.00000000002, 0.0000001, -0.0003, 1.8082, 1.567, 1.92);
		}

		private static double Spannung100(double Cbat, double cRate)
		{
			return Entladespannung(Cbat, cRate, -0.00000000002, 0.0000001, -0.0003, 1.7354, 1.505, 1.82);
		}

		private static double Entladespannung(double Cbat, double cRate, double k3, double k2, double k1, double k0, double uGross, double uEnde)
		{
			// A cubic in Cbat is used below 1600, otherwise the fixed uGross. The result is
			// blended toward uEnde by cRate: cRate 0 gives uEnde and 1 gives the full curve value.
			return ((Cbat < 1600 ? ((k3 * Cbat * Cbat * Cbat) + (k2 * Cbat * Cbat) + (k1 * Cbat) + k0) : uGross) - uEnde) * cRate + uEnde;
		}

		private static double DODGewichtung(Bauart bauart, double dod, LinearInterpolation li_Zyklen)
		{
			// Zero depth returns 1, which avoids dividing by zero below.
			if (dod == 0)
				return 1;
			double refDOD;
			double refZyklen;
			double gewichtung;
			refDOD = ReferenzDOD(bauart);
			refZyklen = li_Zyklen.GetLinearY(refDOD);
			// Relates throughput at the reference DOD to throughput at this DOD. For example, 0.6
			// · 500 / (0.3 · 1200) ≈ 0.83.
			gewichtung = (refDOD * refZyklen / dod / li_Zyklen.GetLinearY(dod));
			return gewichtung;
		}

		private static double ZyklenbelastungsAnteil(Bauart bauart, double belastung, LinearInterpolation li_Zyklen, double cBat)
		{
			double anteil;
			double refDOD;
			double refZyklen;
			refDOD = ReferenzDOD(bauart);
			refZyklen = li_Zyklen.GetLinearY(refDOD);
			// Share of lifetime throughput. For example, 500 cycles · 0.6 · 100 = 30000, so a load
			// of 30 adds 0.001.
			anteil = belastung / (refZyklen * refDOD * cBat);
			return anteil;
		}

		private static double ReferenzDOD(Bauart verschlussart)
		{
			double refDOD;
			switch (verschlussart)
			{
				case Bauart.Geschlossen:
					refDOD = 0.6;
					break;

				case Bauart.VerschlossenGel:
					refDOD = 0.4;
					break;

				default:
					refDOD = 0.4;
					break;
			}
			return refDOD;
		}

		private static double KapazitaetsFaktor(double SOH)
		{
			// Capacity falls linearly with cycle load. For example, a load of 0.5 gives 0.9.
			return (1 - 0.2 * SOH);
		}

		private static LinearInterpolation ErstelleZyklenKennlinie(double[] ProzentSkalaDOD, double[] LadezyklenSkala, Bauart bauart)
		{
			List<double> ProzentSkala = ProzentSkalaDOD.ToList();
			List<double> LadezyklenSkalaList = LadezyklenSkala.ToList();
			// Built from the unextended data so that the inserted start point can read the
			// reference cycle count.
			LinearInterpolation li_temp = new LinearInterpolation(ProzentSkala.ToArray(), LadezyklenSkalaList.ToArray());

			double min = double.PositiveInfinity;
			double max = double.NegativeInfinity;
			foreach (double currdouble in ProzentSkalaDOD)
			{
				min = Math.Min(min, currdouble);
				max = Math.Max(max, currdouble);
			}

			if (min > 0)
			{
				//Insert start element if required
				ProzentSkala.Insert(0, 0.01);
				double refSOH = ReferenzDOD(bauart);
				// The start point at DOD 0.01 keeps refDOD · cycles constant.
				LadezyklenSkalaList.Insert(0, refSOH * li_temp.GetLinearY(refSOH) / ProzentSkala[0]);
			}

			if (max < 1)
			{
				//Insert end element if required
				double grad = (LadezyklenSkalaList.Last() - LadezyklenSkalaList[LadezyklenSkalaList.Count() - 2]) / (ProzentSkala.Last() - ProzentSkala[ProzentSkala.Count() - 2]);
				ProzentSkala.Insert(ProzentSkala.Count(), 1); //Add endpoint (1; y)
				LadezyklenSkalaList.Insert(LadezyklenSkalaList.Count(), LadezyklenSkalaList.Last() + (1 - ProzentSkala[ProzentSkala.Count() - 2]) * grad);
			}
			return new LinearInterpolation(ProzentSkala.ToArray(), LadezyklenSkalaList.ToArray());
		}
		private static double Ladespannung(double Vemf, double currentSOC, double VL)
		{
			// For example, Vemf 2.1, SOC 1 and a third argument of 0.1 give 2.1 + 0.075 + 0.365 =
			// 2.54.
			return Vemf + Io + (currentSOC * currentSOC) * (0.35 + (0.15 * VL));
		}
		#endregion
		private bool IsPBatInAvailable()
		{
			return this.PBatIn.NewValueAvailable;
		}
	}
}

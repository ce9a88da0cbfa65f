/*
 * Simulates one battery over two calls per time step, driven by the Loop state variable. The first
 * call picks a charge-control mode and a battery power, converts that power through an efficiency
 * curve and writes it to OutP_batt. The second call waits for the power actually granted on
 * InP_batt, converts it back and splits the step's energy into grid, PV, load and battery flows.
 * Initialise must run before any step, because it builds the curve and the charging-strategy
 * object that both calls and GetPBattDcForNextStep use. The accumulated charge time lives in that
 * strategy object and is copied to a state variable after each call.
 */
namespace BravoMex.Simulation.Core
{
	public class BatterySystem : SubComponent
	{
		/// <summary>
		/// Discharge limit; outside a timed discharge it is the maximum power passed to
		/// GetBatteryPower, and it is copied into the strategy as PDischargeMax.
		/// </summary>
		public Parameter<double> P_entmax;
		/// <summary>
		/// Charge limit; it also caps the external storage power before that reaches
		/// GetECarBatteryPower.
		/// </summary>
		public Parameter<double> P_ladmax;
		public Parameter<double> P_ladmin;
		/// <summary>
		/// Divisor that maps the absolute battery power onto the efficiency curve's X axis.
		/// </summary>
		public Parameter<double> P_Nenn;
		/// <summary>
		/// The X and Y arrays go to LinearInterpolation in Initialise; X is looked up with power
		/// divided by P_Nenn, so it must hold relative power values.
		/// </summary>
		public ParameterArray<double> EfficiencyCurve_X;
		public ParameterArray<double> EfficiencyCurve_Y;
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
		public Parameter<double> AnzahlZellenBatteriebankSeriell;
		public Parameter<double> AnzahlBatterienParallel;
		/// <summary>
		/// These four parameters are read only on the electric-car path and in
		/// GetPBattDcForNextStep.
		/// </summary>
		public Parameter<bool> CanDischarge;
		public Parameter<bool> HasToRechargeToSocMin;
		public Parameter<bool> IsChargingBehaviourPVFriendly;
		public Parameter<double> SocMinBeforeCarAbsence;
		/// <summary>
		/// Each timed mode needs its enable flag, its matching input for the current step and a
		/// previous SOC on the right side of its target.
		/// </summary>
		public Parameter<bool> TimedChargeEnabled;
		public Parameter<double> TimedChargeSocTarget;
		public Parameter<double> TimedChargePower;
		public Parameter<bool> TimedDischargeEnabled;
		public Parameter<double> TimedDischargeSocTarget;
		public Parameter<double> TimedDischargePower;
		/// <summary>
		/// Read only as OldValue, so every decision in a step uses the state of charge from the
		/// previous step.
		/// </summary>
		public Port<double> SOC;
		/// <summary>
		/// CBatt and UBatt are multiplied once to set batteryEnergyCapacity; CBatt.OldValue is also
		/// passed as capacity in most non-car modes.
		/// </summary>
		public Port<double> CBatt;
		public Port<double> UBatt;
		public Port<double> OutP_batt;
		/// <summary>
		/// Granted power, read in the second call; its sign decides whether the efficiency is
		/// divided out or multiplied in.
		/// </summary>
		public Port<double> InP_batt;
		public Port<double> InPMaxNext;
		public Port<bool> InIsNowAvailable;
		public Port<bool> InIsNowTimedCharge;
		public Port<bool> InIsNowTimedDischarge;
		public Port<double> InNextTimeCarAvailabilitySwitches;
		/// <summary>
		/// Set in the first call and reused in the second, so both conversions in one step use the
		/// same efficiency.
		/// </summary>
		public StateVariable<double> EtaACDC_Aktuell;
		public StateVariable<string> RegelzustandText;
		/// <summary>
		/// Mode stored as an int; read at the start of each step as the previous mode and in the
		/// second call to choose the energy split.
		/// </summary>
		public StateVariable<int> RegelzustandNum;
		public StateVariable<double> SOCBeiSpannungsLadeEnde;
		public StateVariable<double> SummeLadeZeit;
		public StateVariable<double> FullEnde;
		public StateVariable<double> EqualizingEnde;
		/// <summary>
		/// 0 selects the first call and 1 the second; any other value returns Success without doing
		/// anything.
		/// </summary>
		public StateVariable<int> Loop;
		/// <summary>
		/// Each energy is a power times stepSize and is overwritten every step, not summed.
		/// </summary>
		public StateVariable<double> E_NetzZuLast;
		public StateVariable<double> E_NetzZuBatterie;
		public StateVariable<double> E_NetzZuPV;
		public StateVariable<double> E_BatterieZuLast;
		public StateVariable<double> E_BatterieZuNetz;
		public StateVariable<double> E_PVzuLast;
		public StateVariable<double> E_PVInBatterie;
		public StateVariable<double> E_PVInsNetz;
		public StateVariable<double> E_PVEigenverbrauch;
		public StateVariable<double> E_BatterieVerluste;

		private LinearInterpolation efficiencyCurve;
		private LadestrategieParameter chargingStrategy;
		/// <summary>
		/// Stays zero until the first step in which CBatt and UBatt both have new values; for
		/// example CBatt 100 and UBatt 48 give 4800 times SecondsPerHour.
		/// </summary>
		private double batteryEnergyCapacity;

		public BatterySystem(Component parent, string name) : base(parent, name)
		{
			TypesOfComponentThatUseThisClass.Add(typeof(BatterySystemMaster));
			P_entmax = new Parameter<double>(this, "UNREADABLE_P_entmax", (ContextType)Contexts.Power);
			P_ladmax = new Parameter<double>(this, "UNREADABLE_P_ladmax", (ContextType)Contexts.Power);
			P_ladmin = new Parameter<double>(this, "UNREADABLE_P_ladmin", (ContextType)Contexts.Power);
			P_Nenn = new Parameter<double>(this, "UNREADABLE_P_Nenn", (ContextType)Contexts.Power);
			EfficiencyCurve_X = new ParameterArray<double>(this, "UNREADABLE_EfficiencyCurve_X", (ContextType)Contexts.Factor0To1);
			EfficiencyCurve_Y = new ParameterArray<double>(this, "UNREADABLE_EfficiencyCurve_Y", (ContextType)Contexts.Factor0To1);
			ZyklusFull = new Parameter<double>(this, "UNREADABLE_ZyklusFull", (ContextType)Contexts.DayTime);
			ZyklusEqual = new Parameter<double>(this, "UNREADABLE_ZyklusEqual", (ContextType)Contexts.DayTime);
			TLadeBoost = new Parameter<double>(this, "UNREADABLE_TLadeBoost", (ContextType)Contexts.Time);
			TLadeFull = new Parameter<double>(this, "UNREADABLE_TLadeFull", (ContextType)Contexts.Time);
			TLadeEqual = new Parameter<double>(this, "UNREADABLE_TLadeEqual", (ContextType)Contexts.Time);
			SOCMin = new Parameter<double>(this, "UNREADABLE_SOCMin", (ContextType)Contexts.SOC);
			SOCFloatStart = new Parameter<double>(this, "UNREADABLE_SOCFloatStart", (ContextType)Contexts.SOC);
			SOCBoostStart = new Parameter<double>(this, "UNREADABLE_SOCBoostStart", (ContextType)Contexts.SOC);
			SOCBoostEnd = new Parameter<double>(this, "UNREADABLE_SOCBoostEnd", (ContextType)Contexts.SOC);
			SOCFullEnd = new Parameter<double>(this, "UNREADABLE_SOCFullEnd", (ContextType)Contexts.SOC);
			SOCEqualEnd = new Parameter<double>(this, "UNREADABLE_SOCEqualEnd", (ContextType)Contexts.SOC);
			AnzahlZellenBatteriebankSeriell = new Parameter<double>(this, "UNREADABLE_AnzahlZellenBatteriebankSeriell", (ContextType)Contexts.NumberOf);
			AnzahlBatterienParallel = new Parameter<double>(this, "UNREADABLE_AnzahlBatterienParallel", (ContextType)Contexts.NumberOf);
			CanDischarge = new Parameter<bool>(this, "UNREADABLE_CanDischarge", (ContextType)Contexts.YesNoDefaultYes);
			HasToRechargeToSocMin = new Parameter<bool>(this, "UNREADABLE_HasToRechargeToSocMin", (ContextType)Contexts.YesNo);
			IsChargingBehaviourPVFriendly = new Parameter<bool>(this, "UNREADABLE_IsChargingBehaviourPVFriendly", (ContextType)Contexts.YesNo);
			SocMinBeforeCarAbsence = new Parameter<double>(this, "UNREADABLE_SocMinBeforeCarAbsence", (ContextType)Contexts.Factor0To1);
			TimedChargeEnabled = new Parameter<bool>(this, "UNREADABLE_TimedChargeEnabled", (ContextType)Contexts.YesNo);
			TimedChargeSocTarget = new Parameter<double>(this, "UNREADABLE_TimedChargeSocTarget", (ContextType)Contexts.Factor0To1);
			TimedChargePower = new Parameter<double>(this, "UNREADABLE_TimedChargePower", (ContextType)Contexts.Power);
			TimedDischargeEnabled = new Parameter<bool>(this, "UNREADABLE_TimedDischargeEnabled", (ContextType)Contexts.YesNo);
			TimedDischargeSocTarget = new Parameter<double>(this, "UNREADABLE_TimedDischargeSocTarget", (ContextType)Contexts.Factor0To1);
			TimedDischargePower = new Parameter<double>(this, "UNREADABLE_TimedDischargePower", (ContextType)Contexts.Power);
			SOC = new Port<double>(this, name + "UNREADABLE_SOC", parent.Info, (ContextType)Contexts.SOC, PortClassification.Input);
			CBatt = new Port<double>(this, name + "UNREADABLE_CBatt", parent.Info, (ContextType)Contexts.Capacitance, PortClassification.Input);
			UBatt = new Port<double>(this, name + "UNREADABLE_UBatt", parent.Info, (ContextType)Contexts.Voltage, PortClassification.Input);
			InP_batt = new Port<double>(this, name + "UNREADABLE_InP_batt", parent.Info, (ContextType)Contexts.Power, PortClassification.Input);
			InPMaxNext = new Port<double>(this, name + "UNREADABLE_InPMaxNext", parent.Info, (ContextType)Contexts.Power, PortClassification.Input);
			InIsNowAvailable = new Port<bool>(this, name + "UNREADABLE_InIsNowAvailable", parent.Info, (ContextType)Contexts.YesNo, PortClassification.Input);
			InIsNowTimedCharge = new Port<bool>(this, name + "UNREADABLE_InIsNowTimedCharge", parent.Info, (ContextType)Contexts.YesNo, PortClassification.Input);
			InIsNowTimedDischarge = new Port<bool>(this, name + "UNREADABLE_InIsNowTimedDischarge", parent.Info, (ContextType)Contexts.YesNo, PortClassification.Input);
			InNextTimeCarAvailabilitySwitches = new Port<double>(this, name + "UNREADABLE_InNextTimeCarAvailabilitySwitches", parent.Info, (ContextType)Contexts.Time, PortClassification.Input);
			OutP_batt = new Port<double>(this, name + "UNREADABLE_OutP_batt", parent.Info, (ContextType)Contexts.Power, PortClassification.Output);
			EtaACDC_Aktuell = new StateVariable<double>(this, name + "UNREADABLE_EtaACDC_Aktuell", parent.Info);
			RegelzustandText = new StateVariable<string>(this, name + "UNREADABLE_RegelzustandText", parent.Info);
			RegelzustandNum = new StateVariable<int>(this, name + "UNREADABLE_RegelzustandNum", parent.Info);
			SOCBeiSpannungsLadeEnde = new StateVariable<double>(this, name + "UNREADABLE_SOCBeiSpannungsLadeEnde", parent.Info);
			SummeLadeZeit = new StateVariable<double>(this, name + "UNREADABLE_SummeLadeZeit", parent.Info);
			FullEnde = new StateVariable<double>(this, name + "UNREADABLE_FullEnde", parent.Info);
			EqualizingEnde = new StateVariable<double>(this, name + "UNREADABLE_EqualizingEnde", parent.Info);
			Loop = new StateVariable<int>(this, name + "UNREADABLE_Loop", parent.Info);
			E_NetzZuLast = new StateVariable<double>(this, name + "UNREADABLE_E_NetzZuLast", parent.Info);
			E_NetzZuBatterie = new StateVariable<double>(this, name + "UNREADABLE_E_NetzZuBatterie", parent.Info);
			E_NetzZuPV = new StateVariable<double>(this, name + "UNREADABLE_E_NetzZuPV", parent.Info);
			E_BatterieZuLast = new StateVariable<double>(this, name + "UNREADABLE_E_BatterieZuLast", parent.Info);
			E_BatterieZuNetz = new StateVariable<double>(this, name + "UNREADABLE_E_BatterieZuNetz", parent.Info);
			E_PVzuLast = new StateVariable<double>(this, name + "UNREADABLE_E_PVzuLast", parent.Info);
			E_PVInBatterie = new StateVariable<double>(this, name + "UNREADABLE_E_PVInBatterie", parent.Info);
			E_PVInsNetz = new StateVariable<double>(this, name + "UNREADABLE_E_PVInsNetz", parent.Info);
			E_PVEigenverbrauch = new StateVariable<double>(this, name + "UNREADABLE_E_PVEigenverbrauch", parent.Info);
			E_BatterieVerluste = new StateVariable<double>(this, name + "UNREADABLE_E_BatterieVerluste", parent.Info);
		}

		/// <summary>
		/// Copies the stored charge time into the strategy object; chargingStrategy is null until
		/// Initialise runs.
		/// </summary>
		public void SetSummeLadezeitFromStatevariable()
		{
			chargingStrategy.Sv_SummeLadeZeit = SummeLadeZeit.Value;
		}

		private void StoreSummeLadezeitInStatevariable()
		{
			SummeLadeZeit.Value = chargingStrategy.Sv_SummeLadeZeit;
		}

		/// <summary>
		/// Reads parameter values only once, so later parameter changes take effect only when this
		/// runs again. It replaces the strategy object, so the previous object's charge time is not
		/// carried over unless SetSummeLadezeitFromStatevariable is called afterwards.
		/// </summary>
		public void Initialise()
		{
			efficiencyCurve = new LinearInterpolation(EfficiencyCurve_X.Value, EfficiencyCurve_Y.Value);
			chargingStrategy = new LadestrategieParameter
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
				SOCEqualEnd = SOCEqualEnd.Value,
				PChargeMax = P_ladmax.Value,
				PDischargeMax = P_entmax.Value,
				NumberOfBatteriesInSeries = AnzahlZellenBatteriebankSeriell.Value,
				NumberOfBatteriesParallel = AnzahlBatterienParallel.Value
			};
		}

		/// <summary>
		/// Returns Waiting when a needed input is not ready, Step after the first call so the
		/// caller can route OutP_batt and call again, and Success after the second call.
		/// </summary>
		public SimulationStatus SimulateTimeStep(bool isElektroAuto, bool isCarAndHasExternalBatteryStorage, bool isExternalBatteryStorageDCCoupled, double pv, double last, double inPBattNextExternalBatterySystemOldValue, double simulationTime, double stepSize)
		{
			// Read before any early return, so the value is the mode stored by the previous step's
			// first call.
			ModusLaderegelung previousMode = (ModusLaderegelung)RegelzustandNum.Value;
			// The zero check makes this a one-time calculation; if either input is not ready yet,
			// it is retried on the next call.
			if (batteryEnergyCapacity == 0d && CBatt.NewValueAvailable && UBatt.NewValueAvailable)
			{
				batteryEnergyCapacity = CBatt.NewValue * UBatt.NewValue * Constants.SecondsPerHour;
			}
			// Waits before Loop is read or changed, so the same call is simply repeated once the
			// timed input arrives.
			if (TimedChargeEnabled.Value && !InIsNowTimedCharge.NewValueAvailable)
			{
				return SimulationStatus.Waiting;
			}
			if (TimedDischargeEnabled.Value && !InIsNowTimedDischarge.NewValueAvailable)
			{
				return SimulationStatus.Waiting;
			}
			// Timed charge holds only while the previous SOC is below its target; for example,
			// with a target of 0.8, an SOC of 0.75 qualifies and 0.8 does not.
			bool isTimedCharge = TimedChargeEnabled.Value && SOC.OldValue < TimedChargeSocTarget.Value && InIsNowTimedCharge.NewValue;
			// Timed discharge is the mirror case: it holds only while the previous SOC is above
			// its target.
			bool isTimedDischarge = TimedDischargeEnabled.Value && SOC.OldValue > TimedDischargeSocTarget.Value && InIsNowTimedDischarge.NewValue;

			ModusLaderegelung mode;
			double batteryPower;
			double batteryToGrid;
			double batteryToLoad;
			double gridToBattery;
			double gridToLoad;
			double gridToPv;
			double pvToBattery;
			double pvToGrid;
			double pvToLoad;
			double batteryLosses;

			switch (Loop.Value)
			{
				case 0:
					mode = Ladestrategien.GetModusLaderegelung(previousMode, SOC.OldValue, pv, last, chargingStrategy, simulationTime);
					// If both timed conditions hold at once, neither override applies and the
					// strategy's mode stands.
					if (!(isTimedCharge && isTimedDischarge))
					{
						if (isTimedDischarge)
						{
							mode = ModusLaderegelung.EntladenMax;
						}
						else if (isTimedCharge)
						{
							mode = ModusLaderegelung.BulkLadenMax;
						}
					}
					batteryPower = 0d;
					// On the car path, the mode is passed by ref, so GetECarBatteryPower can
					// replace the mode chosen above.
					if (isElektroAuto)
					{
						double externalChargePower = 0d;
						if (isCarAndHasExternalBatteryStorage)
						{
							// For example, an external power of 5000 with a P_ladmax of 3700 is
							// capped at 3700.
							externalChargePower = System.Math.Min(inPBattNextExternalBatterySystemOldValue, P_ladmax.Value);
						}
						batteryPower = Ladestrategien.GetECarBatteryPower(pv, ref mode, chargingStrategy, InIsNowAvailable.NewValue, CanDischarge.Value, HasToRechargeToSocMin.Value, IsChargingBehaviourPVFriendly.Value, SOC.OldValue, simulationTime, InNextTimeCarAvailabilitySwitches.NewValue, batteryEnergyCapacity, SocMinBeforeCarAbsence.Value, externalChargePower, isExternalBatteryStorageDCCoupled, P_ladmin.Value);
					}
					else
					{
						// A timed discharge may go down to its own SOC target instead of the
						// strategy's minimum.
						double socMin = isTimedDischarge ? TimedDischargeSocTarget.Value : chargingStrategy.SOCMin;
						// Timed discharge and discharge at the maximum work from the energy capacity
						// in watt-seconds, while the other modes pass the capacitance input directly;
						// outside a timed discharge the maximum is the battery's own discharge power.
						double capacity = isTimedDischarge || mode == ModusLaderegelung.EntladenMax ? batteryEnergyCapacity : CBatt.OldValue;
						batteryPower = Ladestrategien.GetBatteryPower(mode, pv, last, SOC.OldValue, capacity, chargingStrategy, socMin, isTimedDischarge ? TimedDischargePower.Value : P_entmax.Value, stepSize);
					}
					// Stored before the second call, which switches on this value; it also becomes
					// the previous mode for the next step.
					RegelzustandNum.Value = (int)mode;
					StoreSummeLadezeitInStatevariable();
					// For example, 2000 with a P_Nenn of 4000 looks up X = 0.5.
					EtaACDC_Aktuell.Value = efficiencyCurve.GetY(System.Math.Abs(batteryPower) / P_Nenn.Value);
					// Positive power is multiplied by the efficiency and negative power is divided
					// by it: at 0.95, 2000 becomes 1900 and -2000 becomes about -2105.
					if (batteryPower > 0d)
					{
						OutP_batt.NewValue = batteryPower * EtaACDC_Aktuell.Value;
					}
					else
					{
						OutP_batt.NewValue = batteryPower / EtaACDC_Aktuell.Value;
					}
					// The next call goes to the second pass; returning Step hands OutP_batt to the
					// caller first.
					Loop.Value++;
					return SimulationStatus.Step;

				case 1:
					if (!InP_batt.NewValueAvailable)
					{
						return SimulationStatus.Waiting;
					}
					// This undoes the first call's conversion: 1900 / 0.95 gives 2000 again, and
					// -2105 * 0.95 gives about -2000.
					if (InP_batt.NewValue > 0d)
					{
						batteryPower = InP_batt.NewValue / EtaACDC_Aktuell.Value;
					}
					else
					{
						batteryPower = InP_batt.NewValue * EtaACDC_Aktuell.Value;
					}
					// All flows start at zero, so each mode case sets only the flows it uses.
					batteryToGrid = 0d;
					batteryToLoad = 0d;
					gridToBattery = 0d;
					gridToLoad = 0d;
					gridToPv = 0d;
					pvToBattery = 0d;
					pvToGrid = 0d;
					pvToLoad = 0d;
					switch (RegelzustandNum.Value)
					{
						// Charging is supplied from the PV surplus first, and grid covers any
						// shortfall. With pv 3000, last 1000 and battery 2500, the excess of 500
						// becomes gridToBattery, pvToBattery becomes 2000 and pvToGrid is 0. With
						// battery 1500, pvToGrid stays -500, meaning 500 exported.
						case 3:
							pvToBattery = batteryPower;
							pvToGrid = batteryPower - (pv - last);
							if (pvToGrid > 0d)
							{
								gridToBattery = pvToGrid;
								pvToBattery -= gridToBattery;
								pvToGrid = 0d;
							}
							pvToLoad = last;
							break;
						case 2:
							if (isTimedCharge)
							{
								// With pv 3000, last 1000 and battery 1500: pvToBattery =
								// min(1500, 2000) = 1500, pvToGrid = -(3000 - 1000 - 1500) = -500
								// and gridToBattery = 0.
								if (pv > 0d)
								{
									if (pv > last)
									{
										pvToLoad = last;
										pvToBattery = System.Math.Min(batteryPower, pv - last);
										pvToGrid = -(pv - pvToLoad - pvToBattery);
										gridToLoad = 0d;
										gridToBattery = batteryPower - pvToBattery;
									}
									else
									{
										// PV does not exceed the load, so all of it goes to the
										// load and the grid supplies the rest of the load plus the
										// whole charge.
										pvToLoad = pv;
										pvToBattery = 0d;
										pvToGrid = 0d;
										gridToLoad = last - pv;
										gridToBattery = batteryPower;
									}
								}
								else
								{
									gridToLoad = last - pv;
									gridToBattery = batteryPower;
								}
							}
							else
							{
								// The whole charge is booked as coming from PV; pvToGrid is
								// negative when the surplus exceeds the charge and positive when
								// it falls short.
								pvToBattery = batteryPower;
								pvToGrid = -(pv - last - batteryPower);
								pvToLoad = last;
							}
							break;
						case 1:
							// With battery -500, pv 1000 and last 2000: gridToLoad = -500 - (1000
							// - 2000) = 500.
							batteryToLoad = batteryPower;
							gridToLoad = batteryPower - (pv - last);
							pvToLoad = pv;
							if (pvToLoad < 0d)
							{
								pvToLoad = 0d;
							}
							break;
						case 0:
							if (isTimedDischarge)
							{
								if (pv > 0d)
								{
									// Here batteryPower is negative. With pv 3000, last 1000 and
									// battery -2000, PV covers the load, exports 2000 (pvToGrid
									// -2000), and the whole discharge goes to the grid.
									if (pv > last)
									{
										pvToLoad = last;
										pvToGrid = pv - last;
										pvToGrid = -pvToGrid;
										batteryToLoad = 0d;
										batteryToGrid = -batteryPower;
										gridToLoad = 0d;
									}
									else
									{
										pvToLoad = pv;
										pvToGrid = 0d;
										// With pv 500, last 1500 and battery -2000: batteryToLoad
										// = -min(2000, 1000) = -1000, batteryToGrid = 1000 and
										// gridToLoad = 1500 - 1000 - 500 = 0.
										batteryToLoad = -System.Math.Min(-batteryPower, last - pv);
										batteryToGrid = -batteryPower + batteryToLoad;
										gridToLoad = last + batteryToLoad - pvToLoad;
									}
								}
								else
								{
									gridToPv = pv;
									pvToGrid = 0d;
									pvToLoad = pv;
									// With last 800 and battery -2000: batteryToLoad = -800,
									// batteryToGrid = 1200 and gridToLoad = 0.
									batteryToLoad = -System.Math.Min(-batteryPower, last);
									batteryToGrid = -batteryPower + batteryToLoad;
									gridToLoad = last + batteryToLoad;
								}
							}
							else
							{
								batteryToLoad = batteryPower;
								// With last 2000, battery -1500 and pv 300: gridToLoad = 2000 -
								// 1500 - 300 = 200.
								gridToLoad = last + batteryPower - pv;
								pvToLoad = pv;
								if (pvToLoad < 0d)
								{
									pvToLoad = 0d;
								}
							}
							break;
						case 8:
							if (pv > 0d)
							{
								// With pv 1000, battery 1500 and last 400: pvToBattery = 1000,
								// gridToBattery = 500, pvToLoad = 0, pvToGrid = 0 and gridToLoad =
								// 400.
								pvToBattery = System.Math.Min(pv, batteryPower);
								gridToBattery = System.Math.Max(0d, batteryPower - pv);
								pvToLoad = System.Math.Max(0d, System.Math.Min(pv - pvToBattery, last));
								pvToGrid = System.Math.Max(0d, pv - pvToBattery - pvToLoad);
								pvToGrid = -pvToGrid;
								gridToLoad = last - pvToLoad;
							}
							else
							{
								gridToBattery = batteryPower;
								pvToBattery = 0d;
								gridToLoad = last - pv;
							}
							break;
						case 9:
							// The battery takes no part here. With pv 1500 and last 1000: pvToLoad
							// = 1000, pvToGrid = -500 and gridToLoad = 0. A negative pv such as
							// -50 raises gridToLoad to last + 50.
							pvToLoad = System.Math.Max(0d, System.Math.Min(pv, last));
							pvToGrid = System.Math.Min(0d, -(pv - pvToLoad));
							gridToLoad = last - pvToLoad - System.Math.Min(0d, pv);
							break;
						default:
							// Negative PV is a draw, so the grid covers the load, that draw and
							// the whole charge.
							if (pv < 0d)
							{
								gridToLoad = last - pv;
								gridToBattery = batteryPower;
							}
							else
							{
								// With pv 2000, battery 500 and last 1000: pvToBattery = 500,
								// gridToBattery = 0, the surplus is 1500, pvToLoad = 1000,
								// gridToLoad = 0 and pvToGrid = -500.
								pvToBattery = System.Math.Min(batteryPower, pv);
								gridToBattery = batteryPower - pvToBattery;
								double pvSurplus = pv - pvToBattery;
								pvToLoad = System.Math.Min(last, pvSurplus);
								gridToLoad = last - pvToLoad;
								pvToGrid = -(pvSurplus - pvToLoad);
							}
							break;
					}
					// A negative gridToLoad is kept unless pv is lower still; for example,
					// gridToLoad -200 with pv -300 is set to 0.
					if (gridToLoad < 0d && pv < gridToLoad)
					{
						gridToLoad = 0d;
					}
					E_NetzZuLast.Value = System.Math.Max(0d, gridToLoad) * stepSize;
					// The sign is flipped, so a discharge flow of -800 over a step of 1 gives an
					// energy of 800.
					E_BatterieZuLast.Value = -batteryToLoad * stepSize;
					// Without an explicit battery export, a negative gridToLoad is booked as
					// battery-to-grid; for example, -300 gives 300.
					if (batteryToGrid == 0d)
					{
						batteryToGrid = -System.Math.Min(0d, gridToLoad);
					}
					E_BatterieZuNetz.Value = batteryToGrid * stepSize;
					E_PVzuLast.Value = System.Math.Max(0d, pvToLoad) * stepSize;
					// Recomputed from a negative pvToLoad, replacing any value set in the cases
					// above.
					gridToPv = -System.Math.Min(0d, pvToLoad);
					E_NetzZuPV.Value = gridToPv * stepSize;
					E_PVInBatterie.Value = pvToBattery * stepSize;
					// Negative pvToGrid means export, so only that part is counted, with its sign
					// flipped.
					E_PVInsNetz.Value = System.Math.Max(0d, -pvToGrid) * stepSize;
					E_NetzZuBatterie.Value = gridToBattery * stepSize;
					E_PVEigenverbrauch.Value = (pvToBattery + System.Math.Max(0d, pvToLoad)) * stepSize;
					// Charging losses use the battery-side power and discharging losses use the
					// granted power. At 0.95, a charge of 2000 loses 100 and an InP_batt of -1900
					// loses 95.
					batteryLosses = batteryPower > 0d
						? batteryPower * (1d - EtaACDC_Aktuell.Value)
						: -InP_batt.NewValue * (1d - EtaACDC_Aktuell.Value);
					E_BatterieVerluste.Value = batteryLosses * stepSize;
					// Charge time advances by stepSize only in the modes that IsU0Ladung accepts.
					if (Ladestrategien.IsU0Ladung((ModusLaderegelung)RegelzustandNum.Value))
					{
						chargingStrategy.Sv_SummeLadeZeit += stepSize;
					}
					StoreSummeLadezeitInStatevariable();
					// The reset makes the next step start again with the first call.
					Loop.Value = 0;
					return SimulationStatus.Success;

				default:
					return SimulationStatus.Success;
			}
		}

		/// <summary>
		/// Estimates the car battery power with zero PV, the stored mode and the previous SOC. The
		/// mode is a local copy, so RegelzustandNum stays unchanged even if the call modifies it.
		/// Initialise must have run first.
		/// </summary>
		public double GetPBattDcForNextStep(bool isCarAndHasExternalBatteryStorage, bool isExternalBatteryStorageDCCoupled, double simulationTime, double inPBattNextExternalBatterySystemOldValue)
		{
			double externalChargePower = 0d;
			if (isCarAndHasExternalBatteryStorage)
			{
				externalChargePower = System.Math.Min(inPBattNextExternalBatterySystemOldValue, P_ladmax.Value);
			}
			ModusLaderegelung mode = (ModusLaderegelung)RegelzustandNum.Value;
			return Ladestrategien.GetECarBatteryPower(0d, ref mode, chargingStrategy, InIsNowAvailable.NewValue, CanDischarge.Value, HasToRechargeToSocMin.Value, IsChargingBehaviourPVFriendly.Value, SOC.OldValue, simulationTime, InNextTimeCarAvailabilitySwitches.NewValue, batteryEnergyCapacity, SocMinBeforeCarAbsence.Value, externalChargePower, isExternalBatteryStorageDCCoupled, P_ladmin.Value);
		}
	}
}

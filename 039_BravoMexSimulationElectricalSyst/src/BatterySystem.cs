/*
 * Models a battery storage, optionally a car battery, in a simulation that can run each time step
 * more than once. Initialise builds the efficiency lookup and a LadestrategieParameter bundle from
 * the parameters, and it must run before any step. SimulateTimeStep does two passes, switched by
 * the Loop state variable. The first pass picks a charge-control mode and publishes the battery
 * power on OutP_batt. The second waits for the answer on InP_batt and books the energy flows. The
 * mode and the charge-time counter are kept in state variables between calls, while the counter's
 * working copy lives in the parameter bundle.
 */
using System;
using System.Reflection;
using BravoMex.Infrastructure.Shared;
using BravoMex.Simulation.MathHelpers;
using BravoMex.Simulation.Parameters;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Registers BatterySystemMaster in its type list and builds all parameters, ports and state
    /// variables in the constructor; the numeric work happens only in Initialise, SimulateTimeStep
    /// and GetPBattDcForNextStep.
    /// </summary>
    public class BatterySystem : SubComponent
    {
        #region Public Parameters

        /// <summary>
        /// Upper discharge power, handed to the charge strategy as PDischargeMax.
        /// </summary>
        public Parameter<double> P_entmax;

        /// <summary>
        /// Upper charge power, handed on as PChargeMax; it also caps the external-storage power
        /// passed to the car-battery logic.
        /// </summary>
        public Parameter<double> P_ladmax;

        /// <summary>
        /// Divides the absolute DC battery power to give the input of the efficiency curve; a zero
        /// value makes that input infinite or NaN.
        /// </summary>
        public Parameter<double> P_Nenn;

        /// <summary>
        /// Together with EfficiencyCurve_Y, gives the points between which the LinearInterpolation
        /// built in Initialise interpolates; its result is used as EtaACDC_Aktuell.
        /// </summary>
        public ParameterArray<double> EfficiencyCurve_X;

        public ParameterArray<double> EfficiencyCurve_Y;

        /// <summary>
        /// This and the following SOC and timing parameters are read only in Initialise, where
        /// their values are copied into the LadestrategieParameter bundle, so later changes apply
        /// only after Initialise runs again.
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

        /// <summary>
        /// Copied as NumberOfBatteriesInSeries; AnzahlBatterienParallel below becomes
        /// NumberOfBatteriesParallel.
        /// </summary>
        public Parameter<double> AnzahlZellenBatteriebankSeriell;

        public Parameter<double> AnzahlBatterienParallel;

        /// <summary>
        /// This flag and the three parameters after it are used only on the car-battery path,
        /// passed straight to Ladestrategien.GetECarBatteryPower.
        /// </summary>
        public Parameter<bool> CanDischarge;

        public Parameter<bool> HasToRechargeToSocMin;

        public Parameter<bool> IsChargingBehaviourPVFriendly;

        public Parameter<double> SocMinBeforeCarAbsence;

        #endregion Public Parameters

        #region Ports

        /// <summary>
        /// Read only as OldValue, so mode and power are decided from the state of charge of the
        /// previous step.
        /// </summary>
        public Port<double> SOC;

        /// <summary>
        /// OldValue goes into the power calculation; NewValue is used once, together with UBatt, to
        /// set capacityValue for a car.
        /// </summary>
        public Port<double> CBatt;

        public Port<double> UBatt;

        /// <summary>
        /// Set in the first pass from the DC battery power and the current efficiency.
        /// </summary>
        public Port<double> OutP_batt;

        /// <summary>
        /// Answer read in the second pass; until a new value arrives that pass returns Undefined
        /// and Loop stays at 1.
        /// </summary>
        public Port<double> InP_batt;

        public Port<double> InPMaxNext;

        /// <summary>
        /// Both car-availability inputs are read as NewValue, unlike SOC.
        /// </summary>
        public Port<bool> InIsNowAvailable;

        public Port<double> InNextTimeCarAvailabilitySwitches;

        #endregion Ports

        #region Statevariables

        public StateVariable<double> EtaACDC_Aktuell;
        public StateVariable<string> RegelzustandText;
        /// <summary>
        /// Holds the ModusLaderegelung as an int so the mode survives between calls; the first pass
        /// writes it and the second pass reads it back.
        /// </summary>
        public StateVariable<int> RegelzustandNum;
        public StateVariable<double> SOCBeiSpannungsLadeEnde;
        /// <summary>
        /// Stored copy of the charge-time counter whose working copy is
        /// ladestrategieParameter.Sv_SummeLadeZeit; the two Set methods move the value between
        /// them.
        /// </summary>
        public StateVariable<double> SummeLadeZeit;
        public StateVariable<double> FullEnde;
        public StateVariable<double> EqualizingEnde;
        /// <summary>
        /// Selects the pass of SimulateTimeStep: 0 decides mode and power, 1 books the energy
        /// flows, and any other value makes the method return Continue without work.
        /// </summary>
        public StateVariable<int> Loop;
        /// <summary>
        /// Each energy state variable is a power times stepSize, written only in the second pass.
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

        #endregion Statevariables

        #region Private Fields

        /// <summary>
        /// Efficiency lookup created in Initialise and used in every first pass.
        /// </summary>
        private MathHelpers.LinearInterpolation perfCharacteristic;

        /// <summary>
        /// Working bundle of strategy settings and the charge-time counter; created in Initialise
        /// and passed into every Ladestrategien call.
        /// </summary>
        private LadestrategieParameter ladestrategieParameter;

        /// <summary>
        /// Car battery capacity; it stays 0 until it is set once in SimulateTimeStep and then keeps
        /// that value.
        /// </summary>
        private double capacityValue;

        #endregion Private Fields

        #region Constructor

        public BatterySystem (Component parent, string name) : base (parent, name)
        {

            TypesOfComponentThatUseThisClass.Add(typeof(BatterySystemMaster));

            #region Parameters

            P_entmax = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Power);

            P_ladmax = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Power);

            P_Nenn = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Power);

            EfficiencyCurve_X = new ParameterArray<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Factor0To1);

            EfficiencyCurve_Y = new ParameterArray<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Factor0To1);

            ZyklusFull = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.DayTime);

            ZyklusEqual = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.DayTime);

            TLadeBoost = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Time);

            TLadeFull = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Time);

            TLadeEqual = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.Time);

            SOCMin = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.SOC);

            SOCFloatStart = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.SOC);

            SOCBoostStart = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.SOC);

            SOCBoostEnd = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.SOC);

            SOCFullEnd = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.SOC);

            SOCEqualEnd = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.SOC);

            AnzahlZellenBatteriebankSeriell = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.NumberOf);

            AnzahlBatterienParallel = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.NumberOf);

            CanDischarge = new Parameter<bool>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.YesNoDefaultYes);

            HasToRechargeToSocMin = new Parameter<bool>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.YesNo);

            IsChargingBehaviourPVFriendly = 
                new Parameter<bool>(this, GetParameterName(MethodInfo.GetCurrentMethod()), Contexts.YesNo);

            SocMinBeforeCarAbsence = new Parameter<double>(this, GetParameterName(MethodInfo.GetCurrentMethod()),
                Contexts.Factor0To1);

            #endregion Parameters

            #region Ports

            // Port and state-variable names are prefixed with the sub-component name, parameter
            // names are not.
            SOC = new Port<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Input, context: Contexts.SOC);

            CBatt = new Port<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Input, context: Contexts.Capacitance);

            UBatt = new Port<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Input, context: Contexts.Voltage);

            InP_batt = new Port<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Input, context: Contexts.Power);

            InPMaxNext = new Port<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Input, context: Contexts.Power);

            InIsNowAvailable = new Port<bool>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Input, context: Contexts.YesNo);

            InNextTimeCarAvailabilitySwitches = new Port<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Input, context: Contexts.Time);

            OutP_batt = new Port<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info, classification: PortClassification.Output, context: Contexts.Power);

            #endregion Ports

            #region Statevariables

            EtaACDC_Aktuell = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            RegelzustandText = new StateVariable<string>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            RegelzustandNum = new StateVariable<int>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            SOCBeiSpannungsLadeEnde = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            SummeLadeZeit = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            FullEnde = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            EqualizingEnde = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            Loop = new StateVariable<int>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_NetzZuLast = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_NetzZuBatterie = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_NetzZuPV = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_BatterieZuLast = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_BatterieZuNetz = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_PVzuLast = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_PVInBatterie = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_PVInsNetz = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_PVEigenverbrauch = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            E_BatterieVerluste = new StateVariable<double>(this, name + GetParameterName(MethodInfo.GetCurrentMethod()),
                info: parent.Info);

            #endregion Statevariables

        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Workaroundmethode
        /// </summary>
        public void SetSummeLadezeitFromStatevariable()
        {
            // Initialise builds a new bundle without setting Sv_SummeLadeZeit, so this must run
            // after Initialise to carry a stored counter over.
            ladestrategieParameter.Sv_SummeLadeZeit = SummeLadeZeit.Value;
        }

        /// <summary>
        /// Workaroundmethode
        /// </summary>
        private void SetSummeLadezeitStatevariable()
        {
            // Called after each change in SimulateTimeStep so the stored counter matches the
            // working one.
            SummeLadeZeit.Value = ladestrategieParameter.Sv_SummeLadeZeit;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Must run before SimulateTimeStep, which uses perfCharacteristic and
        /// ladestrategieParameter, and before GetPBattDcForNextStep, which uses
        /// ladestrategieParameter.
        /// </summary>
        public void Initialise()
        {
            // Linear interpoliert zwischen den p-eta-Va-Punktepaaren
            perfCharacteristic = new LinearInterpolation(EfficiencyCurve_X.Value,
                EfficiencyCurve_Y.Value);

            ladestrategieParameter = new LadestrategieParameter()
            {
                // Zuordnung LadestrategieParameter zur Modul-Ebene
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
        /// Run one simulation step of the BatterySystem model
        /// </summary>
        /// <returns></returns>
        public SimulationStatus SimulateTimeStep(bool isElektroAuto, bool isCarAndHasExternalBatteryStorage,
            bool isExternalBatteryStorageDCCoupled, double pv, double last, double inPBattNextExternalBatterySystemOldValue,
            double simulationTime, double stepSize)
        {

            // The mode stored by the previous step is the starting point passed to
            // GetModusLaderegelung.
            var modusLaderegelung = (ModusLaderegelung)RegelzustandNum.Value;

            // Speichert Daten des E-Autos, im BMS bzw. Optimierung
            if ( isElektroAuto && capacityValue == 0 && CBatt.NewValueAvailable && UBatt.NewValueAvailable)
            {
                // Set only for a car, only while capacityValue is still 0, and only when both
                // inputs have new values. Example: CBatt 50 and UBatt 400 give 50 × 400 × 3600 =
                // 72,000,000. A product of exactly 0 leaves it open for another try on a later
                // call.
                capacityValue = CBatt.NewValue * UBatt.NewValue * 3600;
            }

            int loop = Loop.Value;
            switch (loop)
            {
                // First pass: decide mode and DC power from the previous SOC, then publish
                // OutP_batt and ask for another iteration.
                case 0: //in diesem Fall AC-Ausgang als Steuergroesse
                        //Lademodus bestimmen

                    modusLaderegelung = Ladestrategien.GetModusLaderegelung(modusLaderegelung,
                        SOC.OldValue, pv, last, ladestrategieParameter, simulationTime);

                    // Positive DC power means charging and negative means discharging, the sign
                    // convention the loss booking in the second pass also uses.
                    var batteryPowerDc = Ladestrategien.GetBatteryPower(modusLaderegelung, pv, last, SOC.OldValue,
                        CBatt.OldValue, ladestrategieParameter, stepSize);

                    if ( isElektroAuto)
                    {
                        // For a car the strategy result is reworked with availability, discharge
                        // permission and capacity, and the mode may change through ref. The
                        // external-storage term is min(previous external power, P_ladmax), e.g.
                        // 8000 and 11000 give 8000, and it is 0 without external storage.
                        batteryPowerDc =
                            Ladestrategien.GetECarBatteryPower(batteryPowerDc,
                            pv, ref modusLaderegelung, ladestrategieParameter,
                            InIsNowAvailable.NewValue, 
                            CanDischarge.Value, HasToRechargeToSocMin.Value, IsChargingBehaviourPVFriendly.Value,
                            SOC.OldValue,
                            simulationTime, InNextTimeCarAvailabilitySwitches.NewValue,
                            capacityValue, SocMinBeforeCarAbsence.Value, 
                            isCarAndHasExternalBatteryStorage ? 
                            Math.Min(inPBattNextExternalBatterySystemOldValue, P_ladmax.Value) : 0,
                            isExternalBatteryStorageDCCoupled);
                    }
                    // Storing the possibly changed mode here is what the second pass reads back.
                    RegelzustandNum.Value = (int)modusLaderegelung;
                    // Mirrors the counter after the mode decision into the state variable.
                    SetSummeLadezeitStatevariable();

                    // Berechnung des Wirkungsgrades aus der hinterlegten P-eta-Kennlinien
                    EtaACDC_Aktuell.Value = perfCharacteristic.GetY(Math.Abs(batteryPowerDc) / P_Nenn.Value);

                    // The efficiency input is |P| / P_Nenn, e.g. 2500 / 5000 = 0.5. Charging
                    // multiplies by eta and discharging divides by it, so with eta 0.95 OutP_batt
                    // is 2375 for +2500 and about −2631.6 for −2500; an eta of 0 makes the
                    // discharge value infinite.
                    if (batteryPowerDc > 0)
                    {
                        OutP_batt.NewValue = batteryPowerDc * EtaACDC_Aktuell.Value;
                    }
                    else
                    {
                        OutP_batt.NewValue = batteryPowerDc / EtaACDC_Aktuell.Value;
                    }

                    // Springe zu Case 1 ab naechster Zeitschrittiteration
                    Loop.Value++;
                    // Loop is already 1, so the next call goes to the second pass.
                    return SimulationStatus.Iterate;

                // Second pass: convert InP_batt back to DC and split it into flows between PV,
                // load, grid and battery.
                case 1:
                    
                    // Auf Grundlage der Ladeleistungsvorgabe aus dem Ems wird der Energiefluss ermittelt
                    if (!InP_batt.NewValueAvailable)
                    {
                        // Loop is left at 1, so this pass is tried again on the next call.
                        return SimulationStatus.Undefined;
                    }

                    //Berechnung der Energieflusse auf DC-Seite
                    double batteryPowerDcFromWr;
                    // Inverse of the first-pass conversion, using the eta stored there: an
                    // unchanged answer of 2375 with eta 0.95 gives back 2500.
                    if (InP_batt.NewValue > 0)
                    {
                        batteryPowerDcFromWr = InP_batt.NewValue / EtaACDC_Aktuell.Value;
                    }
                    else
                    {
                        batteryPowerDcFromWr = InP_batt.NewValue * EtaACDC_Aktuell.Value;
                    }

                    // All flows start at 0 and each mode sets only some of them. Negative values
                    // in the Pv2Grid, Pv2Load and LoadRealized slots stand for flow in the other
                    // direction and are split out after the switch.
                    double batterySystemStorage2Load_Dc = 0;
                    double batterySystemGrid2Storage_Dc = 0;
                    double batterySystemLoadRealizedLimitedByPv_Dc = 0;
                    double batterySystemGrid2Pv_Dc = 0;
                    double batterySystemPv2Storage_Dc = 0;
                    double batterySystemPv2Grid_Dc = 0;
                    double batterySystemPv2Load_Dc = 0;
                    double batterySystemStorage2Grid_Dc = 0;
                    // Reads back the mode stored by the first pass.
                    var modusLaderegelungNum = (ModusLaderegelung)RegelzustandNum.Value;
                    switch (modusLaderegelungNum)
                    {
                        case ModusLaderegelung.FastChargingFromGrid:
                            batterySystemPv2Storage_Dc = batteryPowerDcFromWr;
                            // Example: pv 2, last 1, battery 3 gives Pv2Grid 3 − 1 = 2; being
                            // positive, the grid covers 2, PV into storage drops to 1 and Pv2Grid
                            // returns to 0.
                            batterySystemPv2Grid_Dc = batteryPowerDcFromWr - (pv - last);
                            if (batterySystemPv2Grid_Dc > 0)
                            {
                                batterySystemGrid2Storage_Dc = batterySystemPv2Grid_Dc;
                                batterySystemPv2Storage_Dc -= batterySystemGrid2Storage_Dc;
                                batterySystemPv2Grid_Dc = 0;
                            }
                            batterySystemPv2Load_Dc = last;
                            break;

                        case ModusLaderegelung.DischargingFast:
                            batterySystemPv2Storage_Dc = batteryPowerDcFromWr;
                            // Negated surplus after load and battery: pv 5, last 1, battery 2 give
                            // −2, booked later as 2 fed into the grid.
                            batterySystemPv2Grid_Dc = -(pv - last - batteryPowerDcFromWr);
                            batterySystemPv2Load_Dc = last;
                            break;

                        case ModusLaderegelung.FastChargingFromGridConstrained:
                            batterySystemStorage2Load_Dc = batteryPowerDcFromWr;
                            // The load left after PV is battery minus PV surplus; Pv2Load takes
                            // all of pv, clamped at 0 from below.
                            batterySystemLoadRealizedLimitedByPv_Dc = batteryPowerDcFromWr - (pv - last);
                            batterySystemPv2Load_Dc = pv;
                            if (batterySystemPv2Load_Dc < 0)
                                batterySystemPv2Load_Dc = 0;
                            break;

                        case ModusLaderegelung.FullChargingFromGrid:
                            // Same split as the constrained case; last + battery − pv equals
                            // battery − (pv − last), so both give the same residual.
                            batterySystemStorage2Load_Dc = batteryPowerDcFromWr;
                            // Battery Load after supply with PV
                            batterySystemLoadRealizedLimitedByPv_Dc = last + batteryPowerDcFromWr - pv;
                            batterySystemPv2Load_Dc = pv;
                            if (batterySystemPv2Load_Dc < 0)
                                batterySystemPv2Load_Dc = 0;
                            break;

                        case ModusLaderegelung.DischargingConstrained:
                            if (pv > 0)
                            {
                                // With PV, the battery draws from PV first and the grid covers the
                                // rest; PV then feeds the load and any remainder becomes negative
                                // Pv2Grid. Example: pv 3, battery 2, last 0.5 gives Pv2Storage 2,
                                // Grid2Storage 0, Pv2Load 0.5, Pv2Grid −0.5, residual 0.
                                batterySystemPv2Storage_Dc = Math.Min(pv, batteryPowerDcFromWr);
                                batterySystemGrid2Storage_Dc = Math.Max(0, batteryPowerDcFromWr - pv);
                                batterySystemPv2Load_Dc = Math.Max(0, Math.Min(pv - batterySystemPv2Storage_Dc, last));
                                batterySystemPv2Grid_Dc = -Math.Max(0, pv - batterySystemPv2Storage_Dc - batterySystemPv2Load_Dc);
                                batterySystemLoadRealizedLimitedByPv_Dc = last - batterySystemPv2Load_Dc;
                            }
                            else
                            {
                                // Without PV the grid supplies all of the battery power and the
                                // load residual is last − pv.
                                batterySystemGrid2Storage_Dc = batteryPowerDcFromWr;
                                batterySystemPv2Storage_Dc = 0;
                                batterySystemLoadRealizedLimitedByPv_Dc = last - pv;
                            }
                            break;

                        case ModusLaderegelung.DischargingFastExcludingPvBattery:
                            batterySystemPv2Load_Dc = Math.Max(0, Math.Min(pv, last));
                            // Battery flows stay 0 here; PV serves the load first, the surplus
                            // leaves as negative Pv2Grid, and a negative pv adds to the load drawn
                            // from the grid.
                            batterySystemPv2Grid_Dc = Math.Min(0, -(pv - batterySystemPv2Load_Dc));
                            batterySystemLoadRealizedLimitedByPv_Dc = last - batterySystemPv2Load_Dc - Math.Min(0, pv);
                            break;

                        default:
                            // DefaultModus
                            if (pv < 0)
                            {
                                // Negative pv is treated as extra load, and the grid supplies the
                                // battery.
                                batterySystemLoadRealizedLimitedByPv_Dc = last - pv;
                                batterySystemGrid2Storage_Dc = batteryPowerDcFromWr;
                            }
                            else
                            {
                                // The battery takes from PV first and the grid covers what PV
                                // cannot. Example: pv 3, last 1, battery 1.5 gives Pv2Storage 1.5,
                                // Grid2Storage 0, Pv2Load 1, residual 0 and Pv2Grid −0.5.
                                batterySystemPv2Storage_Dc = Math.Min(batteryPowerDcFromWr, pv);
                                batterySystemGrid2Storage_Dc = batteryPowerDcFromWr - batterySystemPv2Storage_Dc;
                                double pvRemainingAfterStorage = pv - batterySystemPv2Storage_Dc;

                                batterySystemPv2Load_Dc = Math.Min(last, pvRemainingAfterStorage);
                                batterySystemLoadRealizedLimitedByPv_Dc = last - batterySystemPv2Load_Dc;

                                // Battery Pv2Grid. Simply the rest not used from PV. Will be negative.
                                batterySystemPv2Grid_Dc = -(pvRemainingAfterStorage - batterySystemPv2Load_Dc);
                            }

                            break;
                    }

                    // A negative residual is kept as battery-to-grid flow only while pv is not
                    // below it; otherwise it is reset to 0.
                    if (batterySystemLoadRealizedLimitedByPv_Dc < 0 && pv < batterySystemLoadRealizedLimitedByPv_Dc)
                    {
                        batterySystemLoadRealizedLimitedByPv_Dc = 0;
                    }
                    // Only the positive part of the residual is grid-to-load energy; its negative
                    // part becomes Storage2Grid two lines below.
                    E_NetzZuLast.Value = Math.Max(0, batterySystemLoadRealizedLimitedByPv_Dc) * stepSize; //kWh
                    // Storage2Load holds the signed battery power and is negated for booking.
                    E_BatterieZuLast.Value = -batterySystemStorage2Load_Dc * stepSize; //kWh
                    batterySystemStorage2Grid_Dc = -Math.Min(0, batterySystemLoadRealizedLimitedByPv_Dc);
                    E_BatterieZuNetz.Value = batterySystemStorage2Grid_Dc * stepSize; //kWh               
                    E_PVzuLast.Value = Math.Max(0, batterySystemPv2Load_Dc) * stepSize; //kWh
                    // A negative Pv2Load is booked as grid-to-PV energy.
                    batterySystemGrid2Pv_Dc = -Math.Min(0, batterySystemPv2Load_Dc);
                    E_NetzZuPV.Value = batterySystemGrid2Pv_Dc * stepSize; //kWh   
                    E_PVInBatterie.Value = batterySystemPv2Storage_Dc * stepSize; //kWh
                    // Only negative Pv2Grid counts as feed-in; positive values are dropped.
                    E_PVInsNetz.Value = Math.Max(0, -batterySystemPv2Grid_Dc) * stepSize; //kWh  
                    E_NetzZuBatterie.Value = batterySystemGrid2Storage_Dc * stepSize; //kWh
                    // PV-Eigenverbrauch ist die Summe des Anteils PV direkt verbraucht und von PV zu Last aus Batterie
                    E_PVEigenverbrauch.Value = E_PVInBatterie.Value + E_PVzuLast.Value;
                    double batteryDcLoss;
                    // When charging, the loss is the DC power times (1 − eta). When discharging,
                    // it is the InP_batt answer times (1 − eta), negated so the loss is positive.
                    // Example: InP_batt −1000 with eta 0.9 gives 100.
                    if (batteryPowerDcFromWr > 0)
                    {
                        // Battery is charged (+)
                        batteryDcLoss =  batteryPowerDcFromWr * (1 - EtaACDC_Aktuell.Value);
                    }
                    else
                    {
                        // Battery is discharged (-)
                        batteryDcLoss =  - InP_batt.NewValue * (1 - EtaACDC_Aktuell.Value);
                    }
                    E_BatterieVerluste.Value = batteryDcLoss * stepSize;
                    
                    // The counter grows only in modes that IsU0Ladung accepts, checked against the
                    // mode stored by the first pass.
                    if (Ladestrategien.IsU0Ladung((ModusLaderegelung)RegelzustandNum.Value))
                    {
                        ladestrategieParameter.Sv_SummeLadeZeit += stepSize;
                    }
                    // Mirrors the grown counter into the state variable.
                    SetSummeLadezeitStatevariable();

                    // Vor Ruecksprung in Case 0 Speicherpunkt Zeitschrittiteration definieren
                    Loop.Value = 0;

                    // Loop is back at 0, so the next call starts a new first pass.
                    return SimulationStatus.Continue;

                // Reached only when Loop holds a value other than 0 or 1; nothing is computed.
                default:
                    return SimulationStatus.Continue;
            }
        }

        /// <summary>
        /// Asks the car-battery logic what power it would set with zero base power and zero PV,
        /// using the stored mode and the previous SOC. The mode goes through a local copy by ref,
        /// so any change to it is dropped and RegelzustandNum stays as it was.
        /// </summary>
        public double GetPBattDcForNextStep(bool isCarAndHasExternalBatteryStorage,
            bool isExternalBatteryStorageDCCoupled,
            double simulationTime, double inPBattNextExternalBatterySystemOldValue)
        {
            double PBattDc = 0;
            var modusLaderegelung = (ModusLaderegelung)RegelzustandNum.Value;
            var pBattDcExternalStorageConsideredOrNotAfterModusLaderegelung =
                Ladestrategien.GetECarBatteryPower(PBattDc, 0, ref modusLaderegelung, ladestrategieParameter,
                InIsNowAvailable.NewValue,
                CanDischarge.Value, HasToRechargeToSocMin.Value, IsChargingBehaviourPVFriendly.Value,
                SOC.OldValue,
                simulationTime, InNextTimeCarAvailabilitySwitches.NewValue, 
                capacityValue, SocMinBeforeCarAbsence.Value,
                isCarAndHasExternalBatteryStorage ? 
                Math.Min(inPBattNextExternalBatterySystemOldValue, P_ladmax.Value) : 0,
                isExternalBatteryStorageDCCoupled);
            return pBattDcExternalStorageConsideredOrNotAfterModusLaderegelung;
        }

        #endregion Public Methods

    }
}

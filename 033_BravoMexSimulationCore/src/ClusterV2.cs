/*
 * Models a battery inverter cluster that turns a requested cluster current into battery current
 * through an efficiency curve, using two passes per time step. In pass 0 it reads the current
 * setpoint and cluster voltage, updates the charge strategy and battery-saving tier, and computes
 * discharge (setpoint ≥ 0) or charge (setpoint < 0) currents. It then publishes the battery power
 * and strategy, and may ask for a stop or a shorter step. In pass 1 it reads the resulting battery
 * power and SOC, converts them back to the actual cluster current using the efficiency saved in
 * pass 0, and books the conversion losses. Strategy bookkeeping lives in state variables and is
 * copied into strategyParameters at the start of every call and back at the end.
 */
namespace BravoMex.Simulation.Core
{
    public class ClusterV2 : Component
    {
        public ParameterArray<double> EfficiencyCurve_Y;
        public ParameterArray<double> EfficiencyCurve_X;
        public Parameter<double> P_StandBy;
        public Parameter<double> P_OhneLast;
        public Parameter<double> AnzahlWR;
        public Parameter<double> Imax;
        public Parameter<double> Imax30;
        public Parameter<double> Erholungszeit;
        public Parameter<int> T1Stufe1;
        public Parameter<int> T2Stufe1;
        public Parameter<int> T1Stufe2;
        public Parameter<int> T2Stufe2;
        public Parameter<double> SOCStufe1;
        public Parameter<double> SOCStufe2;
        public Parameter<double> SOCStufe3;
        public Parameter<bool> GeneratorVorhanden;
        public Parameter<double> KpBatterie;
        public Parameter<double> ILadeMax;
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
        public StateVariable<double> Stufe2LastCheck;
        public StateVariable<double> UeberlastTrigger;
        public StateVariable<int> ladestrategie;
        public StateVariable<int> BattWRBetrieb;
        public StateVariable<int> Battschonbetrieb;
        public StateVariable<double> SOC;
        public StateVariable<double> SummeLadeZeit;
        public StateVariable<double> SOCBeiSpannungsLadeEnde;
        public StateVariable<double> FullEnde;
        public StateVariable<double> EqualizingEnde;
        public StateVariable<double> KumulierteEntladungbeiFloat;
        public StateVariable<bool> SwitchedToEntladen;
        public StateVariable<bool> EntladungNachU0UnterbrechungMehrAls1Prozent;
        public StateVariable<string> Meldungen;
        public NoticeStateVariable LadestrategieLogger;
        public AveragePort OutPbatt;
        public Port<double> InUbatt;
        public AveragePort InIcluster_soll;
        public AveragePort OutIcluster_ist;
        public Port<double> OutSOC;
        public Port<double> InSOC;
        public Port<double> InUcluster;
        public Port<int> OutLoadStrategy;
        public AveragePort InPBat;
        public AveragePort InPMaxBat;
        public SumPort E_BatterieVerluste;
        /// <summary>
        /// Maps relative load (cluster current per inverter divided by Imax) to conversion
        /// efficiency; built in Initialise from the two curve arrays.
        /// </summary>
        private LinearInterpolation efficiencyCurve;
        /// <summary>
        /// Hysteresis controllers for saving tiers 1 and 2, configured in Initialise from each
        /// tier's two times and SOC threshold.
        /// </summary>
        private SOC_Steuerung socControlTier1;
        private SOC_Steuerung socControlTier2;
        /// <summary>
        /// Current setpoint read in pass 0 and kept so pass 1 can snap the measured current onto
        /// it.
        /// </summary>
        private double clusterCurrentSetpoint;
        /// <summary>
        /// Efficiency at the load of pass 0, reused in pass 1 to turn the reported battery power
        /// back into cluster power.
        /// </summary>
        private double currentEfficiency;
        /// <summary>
        /// Working copy of the charge-strategy settings plus the Sv_ bookkeeping values that are
        /// reloaded from the state variables on every call.
        /// </summary>
        private LadestrategieParameter strategyParameters;
        /// <summary>
        /// Creates and registers every port, state variable and parameter with this component; no
        /// values are read here, that happens in Initialise.
        /// </summary>
        public ClusterV2(string name, SimulationInfo info) : base(name, info)
        {
            InUbatt = new Port<double>(this, nameof(InUbatt), info, Contexts.Voltage, PortClassification.Input);
            InIcluster_soll = new AveragePort(this, nameof(InIcluster_soll), info, Contexts.Current, PortClassification.Input);
            InSOC = new Port<double>(this, nameof(InSOC), info, Contexts.SOC, PortClassification.Input);
            InUcluster = new Port<double>(this, nameof(InUcluster), info, Contexts.Voltage, PortClassification.Input);
            InPBat = new AveragePort(this, nameof(InPBat), info, Contexts.Power, PortClassification.Input);
            InPMaxBat = new AveragePort(this, nameof(InPMaxBat), info, Contexts.Power, PortClassification.Input);
            OutPbatt = new AveragePort(this, nameof(OutPbatt), info, Contexts.Power, PortClassification.Output);
            OutIcluster_ist = new AveragePort(this, nameof(OutIcluster_ist), info, Contexts.Current, PortClassification.Output);
            OutSOC = new Port<double>(this, nameof(OutSOC), info, Contexts.SOC, PortClassification.Output);
            OutLoadStrategy = new Port<int>(this, nameof(OutLoadStrategy), info, Contexts.YesNo, PortClassification.Output);
            E_BatterieVerluste = new SumPort(this, nameof(E_BatterieVerluste), info, Contexts.Energy, PortClassification.Output);
            ladestrategie = new StateVariable<int>(this, nameof(ladestrategie), info);
            BattWRBetrieb = new StateVariable<int>(this, nameof(BattWRBetrieb), info);
            Battschonbetrieb = new StateVariable<int>(this, nameof(Battschonbetrieb), info);
            Meldungen = new StateVariable<string>(this, nameof(Meldungen), info);
            LadestrategieLogger = new NoticeStateVariable(this, nameof(ladestrategie), info, Contexts.Notice);
            SOC = new StateVariable<double>(this, nameof(SOC), info);
            UeberlastTrigger = new StateVariable<double>(this, nameof(UeberlastTrigger), info);
            Stufe2LastCheck = new StateVariable<double>(this, nameof(Stufe2LastCheck), info);
            SummeLadeZeit = new StateVariable<double>(this, nameof(SummeLadeZeit), info);
            SOCBeiSpannungsLadeEnde = new StateVariable<double>(this, nameof(SOCBeiSpannungsLadeEnde), info);
            FullEnde = new StateVariable<double>(this, nameof(FullEnde), info);
            EqualizingEnde = new StateVariable<double>(this, nameof(EqualizingEnde), info);
            KumulierteEntladungbeiFloat = new StateVariable<double>(this, nameof(KumulierteEntladungbeiFloat), info);
            SwitchedToEntladen = new StateVariable<bool>(this, nameof(SwitchedToEntladen), info);
            EntladungNachU0UnterbrechungMehrAls1Prozent = new StateVariable<bool>(this, nameof(EntladungNachU0UnterbrechungMehrAls1Prozent), info);
            EfficiencyCurve_Y = new ParameterArray<double>(this, nameof(EfficiencyCurve_Y), Contexts.Factor0To1);
            EfficiencyCurve_X = new ParameterArray<double>(this, nameof(EfficiencyCurve_X), Contexts.Factor0To1);
            AnzahlWR = new Parameter<double>(this, nameof(AnzahlWR), Contexts.NumberOf);
            Imax = new Parameter<double>(this, nameof(Imax), Contexts.Current);
            Imax30 = new Parameter<double>(this, nameof(Imax30), Contexts.Current);
            Erholungszeit = new Parameter<double>(this, nameof(Erholungszeit), Contexts.MinuteTime);
            P_StandBy = new Parameter<double>(this, nameof(P_StandBy), Contexts.Power);
            P_OhneLast = new Parameter<double>(this, nameof(P_OhneLast), Contexts.Power);
            T1Stufe1 = new Parameter<int>(this, nameof(T1Stufe1), Contexts.Time);
            T2Stufe1 = new Parameter<int>(this, nameof(T2Stufe1), Contexts.Time);
            T1Stufe2 = new Parameter<int>(this, nameof(T1Stufe2), Contexts.Time);
            T2Stufe2 = new Parameter<int>(this, nameof(T2Stufe2), Contexts.Time);
            SOCStufe1 = new Parameter<double>(this, nameof(SOCStufe1), Contexts.Factor0To1);
            SOCStufe2 = new Parameter<double>(this, nameof(SOCStufe2), Contexts.Factor0To1);
            SOCStufe3 = new Parameter<double>(this, nameof(SOCStufe3), Contexts.Factor0To1);
            GeneratorVorhanden = new Parameter<bool>(this, nameof(GeneratorVorhanden), Contexts.YesNoDefaultYes);
            ILadeMax = new Parameter<double>(this, nameof(ILadeMax), Contexts.Current);
            ZyklusFull = new Parameter<double>(this, nameof(ZyklusFull), Contexts.DayTime);
            ZyklusEqual = new Parameter<double>(this, nameof(ZyklusEqual), Contexts.DayTime);
            TLadeBoost = new Parameter<double>(this, nameof(TLadeBoost), Contexts.Time);
            TLadeFull = new Parameter<double>(this, nameof(TLadeFull), Contexts.Time);
            TLadeEqual = new Parameter<double>(this, nameof(TLadeEqual), Contexts.Time);
            SOCMin = new Parameter<double>(this, nameof(SOCMin), Contexts.SOC);
            SOCFloatStart = new Parameter<double>(this, nameof(SOCFloatStart), Contexts.SOC);
            SOCBoostStart = new Parameter<double>(this, nameof(SOCBoostStart), Contexts.SOC);
            SOCBoostEnd = new Parameter<double>(this, nameof(SOCBoostEnd), Contexts.SOC);
            SOCFullEnd = new Parameter<double>(this, nameof(SOCFullEnd), Contexts.SOC);
            SOCEqualEnd = new Parameter<double>(this, nameof(SOCEqualEnd), Contexts.SOC);
            KpBatterie = new Parameter<double>(this, nameof(KpBatterie));
        }
        public override void Initialise()
        {
            base.Initialise();
            // If both curves start at or below zero, the first efficiency point becomes 0.1 so the
            // curve does not begin at zero efficiency; later steps divide by values read from this
            // curve.
            if (EfficiencyCurve_X.Value[0] <= 0 && EfficiencyCurve_Y.Value[0] <= 0)
            {
                EfficiencyCurve_Y.Value[0] = 0.1;
            }
            efficiencyCurve = new LinearInterpolation(EfficiencyCurve_X.Value, EfficiencyCurve_Y.Value);
            // Starts in MAXP mode, where charging follows the requested current directly instead
            // of a strategy current.
            ladestrategie.Value = (int)ModusLaderegelung.MAXP;
            BattWRBetrieb.Value = 0;
            Battschonbetrieb.Value = 0;
            // Seeds the internal SOC from the last value published on OutSOC.
            SOC.Value = OutSOC.OldValue;
            // The controller always gets the smaller time first; when T1 > T2 the two SOC pairs
            // swap places so the (SOCStufe1 + 0.05, SOCStufe1) pair stays tied to T1. E.g. T1 =
            // 22, T2 = 6 gives (6, 22, 0.05, 0, S + 0.05, S).
            if (T1Stufe1.Value > T2Stufe1.Value)
            {
                socControlTier1 = new SOC_Steuerung(T2Stufe1.Value, T1Stufe1.Value, 0.05, 0, SOCStufe1.Value + 0.05, SOCStufe1.Value, info);
            }
            else
            {
                socControlTier1 = new SOC_Steuerung(T1Stufe1.Value, T2Stufe1.Value, SOCStufe1.Value + 0.05, SOCStufe1.Value, 0.05, 0, info);
            }
            // Same ordering rule as tier 1, applied to the tier-2 times and SOCStufe2.
            if (T1Stufe2.Value > T2Stufe2.Value)
            {
                socControlTier2 = new SOC_Steuerung(T2Stufe2.Value, T1Stufe2.Value, 0.05, 0, SOCStufe2.Value + 0.05, SOCStufe2.Value, info);
            }
            else
            {
                socControlTier2 = new SOC_Steuerung(T1Stufe2.Value, T2Stufe2.Value, SOCStufe2.Value + 0.05, SOCStufe2.Value, 0.05, 0, info);
            }
            // Copies the strategy settings once; the Sv_ fields are filled from state variables on
            // each time step instead.
            strategyParameters = new LadestrategieParameter();
            strategyParameters.ZyklusFull = ZyklusFull.Value;
            strategyParameters.ZyklusEqual = ZyklusEqual.Value;
            strategyParameters.TLadeBoost = TLadeBoost.Value;
            strategyParameters.TLadeFull = TLadeFull.Value;
            strategyParameters.TLadeEqual = TLadeEqual.Value;
            strategyParameters.SOCMin = SOCMin.Value;
            strategyParameters.SOCFloatStart = SOCFloatStart.Value;
            strategyParameters.SOCBoostStart = SOCBoostStart.Value;
            strategyParameters.SOCBoostEnd = SOCBoostEnd.Value;
            strategyParameters.SOCFullEnd = SOCFullEnd.Value;
            strategyParameters.SOCEqualEnd = SOCEqualEnd.Value;
        }
        /// <summary>
        /// Computes charge currents for a negative (charging) setpoint. Cluster current is
        /// converted to battery current through the efficiency curve, then clamped so the cluster
        /// never discharges, never exceeds the request and never exceeds ILadeMax per inverter.
        /// Returns the strategy or requested battery current before these clamps.
        /// </summary>
        internal double CalculateChargingCurrents(double requestedCurrent, out double clusterCurrent, out double batteryCurrent, double batteryVoltage, double clusterVoltage)
        {
            double chargeCurrent;
            double clusterPower = requestedCurrent * clusterVoltage;
            // The voltage cancels, so this is requestedCurrent / AnzahlWR / Imax; e.g. -100 A, 2
            // inverters, Imax 50 A gives -1, and Abs below turns it into 1.
            double relativeLoad = clusterPower / AnzahlWR.Value / (Imax.Value * clusterVoltage);
            double batteryPower = clusterPower * efficiencyCurve.GetY(System.Math.Abs(relativeLoad));
            double requestedBatteryCurrent = batteryPower / batteryVoltage;
            // In MAXP mode the battery takes whatever the requested cluster current delivers after
            // losses.
            if (ladestrategie.Value == (int)ModusLaderegelung.MAXP)
            {
                chargeCurrent = requestedBatteryCurrent;
                batteryCurrent = chargeCurrent;
                clusterCurrent = requestedCurrent;
            }
            else
            {
                if (ladestrategie.Value != (int)ModusLaderegelung.STOP)
                {
                    // Charging time accumulates by one step size in every strategy except MAXP and
                    // STOP.
                    strategyParameters.Sv_SummeLadeZeit += info.StepSize;
                }
                // The strategy current depends on the previous SOC; the cluster current is then
                // derived backwards by dividing the battery power by efficiency.
                chargeCurrent = Ladestrategien.GetLadeStrom((ModusLaderegelung)ladestrategie.Value, ILadeMax.Value, KpBatterie.Value, OutSOC.OldValue, strategyParameters, info.StepSize);
                batteryCurrent = chargeCurrent;
                batteryPower = batteryCurrent * batteryVoltage;
                relativeLoad = batteryPower / AnzahlWR.Value / (Imax.Value * clusterVoltage);
                clusterPower = batteryPower * (1 / efficiencyCurve.GetY(System.Math.Abs(relativeLoad)));
                clusterCurrent = clusterPower / clusterVoltage;
            }
            // A positive cluster current would mean discharging, so both currents are zeroed.
            if (clusterCurrent > 0)
            {
                clusterCurrent = 0;
                batteryCurrent = 0;
            }
            else if (requestedCurrent < 0)
            {
                // Both values are negative here, so this picks the smaller charge magnitude: a
                // strategy current of -80 A against a request of -50 A becomes -50 A. The battery
                // current is then recomputed from the kept cluster current.
                if (-clusterCurrent > -requestedCurrent)
                {
                    clusterCurrent = requestedCurrent;
                }
                relativeLoad = clusterCurrent / AnzahlWR.Value / Imax.Value;
                clusterPower = clusterCurrent * clusterVoltage;
                batteryPower = clusterPower * efficiencyCurve.GetY(System.Math.Abs(relativeLoad));
                batteryCurrent = batteryPower / batteryVoltage;
            }
            // Battery charge current is capped at ILadeMax per inverter; e.g. -431 A with ILadeMax
            // 150 A and 2 inverters becomes -300 A, and the cluster current is recomputed from it.
            if (batteryCurrent < -ILadeMax.Value * AnzahlWR.Value)
            {
                batteryCurrent = -ILadeMax.Value * AnzahlWR.Value;
                batteryPower = batteryCurrent * batteryVoltage;
                relativeLoad = batteryPower / AnzahlWR.Value / (Imax.Value * clusterVoltage);
                clusterPower = batteryPower * (1 / efficiencyCurve.GetY(System.Math.Abs(relativeLoad)));
                clusterCurrent = clusterPower / clusterVoltage;
            }
            return chargeCurrent;
        }
        /// <summary>
        /// Computes discharge currents for a positive setpoint. It applies an overload state
        /// machine per inverter (normal → ueberlast → nachUeberlast) and then limits battery
        /// current by the battery power limit and ILadeMax. When the step is longer than the time
        /// left in an overload phase, it requests a shorter step.
        /// </summary>
        private void CalculateDischargingCurrents(double requestedCurrent, out double clusterCurrent, out double batteryCurrent, double batteryVoltage, double clusterVoltage, out bool reduceTimeStep, out double reducedStepSize)
        {
            double currentPerInverter = 0;
            double requestedPerInverter = requestedCurrent / AnzahlWR.Value;
            reduceTimeStep = false;
            reducedStepSize = 0;
            double maxCurrent = Imax.Value;
            double maxCurrent30 = Imax30.Value;
            // Battery current allowed by the battery's maximum power; a non-positive power limit
            // is ignored and ILadeMax alone applies.
            double powerLimitedCurrent = InPMaxBat.OldValue / batteryVoltage;
            double maxChargeCurrent = ILadeMax.Value;
            double batteryCurrentLimit = powerLimitedCurrent > 0 ? System.Math.Min(powerLimitedCurrent, maxChargeCurrent) : maxChargeCurrent;
            // The recovery period ends (Erholungszeit + 30) minutes after overload started; e.g.
            // Erholungszeit 60 and a trigger at 1000 s gives 1000 + 90 * 60 = 6400 s. After that,
            // any overload state falls back to normal.
            if (BattWRBetrieb.Value != (int)Batteriewechselrichterbetrieb.normal && info.SimulationTime > UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60)
            {
                BattWRBetrieb.Value = (int)Batteriewechselrichterbetrieb.normal;
            }
            if (BattWRBetrieb.Value == (int)Batteriewechselrichterbetrieb.normal)
            {
                // Exceeding Imax starts an overload: the trigger time is recorded, up to Imax30 is
                // allowed, and the step is cut to 1800 s (30 minutes) so the overload window is
                // not skipped.
                if (requestedPerInverter > maxCurrent)
                {
                    BattWRBetrieb.Value = (int)Batteriewechselrichterbetrieb.ueberlast;
                    UeberlastTrigger.Value = info.SimulationTime;
                    currentPerInverter = System.Math.Min(requestedPerInverter, maxCurrent30);
                    reducedStepSize = 1800;
                    if (info.StepSize > reducedStepSize)
                    {
                        reduceTimeStep = true;
                    }
                }
                else
                {
                    currentPerInverter = requestedPerInverter;
                }
            }
            else if (BattWRBetrieb.Value == (int)Batteriewechselrichterbetrieb.ueberlast)
            {
                // Within the 30-minute overload window Imax30 stays available; as soon as the
                // request drops to Imax or below, the state moves to the recovery phase.
                if (info.SimulationTime < UeberlastTrigger.Value + 1800)
                {
                    if (requestedPerInverter > maxCurrent)
                    {
                        currentPerInverter = System.Math.Min(requestedPerInverter, maxCurrent30);
                    }
                    else
                    {
                        currentPerInverter = requestedPerInverter;
                        BattWRBetrieb.Value = (int)Batteriewechselrichterbetrieb.nachUeberlast;
                    }
                }
                else
                {
                    // After the window the current is held at Imax. The step is shortened to end
                    // at the recovery end so the state change there is not stepped over.
                    BattWRBetrieb.Value = (int)Batteriewechselrichterbetrieb.nachUeberlast;
                    if (requestedPerInverter > maxCurrent)
                    {
                        currentPerInverter = maxCurrent;
                        reducedStepSize = UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60 - info.SimulationTime;
                        if (info.StepSize > reducedStepSize)
                        {
                            reduceTimeStep = true;
                        }
                    }
                    else
                    {
                        currentPerInverter = requestedPerInverter;
                    }
                }
            }
            else if (BattWRBetrieb.Value == (int)Batteriewechselrichterbetrieb.nachUeberlast)
            {
                // During recovery the inverter is capped at Imax and steps are shortened to land
                // on the recovery end.
                if (info.SimulationTime < UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60)
                {
                    if (requestedPerInverter > maxCurrent)
                    {
                        currentPerInverter = maxCurrent;
                        reducedStepSize = UeberlastTrigger.Value + (Erholungszeit.Value + 30) * 60 - info.SimulationTime;
                        if (info.StepSize > reducedStepSize)
                        {
                            reduceTimeStep = true;
                        }
                    }
                    else
                    {
                        currentPerInverter = requestedPerInverter;
                    }
                }
                else if (requestedPerInverter > maxCurrent)
                {
                    BattWRBetrieb.Value = (int)Batteriewechselrichterbetrieb.ueberlast;
                    UeberlastTrigger.Value = info.SimulationTime;
                    currentPerInverter = System.Math.Min(requestedPerInverter, maxCurrent30);
                    reducedStepSize = 1800;
                    if (info.StepSize > reducedStepSize)
                    {
                        reduceTimeStep = true;
                    }
                }
                else
                {
                    BattWRBetrieb.Value = (int)Batteriewechselrichterbetrieb.normal;
                    currentPerInverter = requestedPerInverter;
                }
            }
            // At an SOC of exactly zero no discharge current is delivered.
            if (SOC.Value != 0)
            {
                clusterCurrent = currentPerInverter * AnzahlWR.Value;
            }
            else
            {
                clusterCurrent = 0;
            }
            // Unlike the charge path, there is no Abs here because discharge loads are positive.
            // Battery power is cluster power divided by efficiency, since the battery must supply
            // the losses too.
            double relativeLoad = clusterCurrent / AnzahlWR.Value / Imax.Value;
            double clusterPower = clusterCurrent * clusterVoltage;
            double efficiency = efficiencyCurve.GetY(relativeLoad);
            double batteryPower = clusterPower / efficiency;
            batteryCurrent = batteryPower / batteryVoltage;
            // E.g. PMaxBat 4800 W at 48 V gives 100 A per inverter; with 2 inverters a battery
            // current of 250 A is cut to 200 A. The cluster current is recomputed using the same
            // efficiency.
            if (batteryCurrent / AnzahlWR.Value > batteryCurrentLimit)
            {
                batteryCurrent = batteryCurrentLimit * AnzahlWR.Value;
                batteryPower = batteryCurrent * batteryVoltage;
                clusterPower = batteryPower * efficiency;
                clusterCurrent = clusterPower / clusterVoltage;
            }
        }
        /// <summary>
        /// Chooses the battery-saving tier from the SOC and returns the standby current drawn at
        /// the given voltage. Tier 3 is tested first and stops the simulation; otherwise tier 2
        /// wins over tier 1. Without a tier, the no-load power applies; e.g. P_StandBy 20 W at 230
        /// V gives about 0.087 A.
        /// </summary>
        private bool UpdateBatterySavingMode(out double standbyCurrent, double voltage)
        {
            bool stopSimulation = false;
            if (SOC.Value <= SOCStufe3.Value)
            {
                Battschonbetrieb.Value = (int)Batterieschonbetrieb.Stufe3;
                standbyCurrent = 0;
                stopSimulation = true;
                Meldungen.Value = "SOC hat Stufe 3 Unterschritten. Batterieschonbetrieb Stufe 3 wird aktiviert.";
            }
            else if (socControlTier2.Check(SOC.Value))
            {
                Battschonbetrieb.Value = (int)Batterieschonbetrieb.Stufe2;
                standbyCurrent = P_StandBy.Value / voltage;
            }
            else if (socControlTier1.Check(SOC.Value))
            {
                Battschonbetrieb.Value = (int)Batterieschonbetrieb.Stufe1;
                standbyCurrent = P_StandBy.Value / voltage;
            }
            else
            {
                Battschonbetrieb.Value = (int)Batterieschonbetrieb.KeinSchonbetreib;
                standbyCurrent = P_OhneLast.Value / voltage;
            }
            return stopSimulation;
        }
        /// <summary>
        /// Runs pass 0 or pass 1 of a time step depending on loop. Each pass returns Waiting,
        /// without touching state, until its inputs have new values.
        /// </summary>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus returnStatus = SimulationStatus.Waiting;
            bool isStopSimulation = false;
            bool isTimeStepReductionRequest = false;
            double cEssWritable;
            double pEssWritable;
            double dischargingPower;
            double timeStepReductionRequestDelta = 0;
            // Reloads the strategy bookkeeping from the state variables, so strategyParameters
            // changes only persist through SaveStateVariables at the end.
            LoadStateVariables(strategyParameters);
            switch (loop)
            {
                case 0:
                    if (!InIcluster_soll.NewValueAvailable || !InUcluster.NewValueAvailable)
                    {
                        // An early return is harmless for the bookkeeping, because nothing has
                        // been changed since the reload.
                        return returnStatus;
                    }
                    clusterCurrentSetpoint = InIcluster_soll.NewValue;
                    // Despite its name, dischargingPower holds the cluster voltage read from
                    // InUcluster, and it is passed wherever a cluster voltage is expected.
                    dischargingPower = InUcluster.NewValue;
                    Meldungen.Value = string.Empty;
                    double UbattOld = InUbatt.OldValue;
                    if (Battschonbetrieb.Value == (int)Batterieschonbetrieb.KeinSchonbetreib)
                    {
                        // Remembers whether the previous step took the discharge branch; the flag
                        // is cleared here and set again only when this step discharges too.
                        var warEntladen = SwitchedToEntladen.Value;
                        ladestrategie.Value = (int)Ladestrategien.GetLadestrategieOffgrid((ModusLaderegelung)ladestrategie.Value, SOC.Value, InSOC.OldValue, SwitchedToEntladen.Value, strategyParameters, info.SimulationTime);
                        SwitchedToEntladen.Value = false;
                        // This reduces to setpoint ≥ 0 and (no generator or the last published
                        // strategy is not a maintenance charge). With a generator during
                        // maintenance charging, a non-negative setpoint goes to the charge branch
                        // instead.
                        if (clusterCurrentSetpoint >= 0 && ((!Ladestrategien.IsPflegeLadung((ModusLaderegelung)OutLoadStrategy.OldValue) && GeneratorVorhanden.Value) || !GeneratorVorhanden.Value))
                        {
                            // On the first discharging step, DOD and LIGHTCHARGE record the SOC at
                            // which voltage charging ended, and ENERGIELIMIT restarts its
                            // charge-time count.
                            if (!warEntladen)
                            {
                                if (ladestrategie.Value == (int)ModusLaderegelung.DOD || ladestrategie.Value == (int)ModusLaderegelung.LIGHTCHARGE)
                                {
                                    strategyParameters.Sv_SocBeiSpannungsLadeEnde = SOC.Value;
                                }
                                if (ladestrategie.Value == (int)ModusLaderegelung.ENERGIELIMIT)
                                {
                                    strategyParameters.Sv_SummeLadeZeit = 0;
                                }
                            }
                            SwitchedToEntladen.Value = true;
                            // pEssWritable first receives the standby current. The discharge
                            // calculation overwrites it with the battery current only when no
                            // saving tier is active and the setpoint is non-zero.
                            isStopSimulation = UpdateBatterySavingMode(out pEssWritable, dischargingPower);
                            if (Battschonbetrieb.Value == (int)Batterieschonbetrieb.KeinSchonbetreib && clusterCurrentSetpoint != 0)
                            {
                                CalculateDischargingCurrents(clusterCurrentSetpoint, out cEssWritable, out pEssWritable, UbattOld, dischargingPower, out isTimeStepReductionRequest, out timeStepReductionRequestDelta);
                            }
                            else
                            {
                                cEssWritable = 0;
                            }
                            strategyParameters.Sv_KumulierteEntladungbeiFloat += OutSOC.OldValue - SOC.Value;
                        }
                        else
                        {
                            // A zero setpoint skips the charge calculation and leaves both
                            // currents at zero.
                            if (clusterCurrentSetpoint == 0)
                            {
                                cEssWritable = 0;
                                pEssWritable = 0;
                            }
                            else
                            {
                                CalculateChargingCurrents(clusterCurrentSetpoint, out cEssWritable, out pEssWritable, UbattOld, dischargingPower);
                            }
                        }
                        LadestrategieLogger.Value = ladestrategie.Value.ToString();
                    }
                    else
                    {
                        // While a saving tier is active, the cluster delivers nothing and only the
                        // standby current flows.
                        cEssWritable = 0;
                        isStopSimulation = UpdateBatterySavingMode(out pEssWritable, dischargingPower);
                        // In tier 2, every 7200 s the setpoint is checked; a negative (charging)
                        // setpoint ends saving mode so charging can resume.
                        if (Battschonbetrieb.Value == (int)Batterieschonbetrieb.Stufe2 && info.SimulationTime - Stufe2LastCheck.Value >= 7200)
                        {
                            Stufe2LastCheck.Value = info.SimulationTime;
                            if (clusterCurrentSetpoint < 0)
                            {
                                Battschonbetrieb.Value = (int)Batterieschonbetrieb.KeinSchonbetreib;
                            }
                        }
                    }
                    // Saves the efficiency at this step's load for pass 1.
                    currentEfficiency = efficiencyCurve.GetY(System.Math.Abs(cEssWritable) / AnzahlWR.Value / Imax.Value);
                    // The battery current is negated into power, so discharging 100 A at 48 V
                    // publishes -4800 W.
                    OutPbatt.NewValue = -pEssWritable * UbattOld;
                    OutLoadStrategy.NewValue = ladestrategie.Value;
                    // Advances to pass 1 whatever status is returned; a time-step reduction
                    // request carries the shortened step in requestedStepSize.
                    loop++;
                    if (isStopSimulation)
                    {
                        returnStatus = SimulationStatus.StopSimulation;
                    }
                    else if (isTimeStepReductionRequest)
                    {
                        requestedStepSize = timeStepReductionRequestDelta;
                        returnStatus = SimulationStatus.RequestTimeStepReductionInStep;
                    }
                    else
                    {
                        returnStatus = SimulationStatus.Step;
                    }
                    break;
                case 1:
                    if (!InSOC.NewValueAvailable || !InPBat.NewValueAvailable)
                    {
                        return returnStatus;
                    }
                    double batteryPower = InPBat.NewValue;
                    // Positive battery power means charging, so the cluster draws more (P /
                    // efficiency). Negative means discharging, so the cluster delivers less (P ×
                    // efficiency).
                    double clusterPower = batteryPower > 0 ? batteryPower / currentEfficiency : batteryPower * currentEfficiency;
                    // The sign is flipped back so charging gives a negative cluster current,
                    // matching the setpoint convention.
                    cEssWritable = -clusterPower / InUcluster.NewValue;
                    // Differences under 0.01 A are treated as rounding, and the setpoint is
                    // reported exactly.
                    if (System.Math.Abs(cEssWritable - clusterCurrentSetpoint) < 0.01)
                    {
                        cEssWritable = clusterCurrentSetpoint;
                    }
                    OutIcluster_ist.NewValue = cEssWritable;
                    SOC.Value = InSOC.NewValue;
                    OutSOC.NewValue = InSOC.NewValue;
                    // Losses are the gap between battery and cluster power; e.g. -4800 W at
                    // efficiency 0.9 gives -4320 W and a loss of 480 W, multiplied by the step
                    // size.
                    double lossPower = System.Math.Abs(System.Math.Abs(InPBat.NewValue) - System.Math.Abs(clusterPower));
                    E_BatterieVerluste.NewValue = lossPower * info.StepSize;
                    // Resets to pass 0 for the next time step.
                    loop = 0;
                    returnStatus = SimulationStatus.Success;
                    break;
            }
            // Writes the bookkeeping changed during this call back to the persistent state
            // variables.
            SaveStateVariables(strategyParameters);
            return returnStatus;
        }
        private void LoadStateVariables(LadestrategieParameter parameters)
        {
            parameters.Sv_SummeLadeZeit = SummeLadeZeit.Value;
            parameters.Sv_KumulierteEntladungbeiFloat = KumulierteEntladungbeiFloat.Value;
            parameters.Sv_SocBeiSpannungsLadeEnde = SOCBeiSpannungsLadeEnde.Value;
            parameters.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent = EntladungNachU0UnterbrechungMehrAls1Prozent.Value;
        }
        private void SaveStateVariables(LadestrategieParameter parameters)
        {
            SummeLadeZeit.Value = parameters.Sv_SummeLadeZeit;
            KumulierteEntladungbeiFloat.Value = parameters.Sv_KumulierteEntladungbeiFloat;
            SOCBeiSpannungsLadeEnde.Value = parameters.Sv_SocBeiSpannungsLadeEnde;
            EntladungNachU0UnterbrechungMehrAls1Prozent.Value = parameters.Sv_EntladungNachU0UnterbrechungMehrAls1Prozent;
        }
    }
}

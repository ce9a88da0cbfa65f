/*
 * Simulates a battery charge controller one time step at a time, as a small state machine that
 * Loop advances across repeated calls. Each call returns Waiting while a needed input is missing,
 * Step to run the next stage, and Success when the step is complete. Stage 0 picks a charging mode
 * and the battery power PBatt from the available DC power, the last SOC, the load and the timed
 * charge and discharge windows. Stage 1 corrects PBatt against the power returned on InPBatt. It
 * then publishes either a modified current/voltage curve (DC-coupled PV, HybridBetrieb) or a
 * reduced DC test power (NacheinanderSchaltung). Stages 2 and 3 compute the DC current and the
 * energy balance, then reset Loop to 0. Initialise must run first, because SimulateTimeStep relies
 * on the interpolations and the strategy parameters it builds.
 */
using System;
using System.Linq;
using BravoMex.Infrastructure;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// DC / DC Laderegler
    /// </summary>
    public class DCLaderegler : SubComponent
    {
        /// <summary>
        /// In the hybrid case, stage 2 reads this as the PV current at the operating voltage. In
        /// the sequential case, stage 3 subtracts the battery share from it.
        /// </summary>
        public Port<double> InIDC;
        public Port<double> InUDC;
        public Port<double> InPDCTest;
        /// <summary>
        /// Curve whose xWerte are used as voltages and yWerte as currents per inverter; stage 0
        /// scans their product for the maximum power point.
        /// </summary>
        public Port<LinearInterpolation> InKennlinie;

        /// <summary>
        /// Only OldValue is read, so every decision uses the state of charge from the previous time
        /// step.
        /// </summary>
        public Port<double> SOC;
        /// <summary>
        /// CBatt.OldValue is the capacity passed to the strategy outside maximum or timed
        /// discharge, and it is multiplied by UBatt once to fill Kapazitaet.
        /// </summary>
        public Port<double> CBatt;
        public Port<double> UBatt;

        /// <summary>
        /// Battery power that comes back after stage 0 writes OutPBatt; a value of zero or above is
        /// treated as charging in stage 1.
        /// </summary>
        public Port<double> InPBatt;
        public Port<double> InPDCmaxACAbregelung;

        /// <summary>
        /// Count of inverters, used to scale per-inverter curve values up to total power and totals
        /// back down to per-inverter values.
        /// </summary>
        public Port<int> InAnzahlWR;
        public Port<double> InPDcStartWR;
        public Port<double> InPDcMaxWR;

        /// <summary>
        /// Awaited in stage 0 only when TimedChargeEnabled is set; it is otherwise ignored.
        /// </summary>
        public Port<bool> InIsNowTimedCharge;
        public Port<bool> InIsNowTimedDischarge;

        public Port<double> OutUDC;
        public Port<double> OutIDC;
        public Port<double> OutPDCTest;
        /// <summary>
        /// Written only in hybrid operation, during stage 1.
        /// </summary>
        public Port<LinearInterpolation> OutKennlinie;

        /// <summary>
        /// Power on the battery side of the converter: PBatt times efficiency when charging, PBatt
        /// divided by efficiency when discharging.
        /// </summary>
        public Port<double> OutPBatt;
        public Port<double> OutPDCmaxACAbregelung;

        /// <summary>
        /// These three energy outputs are power times stepSize for the current step.
        /// </summary>
        public Port<double> E_PVInBatterie;
        public Port<double> E_PV;
        public Port<double> E_BatterieZuLast;


        /// <summary>
        /// Re-read at the start of every step; true selects hybrid operation on the curve, false
        /// selects sequential operation on scalar DC power.
        /// </summary>
        public Parameter<bool> IsPVGeneratorGekoppelt;

        /// <summary>
        /// Fallback voltage, used when the incoming curve holds only a zero voltage or when the
        /// measured DC voltage is not positive.
        /// </summary>
        public Parameter<double> MPPTVoltage;

        public Parameter<double> PChargeMax;
        public Parameter<double> PDischargeMax;
        public Parameter<double> PNominal;
        public Parameter<double> PNominalPVInverter;
        public Parameter<double> PDCStartPVInverter;

        /// <summary>
        /// Efficiency curve of the converter over load normalised to PNominal, fitted into
        /// Fit_X_zu_y.
        /// </summary>
        public ParameterArray<double> AuslastungX;

        public ParameterArray<double> WirkungsgradY;

        /// <summary>
        /// Efficiency curve of the PV inverter over load normalised to PNominalPVInverter, fitted
        /// into Fit_Auslastung_schl.
        /// </summary>
        public ParameterArray<double> AuslastungXPVInverter;
        public ParameterArray<double> WirkungsgradYPVInverter;

        public Parameter<double> ZyklusFull;
        public Parameter<double> ZyklusEqual;

        public Parameter<double> TLadeBoost;
        public Parameter<double> TLadeFull;
        public Parameter<double> TLadeEqual;

        /// <summary>
        /// Raised to at least 0.05 when it is copied into the strategy parameters.
        /// </summary>
        public Parameter<double> SOCMin;
        public Parameter<double> SOCFloatStart;
        public Parameter<double> SOCBoostStart;
        public Parameter<double> SOCBoostEnd;
        public Parameter<double> SOCFullEnd;
        public Parameter<double> SOCEqualEnd;

        public Parameter<double> AnzahlZellenBatteriebankSeriell;
        public Parameter<double> AnzahlBatterienParallel;

        // Timed charge
        public Parameter<bool> TimedChargeEnabled;
        /// <summary>
        /// A timed charge applies only while the previous SOC is strictly below this target.
        /// </summary>
        public Parameter<double> TimedChargeSocTarget;
        public Parameter<double> TimedChargePower;

        // Timed discharge
        public Parameter<bool> TimedDischargeEnabled;
        /// <summary>
        /// A timed discharge applies only while the previous SOC is strictly above this target, and
        /// during it this target replaces SOCMin as the lower bound.
        /// </summary>
        public Parameter<double> TimedDischargeSocTarget;
        public Parameter<double> TimedDischargePower;

        // State variables
        public StateVariable<int> ModusLaderegelungNumerisch;

        /// <summary>
        /// Converter efficiency for the current power, kept strictly positive because stages 0 and
        /// 1 divide by it.
        /// </summary>
        public StateVariable<double> EtaDcDc;

        /// <summary>
        /// Stage counter, 0 to 3. Stages 2 and 3 set it back to 0; stages 0 and 1 increment it.
        /// </summary>
        public StateVariable<int> Loop;

        /// <summary>
        /// Converter losses in this step as energy, power times stepSize.
        /// </summary>
        public StateVariable<double> E_BatterieVerluste;

        // Intern Flags
        private bool HybridBetrieb;
        private bool NacheinanderSchaltung;

        /// <summary>
        /// Starts as a single point at zero. Stage 1 rebuilds it for the hybrid case, and stage 2
        /// reads it again.
        /// </summary>
        private LinearInterpolation NeueKennlinie = new LinearInterpolation(new double[1], new double[1]);
        /// <summary>
        /// One instance is built in Initialise and kept, so charge time added to Sv_SummeLadeZeit
        /// accumulates from step to step.
        /// </summary>
        private LadestrategieParameter Ladestrategieparameter;

        private LinearInterpolation Fit_X_zu_y;
        private LinearInterpolation Fit_Auslastung_schl;

        /// <summary>
        /// Total battery power over all inverters: positive charges the battery, negative
        /// discharges it.
        /// </summary>
        private double PBatt;
        /// <summary>
        /// PBatt as it stood at the end of stage 0; stage 1 snaps back to it when the corrected
        /// value is within 1%.
        /// </summary>
        private double Pulsstrombeginn;
        /// <summary>
        /// Set in stage 1 when the returned discharge power deviates by more than 0.15%; the next
        /// stage 0 then runs once with PBatt forced to 0.
        /// </summary>
        private bool PbattWechsel_Entl_zu_Lad;
        /// <summary>
        /// Current at the point of the highest voltage-current product found in the hybrid scan of
        /// stage 0.
        /// </summary>
        private double PE;
        /// <summary>
        /// Energy capacity captured once from CBatt and UBatt; while it is 0 the capture is tried
        /// again at every stage 0.
        /// </summary>
        private double Kapazitaet;

        /// <summary>
        /// Creates every port, parameter and state variable. Port and state names are prefixed with
        /// the component name, but parameter names are not.
        /// </summary>
        public DCLaderegler(Component parent, string name) : base(parent, name)
        {
            this.TypesOfComponentThatUseThisClass.Add(typeof(DCBatterySystemMaster));

            // Ports

            InUDC = new Port<double>(this, name + "InUDC.U", parent.Info, Contexts.Voltage, PortClassification.Input);
            InIDC = new Port<double>(this, name + "InIDC.I", parent.Info, Contexts.Current, PortClassification.Input);
            InPDCTest = new Port<double>(this, name + "InP.PDCTest", parent.Info, Contexts.Power, PortClassification.Input);
            InKennlinie = new Port<LinearInterpolation>(this, name + "InKennlinie.LinearInterpolation", parent.Info, Contexts.Unspecific, PortClassification.Input);

            SOC = new Port<double>(this, name + "SOC.W", parent.Info, Contexts.SOC, PortClassification.Input);
            CBatt = new Port<double>(this, name + "CBatt.Ah", parent.Info, Contexts.Capacitance, PortClassification.Input);
            UBatt = new Port<double>(this, name + "UBatt.V", parent.Info, Contexts.Voltage, PortClassification.Input);

            InPBatt = new Port<double>(this, name + "InPBatt.P", parent.Info, Contexts.Power, PortClassification.Input);
            InPDCmaxACAbregelung = new Port<double>(this, name + "InP.DCACmax", parent.Info, Contexts.Power, PortClassification.Input);

            InAnzahlWR = new Port<int>(this, name + "InAnzahlWR.N", parent.Info, Contexts.NumberOf, PortClassification.Input);

            InPDcStartWR = new Port<double>(this, name + "InPDcStartWR.P", parent.Info, Contexts.Power, PortClassification.Input);
            InPDcMaxWR = new Port<double>(this, name + "InPDcMaxWR.P", parent.Info, Contexts.Power, PortClassification.Input);

            InIsNowTimedCharge = new Port<bool>(this, name + "InIsNowTimedCharge.YN", parent.Info, Contexts.YesNo, PortClassification.Input);
            InIsNowTimedDischarge = new Port<bool>(this, name + "InIsNowTimedDischarge.YN", parent.Info, Contexts.YesNo, PortClassification.Input);

            OutUDC = new Port<double>(this, name + "OutUDC.U", parent.Info, Contexts.Voltage, PortClassification.Output);
            OutIDC = new Port<double>(this, name + "OutIDC.I", parent.Info, Contexts.Current, PortClassification.Output);
            OutPDCTest = new Port<double>(this, name + "OutPDCTest.P", parent.Info, Contexts.Power, PortClassification.Output);
            OutKennlinie = new Port<LinearInterpolation>(this, name + "OutKennlinie.LinearInterpolation", parent.Info, Contexts.Unspecific, PortClassification.Output);

            OutPBatt = new Port<double>(this, name + "OutPBatt.P", parent.Info, Contexts.Power, PortClassification.Output);
            OutPDCmaxACAbregelung = new Port<double>(this, name + "OutP.DCACmax", parent.Info, Contexts.Power, PortClassification.Output);

            E_PV = new Port<double>(this, name + "E_PV.Wh", parent.Info, Contexts.Power, PortClassification.Output);
            E_PVInBatterie = new Port<double>(this, name + "E_PVInBatterie.Wh", parent.Info, Contexts.Power, PortClassification.Output);
            E_BatterieZuLast = new Port<double>(this, name + "E_BatterieZuLast.Wh", parent.Info, Contexts.Power, PortClassification.Output);

            // Parameters

            IsPVGeneratorGekoppelt = new Parameter<bool>(this, "IsPVGeneratorConnectedDC", Contexts.YesNoDefaultYes);

            MPPTVoltage = new Parameter<double>(this, "MPPTVoltage", Contexts.Voltage);

            PChargeMax = new Parameter<double>(this, "MaximumChargingPowerBattery", Contexts.Power);                    // Maximale Ladeleistung der Batterie
            PDischargeMax = new Parameter<double>(this, "MaximumdischargingPowerBattery", Contexts.Power);              // Maximale Entladeleistung der Batterie
            PNominal = new Parameter<double>(this, "NominalPowerDCDCConverter", Contexts.Power);                        // Nominalleistung
            PNominalPVInverter = new Parameter<double>(this, "NominalPowerPVInverter", Contexts.Power);               // DC-Nominalleistung des PV-Wechselrichters
            PDCStartPVInverter = new Parameter<double>(this, "MinDCPowerPVInverter", Contexts.Power);                  // Mindest DC-Einspeiseleistung des PV-Wechselrichters

            AuslastungX = new ParameterArray<double>(this, "EfficiencyCurveLoadingX", Contexts.Factor0To1);          // Auslastungspunkte des Wirkungsgradkennliniegrades vom Laderegler
            WirkungsgradY = new ParameterArray<double>(this, "EfficiencyCurveEfficiencyY", Contexts.Factor0To1);        // Wirkungsgrade zum gegebenen Auslastungspunkt des Wirkungsgradkennliniegrades vom Laderegler
            
            AuslastungXPVInverter = new ParameterArray<double>(this, "PVInverterVLoadingX", Contexts.Factor0To1);       // Auslastungspunkte des Wirkungsgradkennliniegrades vom PV-Wechselrichter
            WirkungsgradYPVInverter = new ParameterArray<double>(this, "PVInverterVEfficiencyY", Contexts.Factor0To1);     // Wirkungsgrade zum gegebenen Auslastungspunkt des Wirkungsgradkennliniegrades vom PV-Wechselrichter

            ZyklusFull = new Parameter<double>(this, "CyclesBulk", Contexts.DayTime);                                               // Zeitdauer zwischen den Boost-Ladungen
            ZyklusEqual = new Parameter<double>(this, "CyclesEqual", Contexts.DayTime);                                             // Zeitdauer zwischen den Equalize-Ladungen

            TLadeBoost = new Parameter<double>(this, "ChargingTimeBoost", Contexts.Time);                                              // Zeitdauer oberhalb des eingestellten Boost- Grenzwertes bis die Batterie nach einer Entladung wieder auf Volllast ist
            TLadeFull = new Parameter<double>(this, "ChargingTimeFull", Contexts.Time);                                                // Zeitdauer im Boost-Betrieb
            TLadeEqual = new Parameter<double>(this, "ChargingTimeEqual", Contexts.Time);                                              // Zeitdauer im Equal-Betrieb

            SOCMin = new Parameter<double>(this, "BatterySocMin", Contexts.SOC);                          // Entladegrenze der Batterie (Systemgrenze)
            SOCFloatStart = new Parameter<double>(this, "BatterySocFloatStart", Contexts.SOC);                // Verhältnis ab dem die Batterie im Floatbetrieb entladen wird
            SOCBoostStart = new Parameter<double>(this, "BatterySocBoostStart", Contexts.SOC);                // Verhältnis ab dem die Batterie im Boost- Betrieb geladen wird
            SOCBoostEnd = new Parameter<double>(this, "BatterySocBoostEnd", Contexts.SOC);                // Verhältnis ab dem die Batterie vom Boost- in den Floatbetrieb wechselt
            SOCFullEnd = new Parameter<double>(this, "BatterySocFull", Contexts.SOC);                // Verhältnis ab dem die Batterie vom Boost- in den Equalbetrieb wechselt
            SOCEqualEnd = new Parameter<double>(this, "BatterySocEqual", Contexts.SOC);                // Verhältnis ab dem die Batterie vom Equal- in den Floatbetrieb wechselt

            AnzahlZellenBatteriebankSeriell = new Parameter<double>(this, "NumberOfBatteriesInSeries", Contexts.NumberOf);            // Anzahl der seriell geschalteten Zellen
            AnzahlBatterienParallel = new Parameter<double>(this, "NumberOfBatteriesParallel", Contexts.NumberOf);              // Anzahl der parallel geschalteten Batteriezellenketten

            // Timed charge
            TimedChargeEnabled = new Parameter<bool>(this, "TimedChargeEnabled", Contexts.YesNo);
            TimedChargeSocTarget = new Parameter<double>(this, "TimedChargeSocTarget", Contexts.Factor0To1);
            TimedChargePower = new Parameter<double>(this, "TimedChargePower", Contexts.Power);

            // Timed discharge
            TimedDischargeEnabled = new Parameter<bool>(this, "TimedDischargeEnabled", Contexts.YesNo);
            TimedDischargeSocTarget = new Parameter<double>(this, "TimedDischargeSocTarget", Contexts.Factor0To1);
            TimedDischargePower = new Parameter<double>(this, "TimedDischargePower", Contexts.Power);

            // State variables

            ModusLaderegelungNumerisch = new StateVariable<int>(this, name + "ModusLaderegelungNumerisch.Numeric", parent.Info);

            EtaDcDc = new StateVariable<double>(this, name + "EtaDCDC.N", parent.Info);

            Loop = new StateVariable<int>(this, name + "Loop.X", parent.Info);

            E_BatterieVerluste = new StateVariable<double>(this, name + "E_BatterieVerluste.Wh", parent.Info, Contexts.Energy);
        }

        /// <summary>
        /// Diese Methode wird einmal zum Beginn der Simulation aufgerufen.
        /// Daher ist dies die optimale Stelle diejenigen Dinge zu initialisieren,
        /// die nicht von Eingangsparametern anderer Komponenten abhängen.
        /// </summary>
        public void Initialise()
        {
            // The converter efficiency uses plain linear interpolation. The inverter efficiency
            // uses LinearInterpolationWithLnBehaviour, whose line parameters stage 0 reads for the
            // discharge calculation.
            Fit_X_zu_y = new LinearInterpolation(this.AuslastungX.Value, this.WirkungsgradY.Value);
            Fit_Auslastung_schl = new LinearInterpolationWithLnBehaviour(this.AuslastungXPVInverter.Value, this.WirkungsgradYPVInverter.Value);

            // Copies the parameters into one object that is passed to every strategy call, with
            // SOCMin floored at 0.05, for example 0.02 becomes 0.05.
            this.Ladestrategieparameter = new LadestrategieParameter
            {
                ZyklusFull = this.ZyklusFull.Value,
                ZyklusEqual = this.ZyklusEqual.Value,
                TLadeBoost = this.TLadeBoost.Value,
                TLadeFull = this.TLadeFull.Value,
                TLadeEqual = this.TLadeEqual.Value,
                SOCMin = Math.Max(0.05, this.SOCMin.Value),
                SOCFloatStart = this.SOCFloatStart.Value,
                SOCBoostStart = this.SOCBoostStart.Value,
                SOCBoostEnd = this.SOCBoostEnd.Value,
                SOCFullEnd = this.SOCFullEnd.Value,
                SOCEqualEnd = this.SOCEqualEnd.Value,
                PChargeMax = this.PChargeMax.Value,
                PDischargeMax = this.PDischargeMax.Value,
                NumberOfBatteriesInSeries = AnzahlZellenBatteriebankSeriell.Value,
                NumberOfBatteriesParallel = AnzahlBatterienParallel.Value
            };

        }

        /// <summary>
        /// Eigentliche Simulation des Gerätes
        /// </summary>
        /// <param name="simulationTime">Aktuelle Simulationszeit in Sekunden</param>
        /// <param name="stepSize">Aktueller Zeitschritt in Sekunden</param>
        /// <returns></returns>
        public SimulationStatus SimulateTimeStep(double simulationTime, double stepSize, double pLoad)
        {
            // Each call runs exactly one stage, chosen by the stored counter, so the caller must
            // call again after every Step or Waiting.
            var loop = Loop.Value;

            switch (loop)
            {
                case 0:
                    // Waits unless a new curve or a new test power has arrived, and the inverter
                    // count has arrived too.
                    if ((!InKennlinie.NewValueAvailable && !InPDCTest.NewValueAvailable) || !InAnzahlWR.NewValueAvailable) return SimulationStatus.Waiting;

                    // Chooses the topology again on each step, so the rest of the step follows
                    // either the curve branch or the test-power branch.
                    HybridBetrieb = this.IsPVGeneratorGekoppelt.Value;
                    NacheinanderSchaltung = !HybridBetrieb;

                    // Example: 200 Ah at 48 V gives 200·48·SecondsPerHour. After the first
                    // positive result, later changes to CBatt no longer alter Kapazitaet.
                    if (Kapazitaet == 0 && CBatt.OldValue > 0 && UBatt.OldValue > 0)
                    {
                        Kapazitaet = CBatt.OldValue * UBatt.OldValue * Constants.SecondsPerHour;
                    }

                    // Waits for the timed flags only when the matching feature is enabled, so the
                    // window state is never read before it exists.
                    if (TimedChargeEnabled.Value && !InIsNowTimedCharge.NewValueAvailable) return SimulationStatus.Waiting;
                    if (TimedDischargeEnabled.Value && !InIsNowTimedDischarge.NewValueAvailable) return SimulationStatus.Waiting;

                    // Verfügbare Leistung vom DC-Generatorkosntrukt
                    double PDCMaxVerfuegbar = 0;

                    // Example: with timed charge enabled, SOC 0.4, a target of 0.8 and the window
                    // currently active, isTimedCharge is true.
                    var isTimedCharge = TimedChargeEnabled.Value && SOC.OldValue < TimedChargeSocTarget.Value && InIsNowTimedCharge.NewValue;
                    var isTimedDischarge = TimedDischargeEnabled.Value && SOC.OldValue > TimedDischargeSocTarget.Value && InIsNowTimedDischarge.NewValue;

                    if (HybridBetrieb)
                    {
                        // PV-MPPT-Punkt bestimmen
                        for (int i = 0; i < InKennlinie.NewValue.xWerte.Length; i++)
                        {
                            // Voltage times current at each curve point; for example, 30 V·8 A =
                            // 240 W loses to 35 V·7.5 A = 262.5 W, so 262.5 W is the available
                            // power and PE becomes 7.5.
                            var P = InKennlinie.NewValue.xWerte[i] * InKennlinie.NewValue.yWerte[i];

                            if (P > PDCMaxVerfuegbar)
                            {
                                PDCMaxVerfuegbar = P;
                                PE = InKennlinie.NewValue.yWerte[i];
                            }
                        }
                    }

                    if (NacheinanderSchaltung)
                    {
                        // In sequential operation the available power is the scalar test input,
                        // scaled by the inverter count on the next line.
                        PDCMaxVerfuegbar = InPDCTest.NewValue;
                    }

                    // Auf die gesamte Anzahl der Wechselrichter anpassen
                    PDCMaxVerfuegbar *= InAnzahlWR.NewValue;

                    // The mode from the previous step is passed in, so the strategy can hold or
                    // switch modes using the last SOC, the available power, the load and the time.
                    ModusLaderegelung strategie = Ladestrategien.GetModusLaderegelung((ModusLaderegelung)ModusLaderegelungNumerisch.Value,
                                                                          SOC.OldValue, // Verwende SOC von letztem Zeitschritt (SOC.OldValue wird am Ende von PowerBus.PostIterationCleanup zugewiesen)
                                                                          PDCMaxVerfuegbar,
                                                                          pLoad,
                                                                          Ladestrategieparameter,
                                                                          simulationTime);

                    // When both timed windows are active at once, neither override applies and the
                    // computed strategy stands. Otherwise the active window forces maximum
                    // discharge or bulk charge.
                    if (!(isTimedCharge && isTimedDischarge))
                    {
                        if (isTimedDischarge)
                        {
                            strategie = ModusLaderegelung.EntladenMax;
                        }
                        else if (isTimedCharge)
                        {
                            strategie = ModusLaderegelung.BulkLadenMax;
                        }
                    }

                    // A timed discharge stops at its own SOC target. It and discharge at the maximum
                    // size the power from the energy capacity captured once in Kapazitaet instead
                    // of the current CBatt; outside a timed discharge the maximum is PDischargeMax.
                    var batterySocMin = isTimedDischarge ? TimedDischargeSocTarget.Value : Ladestrategieparameter.SOCMin;
                    var batteryCapacity = isTimedDischarge || strategie == ModusLaderegelung.EntladenMax ? Kapazitaet : CBatt.OldValue;
                    // The discharge limit passed in is TimedDischargePower during a timed
                    // discharge and PDischargeMax otherwise.
                    PBatt = Ladestrategien.GetBatteryPower(strategie,
                                                            PDCMaxVerfuegbar,
                                                            pLoad,
                                                            SOC.OldValue, // Verwende SOC von letztem Zeitschritt (SOC.OldValue wird am Ende von PowerBus.PostIterationCleanup zugewiesen)
                                                            batteryCapacity,
                                                            Ladestrategieparameter,
                                                            batterySocMin,
                                                            isTimedDischarge ? TimedDischargePower.Value : PDischargeMax.Value,
                                                            stepSize);

                    // wenn Lastanlagenmodus "direkt" ist, muss die Batterie versuchen, die speziell vorgegebene Last zu erreichen
                    // sobald der Laderegler unter Last läuft, muss direkt die BESS-Strategie wieder greifen, um die Lastanlage an den MPP des Bi-PV-WR anzukoppeln
                    if (strategie == ModusLaderegelung.EntladenNormal && PDCMaxVerfuegbar < pLoad) // wegen Lastfolge auch PDCMaxverfuegbar mit pload abgleichen
                    {
                        // Solves for the inverter input power whose output, after the locally
                        // linear inverter efficiency, equals the per-inverter battery power PEInv.
                        var PEInv = Math.Abs(PBatt / InAnzahlWR.NewValue);
                        var PEInvNormiert = PEInv / PNominalPVInverter.Value;

                        var linearInterpolationParams = Fit_Auslastung_schl.GetGeradenParameter(PEInvNormiert);

                        // m here holds the intercept y − x·slope of the local efficiency line.
                        // With efficiency = m + slope·Pin/PNom, the output Pin·efficiency = PEInv
                        // gives Pin² + 2p·Pin + q = 0.
                        var m = linearInterpolationParams.y - linearInterpolationParams.x * linearInterpolationParams.m;

                        var p = m * PNominalPVInverter.Value / linearInterpolationParams.m / 2.0;
                        var q = -PEInv * PNominalPVInverter.Value / linearInterpolationParams.m;

                        // Example: intercept 0.9, slope 0.05, PNom 1000, PEInv 500 gives p = 9000
                        // and q = −10,000,000. The roots are about 539.4 and −18539.4, and
                        // 539.4·(0.9+0.05·0.5394) ≈ 500.
                        var PEDCDC_Eingang1 = -p + Math.Sqrt(p * p - q);
                        var PEDCDC_Eingang2 = -p - Math.Sqrt(p * p - q);

                        var Aenderung1 = Math.Abs(Math.Abs(PEInv) - Math.Abs(PEDCDC_Eingang1));
                        var Aenderung2 = Math.Abs(Math.Abs(PEInv) - Math.Abs(PEDCDC_Eingang2));

                        var root_above_zero = false;
                        var root2_above_zero = false;

                        if (PEDCDC_Eingang1 > 0) root_above_zero = true;
                        if (PEDCDC_Eingang2 > 0) root2_above_zero = true;

                        // The first root is chosen if it is positive and closer to PEInv, or
                        // whenever the second root is not positive. Otherwise a positive second
                        // root is used, and failing that 0.
                        var root1_correct_choice = (root_above_zero && Aenderung1 < Aenderung2) || (!root2_above_zero);

                        var finalDCDCOutInvInput = root1_correct_choice ? PEDCDC_Eingang1 : (root2_above_zero ? PEDCDC_Eingang2 : 0);

                        // The chosen input power is scaled back to all inverters and made
                        // negative, because discharge is negative PBatt.
                        PBatt = -finalDCDCOutInvInput * InAnzahlWR.NewValue;
                    }

                    // Prüfung auf Batterieboost bei ungenügender Eingabe (nötig wenn selbst bei Volllast das Batterieboost-Level nicht erreicht wird!)
                    if (strategie == ModusLaderegelung.Boost && PBatt > PDCMaxVerfuegbar)
                    {
                        // A boost charge that needs more than the available power is dropped by
                        // recomputing the mode with EntladenNormal given as the previous mode.
                        strategie = Ladestrategien.GetModusLaderegelung(ModusLaderegelung.EntladenNormal,
                                                                          SOC.OldValue, // Verwende SOC von letztem Zeitschritt (SOC.OldValue wird am Ende von PowerBus.PostIterationCleanup zugewiesen)
                                                                          PDCMaxVerfuegbar,
                                                                          pLoad,
                                                                          Ladestrategieparameter,
                                                                          simulationTime);

                        // This recomputation always uses SOCMin and PDischargeMax, not the timed
                        // discharge values.
                        PBatt = Ladestrategien.GetBatteryPower(strategie,
                                                                 PDCMaxVerfuegbar,
                                                                 pLoad,
                                                                 SOC.OldValue, // Verwende SOC von letztem Zeitschritt (SOC.OldValue wird am Ende von PowerBus.PostIterationCleanup zugewiesen)
                                                                 strategie == ModusLaderegelung.EntladenMax ? Kapazitaet : CBatt.OldValue,
                                                                 Ladestrategieparameter,
                                                                 Ladestrategieparameter.SOCMin,
                                                                 PDischargeMax.Value,
                                                                 stepSize);
                    }

                    // Grenzwert des PV-Wechselrichters als maximale Einspeisung (bzw. das Negative dessen für EntladenNormal), der am DC-Eingang des WR sich einstellen würde
                    if (Math.Abs(-PBatt + PDCMaxVerfuegbar) <= PDCStartPVInverter.Value)
                    {
                        // Example: start power 50, available 20 and PBatt −10 give |10+20| = 30 ≤
                        // 50, so in EntladenNormal or Off the battery is idled.
                        if (strategie == ModusLaderegelung.EntladenNormal || strategie == ModusLaderegelung.Off)
                        {
                            PBatt = 0;
                        }
                    }

                    if (strategie == ModusLaderegelung.Equal || strategie == ModusLaderegelung.Full || strategie == ModusLaderegelung.Boost)
                    {
                        // Wenn beim Equal/Full/Boost-Laden auf Grund ungenügender Eingabeleistung PE geringer als die vorgesehene PBatt ist,
                        // soll die Batterieladung nur noch mit PE erfolgen.
                        if (PBatt > PDCMaxVerfuegbar)
                        {
                            // Charging in Equal, Full or Boost is capped at the available power,
                            // for example a demand of 1200 with 900 available charges at 900.
                            PBatt = PDCMaxVerfuegbar;
                        }
                    }

                    if (strategie == ModusLaderegelung.EntladenNormal || strategie == ModusLaderegelung.Off)
                    {
                        // Example: available 5000, PBatt −1000 and an inverter maximum of 5500
                        // give 6000 > 5500, so PBatt becomes −500 and the inverter sees exactly
                        // 5500.
                        if (PDCMaxVerfuegbar - PBatt > InPDcMaxWR.NewValue)
                        {
                            PBatt = -(InPDcMaxWR.NewValue - PDCMaxVerfuegbar); // Batterieleistung auf Limit des Wechselrichters begrenzen
                        }
                    }

                    // ModusLaderegelung in globale Regelvariable kopieren
                    this.ModusLaderegelungNumerisch.Value = (int)strategie;

                    // Abschätzung Wirkungsgrad
                    this.EtaDcDc.Value = Fit_X_zu_y.GetY(Math.Abs(PBatt / InAnzahlWR.NewValue) / PNominal.Value); // Normierung auf Nominalleistung

                    // Wenn der Wirkungsgrad negativ wird, ist auch die Berechnung in den folgenden Zeitschritten falsch
                    if (EtaDcDc.Value <= 0)
                    {
                        // Clamps a zero or negative efficiency to a tiny positive value, so the
                        // divisions here and in stage 1 stay finite.
                        EtaDcDc.Value = 0.000001;
                    }

                    // Example with efficiency 0.95: charging at PBatt 1000 delivers 950 to the
                    // battery, and discharging at −1000 draws −1000/0.95 ≈ −1052.6 from it.
                    if (PBatt > 0)
                    { // Einspeisung
                        PbattWechsel_Entl_zu_Lad = false;
                        this.OutPBatt.NewValue = PBatt * EtaDcDc.Value;
                    }
                    else
                    { // Ausspeisung
                        // The flag was set by the previous stage 1; PBatt is forced to 0 for this
                        // one step and the flag is cleared.
                        if (PbattWechsel_Entl_zu_Lad)
                        {
                            // wenn PBatt wechselt, muss der Laderegler einmal mit PE = 0 durchrechnen (Notbetrieb)
                            PBatt = 0;
                            PbattWechsel_Entl_zu_Lad = false;
                        }
                        // ansonsten ist nichts zu tun!
                        this.OutPBatt.NewValue = PBatt / EtaDcDc.Value;
                    }

                    // The energy is taken from the available DC power, whatever share of it the
                    // battery takes.
                    this.E_PV.NewValue = PDCMaxVerfuegbar * stepSize; //Gesamte Erzeugte Energie
                    // Kept for the comparison in stage 1.
                    this.Pulsstrombeginn = PBatt;

                    // Advances to stage 1 on the next call.
                    Loop.Value++;
                    return SimulationStatus.Step;

                case 1:
                    // Waits until the battery side has answered the power written to OutPBatt.
                    if (!InPBatt.NewValueAvailable) return SimulationStatus.Waiting;

                    // Wirkungsgradabschätzung zur Berücksichtigung der Wirkungsgradänderung im DC-DC-Eingang
                    if (InPBatt.NewValue >= 0)
                    { // Einspeisung

                        // Charging: converts the returned battery power back to the DC side, for
                        // example 950/0.95 = 1000.
                        PBatt = InPBatt.NewValue / EtaDcDc.Value;
                    }
                    else
                    { // Ausspeisung
                        // Example: PBatt −1000, efficiency 0.95 and InPBatt −1100 give −1045,
                        // which is 4.5% away. The efficiency is then re-read at the returned
                        // per-inverter power, and PBatt is zeroed below the inverter start power.
                        if ((Math.Abs((InPBatt.NewValue * EtaDcDc.Value - PBatt) / PBatt) > 0.0015))
                        {
                            PbattWechsel_Entl_zu_Lad = true;
                            var diff = InPBatt.NewValue / InAnzahlWR.NewValue;

                            EtaDcDc.Value = Fit_X_zu_y.GetY(Math.Abs(diff) / PNominal.Value); // Normierung auf Nominalleistung

                            if (Math.Abs(diff * EtaDcDc.Value) < InPDcStartWR.NewValue)
                            {
                                PBatt = 0;
                            }
                            else
                            {
                                PBatt = InPBatt.NewValue * EtaDcDc.Value;
                            }
                        }
                        else
                        { // zum ersten mal, dass der Puls durchläuft
                            // Within 0.15% the current efficiency is kept for the conversion.
                            PBatt = InPBatt.NewValue * EtaDcDc.Value;
                        }
                    }

                    // Within 1% of the stage 0 value, that exact value is restored, so small
                    // estimation drift does not change the power.
                    if (Math.Abs((Pulsstrombeginn / PBatt) - 1) < 0.01)
                    {
                        // Wirkungsgradabschätzung stimmt sehr gut, Pulsstrom wird gesetzt
                        PBatt = Pulsstrombeginn;
                    }

                    if (HybridBetrieb)
                    {
                        double[] UDC_DC_DCWandler = InKennlinie.NewValue.xWerte;
                        // A curve holding only 0 V while discharging becomes one point at
                        // MPPTVoltage. For example PBatt −960, 48 V and 2 inverters give 10 A.
                        if (UDC_DC_DCWandler.Length == 1 && UDC_DC_DCWandler[0] == 0 && PBatt < 0)
                        {
                            this.NeueKennlinie = new LinearInterpolation(new double[] { this.MPPTVoltage.Value }, new double[] { -PBatt / this.MPPTVoltage.Value / this.InAnzahlWR.NewValue });
                        }
                        else
                        {
                            // Otherwise each curve point gets the battery current −PBatt/U added
                            // per inverter. For example PBatt −400 at 40 V with 2 inverters adds 5
                            // A, and a 0 V point adds nothing.
                            var IDC_Input = new double[UDC_DC_DCWandler.Length];

                            for (int i = 0; i < UDC_DC_DCWandler.Length; i++)
                            {
                                // IDC_Input = IPV - IW (IPV.. PV-Strom am Punkt(WR), IW ... Batteriestrom am WR)
                                var IW = UDC_DC_DCWandler[i] > 0 ? -PBatt / UDC_DC_DCWandler[i] : 0;
                                IDC_Input[i] = InKennlinie.NewValue.yWerte[i] + (IW / InAnzahlWR.NewValue);
                            }

                            this.NeueKennlinie = new LinearInterpolation(UDC_DC_DCWandler, IDC_Input);
                        }

                        OutKennlinie.NewValue = NeueKennlinie;
                    }

                    if (NacheinanderSchaltung)
                    {
                        // Per-inverter DC power left after the battery share; for example 3000 −
                        // (1000/2) = 2500.
                        this.OutPDCTest.NewValue = InPDCTest.NewValue - (PBatt / InAnzahlWR.NewValue);
                    }

                    Loop.Value++;
                    return SimulationStatus.Step;

                case 2:
                    if (HybridBetrieb)
                    {
                        // In hybrid operation the operating voltage and current have to be known
                        // before the battery current can be set.
                        if (!InIDC.NewValueAvailable || !InUDC.NewValueAvailable) return SimulationStatus.Waiting;

                        var IPV = InIDC.NewValue;
                        var UPV = InUDC.NewValue;

                        // Wenn der Laderegler vom WR mit UDC_Input = 0 angeschickt wird, gibt es keinen Batteriestrom
                        var IW = UPV > 0 ? PBatt / UPV : 0;

                        // The battery current from the total PBatt is shared out per inverter and
                        // added to the PV current, then capped at the current of the first curve
                        // point.
                        var IDC_Input = IPV + (IW / InAnzahlWR.NewValue);

                        // Überprüfen, ob IDC_Input < Imax
                        if (IDC_Input > InKennlinie.NewValue.yWerte[0]) IDC_Input = InKennlinie.NewValue.yWerte[0];

                        // When the incoming curve gives almost the same current at this voltage,
                        // within 0.1%, that curve value is used instead.
                        var IDC_InputNeueKennlinie = InKennlinie.NewValue.GetY(UPV);
                        var neu_alt = NeueKennlinie.GetY(UPV);

                        if (Math.Abs((IDC_InputNeueKennlinie / IDC_Input) - 1) < 0.001)
                        {
                            // Wirkungsgradabschätzung stimmt sehr gut, Pulsstrom wird gesetzt
                            IDC_Input = IDC_InputNeueKennlinie;
                        }

                        OutIDC.NewValue = IDC_Input;

                        // Energiebilanz der DC-Laderegler
                        E_PVInBatterie.NewValue = IW > 0 ? -PBatt : 0;
                        // Only the output whose sign matches IW gets −PBatt; the other is set to
                        // 0.
                        E_BatterieZuLast.NewValue = IW < 0 ? -PBatt : 0;

                        // Charging losses come from PBatt and discharging losses from the returned
                        // InPBatt. For example InPBatt −1000 at efficiency 0.95 gives 50.
                        var PVerluste = PBatt > 0 ? PBatt * (1 - EtaDcDc.Value) : -InPBatt.NewValue * (1 - EtaDcDc.Value);
                        E_BatterieVerluste.Value = PVerluste * stepSize;

                        // Charging time is added to the shared strategy parameters only in modes
                        // that Ladestrategien.IsU0Ladung reports.
                        if (Ladestrategien.IsU0Ladung((ModusLaderegelung)this.ModusLaderegelungNumerisch.Value))
                        {
                            this.Ladestrategieparameter.Sv_SummeLadeZeit += stepSize;
                        }

                        // Resetting to 0 ends the step, so the next call starts again at stage 0.
                        Loop.Value = 0;

                        return SimulationStatus.Success;
                    }
                    else if (NacheinanderSchaltung)
                    {
                        // Sequential operation goes on to stage 3 only after the AC curtailment
                        // limit has arrived.
                        if (!InPDCmaxACAbregelung.NewValueAvailable) return SimulationStatus.Waiting;

                        // The per-inverter battery share is added to the incoming curtailment
                        // limit, for example 2000 + 1000/2 = 2500.
                        OutPDCmaxACAbregelung.NewValue = InPDCmaxACAbregelung.NewValue + (PBatt / InAnzahlWR.NewValue);
                        Loop.Value++;

                        return SimulationStatus.Step;
                    }

                    break;

                case 3:
                    // Bei Nacheinanderschaltung muss noch der Offset bereinigte IDCInverter ermittelt werden

                    if (NacheinanderSchaltung)
                    {
                        if (!InIDC.NewValueAvailable || !InUDC.NewValueAvailable) return SimulationStatus.Waiting;

                        // Falls back to MPPTVoltage when no positive DC voltage is measured, so
                        // the battery current is always based on a positive voltage.
                        var usdAmMPPT = InUDC.NewValue > 0 ? InUDC.NewValue : this.MPPTVoltage.Value;
                        var isd = PBatt / usdAmMPPT;

                        OutUDC.NewValue = usdAmMPPT;
                        // The battery current is shared out per inverter and subtracted from the
                        // inverter's input current.
                        OutIDC.NewValue = InIDC.NewValue - (isd / InAnzahlWR.NewValue);
                        E_PVInBatterie.NewValue = PBatt > 0 ? -PBatt : 0;
                        E_BatterieZuLast.NewValue = PBatt < 0 ? -PBatt : 0;
                        var PVerluste = PBatt > 0 ? PBatt * (1 - EtaDcDc.Value) : -InPBatt.NewValue * (1 - EtaDcDc.Value);
                        E_BatterieVerluste.Value = PVerluste * stepSize;

                        if (Ladestrategien.IsU0Ladung((ModusLaderegelung)this.ModusLaderegelungNumerisch.Value))
                        {
                            this.Ladestrategieparameter.Sv_SummeLadeZeit += stepSize;
                        }

                        // Completes the sequential path and returns the counter to stage 0.
                        Loop.Value = 0;

                        return SimulationStatus.Success;
                    }

                    break;
            }

            // Stage 2 and 3 calls that match neither branch also end here with Success, leaving
            // Loop unchanged.
            return SimulationStatus.Success;
        }
    }
}

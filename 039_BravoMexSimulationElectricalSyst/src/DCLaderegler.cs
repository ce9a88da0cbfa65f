using BravoMex.Simulation;
using BravoMex.Simulation.Math;
using BravoMex.Simulation.MathHelpers;
using System;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Charge controller run as a multi-pass state machine on the field loop: pass 0 picks the
    /// charge mode and battery power, pass 1 shifts the PV curve or test power by that battery
    /// power, and pass 2 (and pass 3 when AC coupled) writes currents and energies and resets loop
    /// to 0.
    /// </summary>
    public class DCLaderegler : Component
    {

        #region Konstruktoren + Initialisierung

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Systemweit eindeutige Bezeichnung der Komponente</param>
        /// <param name="info">Simulationsinformationen</param>
        public DCLaderegler(string name, SimulationInfo info)
            : base(name, info)
        {
            //Initialisierungen
            Ausgangskennlinie = new LinearInterpolation(new double[1], new double[1]);

            //Ports
            InUDC = new Port<double>(this, Texts.InUDC, info, Contexts.Voltage, PortClassification.Input);
            // Every input port must exist before Initialise or SimulateTimeStep reads NewValue
            // from it, so all ports are created here in the constructor.
            InIDC = new Port<double>(this, Texts.InIDC, info, Contexts.Current, PortClassification.Input);
            InPDCTest = new Port<double>(this, Texts.InPDCTest, info, Contexts.Power, PortClassification.Input);
            InKennlinie = new Port<LinearInterpolation>(this, Texts.InKennlinie, info, Contexts.Unspecific, PortClassification.Input);
            InPLoad = new Port<double>(this, Texts.InPLoad, info, Contexts.Power, PortClassification.Input);
            SOC = new Port<double>(this, Texts.SOC, info, Contexts.SOC, PortClassification.Input);
            CBatt = new Port<double>(this, Texts.CBatt, info, Contexts.Capacitance, PortClassification.Input);
            InPBatt = new Port<double>(this, Texts.InPBatt, info, Contexts.Power, PortClassification.Input);
            InPDCmaxACAbregelung = new Port<double>(this, Texts.InPDCmaxACAbregelung, info, Contexts.Power, PortClassification.Input);
            InAnzahlWR = new Port<int>(this, Texts.InAnzahlWR, info, Contexts.NumberOf, PortClassification.Input);
            InPDcStartWR = new Port<double>(this, Texts.InPDcStartWR, info, Contexts.Power, PortClassification.Input);

            OutUDC = new Port<double>(this, Texts.OutUDC, info, Contexts.Voltage, PortClassification.Output);
            OutIDC = new Port<double>(this, Texts.OutIDC, info, Contexts.Current, PortClassification.Output);
            OutPDCTest = new Port<double>(this, Texts.OutPDCTest, info, Contexts.Power, PortClassification.Output);
            OutKennlinie = new Port<LinearInterpolation>(this, Texts.OutKennlinie, info, Contexts.Unspecific, PortClassification.Output);
            OutPBatt = new Port<double>(this, Texts.OutPBatt, info, Contexts.Power, PortClassification.Output);
            OutPDCmaxACAbregelung = new Port<double>(this, Texts.OutPDCmaxACAbregelung, info, Contexts.Power, PortClassification.Output);
            E_PV = new Port<double>(this, Texts.E_PV, info, Contexts.Power, PortClassification.Output);
            E_PVInBatterie = new Port<double>(this, Texts.E_PVInBatterie, info, Contexts.Power, PortClassification.Output);
            E_BatterieZuLast = new Port<double>(this, Texts.E_BatterieZuLast, info, Contexts.Power, PortClassification.Output);
            E_BatterieVerluste = new SumPort(this, Texts.E_BatterieVerluste, info, Contexts.Energy, PortClassification.Output);

            IsPVGeneratorGekoppelt = new Parameter<bool>(this, Texts.IsPVGeneratorGekoppelt, Contexts.YesNoDefaultYes);
            MPPTVoltage = new Parameter<double>(this, Texts.MPPTVoltage, Contexts.Voltage);
            PChargeMax = new Parameter<double>(this, Texts.PChargeMax, Contexts.Power);
            PDischargeMax = new Parameter<double>(this, Texts.PDischargeMax, Contexts.Power);
            PNominal = new Parameter<double>(this, Texts.PNominal, Contexts.Power);
            PDCStartPVInverter = new Parameter<double>(this, Texts.PDCStartPVInverter, Contexts.Power);

            AuslastungX = new ParameterArray<double>(this, Texts.AuslastungX, Contexts.Factor0To1);
            WirkungsgradY = new ParameterArray<double>(this, Texts.WirkungsgradY, Contexts.Factor0To1);

            ZyklusFull = new Parameter<double>(this, Texts.ZyklusFull, Contexts.DayTime);
            ZyklusEqual = new Parameter<double>(this, Texts.ZyklusEqual, Contexts.DayTime);
            TLadeBoost = new Parameter<double>(this, Texts.TLadeBoost, Contexts.Time);
            TLadeFull = new Parameter<double>(this, Texts.TLadeFull, Contexts.Time);
            TLadeEqual = new Parameter<double>(this, Texts.TLadeEqual, Contexts.Time);
            SOCMin = new Parameter<double>(this, Texts.SOCMin, Contexts.SOC);
            SOCFloatStart = new Parameter<double>(this, Texts.SOCFloatStart, Contexts.SOC);
            SOCBoostStart = new Parameter<double>(this, Texts.SOCBoostStart, Contexts.SOC);
            SOCBoostEnd = new Parameter<double>(this, Texts.SOCBoostEnd, Contexts.SOC);
            SOCFullEnd = new Parameter<double>(this, Texts.SOCFullEnd, Contexts.SOC);
            SOCEqualEnd = new Parameter<double>(this, Texts.SOCEqualEnd, Contexts.SOC);
            AnzahlZellenBatteriebankSeriell = new Parameter<double>(this, Texts.AnzahlZellenBatteriebankSeriell, Contexts.NumberOf);
            AnzahlBatterienParallel = new Parameter<double>(this, Texts.AnzahlBatterienParallel, Contexts.NumberOf);

            ModusLaderegelungNumerisch = new StateVariable<int>(this, Texts.ModusLaderegelungNumerisch, info);
            EtaDcDc = new StateVariable<double>(this, Texts.EtaDcDc, info);
        }
        #endregion

        /// <summary>
        /// Initialisiert die Komponente. Wird vor jeder Simulation einmalig aufgerufen.
        /// </summary>
        protected override void Initialise()
        {
            // Base initialisation runs first, before the parameter values below are read.
            base.Initialise();

            // The efficiency spline maps load fraction (power / PNominal) to efficiency, so
            // AuslastungX and WirkungsgradY must have the same length and be given as fractions.
            Wirkungsgrad = new Spline(AuslastungX.Value, WirkungsgradY.Value);

            // Ladeparameter is built anew for each simulation, so the accumulated Sv_SummeLadeZeit
            // starts fresh each run.
            Ladeparameter = new LadestrategieParameter
            {
                ZyklusFull = ZyklusFull.Value,
                ZyklusEqual = ZyklusEqual.Value,
                TLadeBoost = TLadeBoost.Value,
                TLadeFull = TLadeFull.Value,
                TLadeEqual = TLadeEqual.Value,
                SOCMin = System.Math.Max(0.05, SOCMin.Value),
                SOCFloatStart = SOCFloatStart.Value,
                SOCBoostStart = SOCBoostStart.Value,
                SOCBoostEnd = SOCBoostEnd.Value,
                SOCFullEnd = SOCFullEnd.Value,
                SOCEqualEnd = SOCEqualEnd.Value,
                PChargeMax = PChargeMax.Value,
                PDischargeMax = PDischargeMax.Value,
                NumberOfBatteriesInSeries = AnzahlZellenBatteriebankSeriell.Value,
                NumberOfBatteriesParallel = AnzahlBatterienParallel.Value
            };
        }

        /// <summary>
        /// Simuliert einen Iterationsschritt
        /// </summary>
        /// <param name="requestedStepSize">Gewünschte Schrittweite für Ports mit variabler Schrittweite</param>
        /// <param name="requestedNextStepSize">Gewünschte nächste Schrittweite für Ports mit variabler Schrittweite</param>
        /// <returns>Status des Iterationsschrittes</returns>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // The switch resumes at the pass stored in loop, because each return hands control
            // back until the needed inputs arrive.
            switch (loop)
            {
                // Pass 0 needs either a PV curve or a test power, plus load and inverter count;
                // the && binds tighter than ||, so one of the first two is enough.
                case 0:
                    //Berechne Leistung über DC-DC-Wandler basierend auf PDCTest oder DC-Kennlinie PV
                    if (!InKennlinie.NewValueAvailable && !InPDCTest.NewValueAvailable || !InPLoad.NewValueAvailable || !InAnzahlWR.NewValueAvailable)
                        return SimulationStatus.OutputsUnknown;

                    //Ist ein PV-Generator angeschlossen (False => AC-gekoppelt)
                    IstPVGeneratorAngeschlossen = IsPVGeneratorGekoppelt.Value;
                    // The two flags are always complementary here, so exactly one of the coupled
                    // and AC-coupled branches runs in each later pass.
                    IstACGekoppelt = !IstPVGeneratorAngeschlossen;

                    double PPVmax = 0;

                    if (IstPVGeneratorAngeschlossen)
                    {
                        // This scans the curve for its maximum x*y product; x is taken as current
                        // and y as voltage, so UPVmpp keeps the y value at that point.
                        for (int i = 0; i < InKennlinie.NewValue.xWerte.Length; i++)
                        {
                            double P = InKennlinie.NewValue.xWerte[i] * InKennlinie.NewValue.yWerte[i];
                            if (P > PPVmax)
                            {
                                PPVmax = P;
                                UPVmpp = InKennlinie.NewValue.yWerte[i];
                            }
                        }
                    }

                    // When AC coupled, the test power replaces the curve maximum, and the curve is
                    // not read.
                    if (IstACGekoppelt)
                        PPVmax = InPDCTest.NewValue;

                    // Scales the per-inverter value to the whole system, e.g. 2 kW per inverter
                    // times 3 inverters gives 6 kW.
                    PPVmax = PPVmax * InAnzahlWR.NewValue;

                    //Ladestrategie, wenn nicht Boost Float oder Absorption sondern stattdessen Entladung
                    ModusLaderegelung MLR = Ladestrategien.GetModusLaderegelung((ModusLaderegelung)ModusLaderegelungNumerisch.Value, SOC.OldValue, PPVmax, InPLoad.NewValue, Ladeparameter, info.SimulationTime);
                    // Mode and power are both based on the old SOC and CBatt values, so this pass
                    // does not wait for the battery result of the current step.
                    PBattrueDC = Ladestrategien.GetBatteryPower(MLR, PPVmax, InPLoad.NewValue, SOC.OldValue, CBatt.OldValue, Ladeparameter, info.StepSize);

                    //Nachsteuerung bei unzureichender PV-Leistung
                    if (MLR == ModusLaderegelung.Boost && PBattrueDC > PPVmax)
                    {
                        //Ladestrategie, dann Normalbetrieb von PV mit höchstmöglichem Ladestrom
                        MLR = Ladestrategien.GetModusLaderegelung(ModusLaderegelung.EntladenNormal, SOC.OldValue, PPVmax, InPLoad.NewValue, Ladeparameter, info.SimulationTime);
                        // If Boost asks for more than PV supplies, the mode is worked out again
                        // from EntladenNormal and the battery power follows that new mode.
                        PBattrueDC = Ladestrategien.GetBatteryPower(MLR, PPVmax, InPLoad.NewValue, SOC.OldValue, CBatt.OldValue, Ladeparameter, info.StepSize);
                    }

                    if (IstPVGeneratorAngeschlossen || IstACGekoppelt)
                    {
                        // If the net power left after the battery is within the start power,
                        // battery power is set to 0. For example, 6000 W PV minus 5950 W battery
                        // leaves 50 W, and with a 100 W start power PBattrueDC becomes 0.
                        if (System.Math.Abs(-PBattrueDC + PPVmax) <= PDCStartPVInverter.Value)//Leistung unterschreitet die Abschaltleistung DC
                            PBattrueDC = 0;
                    }

                    //Ladestrategie an Statemachine übergeben und Wirkungsgrade abrufen
                    ModusLaderegelungNumerisch.Value = (int)MLR;

                    // Efficiency is looked up at |P| / PNominal; if PNominal is 0 this becomes
                    // infinite or NaN.
                    EtaDcDc.Value = Wirkungsgrad.GetY(System.Math.Abs(PBattrueDC) / PNominal.Value);

                    // Charging is reduced by the efficiency, e.g. 1000 W * 0.95 gives 950 W, while
                    // discharging is divided by it, e.g. -1000 W / 0.95 gives -1053 W. Either way
                    // the battery side sees the converter loss.
                    if (PBattrueDC > 0)
                    {
                        wechselndeBetriebsweise = false;
                        OutPBatt.NewValue = PBattrueDC * EtaDcDc.Value;
                    }
                    else
                    {
                        // Once pass 1 has marked alternating operation, discharge is forced to 0
                        // until a charging step clears the flag.
                        if (wechselndeBetriebsweise)
                            PBattrueDC = 0;

                        OutPBatt.NewValue = PBattrueDC / EtaDcDc.Value;
                    }

                    // E_PV is an energy value (power times step size), even though the port
                    // context is Power.
                    E_PV.NewValue = PPVmax * info.StepSize;

                    // The pass 0 value is kept here so pass 1 can snap back to it when the battery
                    // result differs by less than 1 %.
                    PBattrueDC_Neu = PBattrueDC;

                    loop++;
                    return SimulationStatus.OutputsNotCalculated;

                case 1:
                    //Dieser Block ermittelt die DC-Kennlinie von PV, die sich durch den Belastungszustand der Batterie ergibt
                    if (!InPBatt.NewValueAvailable)
                        return SimulationStatus.OutputsUnknown;

                    // A non-negative battery result is turned back to the converter side by
                    // dividing by eta.
                    if (InPBatt.NewValue >= 0)
                    {
                        PBattrueDC = InPBatt.NewValue / EtaDcDc.Value;
                    }
                    else
                    {
                        // A relative change above 0.15 % against the pass 0 value marks
                        // alternating operation. This divides by PBattrueDC, so a value of 0 here
                        // gives an infinite or NaN ratio.
                        if (System.Math.Abs((InPBatt.NewValue * EtaDcDc.Value - PBattrueDC) / PBattrueDC) > 0.0015)                        
                        {
                            wechselndeBetriebsweise = true;
                            // If the discharge is below the inverter start power, it is dropped to
                            // 0.
                            if (System.Math.Abs(InPBatt.NewValue) < InPDcStartWR.NewValue)
                                PBattrueDC = 0;
                            else
                                PBattrueDC = InPBatt.NewValue * EtaDcDc.Value;
                        }
                        else
                        {
                            PBattrueDC = InPBatt.NewValue * EtaDcDc.Value;
                        }
                    }

                    // Within 1 % of the pass 0 value, the pass 0 value is kept so the iteration
                    // settles instead of jittering.
                    if(System.Math.Abs(PBattrueDC_Neu / PBattrueDC - 1) < 0.01)// sehr geringe Unterschiede Nachbarwert - Gleichung zu Ungenauigkeiten und zur Division durch 0
                        PBattrueDC = PBattrueDC_Neu;

                    //Neue DC-Übertragungslinie der PVs
                    if (IstPVGeneratorAngeschlossen)
                    {
                        double[] xErg = InKennlinie.NewValue.xWerte; //MPP-Punkt im Kennlinienfeld der PV-Module
                        // A single zero-current point with a discharging battery means there is no
                        // PV. The curve is then replaced by one point at the MPPT voltage that
                        // carries the battery discharge current per inverter.
                        if (xErg.Length == 1 && xErg[0] == 0 && PBattrueDC < 0)
                        {
                            //Nachtentladebetrieb ermöglichen, keine PV-Einspeisung vorhanden
                            Ausgangskennlinie = new LinearInterpolation(new double[1] { MPPTVoltage.Value }, new double[1] { (-PBattrueDC / MPPTVoltage.Value) / InAnzahlWR.NewValue });
                        }
                        else
                        {
                            double[] yErg = new double[xErg.Length];
                            for (int BL = 0; BL < xErg.Length; BL++)
                            {
                                // Battery power is spread as current over each curve point by
                                // dividing by x, and points with x of 0 or less get no share. Each
                                // point's y is then raised by that amount per inverter.
                                double Ampp = (xErg[BL] > 0 ? -PBattrueDC / xErg[BL] : 0);
                                yErg[BL] = InKennlinie.NewValue.yWerte[BL] + Ampp / InAnzahlWR.NewValue;
                            }
                            Ausgangskennlinie = new LinearInterpolation(xErg, yErg);
                        }
                        OutKennlinie.NewValue = Ausgangskennlinie;
                    }

                    if (IstACGekoppelt)
                    {
                        // When AC coupled, the per-inverter test power is reduced by the battery's
                        // share rather than the curve being changed.
                        OutPDCTest.NewValue = InPDCTest.NewValue - PBattrueDC / InAnzahlWR.NewValue;
                    }

                    loop++;
                    return SimulationStatus.OutputsNotCalculated;

                case 2:
                    // Coupled systems finish in pass 2; AC-coupled systems need pass 3, and any
                    // other case breaks out and returns OutputsCalculated without resetting loop.
                    if (IstPVGeneratorAngeschlossen)
                    {
                        if (!InIDC.NewValueAvailable || !InUDC.NewValueAvailable)
                            return SimulationStatus.OutputsUnknown;

                        //Externen Strom an Ausgang schreiben und PV-Teil im Vorgriff schon mal berechnen
                        double IDC = InIDC.NewValue;
                        double UDC = InUDC.NewValue;
                        // A voltage of 0 or below gives no PV current, which avoids dividing by
                        // zero.
                        double IPV = (UDC > 0 ? PBattrueDC / UDC : 0);
                        double Iout = IDC + IPV / InAnzahlWR.NewValue;

                        // The output current is capped at the first y value of the input curve.
                        if (Iout > InKennlinie.NewValue.yWerte[0])
                            Iout = InKennlinie.NewValue.yWerte[0];

                        double test1 = InKennlinie.NewValue.GetY(UDC), test2 = Ausgangskennlinie.GetY(UDC);

                        // A result within 0.1 % of the curve value at UDC is snapped to that value
                        // to avoid rounding drift.
                        if (System.Math.Abs(test1 / Iout - 1) < 0.001)
                            Iout = test1;

                        OutIDC.NewValue = Iout;

                        // Only one of the two energy ports is nonzero, chosen by the sign of IPV.
                        E_PVInBatterie.NewValue = IPV > 0 ? -PBattrueDC : 0;
                        E_BatterieZuLast.NewValue = IPV < 0 ? -PBattrueDC : 0;
                        // Loss is the (1 - eta) share: of the DC power when charging, otherwise of
                        // the battery-side input.
                        double PBattrueACTMP = (PBattrueDC > 0 ? PBattrueDC * (1 - EtaDcDc.Value) : -InPBatt.NewValue * (1 - EtaDcDc.Value));
                        E_BatterieVerluste.NewValue = PBattrueACTMP * info.StepSize;


                        // Charge time adds up only in U0 modes, because the charging strategy
                        // compares it with the timed phases.
                        if (Ladestrategien.IsU0Ladung((ModusLaderegelung)ModusLaderegelungNumerisch.Value))
                        {
                            Ladeparameter.Sv_SummeLadeZeit += info.StepSize;
                        }

                        // Resetting loop here starts the next time step again at pass 0.
                        loop = 0;
                        return SimulationStatus.OutputsCalculated;
                    }
                    else if (IstACGekoppelt)
                    {
                        if (!InPDCmaxACAbregelung.NewValueAvailable)
                            return SimulationStatus.OutputsUnknown;

                        // The curtailment limit is raised by the battery's share for each
                        // inverter.
                        OutPDCmaxACAbregelung.NewValue = InPDCmaxACAbregelung.NewValue + PBattrueDC / InAnzahlWR.NewValue;
                        loop++;
                        return SimulationStatus.OutputsNotCalculated;
                    }
                    else
                        break;

                case 3:
                    if (IstACGekoppelt)
                    {
                        if (!InIDC.NewValueAvailable || !InUDC.NewValueAvailable)
                            return SimulationStatus.OutputsUnknown;

                        // When there is no valid voltage, the MPPT voltage stands in so the
                        // current division stays finite.
                        double UMPP = InUDC.NewValue > 0 ? InUDC.NewValue : MPPTVoltage.Value;
                        double IMPP = (PBattrueDC / UMPP);
                        OutUDC.NewValue = UMPP;
                        OutIDC.NewValue = InIDC.NewValue - IMPP / InAnzahlWR.NewValue;

                        E_PVInBatterie.NewValue = PBattrueDC > 0 ? -PBattrueDC : 0;
                        E_BatterieZuLast.NewValue = PBattrueDC < 0 ? -PBattrueDC : 0;

                        double PBattrueACTMP = (PBattrueDC > 0 ? PBattrueDC * (1 - EtaDcDc.Value) : -InPBatt.NewValue * (1 - EtaDcDc.Value));
                        E_BatterieVerluste.NewValue = PBattrueACTMP * info.StepSize;


                        if (Ladestrategien.IsU0Ladung((ModusLaderegelung)ModusLaderegelungNumerisch.Value))
                        {
                            Ladeparameter.Sv_SummeLadeZeit += info.StepSize;
                        }

                        loop = 0;
                        return SimulationStatus.OutputsCalculated;
                    }
                    break;
            }

            return SimulationStatus.OutputsCalculated;
        }
        /// <summary>
        /// Eingangswert PV-DC-Spannung
        /// </summary>
        public Port<double> InUDC = null;

        /// <summary>
        /// Eingangswert PV-DC-Strom
        /// </summary>
        public Port<double> InIDC = null;

        /// <summary>
        /// Eingangswert PV-Leistung bei Testszenarien
        /// </summary>
        public Port<double> InPDCTest = null;

        /// <summary>
        /// Eingangswert U/I-Kennlinie PV-Module
        /// </summary>
        public Port<LinearInterpolation> InKennlinie = null;

        /// <summary>
        /// Eingangswert Lastleistung
        /// </summary>
        public Port<double> InPLoad = null;

        /// <summary>
        /// Eingangswert Ladezustand der Batterie
        /// </summary>
        public Port<double> SOC = null;

        /// <summary>
        /// Eingangswert Kapazität der Batterie
        /// </summary>
        public Port<double> CBatt = null;

        /// <summary>
        /// Eingangswert Batterieleistung
        /// </summary>
        public Port<double> InPBatt = null;

        /// <summary>
        /// Eingangswert PV-Leistung bei Testszenarien, Output bei PV-Abregelung durch global geregelte PV
        /// </summary>
        public Port<double> InPDCmaxACAbregelung = null;

        /// <summary>
        /// Eingangswert Anzahl WR (Bezug für den DC-Laderegler)
        /// </summary>
        public Port<int> InAnzahlWR = null;

        /// <summary>
        /// Eingangswert Einschaltleistung PV-WR
        /// </summary>
        public Port<double> InPDcStartWR = null;

        /// <summary>
        /// Ausgaangswert PV-Spannung
        /// </summary>
        public Port<double> OutUDC = null;

        /// <summary>
        /// Ausgaangswert Strom in Batterie
        /// </summary>
        public Port<double> OutIDC = null;

        /// <summary>
        /// Ausgaangswert PV-Leistung bei Testszenarien
        /// </summary>
        public Port<double> OutPDCTest = null;

        /// <summary>
        /// Ausgaangswert vorhandene U/I-Kennlinie PV-Module
        /// </summary>
        public Port<LinearInterpolation> OutKennlinie = null;

        /// <summary>
        /// Ausgaangswert Batterieleistung
        /// </summary>
        public Port<double> OutPBatt = null;

        /// <summary>
        /// Ausgaangswert PV-Leistung bei Testszenarien, wenn die PV-Anlage global für alle geregelt wird (AC-Gekoppelt)
        /// </summary>
        public Port<double> OutPDCmaxACAbregelung = null;

        /// <summary>
        /// Ausgaangswert PV-Leistung DC
        /// </summary>
        public Port<double> E_PV = null;

        /// <summary>
        /// Ausgaangswert PV-Leistung in Batterie
        /// </summary>
        public Port<double> E_PVInBatterie = null;

        /// <summary>
        /// Ausgaangswert Batterie-Leistung in Last
        /// </summary>
        public Port<double> E_BatterieZuLast = null;

        /// <summary>
        /// Ausgaangswert Batterie-Leistung Verlust
        /// </summary>
        public SumPort E_BatterieVerluste = null;

        /// <summary>
        /// Parameter ob der DC-Teil DC-gekoppelt ist. Bei DC-gekoppelten Anlagen ist dieser Parameter auf Ja einzustellen (Standardeinstellung). PV, Batterie und WR liegen bei Ja gemeinsam am Ausgang, bei "AC-Gekoppelt" sind der DC-Teil und der AC-Teil separate Komponenten.
        /// </summary>
        public Parameter<bool> IsPVGeneratorGekoppelt = null;

        /// <summary>
        /// Parameter MPP-Spannung der PV-Module
        /// </summary>
        public Parameter<double> MPPTVoltage = null;

        /// <summary>
        /// Parameter Lade-Leistungsbegrenzung bezogen auf die Batteriespannung [W]
        /// </summary>
        public Parameter<double> PChargeMax = null;

        /// <summary>
        /// Parameter Entlade-Leistungsbegrenzung bezogen auf die Batteriespannung [W]
        /// </summary>
        public Parameter<double> PDischargeMax = null;

        /// <summary>
        /// Parameter Nennleistung [W]
        /// </summary>
        public Parameter<double> PNominal = null;

        /// <summary>
        /// Parameter Einschaltleistung PV-Wechselrichter [W]
        /// </summary>
        public Parameter<double> PDCStartPVInverter = null;

        /// <summary>
        /// Parameter Stützstellen für den DC-DC-Wirkungsgrad in den Bereichen 0% Auslastung bis 100% Auslastung.
        /// </summary>
        public ParameterArray<double> AuslastungX = null;

        /// <summary>
        /// Parameter Punkte in %-Form vom Wechselrichterwirkungsgrad für den DC-DC-Wandler
        /// </summary>
        public ParameterArray<double> WirkungsgradY = null;

        /// <summary>
        /// Parameter Zyklus 1: Abstand zweier Full-Charge Zyklen [Tag]
        /// </summary>
        public Parameter<double> ZyklusFull = null;

        /// <summary>
        /// Parameter Zyklus 2: Abstand zweier Equal-Charge Zyklen [Tag]
        /// </summary>
        public Parameter<double> ZyklusEqual = null;

        /// <summary>
        /// Parameter Zyklus 3: T_Boost [sec]
        /// </summary>
        public Parameter<double> TLadeBoost = null;

        /// <summary>
        /// Parameter Zyklus 5: T_Full [sec]
        /// </summary>
        public Parameter<double> TLadeFull = null;

        /// <summary>
        /// Parameter Zyklus 7: T_Equal [sec]
        /// </summary>
        public Parameter<double> TLadeEqual = null;

        /// <summary>
        /// Parameter: SOC min
        /// </summary>
        public Parameter<double> SOCMin = null;

        /// <summary>
        /// Parameter: Beginn Floatbetrieb nach SOC
        /// </summary>
        public Parameter<double> SOCFloatStart = null;

        /// <summary>
        /// Parameter: SOC bei Anfang Boost
        /// </summary>
        public Parameter<double> SOCBoostStart = null;

        /// <summary>
        /// Parameter: SOC bei Ende Boost (für Boost->Full->Ausgleich unterschiedliche Ziel-SoC)
        /// </summary>
        public Parameter<double> SOCBoostEnd = null;

        /// <summary>
        /// Parameter: SOC bei Ende Full (für Boost->Full->Ausgleich unterschiedliche Ziel-SoC)
        /// </summary>
        public Parameter<double> SOCFullEnd = null;

        /// <summary>
        /// Parameter: Ende Ausgleich (für Boost->Full->Ausgleich unterschiedliche Ziel-SoC)
        /// </summary>
        public Parameter<double> SOCEqualEnd = null;

        /// <summary>
        /// Anzahl in Serie verbundener Batteriezellen pro Batteriebank (Die Parallelschaltung von Zellen wird über die Kapazitäteingabe beschrieben).
        /// </summary>
        public Parameter<double> AnzahlZellenBatteriebankSeriell = null;

        /// <summary>
        /// Anzahl gleicher parallel verbundener Batteriebänke.
        /// </summary>
        public Parameter<double> AnzahlBatterienParallel = null;

        /// <summary>
        /// Modus Ladezustandsrelger (0 = keine Ladung, 1 = Boost, 2 = Absorb, 3 = Float, 4 = Equal)
        /// </summary>
        public StateVariable<int> ModusLaderegelungNumerisch = null;

        /// <summary>
        /// Wirkungsgrad DC-DC Wandler in ternären Bedingungen basierend auf der Leistung der PV-Anlage und Last/Einspeisung
        /// </summary>
        public StateVariable<double> EtaDcDc = null;

        #region Modell

        Boolean IstPVGeneratorAngeschlossen;
        Boolean IstACGekoppelt;

        LinearInterpolation Ausgangskennlinie;

        LadestrategieParameter Ladeparameter;

        Spline Wirkungsgrad;
        Double PBattrueDC;
        Double PBattrueDC_Neu;

        Boolean wechselndeBetriebsweise;

        Double UPVmpp = 0;

        #endregion
    }
}

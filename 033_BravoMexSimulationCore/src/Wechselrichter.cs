/*
 * Models an inverter as a simulation component that turns DC voltage and current into AC voltage
 * and current, output energies and loss terms per time step. Initialise builds the efficiency
 * curve lnEta, trimmed at the start-up load ratio, and the AC power cap Pmax_STC. SimulateTimeStep
 * runs as a two-stage state machine over the inherited loop counter. Stage 0 needs InPDCTest and
 * InSTCPower and publishes curtailment limits; stage 1 needs DC voltage, DC current, grid voltage
 * and sun height, publishes the AC side and resets loop to 0. Both stages use Pmax_STC and lnEta,
 * so Initialise must run first.
 */
using System;
using PVModelling.DiffuseModel;
using BravoMex.Simulation.Core;
namespace BravoMex.Simulation.Core
{
public class Wechselrichter: Component
{
public Port<double> InIDC;
public Port<double> InUDC;
public Port<double> InUNetz;
public Port<double> InPDCTest;
public Port<double> hoehenWinkelSonneIn;
public Port<double> InSTCPower;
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
public Port<double> OutPDcMax;
public Port<double> OutEMitAnzahlWR;
//Parameters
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
////States
public Parameter<double> AbregelungsFaktor;
/// <summary>
/// Efficiency found in stage 0 from InPDCTest; EtaUmwandlung1 holds the one found in stage 1 from
/// measured U·I.
/// </summary>
public StateVariable<double> EtaUmwandlung0;
public StateVariable<double> EtaUmwandlung1;
//local variables
private double Pmax_STC;
/// <summary>
/// Efficiency over load ratio, which is DC power divided by P_DC_Nenn. Initialise replaces it with
/// a plain LinearInterpolation when the start threshold moves its first points.
/// </summary>
private LinearInterpolation lnEta;
/// <summary>
/// DC power times the stage-0 efficiency; it feeds the curtailment limit in stage 0.
/// </summary>
private double PdcEinspeisung;
public Wechselrichter(string name, SimulationInfo info) : base(name,info)
{
//Inputs:---------------------
this.InUDC = new Port<double>(this, "InUDC", info, Contexts.Voltage, PortClassification.Input);
this.InIDC = new Port<double>(this, "InIDC", info, Contexts.Current, PortClassification.Input);
this.InPDCTest = new Port<double>(this, "InPDCTest", info, Contexts.Power, PortClassification.Input);
this.InUNetz = new Port<double>(this, "InUNetz", info, Contexts.Voltage, PortClassification.Input);
this.hoehenWinkelSonneIn = new Port<double>(this, "hoehenWinkelSonneIn", info, Contexts.Angle, PortClassification.Input);
this.InSTCPower = new Port<double>(this, "InSTCPower", info, Contexts.Power, PortClassification.Input);

//Outputs:---------------------
this.OutUAC = new Port<double>(this, "OutUAC", info, Contexts.Voltage, PortClassification.Output);
this.OutIAC = new Port<double>(this, "OutIAC", info, Contexts.Current, PortClassification.Output);
this.OutPDCmaxACAbregelung = new Port<double>(this, "OutPDCmaxACAbregelung", info, Contexts.Power, PortClassification.Output);	
this.OutPDCminAbregelung = new Port<double>(this, "OutPDCminAbregelung", info, Contexts.Power, PortClassification.Output);	
this.Ea = new Port<double>(this, "Ea", info, Contexts.Power, PortClassification.Output);
this.Eb = new Port<double>(this, "Eb", info, Contexts.Power, PortClassification.Output);
this.EverlustACKabel = new Port<double>(this, "EverlustACKabel", info, Contexts.Power, PortClassification.Output);
this.EverlustEtaAnpassung = new Port<double>(this, "EverlustEtaAnpassung", info, Contexts.Power, PortClassification.Output);
this.OutAnzahlWR= new Port<int>(this, "OutAnzahlWR", info, Contexts.NumberOf, PortClassification.Output);
this.OutPDcStart = new Port<double>(this, "OutPDcStart", info, Contexts.Power, PortClassification.Output);
this.OutPDcMax = new Port<double>(this, "OutPDcMax", info, Contexts.Power, PortClassification.Output);
this.OutEMitAnzahlWR = new Port<double>(this, "OutEMitAnzahlWR", info, Contexts.Power, PortClassification.Output);

//Parameters-------------------------
this.AnzahlWR = new Parameter<int>(this, "AnzahlWR", Contexts.NumberOf);
this.RkabelAC = new Parameter<double>(this, "RkabelAC",  Contexts.Resistance);
this.Ver_KabelGesamt = new Parameter<double>(this, "Ver_KabelGesamt", Contexts.Factor0To1);
this.AnzahlPhasen = new Parameter<double>(this, "AnzahlPhasen", Contexts.NumberOf);
this.AnzahlPhasenNetz = new Parameter<double>(this, "AnzahlPhasenNetz", Contexts.NumberOf);
this.EfficiencyCurve_X = new ParameterArray<double>(this, "EfficiencyCurve_X", Contexts.Factor0To1);
this.EfficiencyCurve_Y = new ParameterArray<double>(this, "EfficiencyCurve_Y", Contexts.Factor0To1);
this.P_DC_Nenn  = new Parameter<double>(this, "P_DC_Nenn", Contexts.Power );
this.P_DC_Start  = new Parameter<double>(this, "P_DC_Start", Contexts.Power );
this.P_StandBy = new Parameter<double>(this, "P_StandBy", Contexts.Power );
this.P_Nacht = new Parameter<double>(this, "P_Nacht", Contexts.Power);
this.AbweichungNennwirkungsgrad = new Parameter<double>(this, "AbweichungNennwirkungsgrad", Contexts.Factor0To1 );
this.U_DC_Nenn = new Parameter<double>(this, "U_DC_Nenn", Contexts.Voltage );
this.S_AC_max = new Parameter<double>(this, "S_AC_max", Contexts.Power);
this.P_AC_max = new Parameter<double>(this, "P_AC_max", Contexts.Power);
this.CosPhi = new Parameter<double>(this, "CosPhi", Contexts.Factor0To1 );
this.AbregelungsFaktor = new Parameter<double>(this, "AbregelungsFaktor", Contexts.Factor0To1);

//States---------------------------
this.EtaUmwandlung0 = new StateVariable<double>(this, "EtaUmwandlung0",info, Contexts.Factor0To1);
this.EtaUmwandlung1 = new StateVariable<double>(this, "EtaUmwandlung1",info, Contexts.Factor0To1);
}
        private double CalculatePdcAus(double Udc, double Idc, double Eta, double Korrekturfaktor, double P_Nacht, double P_StandBy, double h)
        {
            double pdcaus;
            // Zero DC current means no conversion, so the inverter's own draw is returned as
            // negative power. −0.174532925 is minus ten degrees in radians: night draw applies
            // once the sun is more than ten degrees below the horizon, standby draw otherwise.
            // With current flowing, the output is U·I·Eta·Korrekturfaktor.
            if (Math.Abs(Idc - 0.0) < 0.000001)
            {
                if (h < -0.174532925)
                    pdcaus = -P_Nacht;
                else
                    pdcaus = -P_StandBy;
            }
            else
                pdcaus = Udc * Idc * Eta * Korrekturfaktor;
            return pdcaus;
        }

        private double CalculateLeistungsaufteilung(double P, double P_DC_Nenn)
        {
            return P / P_DC_Nenn;
        }

        /// <summary>
        /// Load ratios below the first support point, which after Initialise is the start
        /// threshold, return efficiency 0, so loads under P_DC_Start give no output. Ratios above 1
        /// return the last y directly, and everything between goes through the curve.
        /// </summary>
        private double GetUILFromLUT(double l , LinearInterpolation lut)
            {

                if (l < lut.xWerte[0])
                {
                    return 0;
                }
                else
                {
                    if (l > 1)
                    {
                        return lut.yWerte[lut.yWerte.GetUpperBound(0)];
                    }
                    else
                        return lut.GetY(l);
                }
            }
        /// <summary>
        /// The efficiency factor falls linearly with the absolute DC voltage deviation, scaled by
        /// AbweichungNennwirkungsgrad in percent. Udc 600, UdcNenn 500 and a factor of 0.01 give 1
        /// − 1/100 = 0.99.
        /// </summary>
        private double CalcWirkungsgradAbweichung(double Udc , double UdcNenn , double AbweichungNennwirkungsgrad)
        {
            return 1.0 - (Math.Abs((Udc - UdcNenn)*AbweichungNennwirkungsgrad)/100.0);
        }
        private double CalcMaxStrom(double P, double UNetz, double RkabelAC, double Ver_KabelGesamt)
        {
            if((RkabelAC > 0.0) && (Ver_KabelGesamt.Equals(0.0)))// Berechnung vom maximalen Strom über den Kabelwiderstand
            {
                // With a cable resistance and no loss factor, this solves R·I² + U·I = P, so the
                // power equals grid power plus I²R cable loss. b and c are the half-linear and
                // constant coefficients of I² + (U/R)·I − P/R = 0, and the larger root is taken. U
                // 230, R 0.5 and P 1000 give b 230, c −2000 and I = −230 + √54900 ≈ 4.307 A.
                double b = UNetz / (2.0 * RkabelAC);
                double c = -P / RkabelAC;
                
                double d1 = -b + Math.Sqrt((b * b) - c);
                double d2 = -b - Math.Sqrt((b * b) - c);
                return Math.Max(d1,d2);
            }
            // Berechnung über den Gesamtverlustfaktor
            double i = P / UNetz;
            if(P >= 0)
            {
                    return (i * (1.0 - Ver_KabelGesamt));
            }
            else
            {
                return (i / (1.0 - Ver_KabelGesamt));
            }

        }

        /// <summary>
        /// The load-sharing factor is 1 outside the open range 0.5 &lt; kt &lt; 0.9 and 1 − (1 −
        /// kt²)/2.4 inside it; kt 0.7 gives 1 − 0.51/2.4 = 0.7875.
        /// </summary>
        public double GetLeistungsaufteilung(double kt)
        {
            double f = 1d;
            if (kt < 0.9 && kt > 0.5)
            {
                f = 1.0 - ((1.0 - kt * kt) / 2.4);
            }
            return f;
        }

        public double GetP1FromLeistungsaufteilung(double f, double p) => p / f;

        /// <summary>
        /// p1 from GetP1FromLeistungsaufteilung and this p2 average back to p, since p1 + p2 = 2p.
        /// </summary>
        public double GetP2FromP1(double p1, double p) => 2.0 * p - p1;

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            bool abregelungAufntenNull = false;
            // loop is inherited state: 0 runs the curtailment stage, 1 runs the AC calculation,
            // and any other value only waits.
            switch (loop)
            {
                default: // no new input, exit loop
                    return SimulationStatus.Waiting;

                case 0: //called only once
                    
                    // call only on timestep start
                    if(!OutAnzahlWR.NewValueAvailable)
                    {
                        // No new value on OutAnzahlWR marks the first entry in the time step, so
                        // these outputs are written once per step. OutPDcMax converts Pmax_STC to
                        // DC power through the efficiency at its own load ratio, using Pmax_STC as
                        // left by the previous step or Initialise. Zero efficiency gives 0 instead
                        // of a division.
                        this.OutAnzahlWR.NewValue = this.AnzahlWR.Value;
                        this.OutPDcStart.NewValue = this.P_DC_Start.Value;
                        var WR_GW_Max = GetUILFromLUT(CalculateLeistungsaufteilung(this.Pmax_STC, this.P_DC_Nenn.Value), this.lnEta);
                        this.OutPDcMax.NewValue = WR_GW_Max > 0 ? this.Pmax_STC / WR_GW_Max : 0;

                    }
           
                    // Returning Waiting keeps loop at 0, so this stage runs again when the inputs
                    // arrive.
                    if((!InPDCTest.NewValueAvailable)|| (!InSTCPower.NewValueAvailable)) 
                    {
                        return SimulationStatus.Waiting; 
                    }
                    //maximale Leistung begrenzt durch STC Leistung * AbregelungsFaktor
                    this.Pmax_STC = Math.Min(this.Pmax_STC, this.InSTCPower.NewValue * this.AbregelungsFaktor.Value);
                    //Uil aus InPDC aus der Sim.
                    var uil = this.InPDCTest.NewValue / this.P_DC_Nenn.Value;
                    //Uil Wirkungsgrad aus dem Wirkungsgradkurve
                    var WR_GW = GetUILFromLUT(uil, this.lnEta);
                    
                    // Positive DC power with zero efficiency means the load ratio is below the
                    // start threshold, and that whole power is reported on OutPDCminAbregelung.
                    abregelungAufntenNull = InPDCTest.NewValue > 0 && Math.Abs(WR_GW - 0) < 0.000001;
                    OutPDCminAbregelung.NewValue = abregelungAufntenNull ? InPDCTest.NewValue : 0;
                    this.EtaUmwandlung0.Value = WR_GW;
                    //DC Leistung * wirkungsgrad
                    this.PdcEinspeisung = InPDCTest.NewValue * WR_GW;
                    //WR Leistungsgrenze bei Abregelung
                    var WR_AbregelungsGrenze = WR_GW > 0 ? ((Math.Min(this.PdcEinspeisung,this.Pmax_STC) / WR_GW)) : 0;
                    
                    // This is the curtailment limit in DC terms: the AC power, capped at Pmax_STC,
                    // divided back by the efficiency. 10000 W DC at efficiency 0.95 gives 9500 W
                    // AC; with Pmax_STC at 8000 the limit is 8000 / 0.95 ≈ 8421 W.
                    this.OutPDCmaxACAbregelung.NewValue = WR_AbregelungsGrenze;

                    // Advancing loop makes the next call in the same time step take stage 1.
                    ++loop;
                    return SimulationStatus.Step;

                // Stage 1 can be entered before its inputs exist; it then returns Waiting and
                // keeps loop at 1 until all four are available.
                case 1: //called 2 times eacht timestep: first without new input, second with valid input:
                    //Check if all needed inputs are available
                    if ((!this.InUDC.NewValueAvailable)
                        || (!this.InIDC.NewValueAvailable)
                        || (!this.InUNetz.NewValueAvailable)
                        || (!this.hoehenWinkelSonneIn.NewValueAvailable)) // see above
                    {
                        return SimulationStatus.Waiting;} // not complete set of required inputs, wait for them to be calculated.
                    var i_UDC = this.InUDC.NewValue;
                    var i_IDC = this.InIDC.NewValue;
                    var uildc = ((i_UDC * i_IDC)/ this.P_DC_Nenn.Value);
                    var WR_GWIST = GetUILFromLUT( uildc, lnEta );
                    this.EtaUmwandlung1.Value = WR_GWIST;
                    //Wirkungsgradabweichung falls die DC Spannung von der Nennspannung abweicht
                    var WR_GW_Korrigiert = CalcWirkungsgradAbweichung(
                        i_UDC,
                        this.U_DC_Nenn.Value,
                        this.AbweichungNennwirkungsgrad.Value);
                    //Berechnung der Ausgangsleistung
                    var pdcAusNache = CalculatePdcAus(
                        i_UDC, 
                        i_IDC, 
                        WR_GWIST,
                        1,
                        this.P_Nacht.Value,
                        this.P_StandBy.Value,
                        this.hoehenWinkelSonneIn.NewValue
                        );
                    // This is the same DC power with the voltage correction applied. pdcAusNache
                    // uses factor 1, so their difference is the loss from the voltage deviation.
                    // That loss is zero while DC current is zero, because both calls then return
                    // the same draw.
                    var pdcAus_Korrigiert = this.CalculatePdcAus(
                        i_UDC, 
                        i_IDC, 
                        WR_GWIST,
                        WR_GW_Korrigiert,
                        P_Nacht.Value,
                        P_StandBy.Value,
                        this.hoehenWinkelSonneIn.NewValue
                       );
                    //Berechnung vom maximalem Strom
                    var iAus = CalcMaxStrom(
                        (pdcAus_Korrigiert / this.AnzahlPhasen.Value),
                        this.InUNetz.NewValue,
                        this.RkabelAC.Value,
                        this.Ver_KabelGesamt.Value) * this.AnzahlPhasen.Value;
                    //Berechnung der Ausgansspgannung
                    var Uac_aus_neu = 0.0;
                        // Current is computed per phase and multiplied back by AnzahlPhasen. Zero
                        // current keeps the grid voltage to avoid a division; otherwise the AC
                        // voltage is power over current.
                        if(iAus.Equals(0)) Uac_aus_neu = this.InUNetz.NewValue;  
                        else Uac_aus_neu = pdcAus_Korrigiert / iAus;
                    this.OutUAC.NewValue = Uac_aus_neu;
                    // Current and the last energy output are multiplied by AnzahlWR, while
                    // voltage, Ea and Eb stay per inverter.
                    this.OutIAC.NewValue = iAus * this.AnzahlWR.Value;
                    //E-Werte
                    this.Ea.NewValue = i_UDC * i_IDC;
                    this.EverlustEtaAnpassung.NewValue = pdcAusNache - pdcAus_Korrigiert;
                    
                    // The cable loss factor is 3 for a multi-phase grid and 2 otherwise.
                    var nanoPVPhase = AnzahlPhasenNetz.Value > 1? 3 : 2;
                    // Berechnung der Kabelverluste
                    var pdcVerlustKabel = 0.0;
                    if(this.RkabelAC.Value  > 0)
                    {
                        var iM = iAus/this.AnzahlPhasen.Value;
                        // I²R loss for the per-phase current, scaled by that factor and the
                        // inverter phase count, then divided by the grid phase count.
                        pdcVerlustKabel = (iM * iM * this.RkabelAC.Value * nanoPVPhase * this.AnzahlPhasen.Value)/this.AnzahlPhasenNetz.Value;
                    }
                    if(this.Ver_KabelGesamt.Value>0)
                    {
                        // A loss factor overrides the resistance result: the loss is current times
                        // the voltage rise above the grid. For feed-in with the loss-factor
                        // current, this equals iAus·(UNetz/(1 − Ver_KabelGesamt) − UNetz).
                        pdcVerlustKabel = iAus * (Uac_aus_neu - this.InUNetz.NewValue);
                    } 
                    this.EverlustACKabel.NewValue = pdcVerlustKabel;
                    var eb = pdcAus_Korrigiert;
                    this.Eb.NewValue= eb;
                    this.OutEMitAnzahlWR.NewValue = eb * this.AnzahlWR.Value;
                    // Resetting loop makes the next time step start at stage 0 again.
                    this.loop = 0; // Reset the loop to default, since i finished here 
                    return SimulationStatus.Success;
            }
        }
        public override void Initialise()
        {
            base.Initialise();
            this.lnEta = new LinearInterpolationWithLnBehaviour(this.EfficiencyCurve_X.Value, this.EfficiencyCurve_Y.Value);
            
            // Kurve anpassen für minimale Pdc wert 
            if (this.P_DC_Nenn.Value > 0.0)
            {
                // This moves the curve start to the start-up load ratio P_DC_Start/P_DC_Nenn. The
                // first support point from index 1 with x above the ratio is found, y is
                // interpolated there, and its predecessor and all earlier points become (ratio,
                // y). With x 0.05, 0.1, y 0.8, 0.9 and 80/1000 = 0.08, y = 0.8 + 0.1/0.05·0.03 =
                // 0.86. If no such point exists, the curve is unchanged.
                var uilstart = (this.P_DC_Start.Value / this.P_DC_Nenn.Value);
                for (var c1 = 1; c1 < lnEta.xWerte.Length; c1++)
                {
                    if (uilstart >= lnEta.xWerte[c1])
                        continue;
                    var yTemp = ((lnEta.yWerte[c1] - lnEta.yWerte[c1 - 1]) / (lnEta.xWerte[c1] - lnEta.xWerte[c1 - 1]) * (uilstart - lnEta.xWerte[c1 - 1])) + lnEta.yWerte[c1 - 1];
                    lnEta.xWerte[c1 - 1] = uilstart;
                    lnEta.yWerte[c1 - 1] = yTemp;
                    if (c1 > 1) //alle vorherigen Stützstellen auf den Start-Wert legen
                    {
                        for (var c2 = (c1 - 2); c2 >= 0; c2--)
                        {
                            lnEta.xWerte[c2] = uilstart;
                            lnEta.yWerte[c2] = yTemp;
                        }
                    }
                    // The trimmed arrays are wrapped in a plain LinearInterpolation, so the
                    // ln-shaped variant remains only when no point was moved.
                    lnEta = new LinearInterpolation(lnEta.xWerte, lnEta.yWerte);
                    break;
                }
            }
            // S_AC_max 10000 and CosPhi 0.9 give 9000; a P_AC_max of 8500 lowers that to 8500,
            // while a P_AC_max of 0 leaves it at 9000.
            Pmax_STC = this.S_AC_max.Value * this.CosPhi.Value;
            if (this.P_AC_max.Value > 0.0)
            {
                this.Pmax_STC = Math.Min(this.P_AC_max.Value, this.Pmax_STC);
            }
        }
    }
}

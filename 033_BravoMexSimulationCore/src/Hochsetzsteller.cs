/*
 * Merges several tracker connections, the AnschlussHochsetzsteller subcomponents, into one DC link
 * output over three successive calls driven by the loop counter. The first call sums the
 * connections' STC and test power and returns Step. The second takes the allowed power from
 * InPDCmaxACAbregelung and gives each connection a proportional share. The third combines the
 * tracker voltages and currents into one voltage, current and energy, then resets the counter.
 * Each phase returns Waiting without advancing while an input it needs lacks a new value, so the
 * phases run in order.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    public class Hochsetzsteller : Component
    {
        
        /// <summary>
        /// Replaced in Initialise by the subcomponents whose exact type is
        /// AnschlussHochsetzsteller.
        /// </summary>
        private List<AnschlussHochsetzsteller> ABs;
        /// <summary>
        /// Summed test power from phase 0. It is kept in a field because phase 1 divides by it on a
        /// later call.
        /// </summary>
        private double NewP;
        private double NewP1;
        /// <summary>
        /// Accumulated STC power. It is summed only while it equals 0, so once it is nonzero it is
        /// kept for all later steps.
        /// </summary>
        private double PSTC;
        public Port<double> InPDCmaxACAbregelung;
        public Port<double> OutUDC;
        public Port<double> OutIDC;
        public Port<double> OutPDCTest;
        public Port<double> OutSTCPower;
        public SumPort E;
        public Parameter<double> ZwischenkreisSpannung;
        public Hochsetzsteller(String name, SimulationInfo info) : base(name, info)
        {
            ABs = new List<AnschlussHochsetzsteller>();
            // Ports
            this.InPDCmaxACAbregelung = new Port<double>(this, "InPDCmaxACAbregelung", info, Contexts.Power);
            this.OutUDC = new Port<double>(this, "OutUDC", info, Contexts.Voltage, PortClassification.Output);
            this.OutIDC = new Port<double>(this, "OutIDC", info, Contexts.Current, PortClassification.Output);
            this.OutPDCTest = new Port<double>(this, "OutPDCTest", info, Contexts.Power, PortClassification.Output);
            this.OutSTCPower = new Port<double>(this, "OutSTCPower", info, Contexts.Power, PortClassification.Output);
            this.E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.Output);
            //PARAMETER
            this.ZwischenkreisSpannung = new Parameter<double>(this, "ZwischenkreisSpannung", Contexts.Voltage);
        }
        
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            var status = SimulationStatus.Waiting;
            // The counter keeps its value between calls, so each Step return moves the component
            // to the next phase on the following call.
            switch (loop)
                {
                    case 0:
                        // If the STC inputs add up to 0, they are summed again on the next pass
                        // through phase 0.
                        if (PSTC.Equals(0))
                        {
                            foreach (var AB in ABs)
                                if (!AB.InSTCPower.NewValueAvailable)
                                    return status;

                                    foreach (var AB in ABs)
                            {
                                PSTC = PSTC + AB.InSTCPower.NewValue;
                            }
                            
                            

                        }
                        foreach (var AB in ABs)
                            if (!AB.InTrackerPDCTest.NewValueAvailable)
                                return status;
                        NewP = 0;
                        foreach (var AB in ABs)
                        {
                            NewP = NewP + AB.InTrackerPDCTest.NewValue;
                        }

                        OutPDCTest.NewValue = NewP;
                        OutSTCPower.NewValue = PSTC;

                        loop++;
                        status = SimulationStatus.Step;
                        break;
                    case 1:
                        status = SimulationStatus.Waiting;
                        //Input aus dem DCWR
                        if (!InPDCmaxACAbregelung.NewValueAvailable)
                            return status;
                        
                        //Berechnung des Faktors um wie viel abgeregelt wird
                        NewP1 = NewP.Equals(0) ? 0 : InPDCmaxACAbregelung.NewValue/NewP;

                        //Berechnung der Power die essenziell abgeregelt wird
                        foreach (var AB in ABs)
                        {
                            // Each connection gets its test power scaled by allowed power divided
                            // by summed power. Example: trackers of 600 and 400 W with 800 W
                            // allowed give a factor of 0.8, so 480 and 320 W. A summed power of 0
                            // gives a factor of 0, so every share is 0.
                            AB.OutPDCmaxACAbregelung.NewValue = AB.InTrackerPDCTest.NewValue * NewP1;
                        }
                        
                        loop++;
                        status = SimulationStatus.Step;
                        break;
                    case 2:
                        
                        status = SimulationStatus.Waiting;
                        foreach (var AB in ABs)
                            if (!AB.InTrackerIDC.NewValueAvailable || !AB.InTrackerUDC.NewValueAvailable)
                                return status;

                        //verhindert das wegen NA_N durch 0 geteilt wird    
                        
                        double unitySpannung = 0;    
                        // A positive ZwischenkreisSpannung fixes the output voltage. Otherwise the
                        // highest tracker voltage is used, with 0 as the starting value.
                        if (ZwischenkreisSpannung.Value <= 0)
                        {
                            //finde die hoechste Eingangsspannung
                            foreach (var AB in ABs)
                            {
                                if(AB.InTrackerUDC.NewValue > unitySpannung)
                                    unitySpannung = AB.InTrackerUDC.NewValue;
                            }
                        }
                        else
                        {
                            unitySpannung = ZwischenkreisSpannung.Value;
                        }

                        OutUDC.NewValue = unitySpannung;

                        double unitStrom = 0;
                        foreach (var AB in ABs)
                        {
                            // Each tracker's power is turned into current at the common voltage,
                            // and trackers at 0 V add nothing. Example: 8 A at 400 V plus 5 A at
                            // 300 V, with 400 V common, gives 8 + 3.75 = 11.75 A.
                            unitStrom = unitStrom + (AB.InTrackerUDC.NewValue.Equals(0)  ? 0 : AB.InTrackerIDC.NewValue * AB.InTrackerUDC.NewValue / unitySpannung);
                        }
                                
                        
                        OutIDC.NewValue = unitStrom;

                        // Energy for the step is common voltage times summed current times step
                        // size, which is 4700 W × StepSize in the example.
                        E.NewValue = unitySpannung * unitStrom * info.StepSize;
                        // Resetting the counter makes the next time step start again at phase 0.
                        loop = 0;
                        status = SimulationStatus.Success;
                        break;
                }
            
            return status;
        }

        /// <summary>
        /// Must run before the first step so that ABs holds the connections the phases iterate
        /// over.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
            
            ABs = new List<AnschlussHochsetzsteller>();
            foreach (var subcomponent in this.SubComponents)
                if (subcomponent.GetType() == typeof(AnschlussHochsetzsteller))
                    this.ABs.Add((AnschlussHochsetzsteller) subcomponent);

        }
    }
}

/*
 * Outputs a demand from a step-shaped time series, averaged over each simulation step. ZeitReihe
 * holds segment start times and demand holds their values by index, while aktuellerIndex keeps the
 * current segment between steps. A step within one segment outputs that value, and a step crossing
 * one boundary outputs the time-weighted mean. A step crossing more than one boundary requests a
 * shorter step.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class Demand : Component
    {
        public ParameterArray<double> ZeitReihe;
        public ParameterArray<double> demand;
        public StateVariable<int> aktuellerIndex;
        public AveragePort demandOut;
        
        public Demand(string name, SimulationInfo info) : base(name, info)
        {
            this.ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", Contexts.Time);
            this.demand = new ParameterArray<double>(this, "demand");
            this.aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);
            this.demandOut = new AveragePort(this, "demandOut", info, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            double timeNow = this.info.SimulationTime;
            double nextTimeNow = this.info.SimulationTime + this.info.StepSize;

            // A step ending at or before the first start time uses the first value.
            if (timeNow < ZeitReihe[0] && nextTimeNow <= ZeitReihe[0])
            {
                demandOut.NewValue = demand[0];
                return SimulationStatus.Success;
            }

            int altIndex = this.aktuellerIndex.Value;

            // Once the last segment is reached, its value holds for all later steps and no step
            // size is requested.
            if (this.aktuellerIndex.Value+1 == ZeitReihe.Value.Length) // voraus schauen nix weiter dazwischen so geht REDUCETIMESTEP nicht!
            {
                demandOut.NewValue = demand[aktuellerIndex.Value];
                return SimulationStatus.Success;
            }

            int bisIndex = this.aktuellerIndex.Value;
            // A start time equal to the step end does not advance the index, so a step ending
            // exactly on a boundary stays in its segment.
            while (ZeitReihe[this.aktuellerIndex.Value + 1] < nextTimeNow)
            {
                aktuellerIndex.Value++;
                if(this.aktuellerIndex.Value + 1 == ZeitReihe.Value.Length)
                    break;
            }

            if(altIndex == this.aktuellerIndex.Value) // alles noch im gleichen Zeitabschnitt
            {
                demandOut.NewValue = this.demand[this.aktuellerIndex.Value];
                return SimulationStatus.Success;
            }
            // The step crosses more than one boundary, so the index is restored and a step reaching
            // the end of the following segment is requested.
            if(this.aktuellerIndex.Value > bisIndex + 1)
            {
                requestedStepSize = ZeitReihe[bisIndex + 2] - timeNow;
                this.aktuellerIndex.Value = altIndex;
                return SimulationStatus.RequestTimeStepReduction;
            }
            
            // Mittlere Last bilden im Betrachtungsintervall
            double sumProduct = this.demand[altIndex] * System.Math.Abs(ZeitReihe[altIndex + 1] - timeNow);
            for (int i = altIndex + 1; i < aktuellerIndex.Value; i++)
            {
                sumProduct += this.demand[i] * System.Math.Abs(ZeitReihe[i + 1] - ZeitReihe[i]);
            }
            // Example: ZeitReihe 0, 3600, 7200 with demand 10, 20, 30, index 0, time 3000 and step
            // 1200. The index moves to 1, the output is (10·600 + 20·600) / 1200 = 15, and the
            // requested next step is 7200 - 3600 = 3600.
            sumProduct += this.demand[aktuellerIndex.Value] * System.Math.Abs(nextTimeNow - ZeitReihe[aktuellerIndex.Value]);
            sumProduct /= this.info.StepSize;
            demandOut.NewValue = sumProduct;
            if (bisIndex + 2 < this.ZeitReihe.Value.Length)
                requestedNextStepSize = ZeitReihe[bisIndex + 2] - ZeitReihe[bisIndex + 1];

            return SimulationStatus.Success;
        }
    }
}

using BravoMex.Simulation;
using System;

namespace BravoMex.Simulation.General {
  /// <summary>
  /// Resamples a step-wise demand series onto the simulation step: demand[i] holds from
  /// ZeitReihe[i] until ZeitReihe[i+1], and the output is the time-weighted mean over the step.
  /// </summary>
  public class Demand : Component {
    public ParameterArray<double> ZeitReihe;
    public ParameterArray<double> demand;
    public StateVariable<int> aktuellerIndex;
    public AveragePort demandOut;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Demand(string name, SimulationInfo info) : base(name, info) {
      ZeitReihe = new ParameterArray<double>(this, "ZeitReihe", Contexts.Time);
      demand = new ParameterArray<double>(this, "demand");
      aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);
      demandOut = new AveragePort(this, "demandOut", info, PortClassification.OUT);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)  {
      double simulationIntervalBegin = info.SimulationTime;
      double simulationIntervalEnd = info.SimulationTime + info.StepSize;
      SimulationStatus status = SimulationStatus.TERMINATED_SUCCESSFULLY;
      // A step that ends at or before the first timestamp takes the first demand value unchanged.
      if (simulationIntervalBegin< ZeitReihe[0] && simulationIntervalEnd <= ZeitReihe[0]){
        demandOut.NewValue = demand[0];
        return status;
      }      
      int newIndex;
      int oldIndex = aktuellerIndex.Value;
      //if the state variable aktuellerIndex is already at the last array entry, we don't need to search for a new index value
      if (aktuellerIndex.Value + 1 == this.ZeitReihe.Value.Length) {
        this.demandOut.NewValue = demand[aktuellerIndex.Value];
        return status;
      }
      //Adjust pointer until ZeitReihe[aktuellerIndex]  < simulationIntervalEnd
      //Last value for timestamp must be seconds per year + 1, otherwise the loop stops at the second last array entry!!
      newIndex = aktuellerIndex.Value;
      // Advances the index to the last entry whose timestamp lies before the step end; the index
      // is kept as state, so it only moves forward across steps.
      while (this.ZeitReihe[aktuellerIndex.Value + 1] < simulationIntervalEnd) {
        aktuellerIndex.Value++;
        //if the end of the time series is reached -> stop the loop
        if (aktuellerIndex.Value + 1 == this.ZeitReihe.Value.Length) {
          break;
        }
      }      
      //If current index was not incremented -> current demand stays the same as last timestep
      if (oldIndex == aktuellerIndex.Value) {
        this.demandOut.NewValue = demand[aktuellerIndex.Value];
        return status;
      }     
      // More than one change point falls inside the step, so the step is discarded and the index
      // reset, asking for a step that ends at the next change point after the step begin.
      if (aktuellerIndex.Value > (newIndex + 1)) {
        //demand changes more often than every second -> choose smaller timestep
        double nextChange = this.ZeitReihe[newIndex + 1] > simulationIntervalBegin ? this.ZeitReihe[newIndex + 1] : this.ZeitReihe[newIndex + 2];
        requestedStepSize = nextChange - simulationIntervalBegin;
        
        this.aktuellerIndex.Value = oldIndex;
        return SimulationStatus.DISCARD_STEP_WITH_ADJUSTED_NEXT_STEP_SIZE;
      }
      //demand changes every second timestep -> calculate weighted sum 
      //calculate weighted sum of power consumption between simulationIntervalBegin (=current simulation time) and simulationIntervalEnd
      double weightedPower = 0d;
      //add value at current time step
      weightedPower = demand[oldIndex] * Math.Abs(ZeitReihe[oldIndex+1] - simulationIntervalBegin);
      //add values between old and new index
      for (int i = oldIndex + 1; i < aktuellerIndex.Value; i++) { 
        weightedPower = weightedPower + demand[i] * Math.Abs(ZeitReihe[i + 1] - ZeitReihe[i]);
     }
      //add remaining values until next time step
      weightedPower = weightedPower + demand[aktuellerIndex.Value] * Math.Abs((simulationIntervalEnd - ZeitReihe[aktuellerIndex.Value]));
      weightedPower = weightedPower / info.StepSize;
      
      this.demandOut.NewValue = weightedPower;
      
      // Proposes the length of the next entry's interval as the following step so steps line up
      // with change points.
      if (newIndex + 2 < ZeitReihe.Value.Length) {
        requestedNextStepSize = ZeitReihe[newIndex + 2] - ZeitReihe[newIndex + 1];
      }
      return status;
    }  
  }
}

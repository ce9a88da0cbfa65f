/*
 * Models a cable with series resistance as an iterative element. Once triggered, it seeds its
 * output current and voltage, then repeatedly computes the far-end voltage from the near-end
 * voltage and current until that voltage settles. SimulateTimeStep uses loop as a two-phase state
 * machine: phase 0 requests an iteration, and phase 1 repeats until the relative change of Ub
 * falls below stop_value.
 */
using System;

namespace BravoMex.Simulation.Core 
{ 
  public class Kabel : Component
  {
    public Parameter <double> Rs; 
    public Parameter <double> Ub_start;

    private double vorherig_Ea;
    private double vorherig_Ua;
    private double vorherig_Ia;
    private double vorherig_Ub;
    private double diff_Ub;
    private double vorherig_Ub_diff;
    private double stop_value; 

    private double RelAbsErr;

    public Port <double> InUa; 
    public Port <double> InIb;
    public IterationPort OutUb;
    public IterationPort OutIa;
    public Port<double> Trigger;

    public Kabel (string name, SimulationInfo info) : base (name, info) 
    {
      // Convergence threshold for the relative change of Ub between iterations.
      stop_value = 0.0001;
      
      Rs = new Parameter <double>(this, "Rs");
      Ub_start = new Parameter <double>(this, "Ub_start");

      //Inputs:
      InUa = new Port<double>(this, "InUa", info, Contexts.Voltage, PortClassification.Input);
      InIb = new Port<double>(this, "InIb", info, Contexts.Current, PortClassification.Input);
      Trigger = new Port<double>(this, "Trigger", info, PortClassification.Input);

      //Outputs:
      OutUb = new IterationPort(this, "OutUb", info, Contexts.Voltage, PortClassification.Output);
      OutIa  = new IterationPort(this, "OutIa", info, Contexts.Current, PortClassification.Output);
    }

    public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
    {
      SimulationStatus retVal = SimulationStatus.Waiting;
      switch (loop)
      {
        case 0:
          // this is to trigger iteration in Inselnetz controller 
          if (Trigger.Connection == null || Trigger.NewValueAvailable) {
            vorherig_Ia = 0.0;         
            OutIa.SetIterationStartValue(vorherig_Ia);
          
            vorherig_Ub = Ub_start.Value; 
            OutUb.SetIterationStartValue(vorherig_Ub);
        
            loop++;
            retVal = SimulationStatus.RequestIteration;
          }
          break;
        case 1:       
          // Check all inputs are connected, have new data, then proceed

          if (InIb.NewValueAvailable && InUa.NewValueAvailable)
          {
            vorherig_Ea = InIb.NewValue;
            vorherig_Ua = InUa.NewValue;
            vorherig_Ub_diff = vorherig_Ub;                

            // Ub = Ua + Ib * Rs, e.g. 230 V, 10 A and 0.1 Ohm give 231 V. From a previous 230 V
            // the change is 1/231, about 0.0043, which is above 0.0001, so another round runs.
            vorherig_Ub = vorherig_Ua + vorherig_Ea * Rs.Value;
  
            // Relative change against the previous Ub. An Ub of zero uses the absolute change instead.
            diff_Ub = vorherig_Ub != 0.0
              ? Math.Abs((vorherig_Ub - vorherig_Ub_diff) / vorherig_Ub)
              : Math.Abs(vorherig_Ub - vorherig_Ub_diff);

            this.OutUb.NewValue =  vorherig_Ub;

            vorherig_Ia = vorherig_Ea;
            this.OutIa.NewValue = vorherig_Ia;

            bool error = (vorherig_Ia == 0.0 && vorherig_Ea != 0.0);

            // On convergence loop returns to 0, so the next time step triggers again. Otherwise
            // loop stays at 1 and the round repeats with new inputs.
            if(diff_Ub < stop_value  && !error)
            {
              this.loop = 0;
              retVal = SimulationStatus.EndIterationProcessAndSuccess;
            }
          
            else
            {
              this.loop = 1;
              retVal = SimulationStatus.Step;
            }
          }
          break;
      }
      return retVal;
    }

  }
}

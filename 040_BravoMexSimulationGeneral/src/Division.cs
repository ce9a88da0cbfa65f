/*
 * Divides the Dividend input by the Divisor input each step and publishes the result on Quotient,
 * but only once both inputs hold new values for the step.
 */
using BravoMex.Simulation;

namespace BravoMex.Simulation.General {
  public class Division : Component {
    public Port < double > Dividend;
    public Port < double > Divisor;
    public Port < double > Quotient;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Division(string name, SimulationInfo info) : base(name, info) {
      Dividend = new Port < double >(this, "Dividend", info, Contexts.Unspecific, PortClassification.IN);
      Divisor = new Port < double >(this, "Divisor", info, Contexts.Unspecific, PortClassification.IN);
      Quotient = new Port < double >(this, "Quotient", info, Contexts.Unspecific, PortClassification.OUT);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)  {
      // Without both new inputs the step reports NotInitialised and Quotient gets no new value.
      if ((!this.Dividend.NewValueAvailable) || (!this.Divisor.NewValueAvailable)) {
        return SimulationStatus.NotInitialised;
      }
      // A zero divisor always yields NaN, where plain double division would give positive or
      // negative infinity for a non-zero dividend.
      if (Divisor.NewValue == 0) {
        Quotient.NewValue = double.NaN;
      }
      else {
        Quotient.NewValue = Dividend.NewValue / Divisor.NewValue;
      }
      return SimulationStatus.TERMINATED_SUCCESSFULLY;
    }
  }
}

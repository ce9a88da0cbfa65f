/*
 * Combines two integer yes/no inputs into one output. Initialise chooses the operation once from
 * the OperationType string, so it must run before the first step. "ODER" and "XODER" get their own
 * cases, and any other string, including one that differs only in case, stays UNDEFINED and
 * multiplies the inputs. A step gives output only when both inputs carry new values and reports
 * NotInitialised otherwise.
 */
using BravoMex.Simulation;
using System;

namespace BravoMex.Simulation.General {
  public class LogicOperation : Component {
    public Parameter < string > OperationType;
    public Port < int > In1;
    public Port < int > In2;
    public Port < int > Out;
    private Operationtype Binaryoperationtype;
    private enum Operationtype {
      UNDEFINED, ODER, XODER
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LogicOperation(string name, SimulationInfo info) : base(name, info) {
      OperationType = new Parameter < string >(this, "OperationType");
      In1 = new Port < int >(this, "In1", info, Contexts.YesNo, PortClassification.IN);
      In2 = new Port < int >(this, "In2", info, Contexts.YesNo, PortClassification.IN);
      Out = new Port < int >(this, "Out", info, Contexts.YesNo, PortClassification.OUT);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Initialise() {
      base.Initialise();
      // Resetting to UNDEFINED first lets an unmatched string fall to the default case; Equals is
      // exact and case-sensitive, and a null Value throws.
      Binaryoperationtype = Operationtype.UNDEFINED;
      if (OperationType.Value.Equals("ODER")) {
        Binaryoperationtype = Operationtype.ODER;
      }
      if (OperationType.Value.Equals("XODER")) {
        Binaryoperationtype = Operationtype.XODER;
      }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)  {
      //first of all, check if new inputs are available
      if ((this.In1.NewValueAvailable) && (this.In2.NewValueAvailable)) {
        switch (Binaryoperationtype) {
          case Operationtype.ODER:
            // Any non-zero input counts as set, e.g. 2 and 0 give 1.
            if ((In1.NewValue == 0) && (In2.NewValue == 0)) {
              Out.NewValue = 0;
            }
            else {
              Out.NewValue = 1;
            }
          break;
          case Operationtype.XODER:
            // Both 1 gives product 1, and both 0 gives sum 0, so either gives 0. Other values
            // follow the arithmetic: 2 and 2 give 1, while 1 and -1 sum to 0 and give 0.
            if ((In1.NewValue * In2.NewValue == 1) || ((In1.NewValue + In2.NewValue) == 0)) {
              Out.NewValue = 0;
            }
            else {
              Out.NewValue = 1;
            }
          break;
          default:
            // For 0/1 inputs the product is 1 only when both are 1; other integers pass through as
            // their product, e.g. 2 and 3 give 6.
            Out.NewValue = In1.NewValue * In2.NewValue;
          break;
        }
        return SimulationStatus.TERMINATED_SUCCESSFULLY;
      }
      // If either input lacks a new value, Out is left untouched.
      return SimulationStatus.NotInitialised;
    }
  }
}

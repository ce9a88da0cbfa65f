/*
 * Component that outputs the minuend minus the subtrahend at each simulation step, using ports
 * with an unspecific context. It writes the difference only once both inputs carry a new value for
 * the step. Until then it reports Waiting and leaves the output unchanged.
 */
namespace BravoMex.Simulation.Core{
  public class Subtraktion : Component{

    public Port<double> Minuend;
    public Port<double> Subtrahend;
    public Port<double> Differenz;

    #region Constructors and Methods
    public Subtraktion(string name, SimulationInfo info)
      : base(name, info){

      Minuend =         new Port<double>(this, "Minuend", info, Contexts.Unspecific, PortClassification.Input);
      Subtrahend =         new Port<double>(this, "Subtrahend", info, Contexts.Unspecific, PortClassification.Input);
      Differenz =         new Port<double>(this, "Differenz", info, Contexts.Unspecific, PortClassification.Output);
    }

    public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize){
      if(!(Minuend.NewValueAvailable && Subtrahend.NewValueAvailable))
        return SimulationStatus.Waiting;

      Differenz.NewValue = Minuend.NewValue - Subtrahend.NewValue;
      return SimulationStatus.Success;
    }
    #endregion Constructors and Methods

  }
}

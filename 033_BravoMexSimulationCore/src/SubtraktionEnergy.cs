/*
 * Subtracts one energy input from another at each simulation step. Unlike Subtraktion, it uses the
 * energy context and writes to a SumPort output. It reports Waiting and writes nothing until both
 * inputs have a new value.
 */
namespace BravoMex.Simulation.Core{
  public class SubtraktionEnergy : Component{

    public Port<double> Minuend;
    public Port<double> Subtrahend;
    public SumPort Differenz;

    #region Constructors and Methods
    public SubtraktionEnergy(string name, SimulationInfo info)
      : base(name, info){

      Minuend =   new Port<double>(this, "Minuend", info, Contexts.Energy, PortClassification.Input);
      Subtrahend =  new Port<double>(this, "Subtrahend", info, Contexts.Energy, PortClassification.Input);
      Differenz =     new SumPort(this, "Differenz", info, Contexts.Energy, PortClassification.Output);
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

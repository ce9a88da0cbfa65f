/*
 * One named state variable: its initial value as text, its context and whether it is logged.
 */
namespace BravoMex.Simulation {
  public interface IStateVariable {

    string Name {
      get;
    }

    string InitialValueString {
      get;
    }

    ContextType Context {
      get;
    }

    bool Logging {
      get;
    }
  }
}

/*
 * One named parameter whose value is kept as text, with its context.
 */
namespace BravoMex.Simulation {
  public interface IParameter {

    string Name {
      get;
    }

    string ValueString {
      get;
    }

    ContextType Context {
      get;
    }
  }
}

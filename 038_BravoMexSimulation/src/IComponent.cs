/*
 * Read-only view of one plant component: its name, type and library, plus lists of its parameters,
 * state variables, ports and parts.
 */
namespace BravoMex.Simulation {
  #region using

  using System.Collections.Generic;

  #endregion

  public interface IComponent {

    string Name {
      get;
    }

    string Type {
      get;
    }

    string Library {
      get;
    }

    List<IParameter> ParameterInterfaces {
      get;
    }

    List<IStateVariable> StateVariableInterfaces {
      get;
    }

    List<IPort> PortInterfaces {
      get;
    }

    List<ISubComponent> PartInterfaces {
      get;
    }
  }
}

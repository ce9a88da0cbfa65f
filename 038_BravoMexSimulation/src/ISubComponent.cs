/*
 * A part inside a component, with the same members as IComponent except Library and
 * PartInterfaces, so nested parts cannot be reached through it.
 */
namespace BravoMex.Simulation {
  #region using

  using System;
  using System.Collections.Generic;

  #endregion

  public interface ISubComponent {

    string Name {
      get;
    }

    string Type {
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
  }
}

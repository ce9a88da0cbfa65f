/*
 * A connection gives its initial value, plus component names and port names as separate lists.
 */
namespace BravoMex.Simulation {
  #region using

  using System.Collections.Generic;

  #endregion

  public interface IConnection {
    string InitialValue {
      get;
    }

    List<string> Components {
      get;
    }

    List<string> Ports {
      get;
    }
  }
}

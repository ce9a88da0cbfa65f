namespace BravoMex.Simulation {
    #region using

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Provide methods for the plant nodes.
    /// </summary>
    public interface IPlant {
        #region Public Properties

        /// <summary>
        /// The plant holds the components and the connections that join their ports.
        /// </summary>
        List<IComponent> ComponentInterfaces {
            get;
        }

        /// <summary>
        /// Connections name components and ports by string, so those names must be unique within
        /// the plant.
        /// </summary>
        List<IConnection> ConnectionInterfaces {
            get;
        }

        #endregion
    }
}

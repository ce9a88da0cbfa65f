namespace BravoMex.Simulation {
    /// <summary>
    /// Provide methods for the port nodes.
    /// </summary>
    public interface IPort {
        #region Public Properties

        string Name {
            get;
        }

        bool Logging {
            get;
        }

        ContextType Context {
            get;
        }

        /// <summary>
        /// Classification only places the port on screen and does not decide the direction of data
        /// flow.
        /// </summary>
        PortClassification Classification {
            get;
        }

        #endregion
    }
}

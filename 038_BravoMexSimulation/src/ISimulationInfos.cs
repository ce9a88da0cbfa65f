namespace BravoMex.Simulation {
    #region using

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// This is the inteface to read simulation infos from xml file.
    /// </summary>
    public interface ISimulationInfos {
        #region Public Properties

        /// <summary>
        /// The start time of the simulation.
        /// </summary>
        double startTime {
            get;
        }

        /// <summary>
        /// The end time of the simulation.
        /// </summary>
        double stopTime {
            get;
        }

        /// <summary>
        /// The interval between two sample points.
        /// </summary>
        double logInterval {
            get;
        }

        /// <summary>
        /// This is a second log interval, read from the loginterval2 node.
        /// </summary>
        double logInterval2 {
            get;
        }

        /// <summary>
        /// The minimal time step that a CSVP will use.
        /// </summary>
        double? minimalTimeStep {
            // Null means the model file gives no minimal step, so no lower bound is set here.
            get;
        }

        /// <summary>
        /// The maximal time step that a CSVP will use.
        /// </summary>
        double? maximalTimeStep {
            // Null means the model file gives no maximal step, so no upper bound is set here.
            get;
        }

        /// <summary>
        /// Options are key and value text pairs, so a repeated key can hold only one value.
        /// </summary>
        Dictionary<string, string> Options {
            get;
        }

        #endregion
    }
}

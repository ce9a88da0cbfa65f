namespace BravoMex.Simulation {
    /// <summary>
    /// Graphical port classification.
    /// </summary>
    public enum PortClassification {
        /// <summary>
        /// This port can be on the left and on the right.
        /// </summary>
        Neutral,

        /// <summary>
        /// This port should be on the left.
        /// </summary>
        Input,

        /// <summary>
        /// This port should be on the right.
        /// </summary>
        Output
    }
}

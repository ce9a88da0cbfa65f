namespace BravoMex.Simulation {
    /// <summary>
    /// Define the exception policy when simulating.
    /// </summary>
    public enum ExceptionPolicy {
        /// <summary>
        /// Keep exceptions: Debug version - for developers only.
        /// </summary>
        Debug,

        /// <summary>
        /// Convert exceptions: Release version - for users only.
        /// </summary>
        Release
    }
}

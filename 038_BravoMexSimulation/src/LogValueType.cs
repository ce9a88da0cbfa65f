namespace BravoMex.Simulation {
    /// <summary>
    /// Define how to log values.
    /// </summary>
    public enum LogValueType {
        /// <summary>
        /// Save only the current value.
        /// </summary>
        Normal,

        /// <summary>
        /// Save the current value of the average of all values from the last log time point to the current one.
        /// </summary>
        Average,

        /// <summary>
        /// Save the current value of the sum of all values from the last log time point to the current one.
        /// </summary>
        Sum,

        /// <summary>
        /// Save the current value of the minimum of all values from the last log time point to the current one.
        /// </summary>
        Min,

        /// <summary>
        /// Save the current value of the maximum of all values from the last log time point to the current one.
        /// </summary>
        Max
    }
}

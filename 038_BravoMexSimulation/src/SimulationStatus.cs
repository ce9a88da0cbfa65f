namespace BravoMex.Simulation {
    /// <summary>
    /// All possible simulation status.
    /// </summary>
    public enum SimulationStatus {
        /// <summary>
        /// Everything is waiting. The execution starts here.
        /// </summary>
        Waiting,

        /// <summary>
        /// The current CSVP has finished without any request.
        /// </summary>
        Success,

        /// <summary>
        /// One CSVP has requested a step.
        /// </summary>
        Step,

        /// <summary>
        /// One CSVP process requests a time step reduction.
        /// </summary>
        RequestTimeStepReduction,

        /// <summary>
        /// One CSVP step requests a time step reduction.
        /// </summary>
        RequestTimeStepReductionInStep,

        /// <summary>
        /// One CSVP process requests an iteration.
        /// </summary>
        RequestIteration,

        /// <summary>
        /// One CSVP process requests end of the iteration process and the end of the time step.
        /// </summary>
        EndIterationProcessAndStep,

        /// <summary>
        /// One CSVP process requests end of the iteration process and the success state.
        /// </summary>
        EndIterationProcessAndSuccess,

        /// <summary>
        /// One CSVP process requests a stop of  the whole simulation.
        /// </summary>
        StopSimulation
    }
}

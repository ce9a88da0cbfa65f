namespace BravoMex.Simulation {
    /// <summary>
    /// A delegate to invoke callback functions when simulate one time step.
    /// </summary>
    public delegate void SimStepDelegate();
}

namespace BravoMex.Simulation {
    /// <summary>
    /// A delegate to invoke callback functions when the execution end and when the save state changes.
    /// </summary>
    /// <param name="state">The current save state.</param>
    public delegate void ChangeDelegate(bool state);
}

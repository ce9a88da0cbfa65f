namespace BravoMex.Simulation {
    /// <summary>
    /// A delegate to invoke callback functions when the CSVP's works.
    /// </summary>
    /// <param name="PercentSimTime">The progress in percent.</param>
    /// <param name="dayOffYear">Current date and time.</param>
    public delegate void StepDelegate(int PercentSimTime, string dayOffYear);
}

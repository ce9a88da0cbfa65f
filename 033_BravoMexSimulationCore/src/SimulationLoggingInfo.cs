namespace BravoMex.Simulation.Core;

/// <summary>
/// Settings that control how simulation data is logged.
/// </summary>
public class SimulationLoggingInfo
{
    /// <summary>
    /// Public fields with no validation; an unset IVLogDirectory stays null.
    /// </summary>
    public bool LogAllFields;
    public bool LogAllTimes;
    public bool LogToDisc;
    public string IVLogDirectory;

    public SimulationLoggingInfo ()
    {
        // Disc logging is the default; callers must turn it off explicitly.
        this.LogToDisc = true;
    }
}

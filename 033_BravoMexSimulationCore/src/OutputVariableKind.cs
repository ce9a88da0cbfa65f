namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// The kinds of output variable that OutputVariableDefinitions lists: time columns, step sizes
    /// and the dry and dew point temperatures.
    /// </summary>
    internal enum OutputVariableKind
    {
        Hour,
        Minute,
        Second,
        JDay,
        Month,
        JHour,
        StepSizeMinutes,
        StepSizeSeconds,
        TDewK,
        SimulationTimeStep,
        TDryK
    }
}

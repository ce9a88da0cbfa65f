namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Colour code of an inverter configuration as the old project files keep it; Grey marks a
    /// tracker that is not configured yet, with no modules in series.
    /// </summary>
    public enum ConfigurationCodeColor
    {
        Grey = 0
    }
}

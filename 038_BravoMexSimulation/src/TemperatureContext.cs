namespace BravoMex.Simulation
{
    /// <summary>
    /// Single shared description of temperature, reached only through Instance.
    /// </summary>
    public class TemperatureContext : ContextType
    {
        #region Singleton
        private TemperatureContext()
        {
            name = "EFQ_Context_TemperatureContext_Label";
            unit = "°C";
            minValue = "0";
            maxValue = "";
            // The default of 298 is stored as given, although the unit is degrees Celsius and the
            // minimum is 0.
            initialValue = "298";
        }

        private static readonly TemperatureContext instance = new TemperatureContext();

        internal static TemperatureContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

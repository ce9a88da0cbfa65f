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
            unit = "K";
            minValue = "0";
            maxValue = "";
            // Temperatures are in kelvin (the module temperature is taken against 298.15 K), so
            // the default of 298 is room temperature and the minimum 0 is absolute zero.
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

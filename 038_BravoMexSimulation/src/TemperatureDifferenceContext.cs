/*
 * Singleton context type whose private constructor sets a Celsius unit key, a zero default and
 * empty bounds; Instance returns the only object.
 */
namespace BravoMex.Simulation
{
    public class TemperatureDifferenceContext : ContextType
    {
        #region Singleton
        private TemperatureDifferenceContext()
        {
            name = "EFQ_Context_TemperatureDifferenceContext_Label";
            unit = "EFQ_Celsius";
            // Both bounds are empty strings.
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly TemperatureDifferenceContext instance = new TemperatureDifferenceContext();

        internal static TemperatureDifferenceContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

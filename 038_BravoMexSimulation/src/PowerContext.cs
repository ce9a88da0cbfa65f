/*
 * Singleton context type: its private constructor sets label and unit keys, a zero default and
 * empty bounds, and Instance returns the single object.
 */
namespace BravoMex.Simulation
{
    public class PowerContext : ContextType
    {
        #region Singleton
        private PowerContext()
        {
            name = "EFQ_Context_PowerContext_Label";
            unit = "EFQ_Context_Power_u_Unit";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly PowerContext instance = new PowerContext();

        internal static PowerContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

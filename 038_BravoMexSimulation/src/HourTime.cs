/*
 * Singleton context type with fixed label and unit keys, exposed within the assembly through
 * Instance.
 */
namespace BravoMex.Simulation
{
    public class HourTime : ContextType
    {
        #region Singleton

        private HourTime()
        {
            name = "EFQ_Context_HourTime_Label";
            unit = "Context_HourTime_u_Unit";
            // Neither bound is given a number here, only the default of zero.
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly HourTime instance = new HourTime();

        internal static HourTime Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

/*
 * Singleton context type whose label and unit keys are set once in the private constructor;
 * Instance returns that object.
 */
namespace BravoMex.Simulation
{
    public class MinuteTime : ContextType
    {
        #region Singleton

        private MinuteTime()
        {
            name = "EFQ_Context_MinimalTime_Label";
            unit = "EFQ_Context_MinimalTime_u_Unit";
            minValue = "";
            maxValue = "";
            // Default is zero, with both bounds left as empty strings.
            initialValue = "0";
        }

        private static readonly MinuteTime instance = new MinuteTime();

        internal static MinuteTime Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

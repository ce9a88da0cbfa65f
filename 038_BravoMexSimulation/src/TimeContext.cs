/*
 * Singleton context type with unit key "EFQ_s", a zero default and empty bounds, created once and
 * returned by Instance.
 */
namespace BravoMex.Simulation
{
    public class TimeContext : ContextType
    {
        #region Singleton
        private TimeContext()
        {
            name = "EFQ_Context_TimeContext_Label";
            unit = "EFQ_s";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly TimeContext instance = new TimeContext();

        internal static TimeContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

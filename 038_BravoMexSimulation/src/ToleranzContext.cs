/*
 * Singleton context type with an empty unit and the range 0 to 100, reached through the internal
 * Instance property.
 */
namespace BravoMex.Simulation
{
    public class ToleranzContext : ContextType
    {
        #region Singleton
        private ToleranzContext()
        {
            name = "EFQ_Context_ToleranzContext_Label";
            unit = "";
            minValue = "0";
            maxValue = "100";
            // The default of 5 lies inside the 0 to 100 range.
            initialValue = "5";
        }

        private static readonly ToleranzContext instance = new ToleranzContext();

        internal static ToleranzContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

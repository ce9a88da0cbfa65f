/*
 * Singleton context type with unit "int" and the range 0 to 100, exposed through the internal
 * Instance property.
 */
namespace BravoMex.Simulation
{
    public class SOCContext : ContextType
    {
        #region Singleton
        private SOCContext()
        {
            name = "EFQ_Context_SOCContext_Label";
            unit = "int";
            minValue = "0";
            maxValue = "100";
            // The default of 100 sits at the upper bound.
            initialValue = "100";
        }

        private static readonly SOCContext instance = new SOCContext();

        internal static SOCContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

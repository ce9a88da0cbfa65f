/*
 * Singleton context type; the static readonly field builds the only instance at type
 * initialization, and the private constructor fills in label, unit, bounds and default.
 */
namespace BravoMex.Simulation
{
    public class HeatTransferSpecificContext : ContextType
    {
        #region Singleton
        
        private HeatTransferSpecificContext()
        {
            name = "EFQ_Context_HeatTransferSpecificContext_Label";
            unit = "W_K_m_2";
            // Minimum equals the default of zero.
            minValue = "0";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly HeatTransferSpecificContext instance = new HeatTransferSpecificContext();

        internal static HeatTransferSpecificContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

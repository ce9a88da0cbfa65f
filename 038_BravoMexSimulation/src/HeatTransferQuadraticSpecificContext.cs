/*
 * Singleton context type whose private constructor fixes the inherited label key, unit key, bounds
 * and default, exposed within the assembly through Instance.
 */
namespace BravoMex.Simulation
{
    public class HeatTransferQuadraticSpecificContext : ContextType
    {
        #region Singleton
        private HeatTransferQuadraticSpecificContext()
        {
            name = "EFQ_Context_HeatTransferQuadraticSpecificContext_Label";
            unit = "W_K_2_m_2";
            minValue = "0";
            maxValue = "";
            // Default is 1028, unlike the zero default of HeatTransferSpecificContext, while the
            // minimum stays zero.
            initialValue = "1028";
        }

        private static readonly HeatTransferQuadraticSpecificContext instance = new HeatTransferQuadraticSpecificContext();

        internal static HeatTransferQuadraticSpecificContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

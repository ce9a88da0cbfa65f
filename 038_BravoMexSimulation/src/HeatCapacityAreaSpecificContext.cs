/*
 * Singleton context type: the private constructor sets the inherited label key, unit key and value
 * bounds once, and Instance hands out that sole object within the assembly.
 */
namespace BravoMex.Simulation
{
    public class HeatCapacityAreaSpecificContext : ContextType
    {
        #region Singleton
        private HeatCapacityAreaSpecificContext()
        {
            name = "EFQ_Context_HeatCapacityAreaSpecificContext_Label";
            unit = "J_K_m_2";
            // Minimum and default are both zero.
            minValue = "0";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly HeatCapacityAreaSpecificContext instance = new HeatCapacityAreaSpecificContext();

        internal static HeatCapacityAreaSpecificContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

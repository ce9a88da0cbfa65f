/*
 * Singleton context type with its own label and unit keys, otherwise matching RadiationContext
 * with a zero default and empty bounds, exposed through the internal Instance property.
 */
namespace BravoMex.Simulation
{
    public class RadiationEnergyContext : ContextType
    {
        #region Singleton
        private RadiationEnergyContext()
        {
            name = "EFQ_Context_RadiationEnergyContext_Label";
            unit = "EFQ_Context_RadiationEnergy_u_Unit";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly RadiationEnergyContext instance = new RadiationEnergyContext();

        internal static RadiationEnergyContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

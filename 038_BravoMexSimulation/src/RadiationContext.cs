/*
 * Singleton context type whose one instance is built by the static readonly initializer and handed
 * out through the internal Instance property.
 */
namespace BravoMex.Simulation
{
    public class RadiationContext : ContextType
    {
        #region Singleton
        private RadiationContext()
        {
            name = "EFQ_Context_RadiationContext_Label";
            unit = "EFQ_Context_Radiation_u_Unit";
            minValue = "";
            maxValue = "";
            // Default is zero; both bounds are empty strings.
            initialValue = "0";
        }

        private static readonly RadiationContext instance = new RadiationContext();

        internal static RadiationContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

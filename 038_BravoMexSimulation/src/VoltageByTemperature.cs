/*
 * Singleton context type with a zero default and empty bounds, built once and exposed through the
 * internal Instance property.
 */
namespace BravoMex.Simulation
{
    public class VoltageByTemperature : ContextType
    {
        #region Singleton
        private VoltageByTemperature()
        {
            // The label key is the generic one, not one named after this type.
            name = "EFQ_Context_Name_Label";
            unit = "EFQ_Context_VoltageByTemperature_u_Unit";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly VoltageByTemperature instance = new VoltageByTemperature();

        internal static VoltageByTemperature Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

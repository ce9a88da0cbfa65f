/*
 * Singleton context type with unit key "Context_S" and default zero, built once and returned by
 * Instance.
 */
namespace BravoMex.Simulation
{
    public class Resistance : ContextType
    {
        #region Singleton
        private Resistance()
        {
            // The label key is the electric conductivity one.
            name = "EFQ_Context_ElectricConductivity_Label";
            unit = "Context_S";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly Resistance instance = new Resistance();

        internal static Resistance Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

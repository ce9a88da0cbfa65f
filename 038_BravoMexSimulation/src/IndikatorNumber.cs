/*
 * Singleton context type with unit "int" and default zero, created once and reached through the
 * internal Instance property.
 */
namespace BravoMex.Simulation
{
    public class IndikatorNumber : ContextType
    {
        #region Singleton

        private IndikatorNumber()
        {
            // Same label key as IndikatorString, which differs only in its empty default.
            name = "EFQ_Context_IndicatorName_Label";
            unit = "int";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly IndikatorNumber instance = new IndikatorNumber();

        internal static IndikatorNumber Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

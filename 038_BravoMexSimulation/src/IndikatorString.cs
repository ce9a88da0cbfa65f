/*
 * Singleton context type created once and returned from the internal Instance property.
 */
namespace BravoMex.Simulation
{
    public class IndikatorString : ContextType
    {
        #region Singleton

        private IndikatorString()
        {
            name = "EFQ_Context_IndicatorName_Label";
            unit = "int";
            minValue = "";
            maxValue = "";
            // The empty default is the only value that differs from IndikatorNumber, which shares
            // this label and unit.
            initialValue = "";
        }

        private static readonly IndikatorString instance = new IndikatorString();

        internal static IndikatorString Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

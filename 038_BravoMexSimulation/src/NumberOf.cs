/*
 * Singleton context type with unit "int", created once and returned by the internal Instance
 * property.
 */
namespace BravoMex.Simulation
{
    public class NumberOf : ContextType
    {
        #region Singleton
        private NumberOf()
        {
            name = "EFQ_Context_NumberOfNumberOfNumberOfUsedElementsName_Label";
            unit = "int";
            minValue = "";
            maxValue = "";
            // Default is 100, with both bounds left empty.
            initialValue = "100";
        }

        private static readonly NumberOf instance = new NumberOf();

        internal static NumberOf Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

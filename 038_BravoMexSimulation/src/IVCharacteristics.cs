/*
 * Singleton context type that fixes its label key and the unit "int" in a private constructor,
 * returned by Instance.
 */
namespace BravoMex.Simulation
{
    public class IVCharacteristics : ContextType
    {
        #region Singleton

        private IVCharacteristics()
        {
            name = "EFQ_Context_IVCharacteristics_Label";
            unit = "int";
            minValue = "";
            maxValue = "";
            // Default and both bounds are all empty strings.
            initialValue = "";
        }

        private static readonly IVCharacteristics instance = new IVCharacteristics();

        internal static IVCharacteristics Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

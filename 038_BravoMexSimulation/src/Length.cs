/*
 * Singleton context type with unit "m" and default zero; its private constructor runs once to
 * build the instance that Instance returns.
 */
namespace BravoMex.Simulation
{
    public class Length : ContextType
    {
        #region Singleton
        private Length()
        {
            name = "EFQ_Context_LengthContext_Label";
            unit = "m";
            // No numeric bounds are set.
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        private static readonly Length instance = new Length();

        internal static Length Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

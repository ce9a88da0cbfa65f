/*
 * Singleton context type with unit "int", held in a static readonly field and exposed within the
 * assembly by Instance.
 */
namespace BravoMex.Simulation
{
    public class NoticeContext : ContextType
    {
        #region Singleton
        private NoticeContext()
        {
            name = "EFQ_Context_NoticeNotice_Label";
            unit = "int";
            minValue = "";
            maxValue = "";
            // Default is string.Empty, the same as both bounds.
            initialValue = string.Empty;
        }

        private static readonly NoticeContext instance = new NoticeContext();

        internal static NoticeContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

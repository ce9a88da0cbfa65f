/*
 * Singleton context type whose private constructor assigns nothing, so every inherited field keeps
 * whatever ContextType gives it; Instance returns the single object.
 */
namespace BravoMex.Simulation
{
    public class UnspecificContext : ContextType
    {
        #region Singleton
        private UnspecificContext()
        {
        }

        private static readonly UnspecificContext instance = new UnspecificContext();

        internal static UnspecificContext Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}

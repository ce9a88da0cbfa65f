/*
 * A single Any query returning bool; IDbFavoritesOfProductType inherits it.
 */
namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IAny
    {
        bool Any();
    }
}

/*
 * Favorites for one product type: company ids, a read-only Guid-to-Guid product map and a flag
 * limiting fast selection to favorites, plus Any from IAny.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IDbFavoritesOfProductType : IAny
    {
        List<Guid> Companies { get; set; }
        Dictionary<Guid, Guid> Products { get; }
        bool FastSelectionOnlyFromFavorites { get; set; }
    }
}

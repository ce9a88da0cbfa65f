/*
 * A dictionary from ProductType to its favorites; IDictionary already implies the extra
 * ICollection and IEnumerable bases, and FilterFavorites is the only added member.
 */
using System.Collections;
using System.Collections.Generic;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IDbFavoritesPerProductType : IDictionary<ProductType, IDbFavoritesOfProductType>, ICollection<KeyValuePair<ProductType, IDbFavoritesOfProductType>>, IEnumerable<KeyValuePair<ProductType, IDbFavoritesOfProductType>>, IEnumerable
    {
        void FilterFavorites();
    }
}

/*
 * Groups database settings. These cover per-product-type columns and favorites, favorite
 * countries, favorite tariffs per tariff type, user ids, online database dates and the writable
 * DatabaseMode. A method returns user id entries from a previous installation.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IDbConfig
    {
        IDbVisibleColumnsPerProductType VisibleColumnsPerProductType { get; }
        IDbFavoritesPerProductType FavoritesPerProductType { get; } 
        IDbFavorites FavoriteCountries { get; } 
        IDbFavoritesPerTariffType FavoriteTariffsPerTariffType { get; }
        IDbUsers Users { get; }
        IOnlineDb OnlineDb { get; }

        DatabaseMode DatabaseMode { get; set; }

        List<DbUserIdEntry> GetDbUserIdsOfPreviousPvsolInstallation();
        
    }
} 

/*
 * Describes a favourites store with two two-level groupings: product GUIDs under company GUIDs,
 * and tariff GUIDs under country GUIDs. Two switches limit lists to favourite PV modules and to
 * favourite inverters. Adding, removing and clearing are calls separate from WriteToConfigFile,
 * which callers invoke on their own.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.PV.Models.OldModels
{
    public interface IFavorites
    {
        bool OnlyWithFavoritesPvModule { get; set; }

        bool OnlyWithFavoritesInv { get; set; }

        void AddProduct(Guid companyGuid, Guid prodGuid);

        List<Guid> GetAllCompanies();

        List<Guid> GetAllProductsFromCompany(Guid companyGuid);

        List<Guid> GetAllProductsInFavorites();

        bool IsCompanyInFavorites(Guid companyGuid);

        bool IsProductInFavorites(Guid productGuid);

        void RemoveCompany(Guid companyGuid);

        void RemoveProduct(Guid companyGuid, Guid prodGuid);

        /// <summary>
        /// This overload takes only the product GUID, without its company.
        /// </summary>
        void RemoveProduct(Guid prodGuid);

        void WriteToConfigFile();

        void AddTarif(Guid countryGuid, Guid tarifGuid);

        List<Guid> GetAllCountries();

        List<Guid> GetTarifsFromCountry(Guid countryGuid);

        List<Guid> GetAllTarifsInFavorites();

        bool IsCountryInFavorites(Guid countryGuid);

        bool IsTarifInFavorites(Guid tarifGuid);

        void RemoveCountry(Guid countryGuid);

        void RemoveTarif(Guid countryGuid, Guid tarifGuid);

        void RemoveTarif(Guid tarifGuid);

        void ClearAllFavorites();
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using FuzzySharp;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel.Enums;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
        private void GetAllCompanies()
        {
            // Discontinued products are excluded unless ShowNotAvailableProductsAsWell is set. Any
            // other flag value would change which companies appear.
            var filterMode = ShowNotAvailableProductsAsWell
                ? DatabaseAccessFlags.ExcludeFlags.None
                : DatabaseAccessFlags.ExcludeFlags.UnavailableEntries;

            // A null list means no restriction by company. With the ZalbeRa restriction the
            // query is limited to that one company id.
            var zalbeRaGuid = Model.RestrictToZalbeRa
                ? new List<Guid> { DefaultGuids.CompanyZalbeRa }
                : null;

            List<DbEntryMinimal> companies;
            // Every product type first loads its own companies, then adds the companies found
            // through GetCompaniesByProductsModules from that list. A product type with no case
            // here throws.
            switch (ProductType)
            {
                case ProductType.Batteries:
                    companies = Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<ProductsBattery>(
                        UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                        DatabaseAccessFlags.MiscFlags.None);
                    // AddRange does not check for duplicates, so a company that is returned by
                    // both calls appears twice.
                    companies.AddRange(GetCompanies<ProductsBattery>(companies));
                    break;
                case ProductType.BatterySystemsGridConnected:
                    companies = Controller.Database.Controller
                        .GetCompaniesInLatestVersionMinimal<ProductsBatterySystemOngrid>(
                            UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                            DatabaseAccessFlags.MiscFlags.None);
                    companies.AddRange(
                        GetCompanies<ProductsBatterySystemOngrid>(companies)); //Needed for references
                    break;
                case ProductType.BatteryInverterStandAlone:
                    companies = Controller.Database.Controller
                        .GetCompaniesInLatestVersionMinimal<ProductsBatteryInverterOffgrid>(
                            UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                            DatabaseAccessFlags.MiscFlags.None);
                    companies.AddRange(
                        GetCompanies<ProductsBatteryInverterOffgrid>(companies)); //Needed for references
                    break;
                case ProductType.ElectricVehicles:
                    companies = Controller.Database.Controller
                        .GetCompaniesInLatestVersionMinimal<ProductsCarAndStation>(
                            UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                            DatabaseAccessFlags.MiscFlags.None);
                    companies.AddRange(
                        GetCompanies<ProductsCarAndStation>(companies)); //Needed for references
                    break;
                case ProductType.Generators:
                    companies = Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<ProductsGenerator>(
                        UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                        DatabaseAccessFlags.MiscFlags.None);
                    companies.AddRange(
                        GetCompanies<ProductsGenerator>(companies)); //Needed for references
                    break;
                case ProductType.Inverter:
                    companies = Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<ProductsPVInverter>(
                        UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                        DatabaseAccessFlags.MiscFlags.None);
                    companies.AddRange(GetCompanies<ProductsPVInverter>(companies));
                    break;
                case ProductType.PowerOptimizer:
                    companies = Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<ProductsPowerOptimizer>(
                        UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                        DatabaseAccessFlags.MiscFlags.None);
                    companies.AddRange(GetCompanies<ProductsPowerOptimizer>(companies));
                    break;
                case ProductType.PvModules:
                    companies = Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<ProductsPVModule>(
                        UserIds, zalbeRaGuid, filterMode, DatabaseAccessFlags.OrderFlags.None,
                        DatabaseAccessFlags.MiscFlags.None);
                    companies.AddRange(GetCompanies<ProductsPVModule>(companies));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            //In multiselection, when selecting an inverter BUT no zalbera restriction:
            //Zalbera should be unavailable -> Remove it from companies, so no products from zalbera will be in list
            if (ProductType == ProductType.Inverter &&
                AccessMode == DbProductListAccessMode.InverterSelectionMultipleProducts &&
                !Model.RestrictToZalbeRa)
            {
                // Only the first entry with the ZalbeRa id is taken out; the list is built from
                // a ZalbeRa restriction that is off here, so ZalbeRa comes only from the
                // unrestricted query or the referenced companies.
                var seCompany = companies.FirstOrDefault(x => x.Id == DefaultGuids.CompanyZalbeRa);
                if (seCompany != null)
                    companies.Remove(seCompany);
            }

            //Ensure that selected Company (e.g. if it was filtered out due to uitype etc) is in the list of available companies
            if (Model.SelectedProduct?.Company != null && !companies.Any(x => x.Id == Model.SelectedProduct.Company.Id))
            {
                // The company of the current selection is added even if the filters dropped it, so
                // the selection can still be shown. Only on this path is the list sorted again by
                // name, so the extra entry does not sit at the end.
                companies.Add(Model.SelectedProduct.Company);
                companies = companies.OrderBy(x => x.Name).ToList();
            }

            // Each company is converted to DbEntryMinimalWithFavorite and takes its stored favourite
            // mark before the tree is built.
            _unfilteredCompanies = companies.Select(GetDbEntryMinimalWithFavorite).Select(ApplyCompanyFavorite).Select(x =>
            {
                return x;
            }).ToList();

            Companies = GetModifiedCompanies(_companyFilterText, _showOnlyFavoriteCompanies);

            // Must run after Companies is assigned, because the "all companies" category takes
            // that collection as it is.
            UpdateCompanies();
        }

        private void UpdateCompanies()
        {
            // The flag stays set while the category list is rebuilt and is cleared only after
            // CompanyTreeViewItems is replaced. An exception in between leaves it set.
            IsUpdatingTreeView = true;
            var companyList = new List<CompanyTreeViewCategory>();

            if (IsInMultiSelection)
            {
                var selectedEntries = new List<DbEntryMinimalWithFavorite>();
                // With the ZalbeRa restriction only the ZalbeRa entry is kept, otherwise only
                // favourites. The filter on the count dictionary below follows the same rule, with
                // companies that have no suitable products left out.
                var _companiesFiltered = Model.RestrictToZalbeRa
                    ? LastSelectedProductCompanies.Where(x => x.Id == DefaultGuids.CompanyZalbeRa).ToList()
                    : LastSelectedProductCompanies.Where(x => x.IsFavorite).ToList();

                var companyFiltered = Model.RestrictToZalbeRa
                    ? LastSelectedProductCounts.Where(x => x.Key == DefaultGuids.CompanyZalbeRa).ToList()
                    : LastSelectedProductCounts.Where(x => x.Value.suitable > 0).ToList();

                foreach (var company in _companiesFiltered)
                {
                    // The indexer throws KeyNotFoundException if a kept company has no entry in
                    // the count dictionary, so every favourite (or ZalbeRa) must have counts.
                    // The name shows both values, for example "Name (12 3)" for 12 suitable and 3
                    // selected.
                    selectedEntries.Add(new DbEntryMinimalWithFavorite
                    {
                        DbUserId = company.DbUserId,
                        Id = company.Id,
                        IsFavorite = company.IsFavorite,
                        Name =
                            $"{company.Name} ({LastSelectedProductCounts[company.Id].suitable} {LastSelectedProductCounts[company.Id].selected})",
                        Version = company.Version
                    });
                }

                // The header totals come from the count dictionary and not from selectedEntries,
                // so they can count companies that are not listed in this category. Note that the
                // label next to RS_Geeignet shows the suitable sum and the one next to the second
                // RS_Auswahl shows the selected sum.
                var selectionCategory = new CompanyTreeViewCategory
                {
                    Id = AllSelectedCompaniesGuid,
                    Name =
                        $"{Resources.RS_Auswahl} ({Resources.RS_Geeignet} {companyFiltered.Sum(x => x.Value.suitable)} / {Resources.RS_Auswahl} {companyFiltered.Sum(x => x.Value.selected)})",
                    Companies = selectedEntries
                };

                companyList.Add(selectionCategory);
            }

            // The "all companies" category is always added last, so in multi-selection it follows
            // the selection category.
            var allCategory = new CompanyTreeViewCategory
            {
                Id = AllCompaniesGuid,
                Name = Resources.RS_AlleUnternehmen,
                Companies = Companies
            };
            companyList.Add(allCategory);

            CompanyTreeViewItems = companyList;
            IsUpdatingTreeView = false;
        }


        private void GetAllProducts()
        {
            var products = new List<ProductBaseWithAdditionalInfo>();

            var availabilityFilter = _showNotAvailableProductsAsWell
                ? DatabaseAccessFlags.ExcludeFlags.None
                : DatabaseAccessFlags.ExcludeFlags.UnavailableEntries;

            // Each type loads its base products with its own include and order flags. Only modules
            // and on-grid battery systems request extra fields. Only inverters and modules have a
            // sort order set.
            switch (ProductType)
            {
                case ProductType.Batteries:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsBattery>(DatabaseAccessFlags.IncludeFlags.None,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.None));
                    // The list passed in already holds the base products just loaded, so the
                    // additionals are derived from them and appended to the same list.
                    products.AddRange(GetAdditionalProductBases<ProductsBattery>(products));
                    break;
                case ProductType.BatterySystemsGridConnected:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsBatterySystemOngrid>(
                            DatabaseAccessFlags.IncludeFlags.BatterySoCMin,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.None));
                    products.AddRange(GetAdditionalProductBases<ProductsBatterySystemOngrid>(products));
                    break;
                case ProductType.BatteryInverterStandAlone:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsBatteryInverterOffgrid>(DatabaseAccessFlags.IncludeFlags.None,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.None));
                    products.AddRange(GetAdditionalProductBases<ProductsBatteryInverterOffgrid>(products));
                    break;
                case ProductType.ElectricVehicles:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsCarAndStation>(DatabaseAccessFlags.IncludeFlags.None,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.None));
                    products.AddRange(GetAdditionalProductBases<ProductsCarAndStation>(products));
                    break;
                case ProductType.Generators:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsGenerator>(DatabaseAccessFlags.IncludeFlags.None,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.None));
                    products.AddRange(GetAdditionalProductBases<ProductsGenerator>(products));
                    break;
                case ProductType.Inverter:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsPVInverter>(DatabaseAccessFlags.IncludeFlags.None,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.OrderByNominalPower));
                    products.AddRange(GetAdditionalProductBases<ProductsPVInverter>(products));
                    break;
                case ProductType.PowerOptimizer:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsPowerOptimizer>(DatabaseAccessFlags.IncludeFlags.None,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.None));
                    products.AddRange(GetAdditionalProductBases<ProductsPowerOptimizer>(products));
                    break;
                case ProductType.PvModules:
                    products.AddRange(
                        GetProductBasesOfCompany<ProductsPVModule>(DatabaseAccessFlags.IncludeFlags.NominalModulePowerModified,
                            availabilityFilter, DatabaseAccessFlags.OrderFlags.OrderByNominalPower));
                    products.AddRange(GetAdditionalProductBases<ProductsPVModule>(products));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            //Just give selected product back
            if (ProductType == ProductType.Inverter &&
                (AccessMode == DbProductListAccessMode.InverterSelectionMultipleProducts ||
                AccessMode == DbProductListAccessMode.SelectSingleProduct))
            {
                //Just give the selected product back. It will be filtered if the product is not in the system
                _unfilteredProducts = products.Select(ApplyInverterInfo).ToList(); //Can lead to null in Products
            }
            else if (ProductType == ProductType.Batteries &&
                     (AccessMode == DbProductListAccessMode.BatterySelectionMultipleProducts ||
                      AccessMode == DbProductListAccessMode.SelectSingleProduct))
            {
                _unfilteredProducts = products.Select(ApplyBatteryInfo).ToList(); //Can lead to null in Products
            }
            else if (ProductType == ProductType.PowerOptimizer &&
                     AccessMode == DbProductListAccessMode.PowerOptimizerSelectionMultipleProducts)
            {
                _unfilteredProducts = products.Select(ApplyPowerOptimizerInfo).ToList(); //Can lead to null in Products
            }
            else if (ProductType == ProductType.Generators &&
                     AccessMode == DbProductListAccessMode.SelectSingleProduct)
            {
                _unfilteredProducts = products.Select(ApplyGeneratorInfo).ToList(); //Can lead to null in Products
            }
            else if (ProductType == ProductType.BatteryInverterStandAlone &&
                     AccessMode == DbProductListAccessMode.SelectSingleProduct)
            {
                _unfilteredProducts = products.Select(ApplyOffgridBatteryInverterInfo).ToList(); //Can lead to null in Products
            }
            else
            {
                _unfilteredProducts = products.Select(ApplyProductFavorite).ToList(); //Can lead to null in Products
            }
            

            // UpdateProducts works on the list built above, which may contain null entries from
            // FilterSelectedProduct.
            Products = GetModifiedProducts(_productsFilterText);
        }
    }
}

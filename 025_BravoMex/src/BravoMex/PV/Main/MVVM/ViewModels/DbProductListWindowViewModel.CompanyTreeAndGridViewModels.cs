/*
 * Builds the manufacturer lists that the product database window shows next to its product grid,
 * and handles filter, selection and online-status changes. UpdateViewFilterCompanies maps each
 * last-selected product, keyed by id and version, to a company entry in
 * CompanyListFilterSuggestion. UpdateViewCompanies reads and extends that map, counts products per
 * company and then calls UpdateCompanies. Company entries come from CompanyInListFilter first, and
 * otherwise from the latest database version of the product. Several switches translate a
 * ProductType into the matching product class, view model class or typed view model list, and
 * SelectProduct loads the chosen entry into the model before closing the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AutoMapper;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;
using BravoMex.PV.ProjectModel.Enums;
using static BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
        #region Prüffunktionen

        /// <summary>
        /// Rebuilds CompanyListFilterSuggestion from the last-selected products of the current
        /// product type, so that each product key points to the company entry used for it.
        /// </summary>
        private void UpdateViewFilterCompanies()
        {
            // Inverter and Batteries have their own lists; every other product type falls through
            // to the power optimizer list.
            var lastSelectedProducts = _productType == ProductType.Inverter
                                           ? ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters
                                           : _productType == ProductType.Batteries
                                               ? ProgramManagement.ProgramManagement.Ini.Verschaltung.Batterie.LastSelectedBatteries
                                               : ProgramManagement.ProgramManagement.Ini.Verschaltung.PowerOptimizer.LastSelectedPowerOptimizers;

            // With a null or empty list nothing is assigned, so CompanyListFilterSuggestion keeps
            // whatever it held before.
            if (lastSelectedProducts != null && lastSelectedProducts.Count > 0)
            {
                var companies = new Dictionary<string, DbEntryMinimalWithFavorite>();

                foreach (var lastSelectedProduct in lastSelectedProducts)
                {
                    // The key is the product id, a hyphen and the version, so two versions of one
                    // product get two keys, while a repeated id and version pair is handled only
                    // once.
                    if (!companies.ContainsKey($"{lastSelectedProduct.Id}-{lastSelectedProduct.Version}"))
                    {
                        // If another product of the same company was already resolved in this run,
                        // that same instance is stored again, so all products of one company share
                        // one entry and one IsFavorite value.
                        if (companies.Any(c => c.Value.Id.Equals(lastSelectedProduct.CompanyId)))
                            companies.Add($"{lastSelectedProduct.Id}-{lastSelectedProduct.Version}", companies.FirstOrDefault(c => c.Value.Id.Equals(lastSelectedProduct.CompanyId)).Value);
                        else
                        {
                            // The company is looked up in CompanyInListFilter first, and the
                            // database is read only when it is not there.
                            var company = CompanyInListFilter.FirstOrDefault(c => c.Id.Equals(lastSelectedProduct.CompanyId));
                            if (company == null)
                            {
                                ProductsBase product;

                                // Produkt-Hersteller aus der Datenbank finden
                                if (_productType == ProductType.Batteries) // Batterien
                                    product = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsBattery>(lastSelectedProduct.Id);
                                else if (_productType != ProductType.Inverter) // Power Optimizer
                                    product = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsPowerOptimizer>(lastSelectedProduct.Id);
                                else // PV-Wechselrichter
                                    product = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsPVInverter>(lastSelectedProduct.Id);

                                // A product that is no longer in the database is skipped and gets
                                // no key in the map.
                                if (product == null) continue;
                                company = GetDbEntryMinimalWithFavorite(product.Company);
                            }

                            // Even a company found in CompanyInListFilter is copied into a new
                            // entry, with IsFavorite taken from the favorite companies stored for
                            // this product type.
                            var filterEntry = new DbEntryMinimalWithFavorite
                            {
                                DbUserId = company.DbUserId,
                                Id = company.Id,
                                IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[_productType].Companies.Contains(company.Id),
                                Name = company.Name,
                                Version = company.Version,
                            };

                            companies.Add($"{lastSelectedProduct.Id}-{lastSelectedProduct.Version}", filterEntry);
                        }
                    }
                }
                CompanyListFilterSuggestion = companies;
            }
        }

        /// <summary>
        /// Builds ProductCompanies, sorted by name, and the per-company product counts from the
        /// last-selected products, then calls UpdateCompanies. CompanyListFilterSuggestion is read
        /// and extended here, so it must already hold a dictionary when the list is not empty.
        /// </summary>
        private void UpdateViewCompanies(DbEntryMinimalWithFavorite selectedCompany = null)
        {
            var lastSelectedProducts = _productType == ProductType.Inverter
                ? ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters
                : _productType == ProductType.Batteries
                    ? ProgramManagement.ProgramManagement.Ini.Verschaltung.Batterie.LastSelectedBatteries
                    : ProgramManagement.ProgramManagement.Ini.Verschaltung.PowerOptimizer.LastSelectedPowerOptimizers;

            if (lastSelectedProducts != null && lastSelectedProducts.Count > 0)
            {
                var productCompanies = new List<DbEntryMinimalWithFavorite>();
                // The counts are rebuilt from scratch on every run; TargetCount counts all listed
                // products of a company, and FilterCount counts only those with IsSuitable set.
                ProductTotalCountInCompanies = new Dictionary<Guid, (int TargetCount, int FilterCount)>();

                foreach (var lastSelectedProduct in lastSelectedProducts)
                {
                    DbEntryMinimalWithFavorite dbEntryMinimalWithFavorite;

                    // An entry resolved by an earlier run is reused, so neither the filter list
                    // nor the database is read again for that product.
                    if (CompanyListFilterSuggestion.ContainsKey($"{lastSelectedProduct.Id}-{lastSelectedProduct.Version}"))
                    {
                        dbEntryMinimalWithFavorite = CompanyListFilterSuggestion[$"{lastSelectedProduct.Id}-{lastSelectedProduct.Version}"];
                    }
                    else
                    {
                        // The passed-in company is used as it is, without being copied, when the
                        // product belongs to it.
                        if (selectedCompany != null && lastSelectedProduct.CompanyId.Equals(selectedCompany.Id))
                        {
                            dbEntryMinimalWithFavorite = selectedCompany;
                        }
                        else
                        {
                            var company = CompanyInListFilter.FirstOrDefault(c => c.Id.Equals(lastSelectedProduct.CompanyId));
                            if (company == null)
                            {
                                ProductsBase product;

                                // Produkt-Hersteller aus der Datenbank finden
                                if (_productType == ProductType.Batteries) // Batterien
                                    product = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsBattery>(lastSelectedProduct.Id);
                                else if (_productType != ProductType.Inverter) // Power Optimizer
                                    product = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsPowerOptimizer>(lastSelectedProduct.Id);
                                else // PV-Wechselrichter
                                    product = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsPVInverter>(lastSelectedProduct.Id);

                                // As above, a product missing from the database is left out of
                                // both the company list and the counts.
                                if (product == null) continue;
                                company = GetDbEntryMinimalWithFavorite(product.Company);
                            }

                            dbEntryMinimalWithFavorite = new DbEntryMinimalWithFavorite
                            {
                                DbUserId = company.DbUserId,
                                Id = company.Id,
                                IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[_productType].Companies.Contains(company.Id),
                                Name = company.Name,
                                Version = company.Version,
                            };
                        }

                        // Storing the new entry lets the next call find it through the key check
                        // above.
                        CompanyListFilterSuggestion.Add($"{lastSelectedProduct.Id}-{lastSelectedProduct.Version}", dbEntryMinimalWithFavorite);
                    }

                    // Hersteller der Produktliste hinzufügen
                    if (!productCompanies.Any(c => c.Id.Equals(dbEntryMinimalWithFavorite.Id)))
                    {
                        productCompanies.Add(dbEntryMinimalWithFavorite);
                        // The first product of a company starts its counts. For example, three
                        // products of one company that are suitable, unsuitable and suitable give
                        // (1, 1), then (2, 1), then (3, 2).
                        ProductTotalCountInCompanies.Add(dbEntryMinimalWithFavorite.Id, (1, lastSelectedProduct.IsSuitable ? 1 : 0));
                    }
                    // Gesamtanzahl Hersteller aktualisieren
                    else
                    {
                        // Companies are compared by Id, so the first entry seen for a company
                        // stays in the list. A product listed twice is counted twice here.
                        var (targetCount, filterCount) = ProductTotalCountInCompanies[dbEntryMinimalWithFavorite.Id];
                        ProductTotalCountInCompanies[dbEntryMinimalWithFavorite.Id] = (++targetCount, lastSelectedProduct.IsSuitable ? ++filterCount : filterCount);
                    }
                }
                // Sorting by Name gives the company tree a fixed alphabetical order, whatever
                // order the products were selected in.
                ProductCompanies = productCompanies.OrderBy(c => c.Name).ToList();
            }
            else
            {
                // Without last-selected products, both the counts and the company list are cleared
                // rather than left from an earlier run.
                ProductTotalCountInCompanies = new Dictionary<Guid, (int TargetCount, int FilterCount)>();
                ProductCompanies = new List<DbEntryMinimalWithFavorite>();
            }

            // This runs on both paths, so dependent views are refreshed even after the lists are
            // cleared.
            UpdateCompanies();
        }

        /// <summary>
        /// Marks every loaded product as in the selection, then rebuilds the typed view models, the
        /// filter state and the Products collection in that order. It does nothing when no products
        /// are loaded.
        /// </summary>
        private void RecalculateFilter()
        {
            if (_productsWithAdditionalInfo == null || _productsWithAdditionalInfo.Count == 0) return;

            foreach (var product in _productsWithAdditionalInfo)
            {
                product.IsInSelection = true;
            }

            ProductViewModels = ConvertToViewModels(_productsWithAdditionalInfo);
            SetIsFilterVisibleAndViewFilterSuggestions();
            // Products is assigned an empty list before the rebuilt view, so it changes twice even
            // when UpdateProductCollectionView returns the same instance.
            Products = new List<ProductBaseWithAdditionalInfo>();
            Products = UpdateProductCollectionView(_productViewModelsTemp);
        }

        /// <summary>
        /// Same sequence as RecalculateFilter, except that every product's IsInSelection flag is
        /// cleared instead of set.
        /// </summary>
        private void ClearFilter()
        {
            if (_productsWithAdditionalInfo == null || _productsWithAdditionalInfo.Count == 0) return;

            foreach (var product in _productsWithAdditionalInfo)
            {
                product.IsInSelection = false;
            }

            ProductViewModels = ConvertToViewModels(_productsWithAdditionalInfo);
            SetIsFilterVisibleAndViewFilterSuggestions();
            Products = new List<ProductBaseWithAdditionalInfo>();
            Products = UpdateProductCollectionView(_productViewModelsTemp);
        }

        /// <summary>
        /// Handler for a change in database connection. It reloads the data, checks the grid
        /// scrolling, and then refreshes the status shown to the user.
        /// </summary>
        private void DatabaseStatus(object o, bool isOnline)
        {
            ReloadData();
            DataGridCanBeScrolled();
            UpdateDatabaseStatus();
        }

        private void UpdateDatabaseStatus()
        {
            // The status is read again from DatabaseStatusController, not taken from the isOnline
            // argument of the handler.
            var isAccessingOnlineDatabase = DatabaseStatusController.IsAccessingOnlineDatabase;
            IsNotOnline = !isAccessingOnlineDatabase;
            OnlineStatusText = isAccessingOnlineDatabase
                ? BravoMex.Infrastructure.Resources.Properties.Resources.RS_Online
                : BravoMex.Infrastructure.Resources.Properties.Resources.RS_Offline;
        }
        
        #endregion

        /// <summary>
        /// Loads the exact id and version chosen in the grid into Model.SelectedProduct, using the
        /// product class that matches ProductType, and then closes the window.
        /// </summary>
        private void SelectProduct()
        {
            switch (ProductType)
            {
                case ProductType.Batteries:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsBattery>(SelectedProductId, SelectedProductVersion);
                    break;
                case ProductType.BatterySystemsGridConnected:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsBatterySystemOngrid>(SelectedProductId, SelectedProductVersion);
                    break;
                case ProductType.BatteryInverterStandAlone:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsBatteryInverterOffgrid>(SelectedProductId, SelectedProductVersion);
                    break;
                case ProductType.ElectricVehicles:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsCarAndStation>(SelectedProductId, SelectedProductVersion);
                    break;
                case ProductType.Generators:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsGenerator>(SelectedProductId, SelectedProductVersion);
                    break;
                case ProductType.Inverter:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsPVInverter>(SelectedProductId, SelectedProductVersion);
                    break;
                case ProductType.PowerOptimizer:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsPowerOptimizer>(SelectedProductId, SelectedProductVersion);
                    break;
                case ProductType.PvModules:
                    Model.SelectedProduct = Database.GetDbEntry<ProductsPVModule>(SelectedProductId, SelectedProductVersion);
                    break;
                // An unlisted product type throws before Window.Close is reached, so the window
                // stays open.
                default: throw new ArgumentOutOfRangeException();
            }

            Window.Close();
        }

        #region Commands

        /// <summary>
        /// A new HelpController is created on each call, and it opens the topic for database
        /// components.
        /// </summary>
        private void ShowHelpDatabaseComponents()
        {
            var helpController = new HelpController.HelpController();
            helpController.ShowHelp(HelpIDs.Databases_Components);
        }

        #endregion

        /// <summary>
        /// Maps a product type to its view model class, closed over the same product class that
        /// GetModelType returns for that type.
        /// </summary>
        private Type GetViewModelType(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Batteries:
                    return typeof(ProductBatteryViewModel<ProductsBattery>);
                case ProductType.BatterySystemsGridConnected:
                    return typeof(ProductBatterySystemViewModel<ProductsBatterySystemOngrid>);
                case ProductType.BatteryInverterStandAlone:
                    return typeof(ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>);
                case ProductType.ElectricVehicles:
                    return typeof(ProductCarAndStationViewModel<ProductsCarAndStation>);
                case ProductType.Generators:
                    return typeof(ProductGeneratorViewModel<ProductsGenerator>);
                case ProductType.Inverter:
                    return typeof(ProductPvInverterViewModel<ProductsPVInverter>);
                case ProductType.PowerOptimizer:
                    return typeof(ProductPowerOptimizerViewModel<ProductsPowerOptimizer>);
                case ProductType.PvModules:
                    return typeof(ProductPvModuleViewModel<ProductsPVModule>);
                default: throw new ArgumentOutOfRangeException(nameof(ProductType), _productType, null);
            }
        }

        /// <summary>
        /// Maps a product type to the product class used for its database entries; an unlisted type
        /// throws.
        /// </summary>
        private Type GetModelType(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Batteries:
                    return typeof(ProductsBattery);
                case ProductType.BatterySystemsGridConnected:
                    return typeof(ProductsBatterySystemOngrid);
                case ProductType.BatteryInverterStandAlone:
                    return typeof(ProductsBatteryInverterOffgrid);
                case ProductType.ElectricVehicles:
                    return typeof(ProductsCarAndStation);
                case ProductType.Generators:
                    return typeof(ProductsGenerator);
                case ProductType.Inverter:
                    return typeof(ProductsPVInverter);
                case ProductType.PowerOptimizer:
                    return typeof(ProductsPowerOptimizer);
                case ProductType.PvModules:
                    return typeof(ProductsPVModule);
                default: throw new ArgumentOutOfRangeException(nameof(ProductType), _productType, null);
            }
        }

        /// <summary>
        /// Only the first entry's ProductType is used, to choose the generic type. The view models
        /// themselves are built from _allProducts through Mapper, so the argument decides just the
        /// type and the empty case.
        /// </summary>
        private object ConvertToViewModels(List<ProductBaseWithAdditionalInfo> products)
        {
            var firstProduct = products.FirstOrDefault();
            // An empty input gives an empty list typed on ProductsBase, which
            // RefreshProductViewModel below turns into a null result.
            if (firstProduct == null) return new List<ProductBaseWithAdditionalInfoViewModel<ProductsBase>>();

            switch (firstProduct.ProductType)
            {
                case ProductType.Batteries:
                    return _allProducts.GetViewModels<ProductsBattery>(Mapper);
                case ProductType.BatterySystemsGridConnected:
                    return _allProducts.GetViewModels<ProductsBatterySystemOngrid>(Mapper);
                case ProductType.BatteryInverterStandAlone:
                    return _allProducts.GetViewModels<ProductsBatteryInverterOffgrid>(Mapper);
                case ProductType.ElectricVehicles:
                    return _allProducts.GetViewModels<ProductsCarAndStation>(Mapper);
                case ProductType.Generators:
                    return _allProducts.GetViewModels<ProductsGenerator>(Mapper);
                case ProductType.Inverter:
                    return _allProducts.GetViewModels<ProductsPVInverter>(Mapper);
                case ProductType.PowerOptimizer:
                    return _allProducts.GetViewModels<ProductsPowerOptimizer>(Mapper);
                case ProductType.PvModules:
                    return _allProducts.GetViewModels<ProductsPVModule>(Mapper);
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Erstellt einen neuen ProductViewModel falls notwendig.
        /// </summary>
        private object RefreshProductViewModel()
        {
            // Dispatches on the concrete list type of ProductViewModels so that the generic
            // overload gets the correct product type.
            if (ProductViewModels == null) return null;

            switch (ProductViewModels)
            {
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsBattery>> products:
                    return RefreshProductViewModel(products);
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsBatteryInverterOffgrid>> products:
                    return RefreshProductViewModel(products);
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsBatterySystemOngrid>> products:
                    return RefreshProductViewModel(products);
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsCarAndStation>> products:
                    return RefreshProductViewModel(products);
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsPowerOptimizer>> products:
                    return RefreshProductViewModel(products);
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsPVInverter>> products:
                    return RefreshProductViewModel(products);
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsPVModule>> products:
                    return RefreshProductViewModel(products);
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsGenerator>> products:
                    return RefreshProductViewModel(products);
                // This is the empty list that ConvertToViewModels returns when there are no
                // products, so there is nothing to select.
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsBase>> _:
                    return null;
                // Any other object in ProductViewModels throws.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private object RefreshProductViewModel<TProduct>(IEnumerable<ProductBaseWithAdditionalInfoViewModel<TProduct>> products) where TProduct : ProductsBase, new()
        {
            // Without a selected product there is no view model to return.
            if (SelectedProduct == null) return null;

            // If the selected product is not in the current list, a separate view model is created
            // from _allProducts, so the selection still shows while it is filtered out. The rows are
            // copies of the products, so the listed row is found by id and version.
            var viewModel = products.FirstOrDefault(product => product.Id == SelectedProduct.Id && product.Version == SelectedProduct.Version);
            return viewModel == null
                ? _allProducts.GetViewModel(SelectedProduct)
                : viewModel;
        }

        /// <summary>
        /// Compares with the company of Model.SelectedProduct, so a product must already be loaded
        /// into the model.
        /// </summary>
        private bool IsSelectedCompany(DbEntryMinimalWithFavorite company)
        {
            return company.Id.Equals(Model.SelectedProduct.Company.Id);
        }

        /// <summary>
        /// Compares with SelectedCompanyId, not with the company of the selected product.
        /// </summary>
        private bool IsCurrentCompany(DbEntryMinimalWithFavorite company)
        {
            return company.Id.Equals(SelectedCompanyId);
        }
    }
}

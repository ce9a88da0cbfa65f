/*
 * Backs a quick picker for one product type: a list of companies, then the chosen company's
 * products, with an optional favorites-only filter that is read from and written back to the
 * shared Ini favorites settings. Callers are expected to run SetUpFavorites, then
 * SetUpCompanyList, then SetUpProductsList, because product loading reads the SelectedCompany and
 * favoritesOnly values that the earlier steps set. Products are fetched as minimal entries and
 * cached per company. Full entries are loaded only when one is chosen, are kept in memory, and are
 * reported through ProductChanged. OldProductInUseHasChanged fires when the chosen version is
 * older than the newest one listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel.Enums;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// T is the type argument passed to the controller queries and to GetDbEntriesService, and it
    /// fixes the type of Product.
    /// </summary>
    public class FastSelectionViewModel<T>
        where T : ProductsBase, new()
    {
        #region Constructors

        /// <summary>
        /// initialProduct must be non-null because its ProductType is read here. It becomes both
        /// the current Product and oldProduct, the reference that SetUpProductsList compares
        /// against. It also seeds the in-memory list, so selecting it again needs no database read.
        /// The favorites-only flag starts from the saved setting for this product type, and
        /// SetUpFavorites may later turn it off.
        /// </summary>
        public FastSelectionViewModel(T initialProduct)
        {
            dbUsers = ProgramManagement.ProgramManagement.Ini.Db.Users;
            controller = Controller.Database.Controller;
            product = initialProduct;
            oldProduct = initialProduct;
            productType = initialProduct.ProductType;
            favoritesOnly = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].FastSelectionOnlyFromFavorites;
            companyProducts = new Dictionary<Guid, List<DbEntryMinimal>>();
            productsListInMemory = new List<T>();
            productsListInMemory.Add(initialProduct);
            rename = new RenameDbEntryService();
            getEntries = new GetDbEntriesService();
            openEntryViewService = new OpenDbEntryViewService();
        }

        #endregion // Constructors

        #region Events

        public event EventHandler<T> ProductChanged;
        public event EventHandler<bool> OldProductInUseHasChanged;

        #endregion // Events

        #region Variables

        private readonly ProductType productType;

        private readonly DatabaseController controller;

        private readonly IDbUsers dbUsers;

        private readonly RenameDbEntryService rename;

        private readonly GetDbEntriesService getEntries;

        private readonly OpenDbEntryViewService openEntryViewService;

        /// <summary>
        /// Minimal product lists keyed by company Id. GetProducts fills it and SetUpCompanyList
        /// clears it.
        /// </summary>
        private readonly Dictionary<Guid, List<DbEntryMinimal>> companyProducts;

        /// <summary>
        /// The selected company's products after the favorites filter. It stays null until
        /// SetUpProductsList first runs, and CheckIfOldProductVersionInUse guards against that.
        /// </summary>
        private List<DbEntryMinimal> filteredProducts;

        /// <summary>
        /// Full entries loaded so far. They are searched by Id and Version before any database
        /// read.
        /// </summary>
        private readonly List<T> productsListInMemory;

        private T product;

        private bool favoritesOnly = false;

        private bool oldProductInUse = false;

        private bool favoritesAvailable = false;

        /// <summary>
        /// SetInitialProduct sets this to true when the initial value's exact Id and Version were
        /// among the listed products.
        /// </summary>
        private bool productIsInCurrentEditVersion = false;

        private readonly T oldProduct;

        private DbEntryMinimal selectedCompany;

        #endregion // Variables

        #region Properties

        public T Product
        {
            get => product;
            private set
            {
                // Equality is by Id and Version rather than by reference. Assigning another object
                // with the same Id and Version therefore neither replaces product nor raises
                // ProductChanged.
                if (value.Id == product.Id && value.Version == product.Version)
                {
                    return;
                }

                product = value;

                // Remembering the entry lets NewProductSelectedInternal find it later without
                // going back to the database.
                if (!productsListInMemory.Contains(value))
                {
                    productsListInMemory.Add(value);
                }

                ProductChanged?.Invoke(this, value);
            }
        }

        public bool OldProductInUse
        {
            get => oldProductInUse;
            private set
            {
                if (oldProductInUse == value)
                {
                    return;
                }

                oldProductInUse = value;

                OldProductInUseHasChanged?.Invoke(this, value);
            }
        }

        public DbEntryMinimal SelectedCompany
        {
            get => selectedCompany;
            set => selectedCompany = value;
        }

        #endregion // Properties

        #region Methods

        #region SetUp

        public string GetProductName()
        {
            var name = DbEntryTypeHelper.GetName(Product.DbEntryType);

            return name;
        }

        /// <summary>
        /// Favorites exist when either saved company Ids or saved product entries exist for this
        /// product type. This method can only switch favoritesOnly off: with no favorites it
        /// becomes false even if the saved setting was true.
        /// </summary>
        public (bool HasFavorites, bool FavoritesOnly) SetUpFavorites()
        {
            var hasSavedCompanyFavorites = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].Companies.Any();
            var hasSavedProductFavorites = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].Products.Any();
            var hasFavorites = hasSavedCompanyFavorites || hasSavedProductFavorites;
            favoritesOnly = hasFavorites && favoritesOnly;

            return (hasFavorites, favoritesOnly);
        }

        /// <summary>
        /// Clearing the cache makes products be requested again for whichever company is chosen.
        /// company must be non-null, and the SelectedCompany set here is required by GetProducts.
        /// </summary>
        public (List<DisplayItem<DbEntryMinimal>> CompaniesForDisplay, DbEntryMinimal SelectedCompany) SetUpCompanyList(DbEntryMinimal company)
        {
            companyProducts.Clear();

            var companies = GetCompanies();
            SelectedCompany = SelectCompany(ref companies, company);
            var companiesForDisplay = rename.AddVersionToNameForSameIds(companies);

            return (companiesForDisplay, SelectedCompany);
        }

        /// <summary>
        /// Order matters here. The initial product is picked from the unfiltered list and made
        /// current before filtering, so ShowProduct keeps it even when it is not a favorite. The
        /// version check then runs against the filtered list.
        /// </summary>
        public (List<DisplayItem<DbEntryMinimal>> ProductsForDisplay, DbEntryMinimal SelectedProduct) SetUpProductsList(ProductsBase initialValue)
        {
            var productsNotFiltered = GetProducts();
            var initialProduct = SetInitialProduct(productsNotFiltered, initialValue);
            NewProductSelectedInternal(initialProduct);

            filteredProducts = ProductsWithFiltersApplied(productsNotFiltered);
            CheckIfOldProductVersionInUse();

            var productsForDisplay = rename.AddVersionToNameForSameIds(filteredProducts);

            // True when the current product still has the Id and Version this view model was
            // created with.
            var currentEditProductIsInLatestDatabase = Product.Id == oldProduct.Id && Product.Version == oldProduct.Version;

            // Car and station products can have the same version but different extensions
            if (Product.DbEntryType == DbEntryType.ElectricVehicle)
            {
                // Display names are left unchanged only when the product differs from the starting
                // one, is not older than the newest listed version, and was found in the list in
                // its exact version.
                if (currentEditProductIsInLatestDatabase || OldProductInUse || !productIsInCurrentEditVersion)
                {
                    rename.AddCarAndStationExtensionAndVersion(productsForDisplay, Product as ProductsCarAndStation);
                }
            }

            return (productsForDisplay, Product);
        }

        /// <summary>
        /// Compares the current version with the highest listed version for the same Id. For
        /// example, Product at version 2 with listed versions 2 and 3 gives OldProductInUse true.
        /// If the list is null or empty, or has no entry with that Id, the previous flag value is
        /// kept.
        /// </summary>
        private void CheckIfOldProductVersionInUse()
        {
            if (filteredProducts is null || !filteredProducts.Any())
            {
                return;
            }

            if (!filteredProducts.Where(x => x.Id == Product.Id).Any())
            {
                return;
            }

            var latestVersionInDb = filteredProducts.Where(x => x.Id == Product.Id).Max(x => x.Version);
            OldProductInUse = Product.Version < latestVersionInDb;
        }

        /// <summary>
        /// In favorites-only mode the company filter holds the favorite company Ids plus the
        /// distinct values of the favorite products map, which are used here as company Ids.
        /// Otherwise the filter list passed on is empty.
        /// </summary>
        private List<DbEntryMinimal> GetCompanies()
        {
            var favoriteCompanyIds = new List<Guid>();

            if (favoritesOnly)
            {
                favoriteCompanyIds.AddRange(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].Companies);
                favoriteCompanyIds.AddRange(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].Products.Select(x => x.Value).Distinct());
            }

            var companies = controller.GetCompaniesInLatestVersionMinimal<T>(
                dbUsers.Ids,
                excludeFlags: DatabaseAccessFlags.ExcludeFlags.ExceptWhenLoginUserIsInTeam,
                orderFlags: DatabaseAccessFlags.OrderFlags.None, miscFlags: 0,
                companyIdFilter: favoriteCompanyIds);

            return companies;
        }

        /// <summary>
        /// If the requested company is not among those returned, for example because of the
        /// favorites filter, it is added and the list is re-sorted by name, and the caller's list
        /// is replaced through ref. The returned entry is the one taken from the list, which can be
        /// a different object with the same Id.
        /// </summary>
        private DbEntryMinimal SelectCompany(ref List<DbEntryMinimal> companies, DbEntryMinimal companyToSelect)
        {
            var found = companies.FirstOrDefault(company => company.Id == companyToSelect.Id);

            if (found is null)
            {
                companies.Add(companyToSelect);
                companies = companies.OrderBy(x => x.Name).ToList();
            }

            return companies.First(company => company.Id == companyToSelect.Id);
        }

        private List<DbEntryMinimal> GetProducts()
        {
            // A cached list is returned as it is, including any entry that SetInitialProduct
            // inserted into it on an earlier call.
            if (companyProducts.ContainsKey(SelectedCompany.Id))
            {
                return companyProducts[SelectedCompany.Id];
            }

            var favoriteProductIds = new List<Guid>();

            // Product favorites become an Id filter only when favorites-only is on and the
            // selected company is not itself a favorite. A favorite company shows all of its
            // products.
            if (ShowFavoritesOnly())
            {
                favoriteProductIds.AddRange(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].Products.Keys);
            }

            var products = controller.GetProductsOfCompanyInLatestVersionMinimal<T>(SelectedCompany.Id, dbUserIds: dbUsers.Ids,
                idFilter: favoriteProductIds, excludeFlags: DatabaseAccessFlags.ExcludeFlags.ExceptWhenLoginUserIsInTeam,
                orderFlags: DatabaseAccessFlags.OrderFlags.OrderByImportWithNameCaseInsensitive,
                miscFlags: DatabaseAccessFlags.MiscFlags.ExcludeProductHidden);

            companyProducts[SelectedCompany.Id] = products;

            return products;
        }

        private bool ShowFavoritesOnly()
        {
            var filter = favoritesOnly && !ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].Companies.Contains(SelectedCompany.Id);

            return filter;
        }

        /// <summary>
        /// Works on a copy, so the list cached in companyProducts keeps every product. RemoveAll
        /// drops entries for which ShowProduct returns true, so its result means "remove this
        /// entry".
        /// </summary>
        private List<DbEntryMinimal> ProductsWithFiltersApplied(List<DbEntryMinimal> products)
        {
            var filteredProducts = new List<DbEntryMinimal>(products);

            if (ShowFavoritesOnly())
            {
                var favoriteProductIds = new List<Guid>(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].Products.Keys);
                filteredProducts.RemoveAll(x => ShowProduct(favoriteProductIds, x));
            }

            return filteredProducts;
        }

        /// <summary>
        /// Returns false (keep) for the current Product's exact version, so that version stays
        /// listed even when it is not a favorite. Otherwise it returns true for every non-favorite.
        /// </summary>
        private bool ShowProduct(List<Guid> favoriteProductIds, DbEntryMinimal product)
        {
            if (product.Id == Product.Id && product.Version == Product.Version)
            {
                return false;
            }

            var isFavorite = favoriteProductIds.Contains(product.Id);

            return !isFavorite;
        }

        /// <summary>
        /// Throws DatabaseEntryNotFound only when there are no products and no initial value. With
        /// no initial value, the first listed product is used. An empty list with a non-null value
        /// is handled by appending that value.
        /// </summary>
        private DbEntryMinimal SetInitialProduct(List<DbEntryMinimal> productsNotFiltered, ProductsBase initialValue)
        {
            if (!productsNotFiltered.Any() && initialValue is null)
            {
                throw new DatabaseEntryNotFound("Was passed a list of DbEntryMinimal and the initial ProductsBase (content not editable) was also null, but there is no product to select.");
            }

            if (initialValue is null)
            {
                return productsNotFiltered.First();
            }

            var exactVersionFound = productsNotFiltered.FirstOrDefault(x => x.Id == initialValue.Id && x.Version == initialValue.Version);

            // When the exact version is missing, initialValue is inserted just before the first
            // entry with the same Id, or appended if that Id is absent. Either way the final First
            // lookup finds it.
            if (exactVersionFound is null)
            {
                productIsInCurrentEditVersion = false;
                var productDifferentVersionFound = productsNotFiltered.FirstOrDefault(x => x.Id == initialValue.Id);

                if (productDifferentVersionFound is null)
                {
                    productsNotFiltered.Add(initialValue);
                }
                else
                {
                    var index = productsNotFiltered.IndexOf(productDifferentVersionFound);
                    productsNotFiltered.Insert(index, initialValue);
                }
            }
            else
            {
                productIsInCurrentEditVersion = true;
            }

            return productsNotFiltered.First(x => x.Id == initialValue.Id && x.Version == initialValue.Version);
        }

        #endregion // SetUp

        #region New product selection

        /// <summary>
        /// Unlike the internal step, this public path also updates OldProductInUse against the
        /// current filtered list.
        /// </summary>
        public void NewProductSelected(DbEntryMinimal selectedProduct)
        {
            NewProductSelectedInternal(selectedProduct);
            CheckIfOldProductVersionInUse();
        }

        /// <summary>
        /// Lookup order: do nothing if the selection is unchanged, then search the in-memory list,
        /// then read from the database by Id and Version. A missing database entry throws
        /// DatabaseEntryNotFound.
        /// </summary>
        private void NewProductSelectedInternal(DbEntryMinimal selectedProduct)
        {   
            if (selectedProduct.Id == Product.Id && selectedProduct.Version == Product.Version)
            {
                // selected product is already the current product
                return;
            }

            var productFoundInList = productsListInMemory.FirstOrDefault(x => x.Id == selectedProduct.Id && x.Version == selectedProduct.Version);

            if (productFoundInList is not null)
            {
                Product = productFoundInList;
                return;
            }
            
            var productFromDatabase = getEntries.GetDbEntry<T>(selectedProduct.Id, selectedProduct.Version);

            if (productFromDatabase is null)
            {
                throw new DatabaseEntryNotFound("No entry was found in the database.");
            }

            Product = productFromDatabase;
        }
        
        #endregion // New product selection

        /// <summary>
        /// Shows the product list as a modal dialog obtained through the application messenger and
        /// owned by ownerViewHandle. Returns true only when another Id, or the same Id in another
        /// version, was picked and is a T. Cancelling or picking the current version returns false.
        /// OldProductInUse is not rechecked here.
        /// </summary>
        public bool OpenDatabaseProductList(nint ownerViewHandle)
        {
            var oldId = Product.Id;
            var oldVersion = Product.Version;

            var productListModel = new DbProductListWindowModel(Product.ProductType, Product);
            
            var view = MessageExtension.SendAndGetResponse(MessengerService.ApplicationMessenger, new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, productListModel, ownerViewHandle));
            view.ShowDialog();

            if (productListModel.SelectedProduct is null)
            {
                return false;
            }
            
            if (productListModel.SelectedProduct.Id != oldId || productListModel.SelectedProduct.Id == oldId && productListModel.SelectedProduct.Version != oldVersion)
            {
                if (productListModel.SelectedProduct is T)
                {
                    NewProductSelectedInternal(productListModel.SelectedProduct);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Opens the current Product read-only in its entry view, owned by the given window handle.
        /// </summary>
        public void OpenProductInEditWindow(nint ownerViewHandle)
        {
            openEntryViewService.OpenDbEntryViewReadOnly(Product, ownerViewHandle);
        }

        public void SetLatestProductVersion()
        {
            // The latest version is looked up by Id with IncludeFlags.SubEntriesAll. If nothing is found,
            // Product is left unchanged.
            var databaseProduct = controller.GetDbEntryInLatestVersion<T>(Product.Id, DatabaseAccessFlags.IncludeFlags.SubEntriesAll, DatabaseAccessFlags.MiscFlags.None);

            if (databaseProduct is not null)
            {
                Product = databaseProduct;
            }
        }

        /// <summary>
        /// Updates both the local flag and the saved setting for this product type, so the choice
        /// carries over to later instances. The lists change only when the set-up methods run
        /// again.
        /// </summary>
        public void ShowOnlyFavoritesChanged(bool ucShowOnlyFavorites)
        {
            favoritesOnly = ucShowOnlyFavorites;
            ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType].FastSelectionOnlyFromFavorites = ucShowOnlyFavorites;
        }

        #endregion // Methods
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// The members the other parts of this view model read: the backing fields of its properties,
    /// the names under which they read the plain members, and the steps they call.
    /// </summary>
    public partial class DbProductListWindowViewModel
    {
        #region Backing fields

        private List<ProductBaseWithAdditionalInfo> _products;
        private ProductBaseWithAdditionalInfo _selectedProduct;
        /// <summary>True while a new SelectedProduct is handed on to the grid's view model.</summary>
        private bool _passSelectedProductToGrid = true;
        private object _productViewModels;
        private object _selectedProductViewModel;
        private string _selectedProductAndCompanyName;
        private Guid _selectedProductId;
        private int _selectedProductVersion;
        private bool _selectedProductIsUserDefined;
        private ModuleAreaList _moduleAreas;
        private List<ColumnDescriptor> _columns;
        private List<ColumnDescriptor> _columnSelectionList;
        private string _companyFilterText;
        private string _productsFilterText;
        private bool _showOnlyFavoriteCompanies;
        private bool _showOnlyUserCreatedProducts;
        private bool _showNotAvailableProductsAsWell;
        private bool _showAllProductVersions;
        private string _onlineStatusText;
        private bool _isNotOnline;
        private bool _isToolBarButtonNewVisible;
        private bool _isToolBarButtonInfoVisible;
        private bool _isToolBarButtonEditVisible;
        private bool _isToolBarButtonCopyVisible;
        private bool _isToolBarButtonDeleteVisible;
        private bool _isToolBarButtonSelectAllVisible;
        private bool _isToolBarButtonDeselectAllVisible;
        private bool _isToolBarButtonSelectAllEnabled;
        private bool _isToolBarButtonDeselectAllEnabled;
        private bool _isToolBarButtonImportPanVisible;
        private bool _isToolBarButtonImportOndVisible;
        private bool _isUpdatingTreeView;
        private bool _isFavoriteCheckboxEnabled;
        private string _treeViewSelectString;

        /// <summary>All companies of the product type, before the company filter.</summary>
        private List<DbEntryMinimalWithFavorite> _unfilteredCompanies = new List<DbEntryMinimalWithFavorite>();

        /// <summary>All products of the selected company, before the product filter.</summary>
        private List<ProductBaseWithAdditionalInfo> _unfilteredProducts = new List<ProductBaseWithAdditionalInfo>();

        /// <summary>The company stored as the last one chosen.</summary>
        private Guid _storedCompanyId;

        /// <summary>Start folder of the .pan/.ond file dialogs; none set, so the dialog's own.</summary>
        private string _importFileDialogDirectory;

        /// <summary>Columns shown on first start per product type, besides IsAvailable.</summary>
        private readonly Dictionary<ProductType, List<string>> _defaultColumnsPerProductType =
            Enum.GetValues(typeof(ProductType)).Cast<ProductType>().ToDictionary(type => type, type => new List<string>());

        /// <summary>Property names never offered as columns.</summary>
        private readonly List<string> _excludedColumnPropertyNames = new List<string>();

        #endregion

        #region Other names of the plain members

        private List<string> UserIds => _userIds;
        private List<string> mFilenames => _userIds;
        private IEnumerable<DbUserIdEntry> UserEntries => _users;
        private OpenDbEntryViewService mOpenDbEntryViewService => _openDbEntryViewService;
        private CreateAndDeleteDbEntryService mCreateAndDeleteDbEntryService => _createAndDeleteDbEntryService;
        private GetDbEntriesService mGetDbEntriesService => _getDbEntriesService;
        private GetDbEntriesService Database => _getDbEntriesService;
        private ProductBaseWithAdditionalInfoMapper ProductMapper => _productMapper;
        private ProductBaseWithAdditionalInfoMapper _allProducts => _productMapper;
        private ProductBaseWithAdditionalInfo mSelectedProduct => SelectedProduct;
        private Guid mSelectedCompanyId => SelectedCompanyId;
        private ProductType ModelProductType => Model.SelectedProductType;
        private Dictionary<ProductType, string> IniContentsOnLoading => _iniContentsOnLoading;
        private List<DbEntryMinimalWithFavorite> mCompanies => _selectedCompanies;
        private List<DbEntryMinimalWithFavorite> CompanyInListFilter => _unfilteredCompanies;
        private List<DbEntryMinimalWithFavorite> ListedCompanies => Companies;
        private List<DbEntryMinimalWithFavorite> LastSelectedProductCompanies => ProductCompanies;
        private Dictionary<Guid, (int suitable, int selected)> LastSelectedProductCounts => ProductTotalCountInCompanies;
        private List<ProductBaseWithAdditionalInfo> _productsWithAdditionalInfo => _unfilteredProducts;
        private List<ProductBaseWithAdditionalInfo> Mapper => Products;
        private object _productViewModelsTemp => ProductViewModels;

        private Guid GetZalbeRaId() => _zalbeRaId;

        #endregion

        /// <summary>The companies of the last selected products, shown in the selection category.</summary>
        public List<DbEntryMinimalWithFavorite> ProductCompanies { get; set; } = new List<DbEntryMinimalWithFavorite>();

        /// <summary>Per company: how many of the last selected products it has, and how many of them are suitable.</summary>
        public Dictionary<Guid, (int TargetCount, int FilterCount)> ProductTotalCountInCompanies { get; set; } = new Dictionary<Guid, (int TargetCount, int FilterCount)>();

        /// <summary>The company of each last selected product, keyed "{Id}-{Version}".</summary>
        public Dictionary<string, DbEntryMinimalWithFavorite> CompanyListFilterSuggestion { get; set; } = new Dictionary<string, DbEntryMinimalWithFavorite>();

        /// <summary>Loads companies and products of the product type again from the database.</summary>
        private void ReloadData()
        {
            GetAllCompanies();
            GetAllProducts();
        }

        /// <summary>Loads the products of the selected company (or view) and applies the text filter.</summary>
        private void UpdateFilteredProducts()
        {
            GetAllProducts();
        }

        /// <summary>The display settings changed which entries are loaded, so all are loaded again.</summary>
        private void AllSelectedCompanyIdEqualsSelectedCompanyId()
        {
            ReloadData();
        }

        private void HandleCompanyFilterChanged()
        {
            UpdateCompanies();
        }

        private void UpdateFavoriteCheckboxEnabled()
        {
            IsFavoriteCheckboxEnabled = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType].Any();
        }

        private void SetIsFilterVisibleAndViewFilterSuggestions()
        {
            UpdateViewFilterCompanies();
            UpdateViewCompanies();
        }

        private List<ProductBaseWithAdditionalInfo> UpdateProductCollectionView(object productViewModels)
        {
            return ProductMapper.GetModels(productViewModels);
        }

        /// <summary>Tells the grid to bring the selected product into view again.</summary>
        private void DataGridCanBeScrolled()
        {
            RaisePropertyChanged(nameof(SelectedProductViewModel));
        }

        private bool isFirstInArray(DbEntryMinimalWithFavorite company)
        {
            return company == Companies.FirstOrDefault();
        }

        /// <summary>A company the user's own entries belong to; else the default company.</summary>
        private Guid GetUserDefinedCompanyId()
        {
            var userCompany = Companies.FirstOrDefault(company => _userIds.Contains(company.DbUserId));
            return userCompany?.Id ?? _zalbeRaId;
        }

        private void SelectAllCompanies()
        {
            _selectedCompanies.Clear();
            _selectedCompanies.AddRange(Companies);
        }

        /// <summary>Adds the company to the selected companies or takes it out, and shows the tree anew.</summary>
        private void UpdateCompanySelection(DbEntryMinimalWithFavorite company)
        {
            if (company != null && !_selectedCompanies.Remove(company))
            {
                _selectedCompanies.Add(company);
            }

            UpdateCompanies();
        }

        private void SelectAllProducts()
        {
            SetIsSelectedOfAllProducts(true);
        }

        private void DeselectAllProducts()
        {
            SetIsSelectedOfAllProducts(false);
        }

        private void SetIsSelectedOfAllProducts(bool isSelected)
        {
            foreach (var product in Products)
            {
                product.IsSelected = isSelected;
            }

            ProductViewModels = ConvertToViewModels(Products);
        }

        /// <summary>
        /// Takes over the choice: in multi-selection the selected products become the last
        /// selected ones; otherwise the selected product is handed back. Closes the window.
        /// </summary>
        private void Commit()
        {
            if (IsInMultiSelection)
            {
                TransferLastSelectedProduct();
                Window.Close();
            }
            else
            {
                SelectProduct();
            }
        }
    }
}

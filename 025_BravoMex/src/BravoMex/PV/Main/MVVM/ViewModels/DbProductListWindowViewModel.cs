/*
 * Backs the database product list window: it tracks the product type and company whose products
 * are loaded and filtered, and the product selected among them. Construction reads the access
 * mode, product type and favorites settings from the model and the ini. It then loads the
 * companies and picks a starting company from the model's selected product, a preferred company or
 * the first entry. The company setter funnels into SelectedCompanyId, whose setter reloads
 * products only when the view moves into or out of one of two sentinel GUIDs and otherwise just
 * re-filters. On close, the current favorites are compared with stored JSON snapshots and a change
 * message is sent per product type.
 */
using QuareTix.MeteoSyn.Api;
using FuzzySharp;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Ipc;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
        #region Class members

        private readonly GetDbEntriesService _getDbEntriesService;
        private readonly CreateAndDeleteDbEntryService _createAndDeleteDbEntryService;
        private readonly OpenDbEntryViewService _openDbEntryViewService;
        private readonly List<string> _userIds;
        private readonly List<DbUserIdEntry> _users;
        private readonly ProductBaseWithAdditionalInfoMapper _productMapper;

        /// <summary>
        /// One entry per ProductType holding the favorites JSON to compare against on close; a null
        /// entry means that type is skipped by SendFavoritesChangedMessages.
        /// </summary>
        private readonly Dictionary<ProductType, string> _iniContentsOnLoading;

        /// <summary>
        /// Sentinel ids that SelectedCompanyId can hold instead of a real company id; the
        /// SelectedCompanyId setter treats entering or leaving either of them as a company change
        /// that needs a product reload.
        /// </summary>
        public readonly Guid AllCompaniesGuid = new Guid("11111111-1111-1111-1111-111111111111");
        public readonly Guid AllSelectedCompaniesGuid = new Guid("22222222-2222-2222-2222-222222222222");

        /// <summary>
        /// The first four entries match the Inverter list below and the last entry matches the
        /// first Batteries entry.
        /// </summary>
        private readonly List<string> _voltageFilterLevels = new List<string>
        {
            "240;J206000C0R1T00B;5",
            "439;J176000C0R1T00B;9",
            "493;J146000C0R1T00B;7",
            "540;J401000E0R1T00B;2",
            "585;J756000D0R1T00B;7",
            "625;J616000D0R1T00B;3",
            "625;J616000E0R1T00B;8",
            "712;J736000J0R1T00B;2",
            "750;J826000C0R2T00B;4",
            "760;J806000J0R1T00B;8",
            "781;J646000C0R3T00B;1",
            "800;J766000J0R4T00B;2",
            "1500;J795900E0;9"
        };

        /// <summary>
        /// Only Inverter, Batteries, PowerOptimizer and ElectricVehicles have keys, so indexing
        /// with any other ProductType throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<ProductType, List<string>> _voltageFilterLevelsPerProductType = new Dictionary<ProductType, List<string>>()
        {
            { ProductType.Inverter,
                new List<string>()
                {
                    "240;J206000C0R1T00B;5",
                    "439;J176000C0R1T00B;9",
                    "493;J146000C0R1T00B;7",
                    "540;J401000E0R1T00B;2"
                }
            },
            { ProductType.Batteries,
                new List<string>()
                {
                    "1500;J795900E0;9",
                    "1500;J616000I0;3"
                }
            },
            { ProductType.PowerOptimizer,
                new List<string>()
                {
                    "1500;J641600C0;6",
                    "600;J641600D0;2",
                    "800;J641600E0;5",
                    "1000;J641600F0;7"
                }
            },
            { ProductType.ElectricVehicles,
                new List<string>()
                {
                    "230;J303300C0;5",
                    "400;J303300D0;2",
                    "500;J303300E0;8",
                    "800;J303300F0;3",
                    "920;J303300G0;6",
                    "1000;J303300H0;4"
                }
            }
        };

        private readonly List<DbEntryMinimalWithFavorite> _selectedCompanies = new List<DbEntryMinimalWithFavorite>();
        private readonly Dictionary<string, DbEntryMinimalWithFavorite> _companiesByName = new Dictionary<string, DbEntryMinimalWithFavorite>();
        private readonly Dictionary<Guid, (int, int)> _productCountsPerCompany = new Dictionary<Guid, (int, int)>();
        private bool _isFirstProductsUpdate = true;

        private ProductType _productType;
        private Dictionary<Enum, string> _productTypes;
        private List<DbEntryMinimalWithFavorite> _Companies;
        private List<DbEntryMinimalWithFavorite> _autoCompleteCompanies;
        private DbEntryMinimalWithFavorite _selectedCompany;
        private bool _fastSelectionOnlyFromFavorites;
        private readonly DbProductListAccessMode _accessMode;

        #endregion Class members

        /// <summary>
        /// Construction order matters: the access mode must be read before the selection-mode
        /// checks, and the companies must be loaded before a starting company is chosen from them.
        /// </summary>
        public DbProductListWindowViewModel() : base(PublicViewId.DbProductListWindow)
        {
            // In the designer the constructor stops here, so the readonly services, mapper and
            // snapshot dictionary stay null.
            if (IsInDesignMode)
            {
                return;
            }

            _productMapper = new ProductBaseWithAdditionalInfoMapper();

            _iniContentsOnLoading = new Dictionary<ProductType, string>();
            // Seeds every ProductType with a null snapshot so the lookup in
            // SendFavoritesChangedMessages never misses a key.
            foreach (ProductType productType in Enum.GetValues(typeof(ProductType)))
            {
                _iniContentsOnLoading.Add(productType, null);
            }

            _getDbEntriesService = new GetDbEntriesService();
            _createAndDeleteDbEntryService = new CreateAndDeleteDbEntryService(Controller.Database.Controller);
            _openDbEntryViewService = new OpenDbEntryViewService();

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbProductListView;

            // Removed again in OnWindowClosed.
            Controller.Database.Status.OnlineDatabaseAvailableChanged += DatabaseStatus;
            Window.Closed += OnWindowClosed;

            _accessMode = Model.AccessMode;

            if (Model.ModuleAreas != null)
            {
                ModuleAreas = Model.ModuleAreas;
            }

            // Going through the property runs the full ProductType setter here: it reloads
            // companies and products and filters them.
            ProductType = Model.SelectedProductType;
            ProductTypes = EnumExtensions.GetEnumDictionaryForDisplay(typeof(ProductType));

            if (IsInSingleSelectionMode)
            {
                // Outside single-selection mode this flag keeps its default false.
                _fastSelectionOnlyFromFavorites = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType].FastSelectionOnlyFromFavorites;
            }

            // These are plain field assignments, so no property-changed notification is raised;
            // GetAllCompanies runs again below, after this reset.
            _Companies = new List<DbEntryMinimalWithFavorite>();
            _autoCompleteCompanies = new List<DbEntryMinimalWithFavorite>();

            _userIds = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids;
            // The explicit cast requires the runtime object to be a List<DbUserIdEntry>; otherwise
            // it throws InvalidCastException.
            _users = (List<DbUserIdEntry>)ProgramManagement.ProgramManagement.Ini.Db.Users;

            GetAllCompanies();

            if (Model.SelectedProduct != null && Model.SelectedProduct.Company != null)
            {
                SelectedCompany = Companies.FirstOrDefault(IsSelectedProductCompany);
            }
            else
            {
                // The catch covers the whole assignment, including the SelectedCompany setter's
                // own fallback lookup when IsPreferredCompany matches nothing; in that case the
                // first company, or null for an empty list, is used instead.
                try
                {
                    SelectedCompany = Companies.FirstOrDefault(IsPreferredCompany);
                }
                catch (Exception)
                {
                    SelectedCompany = Companies.FirstOrDefault();
                }
            }

            // In multi-selection mode every company is selected and the id is switched to the
            // all-selected sentinel, which triggers a product reload in the SelectedCompanyId
            // setter.
            if (IsInMultiSelection)
            {
                SelectAllCompanies();
                UpdateCompanySelection(null);
                SelectedCompanyId = AllSelectedCompaniesGuid;
            }

            InitColumnSelectionList();
            UpdateCompanies();

            // Unlike the ProductType setter, which checks favorites alone, this also enables the
            // checkbox when fast selection is restricted to favorites.
            IsFavoriteCheckboxEnabled = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType].Any() || _fastSelectionOnlyFromFavorites;
        }

        /// <summary>
        /// Has no backing field and raises no change notification; it reads and writes the ini
        /// value directly, and the setter truncates, e.g. 250.7 is stored as 250.
        /// </summary>
        public GridLength VerticalSplitterPosition
        {
            get
            {
                return new GridLength(ProgramManagement.ProgramManagement.Ini.GuiProperties.DbProductListView.VerticalSliderPosition);
            }
            set
            {
                ProgramManagement.ProgramManagement.Ini.GuiProperties.DbProductListView.VerticalSliderPosition = (int)value.Value;
            }
        }

        private void OnWindowClosed(object sender, EventArgs e)
        {
            // Messages are sent before the status handler is detached.
            SendFavoritesChangedMessages();
            Controller.Database.Status.OnlineDatabaseAvailableChanged -= DatabaseStatus;
        }

        /// <summary>
        /// Compares JSON text, so any change in the serialized form, including a different order of
        /// the same favorites, counts as a change and sends one message for that product type.
        /// </summary>
        private void SendFavoritesChangedMessages()
        {
            foreach (ProductType productType in Enum.GetValues(typeof(ProductType)))
            {
                string favoritesOnLoading = _iniContentsOnLoading[productType];
                if (favoritesOnLoading != null)
                {
                    string favorites = JsonConvert.SerializeObject(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[productType]);
                    if (favorites != favoritesOnLoading)
                    {
                        MessengerInstance.Send(new DbFavoritesChangedMessage<ProductType>(productType));
                    }
                }
            }
        }

        #region Buttons

        /// <summary>
        /// Each command getter builds a new RelayCommand on every read; SaveFavoritesToIniCommand
        /// and UpdateFavoriteCommand both call UpdateIsFavorite with a bool parameter.
        /// </summary>
        public ICommand CreateProductInEditWindowCommand
        {
            get
            {
                return new RelayCommand(CreateNewProduct);
            }
        }

        public ICommand OpenProductInEditWindowCommand
        {
            get
            {
                return new RelayCommand(EditSelectedProduct);
            }
        }

        public ICommand CopyProductInEditWindowCommand
        {
            get
            {
                return new RelayCommand(CopySelectedProduct);
            }
        }

        public ICommand DeleteProductCommand
        {
            get
            {
                return new RelayCommand(DeleteSelectedProduct);
            }
        }

        public ICommand UpdateColumnsCommand
        {
            get
            {
                return new RelayCommand(UpdateColumnSettings);
            }
        }

        public ICommand SaveFavoritesToIniCommand
        {
            get
            {
                return new RelayCommand<bool>(UpdateIsFavorite);
            }
        }

        public ICommand UpdateFavoriteCommand
        {
            get
            {
                return new RelayCommand<bool>(UpdateIsFavorite);
            }
        }

        public ICommand UpdateSelectionCommand
        {
            get
            {
                return new RelayCommand(TransferLastSelectedProduct);
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return new RelayCommand(Commit);
            }
        }

        public ICommand ShowHelpCommand
        {
            get
            {
                return new RelayCommand(ShowHelpDatabaseComponents);
            }
        }

        public ICommand SelectAllCommand
        {
            get
            {
                return new RelayCommand(SelectAllProducts);
            }
        }

        public ICommand DeselectAllCommand
        {
            get
            {
                return new RelayCommand(DeselectAllProducts);
            }
        }

        public ICommand ImportPanWindowCommand
        {
            get
            {
                return new RelayCommand(OpenPanFile);
            }
        }

        public ICommand ImportOndWindowCommand
        {
            get
            {
                return new RelayCommand(OpenOndFile);
            }
        }

        #endregion Buttons

        #region Ini parameter.

        /// <summary>
        /// Last fallback for the SelectedCompany setter: it yields CompanyExample when
        /// RestrictToZalbeRa compares equal to false, and CompanyZalbeRa in every other case.
        /// </summary>
        private Guid _zalbeRaId
        {
            get
            {
                if (Model.RestrictToZalbeRa == false)
                {
                    return DefaultGuids.CompanyExample;
                }

                return DefaultGuids.CompanyZalbeRa;
            }
        }

        #endregion Readonly members.

        #region VM properties.

        private List<CompanyTreeViewCategory> _companyTreeViewItems;

        public List<CompanyTreeViewCategory> CompanyTreeViewItems
        {
            get
            {
                return _companyTreeViewItems;
            }
            set
            {
                Set(() => CompanyTreeViewItems, ref _companyTreeViewItems, value);
            }
        }

        public DbProductListAccessMode AccessMode
        {
            get
            {
                return _accessMode;
            }
        }

        public bool IsInSelectionMode
        {
            get
            {
                // True for every mode except Normal, so it covers both the single- and
                // multi-selection modes.
                return AccessMode != DbProductListAccessMode.Normal;
            }
        }

        public bool IsInSingleSelectionMode
        {
            get
            {
                return (AccessMode == DbProductListAccessMode.SelectSingleProduct || AccessMode == DbProductListAccessMode.SelectSingleProductOnlyFromDatabase);
            }
        }

        public bool IsInMultiSelection
        {
            get
            {
                return (AccessMode == DbProductListAccessMode.InverterSelectionMultipleProducts || AccessMode == DbProductListAccessMode.BatterySelectionMultipleProducts || AccessMode == DbProductListAccessMode.PowerOptimizerSelectionMultipleProducts);
            }
        }

        public bool IsAllowedToSelectFromProjectEntries
        {
            get
            {
                // True for every mode but SelectSingleProductOnlyFromDatabase, including Normal.
                return AccessMode != DbProductListAccessMode.SelectSingleProductOnlyFromDatabase;
            }
        }

        public ProductType ProductType
        {
            get
            {
                return _productType;
            }
            set
            {
                // The code after Set runs even when the value is unchanged, so assigning the
                // current product type still reloads companies and products.
                Set(() => ProductType, ref _productType, value);

                // The favorites-only filter is switched off when the new product type has no
                // favorites.
                if (ShowOnlyFavoriteCompanies && !ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[_productType].Any())
                {
                    ShowOnlyFavoriteCompanies = false;
                }

                GetAllCompanies();

                GetAllProducts();

                // SelectedCompany is null when no company in the reloaded list has the current id,
                // which includes the sentinel ids.
                if (SelectedCompany == null)
                {
                    if(SelectedCompanyId == AllCompaniesGuid)
                    {
                        // Reassigning the all-companies id changes nothing by the setter's own
                        // test, so products are not reloaded, but the setter still re-filters and
                        // selects the first product.
                        SelectedCompanyId = AllCompaniesGuid;
                    } else
                    {
                        SelectedCompany = Companies.FirstOrDefault(isFirstInArray);
                    }
                }

                UpdateFilteredProducts();

                // Uses favorites only; the constructor also considers the fast-selection flag.
                IsFavoriteCheckboxEnabled = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType].Any();
            }
        }

        public Dictionary<Enum, string> ProductTypes
        {
            get
            {
                return _productTypes;
            }
            set
            {
                Set(() => ProductTypes, ref _productTypes, value);
            }
        }

        public List<DbEntryMinimalWithFavorite> Companies
        {
            get
            {
                return _Companies;
            }
            set
            {
                Set(() => Companies, ref _Companies, value);
            }
        }

        /// <summary>
        /// The getter derives the company from SelectedCompanyId, not from _selectedCompany, so it
        /// returns null whenever no entry in Companies has the current id.
        /// </summary>
        public DbEntryMinimalWithFavorite SelectedCompany
        {
            get
            {
                return Companies.FirstOrDefault(w => (w.Id == SelectedCompanyId));
            }
            set
            {
                // A null value is replaced by a fallback: first the company whose name matches the
                // model's selected product, then the company whose id is _zalbeRaId. This path
                // requires Model.SelectedProduct and its Company to be non-null.
                if (value == null)
                {
                    if (Companies.Count == 0)
                    {
                        CompanyFilterText = "";
                    }

                    value = Companies.FirstOrDefault(w => w.Name == Model.SelectedProduct.Company.Name);
                    if (value == null)
                    {
                        CompanyFilterText = "";
                        value = Companies.FirstOrDefault(w => (w.Id == _zalbeRaId));
                    }
                }

                Set(() => SelectedCompany, ref _selectedCompany, value);
                // An unresolved value leaves Guid.Empty as the id, so the getter then returns
                // null.
                SelectedCompanyId = value?.Id ?? Guid.Empty;
            }
        }

        private Guid _selectedCompanyId;

        public Guid SelectedCompanyId
        {
            get
            {
                return _selectedCompanyId;
            }
            set
            {
                // True only when moving into or out of AllCompaniesGuid. Examples: company A to
                // AllCompaniesGuid gives true; AllCompaniesGuid to A gives true; company A to
                // company B gives false, so products are re-filtered but not reloaded.
                bool selectedCompanyHasChanged = (value == AllCompaniesGuid && _selectedCompanyId != AllCompaniesGuid) || (value != AllCompaniesGuid && _selectedCompanyId == AllCompaniesGuid);
                // Also counts a move to or from the all-selected-companies view, compared against
                // the stored all-selected-companies id.
                selectedCompanyHasChanged |= (value == AllSelectedCompaniesGuid && _selectedCompanyId != AllSelectedCompaniesGuid) || (value != AllSelectedCompaniesGuid && _selectedCompanyId == AllSelectedCompaniesGuid);
                Set(() => SelectedCompanyId, ref _selectedCompanyId, value);

                // The wait cursor covers the reload and filtering and is reset to the default at
                // the end of the setter.
                System.Windows.Forms.Cursor.Current = GardazoCursors.WaitCursor;

                if (selectedCompanyHasChanged)
                    GetAllProducts();

                UpdateFilteredProducts();

                // The first product of the filtered list becomes selected; a null or empty list
                // clears the selection.
                if (Products == null || Products.Count == 0)
                {
                    SelectedProduct = null;
                }
                else
                {
                    SelectedProduct = Products.FirstOrDefault();
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion VM properties.
    }
}

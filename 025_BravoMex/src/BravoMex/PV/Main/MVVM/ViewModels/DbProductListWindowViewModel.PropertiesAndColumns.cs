/*
 * Holds the bindable state for a product database list window and builds its set of columns.
 * Setting a filter text or flag recomputes Products or Companies. Assigning Products then rebuilds
 * the grid's row view models and the select-all button state. Selection flows both ways:
 * SelectedProduct pushes a fresh row view model to the grid, and a SelectedProductViewModel set by
 * the grid is mapped back to SelectedProduct, with a flag stopping the round trip.
 * InitColumnSelectionList adds fixed columns, then reflected [Display] properties of the base and
 * type-specific view models, and assigning ColumnSelectionList derives the visible Columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;
using static BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
        /// <summary>
        /// Rebuilt from ConvertToViewModels each time Products is assigned, so it always follows
        /// the current filtered list.
        /// </summary>
        public object ProductViewModels
        {
            get => _productViewModels;
            set => Set(ref _productViewModels, value);
        }

        public List<ProductBaseWithAdditionalInfo> Products
        {
            get => _products;
            set
            {
                Set(ref _products, value);
                // Every assignment, null included, rebuilds the row view models. Select-all and
                // deselect-all are enabled only for a non-null list with at least one item, so an
                // empty filter result disables both.
                ProductViewModels = ConvertToViewModels(value);
                IsToolBarButtonSelectAllEnabled = value != null && value.Count > 0;
                IsToolBarButtonDeselectAllEnabled = value != null && value.Count > 0;
            }
        }

        public ProductBaseWithAdditionalInfo SelectedProduct
        {
            get => _selectedProduct;
            set
            {
                Set(ref _selectedProduct, value);
                // Id and Version are copied only for a non-null product, so clearing the selection
                // leaves the previous values in SelectedProductIdAndVersion.
                if (_selectedProduct != null)
                {
                    SelectedProductId = _selectedProduct.Id;
                    SelectedProductVersion = _selectedProduct.Version;
                    // SelectedProductIdAndVersion is computed and has no setter, so its change has
                    // to be announced here.
                    RaisePropertyChanged(nameof(SelectedProductIdAndVersion));
                }

                RefreshProductAndCompanyName();
                // The flag is false while the grid itself is setting SelectedProductViewModel.
                // Skipping the push then keeps the two setters from calling each other and leaves
                // the grid's own object in place.
                if (_passSelectedProductToGrid)
                {
                    this.SelectedProductViewModel = RefreshProductViewModel();
                }
            }
        }

        /// <summary>
        ///     Bound via two way binding to grid properties.
        ///     If it's set, the SelectedProduct is updated from it.
        /// </summary>
        public object SelectedProductViewModel
        {
            get => _selectedProductViewModel;
            set
            {
                // Cleared before mapping so that the SelectedProduct setter called below does not
                // build a new row view model and assign it back into this property. It is restored
                // afterwards.
                _passSelectedProductToGrid = false;
                Set(ref  _selectedProductViewModel, value);
                if (value != null)
                {
                    // A null from the grid leaves SelectedProduct unchanged rather than clearing
                    // it.
                    SelectedProduct = ProductMapper.GetModel(value);
                }

                _passSelectedProductToGrid = true;
            }
        }

        public string SelectedProductAndCompanyName
        {
            get => _selectedProductAndCompanyName;
            set => Set(ref _selectedProductAndCompanyName, value);
        }

        /// <summary>
        /// For version 3 this reads "Id: ", the Guid, a space and a line break, then "Version: 3".
        /// </summary>
        public string SelectedProductIdAndVersion =>  $"Id: {SelectedProductId} {Environment.NewLine}Version: {SelectedProductVersion}";

        public Guid SelectedProductId
        {
            get => _selectedProductId;
            set => Set(ref _selectedProductId, value);
        }

        public int SelectedProductVersion
        {
            get => _selectedProductVersion;
            set => Set(ref _selectedProductVersion, value);
        }

        public bool SelectedProductIsUserDefined
        {
            get => _selectedProductIsUserDefined;
            set => Set(ref _selectedProductIsUserDefined, value);
        }

        public ModuleAreaList ModuleAreas
        {
            get => _moduleAreas;
            private set => Set(ref _moduleAreas, value);
        }

        public List<ColumnDescriptor> Columns
        {
            get => _columns;
            set => Set(ref _columns, value);
        }

        public List<ColumnDescriptor> ColumnSelectionList
        {
            get => _columnSelectionList;
            set
            {
                Set(ref _columnSelectionList, value);
                // Columns is derived here as the Visible subset, in the same order. The value must
                // not be null because Where is called on it.
                Columns = _columnSelectionList.Where(c => c.Visible).ToList();
            }
        }

        public string CompanyFilterText
        {
            get => _companyFilterText;

            set
            {
                // The text is stored first because the company list is recomputed from it and the
                // favorites flag. HandleCompanyFilterChanged runs only after Companies has been
                // replaced.
                Set(ref _companyFilterText, value);
                Companies = GetModifiedCompanies(_companyFilterText, ShowOnlyFavoriteCompanies);
                HandleCompanyFilterChanged();
            }
        }

        public string ProductsFilterText
        {
            get => _productsFilterText;

            set
            {
                Set(ref _productsFilterText, value);
                // Going through the Products setter also refreshes the row view models and the
                // select-all buttons.
                Products = GetModifiedProducts(_productsFilterText);
            }
        }

        public bool ShowOnlyFavoriteCompanies        
        {
            get => _showOnlyFavoriteCompanies;
            set
            {
                Set(ref _showOnlyFavoriteCompanies, value);
                // Same recomputation as for CompanyFilterText, using the current filter text and
                // the newly stored flag.
                Companies = GetModifiedCompanies(_companyFilterText, ShowOnlyFavoriteCompanies);
                HandleCompanyFilterChanged();
            }
        }

        public bool ShowOnlyUserCreatedProducts
        {
            get => _showOnlyUserCreatedProducts;
            set
            {
                Set(ref _showOnlyUserCreatedProducts, value);
                // Products is recomputed with the unchanged filter text once the flag is stored.
                Products = GetModifiedProducts(_productsFilterText);
            }
        }
        public bool ShowNotAvailableProductsAsWell
        {
            get => _showNotAvailableProductsAsWell;
            set
            {
                Set(ref _showNotAvailableProductsAsWell, value);
                // The favorite checkbox state is updated before
                // AllSelectedCompanyIdEqualsSelectedCompanyId runs. ShowAllProductVersions below
                // calls only the latter.
                UpdateFavoriteCheckboxEnabled();
                AllSelectedCompanyIdEqualsSelectedCompanyId();
            }
        }
        public bool ShowAllProductVersions
        {
            get => _showAllProductVersions;
            set
            {
                Set(ref _showAllProductVersions, value);
                AllSelectedCompanyIdEqualsSelectedCompanyId();
            }
        }
        /// <summary>
        /// Depends only on AccessMode: Normal mode gets RS_Schliessen, and every other mode gets
        /// RS_Abbrechen.
        /// </summary>
        public string CancelButtonText => AccessMode == DbProductListAccessMode.Normal
            ? Resources.RS_Schliessen
            : Resources.RS_Abbrechen;

        public string OnlineStatusText
        {
            get => _onlineStatusText;
            set => Set(ref _onlineStatusText, value);
        }
        public bool IsNotOnline
        {
            get => _isNotOnline;
            set => Set(ref _isNotOnline, value);
        }
        public bool IsToolBarButtonNewVisible
        {
            get => _isToolBarButtonNewVisible;
            set => Set(ref _isToolBarButtonNewVisible, value);
        }
        public bool IsToolBarButtonInfoVisible
        {
            get => _isToolBarButtonInfoVisible;
            set => Set(ref _isToolBarButtonInfoVisible, value);
        }
        public bool IsToolBarButtonEditVisible
        {
            get => _isToolBarButtonEditVisible;
            set => Set(ref _isToolBarButtonEditVisible, value);
        }
        public bool IsToolBarButtonCopyVisible
        {
            get => _isToolBarButtonCopyVisible;
            set => Set(ref _isToolBarButtonCopyVisible, value);
        }
        public bool IsToolBarButtonDeleteVisible
        {
            get => _isToolBarButtonDeleteVisible;
            set => Set(ref _isToolBarButtonDeleteVisible, value);
        }

        public bool IsToolBarButtonSelectAllVisible
        {
            get => _isToolBarButtonSelectAllVisible;
            set => Set(ref _isToolBarButtonSelectAllVisible, value);
        }

        public bool IsToolBarButtonDeselectAllVisible
        {
            get => _isToolBarButtonDeselectAllVisible;
            set => Set(ref _isToolBarButtonDeselectAllVisible, value);
        }
        public bool IsToolBarButtonSelectAllEnabled
        {
            get => _isToolBarButtonSelectAllEnabled;
            set => Set(ref _isToolBarButtonSelectAllEnabled, value);
        }

        public bool IsToolBarButtonDeselectAllEnabled
        {
            get => _isToolBarButtonDeselectAllEnabled;
            set => Set(ref _isToolBarButtonDeselectAllEnabled, value);
        }

        public bool IsToolBarButtonImportPanVisible
        {
            get => _isToolBarButtonImportPanVisible;
            set => Set(ref _isToolBarButtonImportPanVisible, value);
        }

        public bool IsToolBarButtonImportOndVisible
        {
            get => _isToolBarButtonImportOndVisible;
            set => Set(ref _isToolBarButtonImportOndVisible, value);
        }

        public bool IsUpdatingTreeView
        {
            get => _isUpdatingTreeView;
            // Unlike the other properties it writes the field directly, so a change raises no
            // property-changed notification.
            set => _isUpdatingTreeView = value;
        }

        public bool IsFavoriteCheckboxEnabled
        {
            get => _isFavoriteCheckboxEnabled;
            set => Set(ref _isFavoriteCheckboxEnabled, value);
        }

        public string TreeViewSelectString
        {
            get => _treeViewSelectString;
            set => Set(ref _treeViewSelectString, value);
        }

        /// <summary>
        /// Sets only the Visible flags of the toolbar buttons, from the online state, the current
        /// selection and SelectedProductIsUserDefined. The Enabled flags for select-all and
        /// deselect-all come from the Products setter instead.
        /// </summary>
        private void UpdateToolBarButtonEnabled()
        {
            var isOnline = DatabaseStatusController.IsAccessingOnlineDatabase;
            var noProductIsSelected = SelectedProduct is null;
            // Evaluated only when a product is selected, so SelectedProduct is never dereferenced
            // while null.
            var isOnlyInProjectFile = !noProductIsSelected && SelectedProduct.IsInProjectFileOnly;
            IsToolBarButtonNewVisible = isOnline;
            // Because | binds tighter than &&, this reads as selected && ((offline || not
            // user-defined) | project-file-only). Example: a user-defined product while online
            // hides Info, but the same product that exists only in the project file shows it.
            IsToolBarButtonInfoVisible =! noProductIsSelected 
                                            && (!isOnline || !SelectedProductIsUserDefined) 
                                         | isOnlyInProjectFile;
            // Edit and Delete share one rule: online, a product selected, user-defined, and not
            // only in the project file.
            IsToolBarButtonEditVisible = isOnline && SelectedProductIsUserDefined && !isOnlyInProjectFile && !noProductIsSelected;
            IsToolBarButtonCopyVisible = isOnline && !noProductIsSelected;
            IsToolBarButtonDeleteVisible = isOnline && SelectedProductIsUserDefined && !isOnlyInProjectFile && !noProductIsSelected;
            // Select-all and deselect-all appear only in multi-selection, and each import button
            // appears only for its own product type.
            IsToolBarButtonSelectAllVisible = IsInMultiSelection;
            IsToolBarButtonDeselectAllVisible = IsInMultiSelection;
            IsToolBarButtonImportPanVisible = ProductType == ProductType.PvModules;
            IsToolBarButtonImportOndVisible = ProductType == ProductType.Inverter;

        }        
        /// <summary>
        /// Products must already be set, since it is searched without a null check. If nothing
        /// matches both Id and Version, SelectedProduct becomes null.
        /// </summary>
        public void TreeViewLoaded_SetProductFromModel()
        {
            if (Model.SelectedProduct != null)
            {
                SelectedProduct = Products.FirstOrDefault(p => p.Id == Model.SelectedProduct.Id
                                                            && p.Version == Model.SelectedProduct.Version);
            }
        }

        private void InitColumnSelectionList()
        {
            // The list comes from ProgramManagement.Ini.Db and is filled in place, so any defaults
            // added here stay in that settings object.
            var visibleColumnNames = ProgramManagement.ProgramManagement.Ini.Db.VisibleColumnsPerProductType[this.ProductType];
            if (visibleColumnNames.Count == 0)
            {
                // first start, add standard columns
                visibleColumnNames.Add("IsAvailable");
                // After this the list holds at least IsAvailable, so AddToColumnSelectionList
                // always filters by it when called from here.
                visibleColumnNames.AddRange(_defaultColumnsPerProductType[ProductType]);
            }

            var columnSelectionList = new List<ColumnDescriptor>();

            // alle Spalten, die standardmäßig als Auswahl angezeigt werden.

            if (AccessMode is DbProductListAccessMode.InverterSelectionMultipleProducts
             or DbProductListAccessMode.BatterySelectionMultipleProducts
             or DbProductListAccessMode.PowerOptimizerSelectionMultipleProducts)
            {
                // Multi-selection modes get a selection checkbox bound to IsSelected and an
                // availability image in front of all other columns.
                columnSelectionList.Add(new ColumnDescriptor
                {
                    HeaderText = Resources.RS_Auswahl,
                    DisplayMember = "IsSelected",
                    ColumnType = ColumnType.Checkbox,
                });

                columnSelectionList.Add(new ColumnDescriptor
                {
                    HeaderText = Resources.RS_Geeignet,
                    DisplayMember = "IsAvailable",
                    ColumnType = ColumnType.Image,
                });
            }

            // In single selection, only inverters, batteries and power optimizers get an
            // availability column, and it is bound to IsAvailableGroup.
            if (AccessMode == DbProductListAccessMode.SelectSingleProduct)
            {
                if (ProductType is ProductType.Inverter 
                                 or ProductType.Batteries 
                                 or ProductType.PowerOptimizer)
                {
                    columnSelectionList.Add(new ColumnDescriptor
                    {
                        HeaderText = Resources.RS_Geeignet,
                        DisplayMember = "IsAvailableGroup",
                        ColumnType = ColumnType.Image,
                    });
                }
            }

            columnSelectionList.Add(new ColumnDescriptor
            {
                HeaderText = Resources.RS_Favorit,
                DisplayMember = "IsFavorite",
                ColumnType = ColumnType.Favorite,
            });

            // The company column is added only when the list spans all companies or all selected
            // companies.
            if (SelectedCompanyId.Equals(AllCompaniesGuid) || SelectedCompanyId.Equals(AllSelectedCompaniesGuid) )
            {
                columnSelectionList.Add(new ColumnDescriptor
                {
                    HeaderText = Resources.RS_Unternehmen,
                    DisplayMember = "CompanyName",
                });
            }

            // Fixed columns come before the reflected ones. AddToColumnSelectionList skips any
            // property whose display name matches an existing header, so these take precedence.
            columnSelectionList.Add(new ColumnDescriptor
            {
                HeaderText = Resources.RS_Name,
                DisplayMember = "Name",
            });
            columnSelectionList.Add(new ColumnDescriptor
            {
                HeaderText = Resources.RS_Version,
                DisplayMember = "Version",
            });

            // Reflected before the specialized type, so on a header clash the base property wins
            // over the specialized one.
            var productProperties = typeof(ProductBaseViewModel<ProductsBase>).GetProperties();
            AddToColumnSelectionList(productProperties, columnSelectionList, visibleColumnNames);

            // Eta and TotalNoOfTrackers are added for their product type whatever the saved
            // visible names say. They use width NaN, like visible reflected columns, and sit
            // between the base and the specialized properties.
            if (ProductType == ProductType.PvModules)
            {
                columnSelectionList.Add(new ColumnDescriptor
                {
                    HeaderText = Resources.RS_WirkungsgradInProzent,
                    DisplayMember = "Eta",
                    Width = double.NaN,
                    ColumnType = ColumnType.Normal,
                });
            }

            if (ProductType == ProductType.Inverter)
            {
                columnSelectionList.Add(new ColumnDescriptor
                {
                    HeaderText = Resources.RS_AnzahlMPPTracker,
                    DisplayMember = "TotalNoOfTrackers",
                    Width = double.NaN,
                    ColumnType = ColumnType.Normal,
                });
            }

            // The type returned for ProductType supplies the specialized properties that are
            // reflected next.
            var specializedProductType = GetViewModelType(ProductType);

            var properties = specializedProductType.GetProperties();
            // Specialized properties are bound through the row's ImplementedProduct, e.g. Pmax
            // binds to "ImplementedProduct.Pmax", while base properties bind by bare name.
            AddToColumnSelectionList(properties, columnSelectionList, visibleColumnNames, prefix:"ImplementedProduct");

            // Assigning through the setter derives Columns from the finished list.
            ColumnSelectionList = columnSelectionList;
        }

        /// <summary>
        /// Adds one column per property whose DisplayAttribute is declared on that property itself,
        /// since inherit is false. Properties without the attribute never become columns.
        /// </summary>
        private void AddToColumnSelectionList(System.Reflection.PropertyInfo[] propertyDescriptions, List<ColumnDescriptor> columnSelectionList, List<string> visibleColumnNames, string prefix = "")
        {
            foreach (var propertyDescription in propertyDescriptions)
            {
                var displayAttribute = Attribute.GetCustomAttribute(propertyDescription, typeof(DisplayAttribute), false) as DisplayAttribute;
                string displayName = propertyDescription.Name;

                if (displayAttribute != null)
                {
                    displayName = displayAttribute.GetName();

                    // A header that is already present, or a property name in
                    // _excludedColumnPropertyNames, skips the property, so the first property with
                    // a given display name wins.
                    if (
                        !columnSelectionList.Any(c => c.HeaderText == displayName)
                        && !_excludedColumnPropertyNames.Any(s => s == propertyDescription.Name)
                    )
                    {
                        // Guid properties start hidden and stay hidden even if listed. Example:
                        // with visible names {IsAvailable, Name}, a Pmax property gets isVisible
                        // false and width 0.
                        bool isVisible = propertyDescription.PropertyType != typeof(Guid);

                        if (visibleColumnNames.Count > 0)
                        {
                            isVisible &= visibleColumnNames.Any(s => s == propertyDescription.Name);
                        }

                        string displayMember = string.IsNullOrEmpty(prefix)
                            ? propertyDescription.Name
                            : prefix + "." + propertyDescription.Name;
                    
                        // Hidden columns are still added, with width 0, so they remain available
                        // in the selection list.
                        columnSelectionList.Add(new ColumnDescriptor
                        {
                            HeaderText = displayName,
                            DisplayMember = displayMember,
                            Width = isVisible ? double.NaN : 0
                        });
                    }
                }
            }
        }
    }
}

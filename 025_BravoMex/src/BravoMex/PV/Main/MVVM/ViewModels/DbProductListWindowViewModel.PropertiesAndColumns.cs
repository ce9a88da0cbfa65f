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
        public object ProductViewModels
        {
            get => wUoKL0ykEBp;
            set => Set(ref wUoKL0ykEBp, value);
        }

        public List<ProductBaseWithAdditionalInfo> Products
        {
            get => e58zAOPpWH;
            set
            {
                Set(ref e58zAOPpWH, value);
                // Assigning the list also rebuilds the grid row view models, so changes made
                // inside the existing list instance do not reach the grid.
                ProductViewModels = ConvertToViewModels(value);
                // Select all and Deselect all are enabled only while the list has at least one
                // row; a null or empty list disables both.
                IsToolBarButtonSelectAllEnabled = value != null && value.Count > 0;
                IsToolBarButtonDeselectAllEnabled = value != null && value.Count > 0;
            }
        }

        public ProductBaseWithAdditionalInfo SelectedProduct
        {
            get => FUXKLLbVcQZ;
            set
            {
                Set(ref FUXKLLbVcQZ, value);
                // Id and version are only copied for a non-null product; clearing the selection
                // keeps the last id and version shown.
                if (FUXKLLbVcQZ != null)
                {
                    SelectedProductId = FUXKLLbVcQZ.Id;
                    SelectedProductVersion = FUXKLLbVcQZ.Version;
                    RaisePropertyChanged(nameof(SelectedProductIdAndVersion));
                }

                // This runs on every assignment, including null and the same value again, so
                // toolbar state is refreshed even when nothing changed.
                RefreshProductAndCompanyName();
                if (lGrKLqISvh7)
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
            get => CUXKL4VK3Vf;
            set
            {
                // The flag is cleared while the grid pushes a value, so the SelectedProduct setter
                // below does not write SelectedProductViewModel back and re-enter this setter. It
                // is set true again only at the end, so an exception from GetModel leaves it false
                // and stops later model-to-grid syncs.
                lGrKLqISvh7 = false;
                Set(ref  CUXKL4VK3Vf, value);
                if (value != null)
                {
                    // A null from the grid is ignored, so the previous SelectedProduct stays
                    // selected instead of being cleared.
                    SelectedProduct = kueztgGUtq.GetModel(value);
                }

                lGrKLqISvh7 = true;
            }
        }

        public string SelectedProductAndCompanyName
        {
            get => PFTz3CKk44;
            set => Set(ref PFTz3CKk44, value);
        }

        public string SelectedProductIdAndVersion =>  $"Id: {SelectedProductId} {Environment.NewLine}Version: {SelectedProductVersion}";

        public Guid SelectedProductId
        {
            get => w0kzrBZSYF;
            set => Set(ref w0kzrBZSYF, value);
        }

        public int SelectedProductVersion
        {
            get => hmkzzsvshL;
            set => Set(ref hmkzzsvshL, value);
        }

        public bool SelectedProductIsUserDefined
        {
            get => YncKLcqFGP7;
            set => Set(ref YncKLcqFGP7, value);
        }

        public ModuleAreaList ModuleAreas
        {
            get => hxmzFWSun9;
            private set => Set(ref hxmzFWSun9, value);
        }

        public List<ColumnDescriptor> Columns
        {
            get => jRUzER4K02;
            set => Set(ref jRUzER4K02, value);
        }

        public List<ColumnDescriptor> ColumnSelectionList
        {
            get => Uahz2lvvfu;
            set
            {
                Set(ref Uahz2lvvfu, value);
                // Columns always holds the visible subset of the selection list. Entries with
                // Visible false stay in ColumnSelectionList so the user can switch them on again.
                Columns = Uahz2lvvfu.Where(c => c.Visible).ToList();
            }
        }

        public string CompanyFilterText
        {
            get => bgIzjRFTGr;

            set
            {
                Set(ref bgIzjRFTGr, value);
                // Both the text filter and the favourite toggle rebuild Companies from the current
                // value of both, so each setter must run the same pair of calls in the same order.
                Companies = GetModifiedCompanies(bgIzjRFTGr, ShowOnlyFavoriteCompanies);
                HandleCompanyFilterChanged();
            }
        }

        public string ProductsFilterText
        {
            get => pT7zHtuxTT;

            set
            {
                Set(ref pT7zHtuxTT, value);
                Products = GetModifiedProducts(pT7zHtuxTT);
            }
        }

        public bool ShowOnlyFavoriteCompanies        
        {
            get => YBbzp9CSlH;
            set
            {
                Set(ref YBbzp9CSlH, value);
                Companies = GetModifiedCompanies(bgIzjRFTGr, ShowOnlyFavoriteCompanies);
                HandleCompanyFilterChanged();
            }
        }

        public bool ShowOnlyUserCreatedProducts
        {
            get => q45z9q80f8;
            set
            {
                Set(ref q45z9q80f8, value);
                Products = GetModifiedProducts(pT7zHtuxTT);
            }
        }
        public bool ShowNotAvailableProductsAsWell
        {
            get => l29zktugif;
            set
            {
                Set(ref l29zktugif, value);
                UpdateFavoriteCheckboxEnabled();
                AllSelectedCompanyIdEqualsSelectedCompanyId();
            }
        }
        public bool ShowAllProductVersions
        {
            get => yHPzULbnJH;
            set
            {
                Set(ref yHPzULbnJH, value);
                AllSelectedCompanyIdEqualsSelectedCompanyId();
            }
        }
        public string CancelButtonText => AccessMode == DbProductListAccessMode.Normal
            ? Resources.RS_Schliessen
            : Resources.RS_Abbrechen;

        public string OnlineStatusText
        {
            get => U4wKLochBTv;
            set => Set(ref U4wKLochBTv, value);
        }
        public bool IsNotOnline
        {
            get => i7eKLmLI20v;
            set => Set(ref i7eKLmLI20v, value);
        }
        public bool IsToolBarButtonNewVisible
        {
            get => TafKLO4RZMW;
            set => Set(ref TafKLO4RZMW, value);
        }
        public bool IsToolBarButtonInfoVisible
        {
            get => gGQKLN8pabk;
            set => Set(ref gGQKLN8pabk, value);
        }
        public bool IsToolBarButtonEditVisible
        {
            get => VDUKLJ4MLGZ;
            set => Set(ref VDUKLJ4MLGZ, value);
        }
        public bool IsToolBarButtonCopyVisible
        {
            get => MhCKL8iVatW;
            set => Set(ref MhCKL8iVatW, value);
        }
        public bool IsToolBarButtonDeleteVisible
        {
            get => N5TKLnaXEUx;
            set => Set(ref N5TKLnaXEUx, value);
        }

        public bool IsToolBarButtonSelectAllVisible
        {
            get => fs6KLdg4iMA;
            set => Set(ref fs6KLdg4iMA, value);
        }

        public bool IsToolBarButtonDeselectAllVisible
        {
            get => h81KLXt3xp9;
            set => Set(ref h81KLXt3xp9, value);
        }
        public bool IsToolBarButtonSelectAllEnabled
        {
            get => ANCKLSwx0pY;
            set => Set(ref ANCKLSwx0pY, value);
        }

        public bool IsToolBarButtonDeselectAllEnabled
        {
            get => OJUKLG9kJYx;
            set => Set(ref OJUKLG9kJYx, value);
        }

        public bool IsToolBarButtonImportPanVisible
        {
            get => J3DKLyqGnjv;
            set => Set(ref J3DKLyqGnjv, value);
        }

        public bool IsToolBarButtonImportOndVisible
        {
            get => NGMKLxl61IM;
            set => Set(ref NGMKLxl61IM, value);
        }

        public bool IsUpdatingTreeView
        {
            get => MYWKLb4M94E;
            set => MYWKLb4M94E = value;
        }

        public bool IsFavoriteCheckboxEnabled
        {
            get => tI2KLVsYVDa;
            set => Set(ref tI2KLVsYVDa, value);
        }

        public string TreeViewSelectString
        {
            get => TxRKLll3maq;
            set => Set(ref TxRKLll3maq, value);
        }

        private void UpdateToolBarButtonEnabled()
        {
            var isOnline = DatabaseStatusController.IsAccessingOnlineDatabase;
            var noProductIsSelected = SelectedProduct is null;
            var isOnlyInProjectFile = !noProductIsSelected && SelectedProduct.IsInProjectFileOnly;
            IsToolBarButtonNewVisible = isOnline;
            // Precedence matters: && binds tighter than the non-short-circuit |, so this is
            // (selected AND (offline OR not user-defined)) OR project-file-only. A product that
            // exists only in the project file always shows Info, even when it is user-defined and
            // the database is online.
            IsToolBarButtonInfoVisible =! noProductIsSelected 
                                            && (!isOnline || !SelectedProductIsUserDefined) 
                                         | isOnlyInProjectFile;
            // Edit and Delete share one rule: online, user-defined, selected, and not
            // project-file-only. Change them together or the toolbar offers delete on items it
            // refuses to edit.
            IsToolBarButtonEditVisible = isOnline && SelectedProductIsUserDefined && !isOnlyInProjectFile && !noProductIsSelected;
            IsToolBarButtonCopyVisible = isOnline && !noProductIsSelected;
            IsToolBarButtonDeleteVisible = isOnline && SelectedProductIsUserDefined && !isOnlyInProjectFile && !noProductIsSelected;
            IsToolBarButtonSelectAllVisible = IsInMultiSelection;
            IsToolBarButtonDeselectAllVisible = IsInMultiSelection;
            IsToolBarButtonImportPanVisible = ProductType == ProductType.PvModules;
            IsToolBarButtonImportOndVisible = ProductType == ProductType.Inverter;

        }        
        public void TreeViewLoaded_SetProductFromModel()
        {
            if (Model.SelectedProduct != null)
            {
                // Products must be filled before this runs, or this throws. If no entry matches
                // both ProductId and Version, SelectedProduct becomes null.
                SelectedProduct = Products.FirstOrDefault(p => p.Id == Model.SelectedProduct.Id
                                                            && p.Version == Model.SelectedProduct.Version);
            }
        }

        private void InitColumnSelectionList()
        {
            // The list comes from the ini settings and is changed in place, so the default columns
            // added below are written back to the shared per-type setting. This lookup throws if
            // the product type has no entry.
            var visibleColumnNames = ProgramManagement.ProgramManagement.Ini.Db.VisibleColumnsPerProductType[this.ProductType];
            // An empty list is taken to mean first start. It gets IsAvailable plus the type's
            // standard columns, so later reflected columns are filtered against a non-empty list.
            if (visibleColumnNames.Count == 0)
            {
                // first start, add standard columns
                visibleColumnNames.Add("IsAvailable");
                visibleColumnNames.AddRange(jHPzBN8Tkt[ProductType]);
            }

            var columnSelectionList = new List<ColumnDescriptor>();

            // alle Spalten, die standardmäßig als Auswahl angezeigt werden.

            if (AccessMode is DbProductListAccessMode.InverterSelectionMultipleProducts
             or DbProductListAccessMode.BatterySelectionMultipleProducts
             or DbProductListAccessMode.PowerOptimizerSelectionMultipleProducts)
            {
                // In multi-selection modes, the checkbox column comes first and its availability
                // column binds IsAvailable. Single selection uses IsAvailableGroup, and only for
                // the four product types listed below.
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

            // The company column only makes sense when rows from several companies are shown: all
            // companies, or all selected companies.
            if (SelectedCompanyId.Equals(AllCompaniesGuid) || SelectedCompanyId.Equals(AllSelectedCompaniesGuid) )
            {
                columnSelectionList.Add(new ColumnDescriptor
                {
                    HeaderText = Resources.RS_Unternehmen,
                    DisplayMember = "CompanyName",
                });
            }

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

            // Base product properties are added before the type-specific ones. Because duplicates
            // are skipped by header text, a base property wins over a specialized one with the
            // same display name.
            var productProperties = typeof(ProductBaseViewModel<ProductsBase>).GetProperties();
            AddToColumnSelectionList(productProperties, columnSelectionList, visibleColumnNames);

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

            var specializedProductType = GetViewModelType(ProductType);

            var properties = specializedProductType.GetProperties();
            // Specialized properties are bound through the row's ImplementedProduct, e.g. Pmax
            // binds to "ImplementedProduct.Pmax", while base properties bind by bare name.
            AddToColumnSelectionList(properties, columnSelectionList, visibleColumnNames, prefix:"ImplementedProduct");

            ColumnSelectionList = columnSelectionList;
        }

        private void AddToColumnSelectionList(System.Reflection.PropertyInfo[] propertyDescriptions, List<ColumnDescriptor> columnSelectionList, List<string> visibleColumnNames, string prefix = "")
        {
            foreach (var propertyDescription in propertyDescriptions)
            {
                // Only properties carrying DisplayAttribute become columns. Others are skipped
                // entirely, whatever their names in visibleColumnNames.
                var displayAttribute = Attribute.GetCustomAttribute(propertyDescription, typeof(DisplayAttribute), false) as DisplayAttribute;
                string displayName = propertyDescription.Name;

                if (displayAttribute != null)
                {
                    displayName = displayAttribute.GetName();

                    // A column is skipped if its header text is already in the list or its
                    // property name is in the excluded-name list. Header order therefore decides
                    // which of two same-named properties survives.
                    if (
                        !columnSelectionList.Any(c => c.HeaderText == displayName)
                        && !FZkziX0UuK.Any(s => s == propertyDescription.Name)
                    )
                    {
                        // Guid properties start hidden, and a non-empty visibleColumnNames can
                        // only hide further. A Guid never becomes visible even if it is listed.
                        bool isVisible = propertyDescription.PropertyType != typeof(Guid);

                        if (visibleColumnNames.Count > 0)
                        {
                            isVisible &= visibleColumnNames.Any(s => s == propertyDescription.Name);
                        }

                        string displayMember = string.IsNullOrEmpty(prefix)
                            ? propertyDescription.Name
                            : prefix + "." + propertyDescription.Name;
                    
                        // Hidden columns are still added, with width 0, while visible ones get
                        // NaN, which WPF treats as auto size. Each Visible flag is left at its
                        // default.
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

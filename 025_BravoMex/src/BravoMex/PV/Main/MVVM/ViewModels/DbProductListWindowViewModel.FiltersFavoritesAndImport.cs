using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuareTix.PV.Main.GUI;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
        #region private methods

        /// <summary>
        /// Opens the file dialog for .pan files.
        /// </summary>
        private void OpenPanFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { InitialDirectory = _importFileDialogDirectory, Filter = FileDialogFilter.PanFile, Multiselect = true, Title = Resources.RS_PanDateienAuswaehlen };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            
            string[] paths = openFileDialog.FileNames;

            ImportPanFilesModel importPanFilesModel = new ImportPanFilesModel(paths, UserEntries);
            IView importPanFilesDialog = MessengerInstance.SendAndGetResponse((GetViewFromViewProviderMessage)new GetViewFromViewProviderMessage<ImportPanFilesModel>(PublicViewId.ImportPanFilesWindow, importPanFilesModel, Window.Handle));
            importPanFilesDialog.ShowDialog();
            // Reloads after the import dialog closes so that imported products appear. It also
            // runs when nothing was imported.
            ReloadData();
        }


        /// <summary>
        /// Opens the file dialog for .ond files.
        /// </summary>
        private void OpenOndFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { InitialDirectory = _importFileDialogDirectory, Filter = FileDialogFilter.OndFile, Multiselect = true, Title = Resources.RS_OndDateienAuswaehlen };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            
            string[] paths = openFileDialog.FileNames;
            
            ImportOndFilesModel importOndFilesModel = new ImportOndFilesModel(paths, UserEntries);
            IView importOndFilesDialog = MessengerInstance.SendAndGetResponse((GetViewFromViewProviderMessage)new GetViewFromViewProviderMessage<ImportOndFilesModel>(PublicViewId.ImportOndFilesWindow, importOndFilesModel, Window.Handle));
            importOndFilesDialog.ShowDialog();
            ReloadData();
        }

        
        /// <summary>
        /// Loads all data and updates the selected product if the product type of the last selected product is equal to the product type of this object.
        /// </summary>
        /// <param name="message">A <see cref="ValueTuple{T1,T2}"/> with
        /// Item1 = <see cref="bool"/>, indicates, whether the <see cref="DbProductListWindow"/> should be loaded;
        /// Item2: the last selected product.
        /// </param>
        private void LoadWindowData((bool shouldLoadDbProductListWindow, ProductsBase selectedProduct) message)
        {
            if (message.shouldLoadDbProductListWindow)
            {
                UpdateIsFavorite(ShowOnlyFavoriteCompanies);
                
                // Setting SelectedCompanyId on a change is expected to trigger its own reload.
                // When the company is unchanged, data is reloaded explicitly instead. In both
                // paths ReloadData below runs again before the newest product is picked.
                if (!message.selectedProduct.CompanyId.Equals(SelectedCompanyId))
                {
                    SelectedCompanyId = message.selectedProduct.CompanyId;
                }
                else
                {
                    ReloadData();
                }

                ReloadData();

                // The product with the latest Date is chosen, and it is null if the list is empty.
                SelectedProduct = Products.OrderByDescending(x => x.Date).FirstOrDefault();
            }
        }
        
        
        /// <summary>
        /// Returns the filtered companies.
        /// </summary>
        /// <param name="modificationText">If not empty, it is used to to get the modified companies.</param>
        /// <param name="showOnlyFavoriteCompanies">The flag, that indicates, whether only the favorite companies should be shown.</param>
        /// <returns>The filtered companies.</returns>
        private List<DbEntryMinimalWithFavorite> GetModifiedCompanies(string modificationText, bool showOnlyFavoriteCompanies)
        {
            // Both '*' and ' ' split the search text into terms, and every term must match.
            // Consecutive separators give empty terms, and IndexOf of "" is 0, so an empty term
            // always matches.
            string[] filter = string.IsNullOrEmpty(modificationText) ? new string[] { } : modificationText.Split('*', ' ');
            

            return _unfilteredCompanies
                .Where(x => !showOnlyFavoriteCompanies || x.IsFavorite)
                .Where(x => string.IsNullOrEmpty(modificationText)
                            || filter.All(mt => -1 < x.Name.IndexOf(mt, StringComparison.InvariantCultureIgnoreCase))
                            || filter.All(mt => -1 < x.City.IndexOf(mt, StringComparison.InvariantCultureIgnoreCase))
                )
                .ToList();
        }


        /// <summary>
        /// Returns the filtered products.
        /// </summary>
        /// <param name="modificationText">If not empty, it is used to to get the modified products.</param>
        /// <returns>The filtered products.</returns>
        private List<ProductBaseWithAdditionalInfo> GetModifiedProducts(string modificationText)
        {
            // Every term has to be found in at least one of the fields, but different terms can
            // match different fields. "Only user-created products" keeps the user's own entries,
            // as the tariff and company lists' switches do.
            string[] filter = string.IsNullOrEmpty(modificationText) ? new string[] { } : modificationText.Split('*', ' ');


            List<ProductBaseWithAdditionalInfo> products = _unfilteredProducts
                .Where(x => !_showOnlyUserCreatedProducts || x.IsUserDefined())
                .Where(x => string.IsNullOrEmpty(modificationText)
                            || filter.All(mt => -1 < x.ProductName.IndexOf(mt, StringComparison.InvariantCultureIgnoreCase)
                                                || -1 < x.ChipName.IndexOf(mt, StringComparison.InvariantCultureIgnoreCase)
                                                || -1 < x.Version.ToString().IndexOf(mt, StringComparison.InvariantCultureIgnoreCase)
                                                || x.Id.ToString().Contains(mt)
                                                || BuildPropertyValueString(x, mt)
                            )
                ).ToList();

            // When none of the filtered products is marked selected, the first one becomes
            // SelectedProduct, or null when the list is empty. This setter runs as a side effect
            // of filtering.
            if (!products.Any(x => x.IsSelected))
            {
                SelectedProduct = products.FirstOrDefault();
            }

            return products;
        }


        /// <summary>
        /// Checks if one of the object's properties value contains the given search string.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="searchValue">The searched value.</param>
        /// <returns><c>True</c>, if one of the object's properties value contains the given search string.</returns>
        private bool BuildPropertyValueString(ProductBaseWithAdditionalInfo product, string searchValue)
        {
            // The properties come from the type for the current ProductType and are read from
            // ImplementedProduct cast to that same type. The cast throws if ImplementedProduct has
            // a different concrete type.
            Type productsType = GetModelType(ProductType);
            IList<PropertyInfo> objectProperties = new List<PropertyInfo>(productsType.GetProperties());

            foreach (PropertyInfo property in objectProperties)
            {
                object typedProduct = null;
                switch (ProductType)
                {
                    case ProductType.Batteries:
                        typedProduct = (ProductsBattery)product.ImplementedProduct;
                        break;
                    case ProductType.BatterySystemsGridConnected:
                        typedProduct = (ProductsBatterySystemOngrid)product.ImplementedProduct;
                        break;
                    case ProductType.BatteryInverterStandAlone:
                        typedProduct = (ProductsBatteryInverterOffgrid)product.ImplementedProduct;
                        break;
                    case ProductType.ElectricVehicles:
                        typedProduct = (ProductsCarAndStation)product.ImplementedProduct;
                        break;
                    case ProductType.Generators:
                        typedProduct = (ProductsGenerator)product.ImplementedProduct;
                        break;
                    case ProductType.Inverter:
                        typedProduct = (ProductsPVInverter)product.ImplementedProduct;
                        break;
                    case ProductType.PowerOptimizer:
                        typedProduct = (ProductsPowerOptimizer)product.ImplementedProduct;
                        break;
                    case ProductType.PvModules:
                        typedProduct = (ProductsPVModule)product.ImplementedProduct;
                        break;
                    default:
                        // An unlisted ProductType throws here on the first property, so a new
                        // product type needs both a case here and a matching GetProductsType.
                        throw new ArgumentOutOfRangeException();
                }

                object propertyValue = property.GetValue(typedProduct);
                if (propertyValue != null)
                {
                    string propertyString = propertyValue.ToString();
                    // The lower-casing uses the current culture, while the other search fields
                    // compare with InvariantCultureIgnoreCase.
                    if (propertyString
                            .ToLower()
                            .Contains(searchValue.ToLower()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Updates the last selected and visible column settings.
        /// </summary>
        private void UpdateColumnSettings()
        {
            // Only columns whose IsEnabled is true are persisted and shown. A column with null or
            // false IsEnabled is dropped from both.
            ProgramManagement.ProgramManagement.Ini.Db.VisibleColumnsPerProductType[ProductType] = _columnSelectionList.Where(x => x.IsEnabled == true).Select(x => x.Name).ToList();
            Columns = _columnSelectionList.Where(x => x.IsEnabled == true).ToList();
        }


        /// <summary>
        /// Returns a <see cref="DbEntryMinimalWithFavorite"/> from the given <see cref="DbEntryMinimal"/>.
        /// </summary>
        /// <param name="dbEntryMinimal">The <see cref="DbEntryMinimal"/>, that should be converted.</param>
        /// <returns>The converted <see cref="DbEntryMinimalWithFavorite"/>.</returns>
        private DbEntryMinimalWithFavorite GetDbEntryMinimalWithFavorite(DbEntryMinimal dbEntryMinimal)
        {
            // Copies the fields shared with DbEntryMinimal through JSON. Fields that exist only on
            // the favorite type keep their deserialized defaults.
            string dbEntryWithFavoriteJson = JsonConvert.SerializeObject(dbEntryMinimal);
            DbEntryMinimalWithFavorite dbEntryWithFavorite = JsonConvert.DeserializeObject<DbEntryMinimalWithFavorite>(dbEntryWithFavoriteJson);
            return dbEntryWithFavorite;
        }


        /// <summary>
        /// Returns a <see cref="ProductBaseWithAdditionalInfo"/> from the given <see cref="ProductsBase"/>.
        /// It converts the implemented <see cref="ProductsBase"/> to its concrete type.
        /// </summary>
        /// <typeparam name="TB"><see cref="ProductsBase"/></typeparam>
        /// <param name="dbModel">The <see cref="ProductsBase"/>, that should be converted.</param>
        /// <returns>The converted <see cref="ProductBaseWithAdditionalInfo"/>.</returns>
        private ProductBaseWithAdditionalInfo GetProductWithAdditionalInfo<TB>(ProductsBase dbModel) where TB : ProductsBase, new()
        {
            // The model is round-tripped through JSON twice, so the wrapper and ImplementedProduct
            // each get their own instance filled from the same property values. Only properties
            // that both types serialize under matching names are carried over.
            string dbModelJson = JsonConvert.SerializeObject(dbModel);

            ProductBaseWithAdditionalInfo productWithAdInfo = JsonConvert.DeserializeObject<ProductBaseWithAdditionalInfo>(dbModelJson);
            // TB decides which concrete type the JSON is read back into, so it has to match the
            // type of dbModel. Otherwise the concrete fields are lost or left at their defaults.
            productWithAdInfo.ImplementedProduct = JsonConvert.DeserializeObject<TB>(dbModelJson);
            
            if (dbModel is ProductsPVModule module)
            {
                // Eta is MPP power divided by module area, as a percentage rounded to 2 places;
                // the * 1000 implies Height and Width are in mm. Example: 10 A * 40 V = 400 W over
                // 1700 * 1000 = 1,700,000 gives 0.000235, then * 1000 * 100 gives 23.53.
                productWithAdInfo.Eta = Math.Round(module.MPP_Current * module.MPP_Voltage / (module.Height * module.Width) * 1000 * 100, 2);
            }

            if (dbModel is ProductsPVInverter inverter)
            {
                // The sum counts every MPPT slot, so a slot that is not used has to hold 0.
                productWithAdInfo.TotalNoOfTrackers = inverter.MPPT1_NrOf + inverter.MPPT2_NrOf + inverter.MPPT3_NrOf;
            }

            return productWithAdInfo;
        }


        /// <summary>
        /// Updates the favorite information.
        /// </summary>
        /// <param name="isChecked">The flag, that indicates, whether to show only the favorite companies.</param>
        private void UpdateIsFavorite(bool isChecked)
        {
            // Save the initial settings, in case the user does not wish to save the changes.
            if (IniContentsOnLoading[ProductType] == null)
            {
                IniContentsOnLoading[ProductType] = JsonConvert.SerializeObject(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType]);
            }
            
            // Company favorites are indexed by ProductType, while product favorites below use
            // ModelProductType. These can be different keys.
            ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType].Companies = _unfilteredCompanies.Where(x => x.IsFavorite).Select(x => x.Id).ToList();


            List<ProductBaseWithAdditionalInfo> products = null;
            try
            {
                // If reading the grid models fails, the company favorites are still written, but
                // product favorites stay unchanged.
                products = ProductMapper.GetModels(_productViewModels);
            }
            catch (Exception)
            {
                return;
            }


            // Update the favorite products, where the user marked the saved product favorites and unmarked the default ones.
            if (_showAllProductVersions)
            {
                List<ProductBaseWithAdditionalInfo> ondFilesToChange = new List<ProductBaseWithAdditionalInfo>();
                // The nested loop pairs every product with every other one, so it is quadratic.
                // Only products sharing an Id but differing in IsFavorite are collected. A pair is
                // found from both sides, so the same entry can be added more than once.
                foreach (ProductBaseWithAdditionalInfo product in products)
                {
                    foreach (ProductBaseWithAdditionalInfo productCopy in products)
                    {
                        if (product.IsFavorite != productCopy.IsFavorite)
                        {
                            if (product.Id.Equals(productCopy.Id))
                            {
                                ondFilesToChange.Add(productCopy);
                            }
                        }
                    }
                }

                foreach (ProductBaseWithAdditionalInfo ondFileToChange in ondFilesToChange)
                {
                    ondFileToChange.IsFavorite = isChecked;
                }
            }
            

            // Update the user modifications.
            List<Guid> ondFilesToSelect = products.Where(x => x.IsFavorite).Select(x => x.Id).ToList();

            foreach (Guid productToSelect in ondFilesToSelect)
            {
                // ContainsKey guards the Add, because Dictionary.Add throws on a duplicate key. A
                // product that is already a favorite keeps its original company. The product's own
                // company is stored: under "all companies" SelectedCompanyId is a marker id.
                if (!ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.ContainsKey(productToSelect))
                {
                    ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.Add(productToSelect, products.First(x => x.Id == productToSelect).CompanyId);
                }
            }

            List<Guid> ondFilesToDeselect = products.Where(x => !x.IsFavorite).Select(x => x.Id).ToList();

            foreach (Guid productToDeselect in ondFilesToDeselect)
            {
                if (ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.ContainsKey(productToDeselect))
                {
                    ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.Remove(productToDeselect);
                }
            }

            if (_showAllProductVersions)
            {
                ReloadData();
            }

            // Any() counts the entries of the favorites object itself, so the checkbox stays
            // enabled whenever that collection has entries.
            IsFavoriteCheckboxEnabled = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType].Any();
            if (!IsFavoriteCheckboxEnabled && ShowOnlyFavoriteCompanies)
            {
                ShowOnlyFavoriteCompanies = false;
            }
        }


        /// <summary>
        /// Transfers the selected products to the last selected products of the initial product type and selects the company.
        /// </summary>
        private void TransferLastSelectedProduct()
        {
            // Only Inverter, Battery and PowerOptimizer have last-selected lists. For other types,
            // only the company is selected.
            switch (ModelProductType)
            {
                case ProductType.Inverter:
                    TransferLastSelectedProducts(ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters);
                    break;
                case ProductType.Batteries:
                    TransferLastSelectedProducts(ProgramManagement.ProgramManagement.Ini.Verschaltung.Batterie.LastSelectedBatteries);
                    break;
                case ProductType.PowerOptimizer:
                    TransferLastSelectedProducts(ProgramManagement.ProgramManagement.Ini.Verschaltung.PowerOptimizer.LastSelectedPowerOptimizers);
                    break;
            }

            DbEntryMinimalWithFavorite lastSelectedCompany = ListedCompanies.FirstOrDefault(IsCurrentCompany);
            SelectedCompany = lastSelectedCompany;
        }


        /// <summary>
        /// Transfers the last selected product to the last used products queue.
        /// </summary>
        /// <param name="lastUsedProducts">The last selected products queue.</param>
        private void TransferLastSelectedProducts(List<LastSelectedProduct> lastUsedProducts)
        {
            List<ProductBaseWithAdditionalInfo> selectedProducts = ProductMapper.GetModels(_productViewModels);
            List<ProductBaseWithAdditionalInfo> selectedProductsToAdd = selectedProducts.Where(x => x.IsSelected).ToList();
            foreach (ProductBaseWithAdditionalInfo selectedProduct in selectedProductsToAdd)
            {
                // A product is identified by Id together with Version.
                if (lastUsedProducts.All(x => !(x.Id.Equals(selectedProduct.Id) && x.Version.Equals(selectedProduct.Version))))
                {
                    // Entries are appended, so the list keeps the order in which products were
                    // selected.
                    lastUsedProducts.Add(new LastSelectedProduct
                    {
                        Id = selectedProduct.Id, 
                        Version = selectedProduct.Version,
                        CompanyId = selectedProduct.CompanyId,
                        IsSuitable = selectedProduct.IsSuitable
                    });
                }
            }


            // Only products present in the current grid and not selected are removed. Entries for
            // products not in the grid are kept.
            List<ProductBaseWithAdditionalInfo> selectedProductsTodDelete = selectedProducts.Where(x => !x.IsSelected).ToList();
            foreach (ProductBaseWithAdditionalInfo selectedProduct in selectedProductsTodDelete)
            {
                if (lastUsedProducts.Any(x => x.Id.Equals(selectedProduct.Id) && x.Version.Equals(selectedProduct.Version)))
                {
                    LastSelectedProduct lastSelectedProduct = lastUsedProducts.FirstOrDefault(x => x.Id.Equals(selectedProduct.Id) && x.Version.Equals(selectedProduct.Version));
                    lastUsedProducts.Remove(lastSelectedProduct);
                }
            }
        }

        #endregion
    }
}

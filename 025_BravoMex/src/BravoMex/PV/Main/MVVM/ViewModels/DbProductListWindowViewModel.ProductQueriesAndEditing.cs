/*
 * Builds the product and company lists that the product list window shows, and runs the delete,
 * edit, create and copy actions on its selected product. GetProductBasesOfCompany queries the
 * database controller in one of three ways, chosen by SelectedCompanyId, and wraps each result
 * through GetProductWithAdditionalInfo. GetAdditionalProductBases and GetCompanies then add the
 * entries and companies known to the project service that the database lists lack. The edit,
 * create and copy actions map ProductType to a concrete product class and open a dialog through
 * mOpenDbEntryViewService, then hand the returned tuple to LoadWindowData. Delete removes the
 * entry, reloads the data and resets the selection.
 */
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BravoMex.Infrastructure.Resources;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel.Enums;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;
using static BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Shows a list of a ProductType.
    /// It handles Favorite / Not favorite
    /// </summary>
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
        //------------------
        #region Private Methods

        private List<ProductBaseWithAdditionalInfo> GetProductBasesOfCompany<THasAdditionalInfo>(DatabaseAccessFlags.IncludeFlags includeFlags, DatabaseAccessFlags.ExcludeFlags excludeFlags, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None)
            where THasAdditionalInfo : ProductsBase, new()
        {
            // Typed as ProductsBase so the THasAdditionalInfo lists from one or several controller
            // calls can be appended here; each item is wrapped only at the end.
            var lAllProductBasesOfCompany = new List<ProductsBase>();

            // Three cases are handled: the all-companies sentinel, the all-selected-companies
            // sentinel, and one real company. Only the two sentinel cases add LastDatabase to
            // includeFlags; a single company passes the caller's flags unchanged.
            if (SelectedCompanyId.Equals(AllCompaniesGuid))
            {
                // In this branch and the next, IsAllowedToSelectFromProjectEntries picks which
                // controller query runs, with the same filenames and flags either way.
                if (Model.RestrictToZalbeRa)
                {
                    // With the restriction on, the all-companies view lists only the products of
                    // CompanyZalbeRa; LastDatabase is always added to the include flags in this
                    // branch.
                    lAllProductBasesOfCompany.AddRange(
                        IsAllowedToSelectFromProjectEntries
                        ? Controller.Database.Controller.GetProductsOfCompany<THasAdditionalInfo>(BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa, mFilenames, null, includeFlags | DatabaseAccessFlags.IncludeFlags.LastDatabase, excludeFlags, orderFlags).ToList()
                        : Controller.Database.Controller.GetProductsOfCompanyInLatestVersion<THasAdditionalInfo>(BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa, mFilenames, null, includeFlags | DatabaseAccessFlags.IncludeFlags.LastDatabase, excludeFlags, orderFlags).ToList());
                }
                else
                {
                    int lTimeStart = Environment.TickCount;

                    // The result is sorted by Name after the query, on top of any orderFlags the
                    // controller applied. OrderBy is stable, so entries with equal names keep the
                    // controller's order.
                    lAllProductBasesOfCompany.AddRange(
                        IsAllowedToSelectFromProjectEntries
                        ? Controller.Database.Controller.GetDbEntriesInAllVersions<THasAdditionalInfo>(mFilenames, null, includeFlags | DatabaseAccessFlags.IncludeFlags.LastDatabase, excludeFlags, orderFlags).OrderBy(pProductBase => pProductBase.Name).ToList()
                        : Controller.Database.Controller.GetDbEntriesInLatestVersion<THasAdditionalInfo>(mFilenames, null, includeFlags | DatabaseAccessFlags.IncludeFlags.LastDatabase, excludeFlags, orderFlags).OrderBy(pProductBase => pProductBase.Name).ToList());
                    // The inverter choice without the ZalbeRa restriction lists no ZalbeRa products,
                    // as GetAllCompanies leaves the company out and the selection view its products.
                    if (AccessMode == DbProductListAccessMode.InverterSelectionMultipleProducts)
                        lAllProductBasesOfCompany.RemoveAll(pProductBase => pProductBase.CompanyId == BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa);
                }
            }
            else if (SelectedCompanyId.Equals(AllSelectedCompaniesGuid))
            {
                // Im database gegebenfalls nicht vorhandene Firmen oder gelöschte Produkte in der Projektdatei unterstützen.
                IEnumerable<DbEntryMinimalWithFavorite> lSelectedCompanies = Model.RestrictToZalbeRa ? mCompanies.Where(pCompany => pCompany.Id.Equals(BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa)) : mCompanies.Where(pCompany => pCompany.Id != BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa);

                // Each company is queried on its own, sorted by name, and appended in mCompanies
                // order. The list is therefore grouped by company rather than sorted globally:
                // companies P then Q, with products "Z", "B" and "A", give B, Z, A.
                foreach (DbEntryMinimalWithFavorite lSelectedCompany in lSelectedCompanies)
                {
                    List<THasAdditionalInfo> lAllProductBasesOfCurrentCompany =
                        IsAllowedToSelectFromProjectEntries
                            ? Controller.Database.Controller.GetProductsOfCompany<THasAdditionalInfo>(lSelectedCompany.Id, mFilenames, null, includeFlags | DatabaseAccessFlags.IncludeFlags.LastDatabase, excludeFlags, orderFlags)
                            : Controller.Database.Controller.GetProductsOfCompanyInLatestVersion<THasAdditionalInfo>(lSelectedCompany.Id, mFilenames, null, includeFlags | DatabaseAccessFlags.IncludeFlags.LastDatabase, excludeFlags, orderFlags);

                    lAllProductBasesOfCompany.AddRange(lAllProductBasesOfCurrentCompany.OrderBy(pProductBase => pProductBase.Name).ToList());
                }
            }
            else
            {
                // For one company there is no name sort here, so the order is whatever the
                // controller returns under orderFlags.
                lAllProductBasesOfCompany.AddRange(
                        IsAllowedToSelectFromProjectEntries
                        ? Controller.Database.Controller.GetProductsOfCompany<THasAdditionalInfo>(SelectedCompanyId, mFilenames, null, includeFlags, excludeFlags, orderFlags)
                        : Controller.Database.Controller.GetProductsOfCompanyInLatestVersion<THasAdditionalInfo>(SelectedCompanyId, mFilenames, null, includeFlags, excludeFlags, orderFlags));
            }

            // Each ProductsBase becomes a ProductBaseWithAdditionalInfo through the method-group
            // conversion to GetProductWithAdditionalInfo<THasAdditionalInfo>; an empty query gives
            // an empty list.
            return lAllProductBasesOfCompany.Select(GetProductWithAdditionalInfo<THasAdditionalInfo>).ToList();
        }

        /// <summary>
        /// Has two effects: it may append the selected product to the caller's
        /// pAllProductBasesOfCompany, and it returns a separate list of project entries. The caller
        /// sees both, so the argument must be the list that is displayed.
        /// </summary>
        private List<ProductBaseWithAdditionalInfo> GetAdditionalProductBases<THasAdditionalInfo>(List<ProductBaseWithAdditionalInfo> pAllProductBasesOfCompany)
            where THasAdditionalInfo : ProductsBase, new()
        {
            List<ProductBaseWithAdditionalInfo> additionalBases = new List<ProductBaseWithAdditionalInfo>();

            // The selected product must have a company whose id equals SelectedCompanyId. When a
            // sentinel entry is selected, that company id would have to equal the sentinel guid.
            bool lIsSelectedProductInSelectedCompany = Model.SelectedProduct != null && Model.SelectedProduct.Company != null && Model.SelectedProduct.Company.Id.Equals(SelectedCompanyId);

            // Both conditions must hold: the window is not online, and the selected product
            // belongs to the selected company.
            if (IsNotOnline & lIsSelectedProductInSelectedCompany)
            {
                // Matching is on the unique id (Id and version), so the selected product is added
                // only when no listed base wraps the same product; this keeps it from appearing
                // twice.
                var lNewProductExistsInProjectOnly = !pAllProductBasesOfCompany.Any(pProductBase => pProductBase.ImplementedDataBaseEntryId == Model.SelectedProduct.GetUniqueId());

                // PVP-608
                // Include the new selected product only in case it doesn't already exists
                if (lNewProductExistsInProjectOnly)
                {
                    // The product is wrapped the same way as the database results, so it has the
                    // same shape in the list.
                    var productBaseWithAdditionalInfo = GetProductWithAdditionalInfo<THasAdditionalInfo>(Model.SelectedProduct);
                    // This flag is what makes DeleteSelectedProduct return early for the entry and
                    // makes EditSelectedProduct open it read-only.
                    productBaseWithAdditionalInfo.IsInProjectFileOnly = true;

                    // The product goes into the caller's list, not into additionalBases. Because
                    // the filter below checks that list, the same product is not added a second
                    // time from the project service.
                    pAllProductBasesOfCompany.Add(productBaseWithAdditionalInfo);
                }
            }

            if (IsAllowedToSelectFromProjectEntries)
            {
                // Takes the project service's entries for SelectedCompanyId and keeps only those
                // whose unique id matches no ImplementedDataBaseEntryId already listed. The check
                // scans the whole list for each candidate.
                additionalBases.AddRange(mGetDbEntriesService.GetProductsForCompany<THasAdditionalInfo>(SelectedCompanyId)
                    .Where(x => pAllProductBasesOfCompany.All(b => b.ImplementedDataBaseEntryId != x.GetUniqueId()))
                    .Select(GetProductWithAdditionalInfo<THasAdditionalInfo>).Select(x =>
                    {
                        // IsUnused is set only when the wrapper already reports
                        // IsInProjectFileOnly and OrdinalBackup is 0. In every other case
                        // IsInProjectFileOnly is forced to true. For example, flag false gives
                        // IsUnused false and flag true; flag true with ordinal 0 gives IsUnused
                        // true; flag true with ordinal 3 gives IsUnused false. So every returned
                        // entry is project-only.
                        x.IsUnused = x.IsInProjectFileOnly && x.OrdinalBackup == 0;
                        if (!x.IsUnused) x.IsInProjectFileOnly = true;
                        return x;
                    }).ToList());
            }

            // Empty when IsAllowedToSelectFromProjectEntries is false. The selected product may
            // still have been appended to the argument list above.
            return additionalBases;
        }

        /// <summary>
        /// Returns only the extra companies: those the project service knows for this product type
        /// that are absent from allCompanies by unique id. The allCompanies entries themselves are
        /// not included, and the list is empty when project entries are not selectable.
        /// </summary>
        private List<DbEntryMinimalWithFavorite> GetCompanies<THasAdditionalInfo>(List<DbEntryMinimal> allCompanies)
            where THasAdditionalInfo : ProductsBase, new()
        {
            List<DbEntryMinimalWithFavorite> dbEntriesByCompany = new List<DbEntryMinimalWithFavorite>();

            if (IsAllowedToSelectFromProjectEntries)
            {
                // Companies are matched on GetUniqueId, not on Id alone, so an entry differing
                // only in the unique-id parts is still added.
                dbEntriesByCompany.AddRange(mGetDbEntriesService.GetCompaniesForProductType<THasAdditionalInfo>()
                    .Where(x => allCompanies.All(b => b.GetUniqueId() != x.GetUniqueId()))
                    // The ZalbeRa restriction holds for the project's companies too, as for the
                    // database query and the aggregate views.
                    .Where(x => !Model.RestrictToZalbeRa || x.Id == BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa)
                    .Select(GetDbEntryMinimalWithFavorite)
                    .Select(x => x)
                    .ToList());
            }
            // Each kept company is converted by GetDbEntryMinimalWithFavorite, so it gets the same
            // favorite wrapper as the other company entries.
            return dbEntriesByCompany;
        }

        /// <summary>
        /// Derives the label and the user-defined flag from the current SelectedProduct and
        /// SelectedCompany properties, then refreshes the toolbar. It must run again whenever
        /// either selection changes.
        /// </summary>
        private void RefreshProductAndCompanyName()
        {
            // Read once into a local, so both checks below and the label use the same product.
            ProductBaseWithAdditionalInfo lSelectedProduct = SelectedProduct;

            if (lSelectedProduct == null)
            {
                // With no product, the label is empty and the product counts as not user-defined.
                SelectedProductAndCompanyName = string.Empty;
                SelectedProductIsUserDefined = false;
            }
            else
            {
                DbEntryMinimalWithFavorite lSelectedCompany = SelectedCompany;

                if (lSelectedCompany == null)
                {
                    // No company is selected in the list, so the product's own company name is
                    // shown with the NON DB marker, for example "M1 (NON DB - C1)". When the
                    // product has no company the label is empty.
                    SelectedProductAndCompanyName = lSelectedProduct.Company == null ? string.Empty : $"{lSelectedProduct.Name} (NON DB - {lSelectedProduct.Company.Name})";
                }
                else
                {
                    // Uses the selected list company's name rather than the product's own company,
                    // for example "M1 (DB - C2)".
                    SelectedProductAndCompanyName = $"{lSelectedProduct.Name} (DB - {lSelectedCompany.Name})";
                }

                // Stored for bindings and for UpdateToolBarButtonEnabled, which runs afterwards in
                // every branch.
                SelectedProductIsUserDefined = lSelectedProduct.IsUserDefined();
            }

            // Called last, so the button state sees the label and the flag already updated.
            UpdateToolBarButtonEnabled();
        }

        /// <summary>
        /// Manufacturer entries and entries that exist only in the project file cannot be deleted;
        /// for them, as for a null selection, the method returns without any effect.
        /// </summary>
        private void DeleteSelectedProduct()
        {
            if (
                    mSelectedProduct == null ||
                    mSelectedProduct.IsManufacturerEntry() ||
                    mSelectedProduct.IsInProjectFileOnly
               )
            {
                return;
            }

            // Each ProductType maps to one concrete product class, and the product is cast to it
            // so that the matching generic Delete overload runs.
            switch (ProductType)
            {
                case ProductType.Batteries:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsBattery);
                    break;
                case ProductType.BatterySystemsGridConnected:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsBatterySystemOngrid);
                    break;
                case ProductType.BatteryInverterStandAlone:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsBatteryInverterOffgrid);
                    break;
                case ProductType.ElectricVehicles:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsCarAndStation);
                    break;
                case ProductType.Generators:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsGenerator);
                    break;
                case ProductType.Inverter:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsPVInverter);
                    break;
                case ProductType.PowerOptimizer:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsPowerOptimizer);
                    break;
                case ProductType.PvModules:
                    mCreateAndDeleteDbEntryService.Delete(mSelectedProduct.ImplementedProduct as ProductsPVModule);
                    break;
                default:
                    // A ProductType not listed here throws before anything is deleted or reloaded.
                    throw new ArgumentOutOfRangeException();
            }

            // Refresh List
            ReloadData();

            // After the reload, the selection moves to the first product, or to null when the list
            // is empty.
            SelectedProduct = Products.FirstOrDefault();
        }

        /// <summary>Opens Product details GUI to edit currently selected product.</summary>
        private void EditSelectedProduct()
        {
            // Without a selection no dialog opens and nothing is reloaded.
            if (mSelectedProduct == null)
            {
                return;
            }

            // Manufacturer entries and project-only entries open read-only; all others open for
            // editing. The manufacturer check is made on the implemented product here, while
            // DeleteSelectedProduct checks the wrapper.
            PageStatus lEditMode = mSelectedProduct.ImplementedProduct.IsManufacturerEntry() || mSelectedProduct.IsInProjectFileOnly ? PageStatus.ReadOnly : PageStatus.Edit;

            // Receives the dialog's (bool, ProductsBase) result, which LoadWindowData interprets.
            ValueTuple<bool, ProductsBase> lResult;
            // Uses the same ProductType-to-class mapping as delete, create and copy, so a new
            // product type must be added to all four switches.
            switch (ProductType)
            {
                case ProductType.Batteries:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsBattery, lEditMode, Window.Handle);
                    break;
                case ProductType.BatterySystemsGridConnected:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsBatterySystemOngrid, lEditMode, Window.Handle);
                    break;
                case ProductType.BatteryInverterStandAlone:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsBatteryInverterOffgrid, lEditMode, Window.Handle);
                    break;
                case ProductType.ElectricVehicles:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsCarAndStation, lEditMode, Window.Handle);
                    break;
                case ProductType.Generators:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsGenerator, lEditMode, Window.Handle);
                    break;
                case ProductType.Inverter:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsPVInverter, lEditMode, Window.Handle);
                    break;
                case ProductType.PowerOptimizer:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsPowerOptimizer, lEditMode, Window.Handle);
                    break;
                case ProductType.PvModules:
                    lResult = mOpenDbEntryViewService.OpenDbEntryView(mSelectedProduct.ImplementedProduct as ProductsPVModule, lEditMode, Window.Handle);
                    break;
                default:
                    // Throws before any dialog opens.
                    throw new ArgumentOutOfRangeException();
            }

            // The window data is refreshed from the dialog result after a read-only view as well
            // as after an edit.
            LoadWindowData(lResult);
        }

        /// <summary>Opens Product details GUI to create new product with user parameters.</summary>
        private void CreateNewProduct()
        {
            // Filled by exactly one switch case, otherwise the method throws, so LoadWindowData
            // always gets a value from the service.
            ValueTuple<bool, ProductsBase> valueTuple;
            // To create a user defined entry it is necessary that the selected company is also user defined
            Guid selectedCompanyId = mSelectedCompanyId;
            // A specific company id is passed as it is; only the two sentinel selections are
            // replaced.
            if (selectedCompanyId.Equals(AllCompaniesGuid) || selectedCompanyId.Equals(AllSelectedCompaniesGuid))
            {
                // All Companies was selected as active company. For a new project entry, a valid company id is needed.
                selectedCompanyId = GetUserDefinedCompanyId();
            }

            // The generic type argument alone tells the service which kind of product to create
            // for the company id.
            switch (ProductType)
            {
                case ProductType.Batteries:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsBattery>(selectedCompanyId, Window.Handle);
                    break;
                case ProductType.BatterySystemsGridConnected:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsBatterySystemOngrid>(selectedCompanyId, Window.Handle);
                    break;
                case ProductType.BatteryInverterStandAlone:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsBatteryInverterOffgrid>(selectedCompanyId, Window.Handle);
                    break;
                case ProductType.ElectricVehicles:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsCarAndStation>(selectedCompanyId, Window.Handle);
                    break;
                case ProductType.Generators:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsGenerator>(selectedCompanyId, Window.Handle);
                    break;
                case ProductType.Inverter:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsPVInverter>(selectedCompanyId, Window.Handle);
                    break;
                case ProductType.PowerOptimizer:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsPowerOptimizer>(selectedCompanyId, Window.Handle);
                    break;
                case ProductType.PvModules:
                    valueTuple = mOpenDbEntryViewService.CreateProduct<ProductsPVModule>(selectedCompanyId, Window.Handle);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // As after editing, the dialog's result tuple drives the reload of the window data.
            LoadWindowData(valueTuple);
        }

        /// <summary>Opens Product details GUI to edit a copy of currently selected product.</summary>
        private void CopySelectedProduct()
        {
            // Works from the SelectedProduct property rather than the mSelectedProduct field used
            // by edit and delete, and passes true as the Copy flag for every product type.
            ValueTuple<bool, ProductsBase> valueTuple;
            switch (ProductType)
            {
                case ProductType.Batteries:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsBattery, true, Window.Handle);
                    break;
                case ProductType.BatterySystemsGridConnected:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsBatterySystemOngrid, true, Window.Handle);
                    break;
                case ProductType.BatteryInverterStandAlone:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsBatteryInverterOffgrid, true, Window.Handle);
                    break;
                case ProductType.ElectricVehicles:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsCarAndStation, true, Window.Handle);
                    break;
                case ProductType.Generators:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsGenerator, true, Window.Handle);
                    break;
                case ProductType.Inverter:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsPVInverter, true, Window.Handle);
                    break;
                case ProductType.PowerOptimizer:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsPowerOptimizer, true, Window.Handle);
                    break;
                case ProductType.PvModules:
                    valueTuple = mOpenDbEntryViewService.Copy(SelectedProduct.ImplementedProduct as ProductsPVModule, true, Window.Handle);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The copy dialog's result is handled the same way as the results of creating and
            // editing.
            LoadWindowData(valueTuple);
        }

        #endregion
    }
}

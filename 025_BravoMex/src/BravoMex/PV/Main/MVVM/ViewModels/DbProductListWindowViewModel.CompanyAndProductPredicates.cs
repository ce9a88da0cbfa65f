/*
 * Supplies the predicates and per-item decorators for the product database list. The boolean tests
 * pick out a company or product by comparing its Id with a reference id: the preferred company,
 * the selected product or its company, a stored company id, or the selected product's Id and
 * Version. The Apply methods set display flags on a list item and return that same instance, so
 * each can serve as a projection step. Each product-type Apply method asks
 * DatabaseProductConstraintsController for a constraint string and treats an empty string as
 * suitable. It then reads the ini-backed last-selection and favorites lists to set the selection
 * and favorite flags.
 */
using System;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary> Provides the GUI for managing the Database (Products) </summary>
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
        #region Private functions
        /// <summary>
        /// The three preferred-company predicates have the same body; each calls GetZalbeRaId()
        /// again for every item tested.
        /// </summary>
        private bool IsPreferredCompany(DbEntryMinimalWithFavorite a)
        {
            return a.Id.Equals(GetZalbeRaId());
        }

        private bool IsPreferredCompanyInList(DbEntryMinimalWithFavorite a)
        {
            return a.Id.Equals(GetZalbeRaId());
        }

        private bool IsPreferredCompanyInFilter(DbEntryMinimalWithFavorite a)
        {
            return a.Id.Equals(GetZalbeRaId());
        }

        /// <summary>
        /// Reads Model.SelectedProduct, so a selected product must be set before filtering; the
        /// match is by Id only, so any Version of that product passes.
        /// </summary>
        private bool IsSelectedProduct(ProductBaseWithAdditionalInfo a)
        {
            return a.Id.Equals(Model.SelectedProduct.Id);
        }

        /// <summary>
        /// Needs both Model.SelectedProduct and its Company to be set.
        /// </summary>
        private bool IsSelectedProductCompany(DbEntryMinimal a)
        {
            return a.Id.Equals(Model.SelectedProduct.Company.Id);
        }

        /// <summary>
        /// Favorites for companies are looked up under ProductType, whereas the product favorite
        /// checks below mostly use ModelProductType.
        /// </summary>
        private DbEntryMinimalWithFavorite ApplyCompanyFavorite(DbEntryMinimalWithFavorite a)
        {
            //Check all the favorites to see if the company is also marked as favorite and then determine its IsFavorite property
            a.IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[this.ProductType].Companies.Contains(a.Id);

            return a;
        }

        private ProductBaseWithAdditionalInfo ApplyInverterInfo(ProductBaseWithAdditionalInfo a)
        {
            var constraintString = DatabaseProductConstraintsController.EnhancedInverterConstraints(a.ImplementedProduct as ProductsPVInverter, ModuleAreas, false);

            // An empty constraint string means no constraint failed: the item is suitable and the
            // tooltip shows RS_Geeignet. Any other text marks the item unsuitable and becomes the
            // tooltip itself.
            a.IsSuitable = constraintString.Equals(string.Empty);
            a.IsSuitableTooltip = constraintString.Equals(string.Empty) ? Resources.RS_Geeignet : constraintString;
            // An item is in the selection only when a last-selected entry matches both Id and
            // Version; the same Id with another Version yields false.
            a.IsInSelection = ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Any(y =>
            {
                if (y.Id.Equals(a.Id))
                    return y.Version.Equals(a.Version);
                return false;
            });
            // Favorite status depends on the Id alone, so every Version of a favorite product is
            // flagged.
            a.IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[this.ModelProductType].Products.Any(y => y.Key.Equals(a.Id));

            return a;
        }

        private ProductBaseWithAdditionalInfo ApplyBatteryInfo(ProductBaseWithAdditionalInfo a)
        {
            // Battery suitability depends on the voltage range held in Model.BatteryVoltageMin and
            // Model.BatteryVoltageMax.
            var constraintString = DatabaseProductConstraintsController.EnhancedBatteryConstraints(a.ImplementedProduct as ProductsBattery, Model.BatteryVoltageMin, Model.BatteryVoltageMax);

            a.IsSuitable = constraintString.Equals(string.Empty);
            a.IsSuitableTooltip = constraintString.Equals(string.Empty) ? Resources.RS_Geeignet : constraintString;
            a.IsInSelection = ProgramManagement.ProgramManagement.Ini.Verschaltung.Batterie.LastSelectedBatteries.Any(y =>
            {
                if(y.Id.Equals(a.Id))
                    return y.Version.Equals(a.Version);
                return false;
            });
            a.IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.Any(y => y.Key.Equals(a.Id));

            return a;
        }

        private ProductBaseWithAdditionalInfo ApplyPowerOptimizerInfo(ProductBaseWithAdditionalInfo a)
        {
            // Like the inverter check, the optimizer constraints are evaluated against
            // ModuleAreas.
            var constraintString = DatabaseProductConstraintsController.EnhancedPowerOptimizerConstraints(a.ImplementedProduct as ProductsPowerOptimizer, ModuleAreas);

            a.IsSuitable = constraintString.Equals(string.Empty);
            a.IsSuitableTooltip = constraintString.Equals(string.Empty) ? Resources.RS_Geeignet : constraintString;
            a.IsInSelection = ProgramManagement.ProgramManagement.Ini.Verschaltung.PowerOptimizer.LastSelectedPowerOptimizers.Any(y =>
            {
                if (y.Id.Equals(a.Id))
                    return y.Version.Equals(a.Version);
                return false;
            });
            a.IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.Any(y => y.Key.Equals(a.Id));

            return a;
        }

        private ProductBaseWithAdditionalInfo ApplyGeneratorInfo(ProductBaseWithAdditionalInfo a)
        {
            var constraintString = DatabaseProductConstraintsController.EnhancedBackupGeneratorConstraints(a.ImplementedProduct as ProductsGenerator);

            a.IsSuitable = constraintString.Equals(string.Empty);
            a.IsSuitableTooltip = constraintString.Equals(string.Empty) ? Resources.RS_Geeignet : constraintString;
            // Generators have no last-selection list here, so they are never shown as in the
            // selection.
            a.IsInSelection = false;
            a.IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.Any(y => y.Key.Equals(a.Id));

            return a;
        }

        private ProductBaseWithAdditionalInfo ApplyOffgridBatteryInverterInfo(ProductBaseWithAdditionalInfo a)
        {
            string constraintString = DatabaseProductConstraintsController.EnhancedBatteryInverterOffgridConstraints(a.ImplementedProduct as ProductsBatteryInverterOffgrid);

            a.IsSuitable = constraintString.Equals(string.Empty);
            a.IsSuitableTooltip = constraintString.Equals(string.Empty) ? Resources.RS_Geeignet : constraintString;
            // As with generators, offgrid battery inverters are never marked as in the selection.
            a.IsInSelection = false;
            // The favorites lookup here is keyed by ProductType, while the other product methods
            // use ModelProductType.
            a.IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType].Products.Any(y => y.Key.Equals(a.Id));

            return a;
        }

        /// <summary>
        /// Refreshes only IsFavorite; suitability, tooltip and selection flags keep their earlier
        /// values.
        /// </summary>
        private ProductBaseWithAdditionalInfo ApplyProductFavorite(ProductBaseWithAdditionalInfo a)
        {
            a.IsFavorite = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ModelProductType].Products.Any(y => y.Key.Equals(a.Id));

            return a;
        }

        /// <summary>
        /// Matches against _storedCompanyId, so the result changes whenever that field is
        /// reassigned.
        /// </summary>
        private bool IsStoredCompany(DbEntryMinimalWithFavorite a)
        {
            return a.Id.Equals(_storedCompanyId);
        }

        /// <summary>
        /// Unlike IsSelectedProduct, this requires both Id and Version to equal those of
        /// _selectedProduct.
        /// </summary>
        private bool IsCurrentProduct<T>(ProductBaseWithAdditionalInfoViewModel<T> a) where T : ProductsBase, new()
        {
            return a.Id == _selectedProduct.Id && a.Version == _selectedProduct.Version;
        }

        #endregion

    }
}

/*
 * Converts product models carrying selection extras to typed per-product view models and back.
 * GetViewModel(object) picks the generic overload from ProductType; that overload builds the typed
 * view model, JSON-copies it into the wrapper view model and copies the extra fields across from
 * the model. GetModel and GetModels go the other way by matching the runtime generic type, taking
 * the database entry from the typed view model and JSON-copying it into a model. Product types
 * outside the eight handled ones throw ArgumentOutOfRangeException. The class has no fields, so
 * calls do not depend on each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class ProductBaseWithAdditionalInfoMapper
    {
        /// <summary>
        /// Each element goes through the dispatching GetViewModel and is then cast with as. If an
        /// element's ProductType maps to an entry type other than TDbEntry, the cast yields null
        /// and that null is added. An empty input list gives an empty result.
        /// </summary>
        public List<ProductBaseWithAdditionalInfoViewModel<TDbEntry>> GetViewModels<TDbEntry>(List<ProductBaseWithAdditionalInfo> productBaseWithAdditionalInfo) where TDbEntry : ProductsBase, new()
        {
            var result = new List<ProductBaseWithAdditionalInfoViewModel<TDbEntry>>();
            foreach (var baseWithAdditionalInfo in productBaseWithAdditionalInfo)
            {
                var viewModel = GetViewModel(baseWithAdditionalInfo) as ProductBaseWithAdditionalInfoViewModel<TDbEntry>;
                result.Add(viewModel);
            }

            return result;
        }

        /// <summary>
        /// Returns object because each branch produces a differently closed generic view model. The
        /// caller casts the result to the matching ProductBaseWithAdditionalInfoViewModel&lt;T&gt;.
        /// </summary>
        public object GetViewModel(ProductBaseWithAdditionalInfo product)
        {
            switch (product.ProductType)
            {
                case ProductType.Batteries:
                    return GetViewModel<ProductBatteryViewModel<ProductsBattery>, ProductsBattery>(product);
                case ProductType.BatterySystemsGridConnected: 
                    return GetViewModel<ProductBatterySystemViewModel<ProductsBatterySystemOngrid>, ProductsBatterySystemOngrid>(product);
                case ProductType.BatteryInverterStandAlone:
                    return GetViewModel<ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>, ProductsBatteryInverterOffgrid>(product);
                case ProductType.ElectricVehicles:
                    return GetViewModel<ProductCarAndStationViewModel<ProductsCarAndStation>, ProductsCarAndStation>(product);
                case ProductType.Generators:
                    return GetViewModel<ProductGeneratorViewModel<ProductsGenerator>, ProductsGenerator>(product);
                case ProductType.Inverter:
                    return GetViewModel<ProductPvInverterViewModel<ProductsPVInverter>, ProductsPVInverter>(product);
                case ProductType.PowerOptimizer:
                    return GetViewModel<ProductPowerOptimizerViewModel<ProductsPowerOptimizer>, ProductsPowerOptimizer>(product);
                case ProductType.PvModules:
                    return GetViewModel<ProductPvModuleViewModel<ProductsPVModule>, ProductsPVModule>(product );

                default:
                    // Reached for any ProductType value not listed above.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public ProductBaseWithAdditionalInfoViewModel<TDbEntry> GetViewModel<TViewModel, TDbEntry>(ProductBaseWithAdditionalInfo productBaseWithAdditionalInfo)
            where TViewModel: ProductBaseViewModel<TDbEntry>, new()
            where TDbEntry: ProductsBase, new ()
        {
            // The as cast gives null when ImplementedProduct is not a TDbEntry. That null is
            // passed on to SetViewModel.
            var product =  productBaseWithAdditionalInfo.ImplementedProduct as TDbEntry;
            var viewModel = new TViewModel();
            viewModel.SetViewModel(product);
            // The typed view model is serialized and deserialized as the wrapper type. Only
            // properties whose JSON names exist on the wrapper are carried over.
            var clone = CloneViaJson(viewModel);
            // These extra values come from the source model, not from the typed view model. They
            // are set after cloning so the JSON round trip cannot replace them.
            clone.IsInSelection = productBaseWithAdditionalInfo.IsInSelection;
            clone.IsSuitable = productBaseWithAdditionalInfo.IsSuitable;
            clone.IsSuitableTooltip = productBaseWithAdditionalInfo.IsSuitableTooltip;
            clone.IsFavorite = productBaseWithAdditionalInfo.IsFavorite;
            clone.IsInProjectFileOnly = productBaseWithAdditionalInfo.IsInProjectFileOnly;
            // ImplementedProduct keeps the original typed view model rather than a copy. The
            // wrapper therefore holds a flat JSON copy plus the live typed instance.
            clone.ImplementedProduct = viewModel;

            clone.Eta = productBaseWithAdditionalInfo.Eta;
            clone.TotalNoOfTrackers = productBaseWithAdditionalInfo.TotalNoOfTrackers;

            return clone;

        }

        /// <summary>
        /// Type patterns match the closed generic type, so a subclass of one of these view model
        /// types also matches. A null argument matches no case and ends in the default throw.
        /// </summary>
        public ProductBaseWithAdditionalInfo GetModel(object product)
        {
            switch (product)
            {
                case ProductBaseWithAdditionalInfoViewModel<ProductsBattery> productBatteryViewModel:
                    return GetModel(productBatteryViewModel);
                case ProductBaseWithAdditionalInfoViewModel<ProductsBatteryInverterOffgrid> productsBatteryInverterViewModel:
                    return GetModel(productsBatteryInverterViewModel);
                case ProductBaseWithAdditionalInfoViewModel<ProductsBatterySystemOngrid> productsBatterySystemViewModel:
                    return GetModel(productsBatterySystemViewModel);
                case ProductBaseWithAdditionalInfoViewModel<ProductsCarAndStation> productsCarAndStationViewModel:
                    return GetModel(productsCarAndStationViewModel);
                case ProductBaseWithAdditionalInfoViewModel<ProductsPowerOptimizer> productsPowerOptimizerViewModel:
                    return GetModel(productsPowerOptimizerViewModel);
                case ProductBaseWithAdditionalInfoViewModel<ProductsPVInverter> productsPvInverterViewModel:
                    return GetModel(productsPvInverterViewModel);
                case ProductBaseWithAdditionalInfoViewModel<ProductsPVModule> productsPvModuleViewModel:
                    return GetModel(productsPvModuleViewModel);
                case ProductBaseWithAdditionalInfoViewModel<ProductsGenerator> productsGeneratorViewModel:
                    return GetModel(productsGeneratorViewModel);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The runtime type must be exactly one of these List&lt;...&gt; types. An array, another
        /// IEnumerable, or a list declared with a derived element type falls to the default and
        /// throws. An empty list of a matched type returns an empty list.
        /// </summary>
        public List<ProductBaseWithAdditionalInfo> GetModels(object productViewModels)
        {
            switch (productViewModels)
            {
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsBattery>> productBatteryViewModel:
                    return productBatteryViewModel.Select(GetModel).ToList();
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsBatteryInverterOffgrid>> productsBatteryInverterViewModel:
                    return productsBatteryInverterViewModel.Select(GetModel).ToList();
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsBatterySystemOngrid>> productsBatterySystemViewModel:
                    return productsBatterySystemViewModel.Select(GetModel).ToList();
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsCarAndStation>> productsCarAndStationViewModel:
                    return productsCarAndStationViewModel.Select(GetModel).ToList();
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsPowerOptimizer>> productsPowerOptimizerViewModel:
                    return productsPowerOptimizerViewModel.Select(GetModel).ToList();
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsPVInverter>> productsPvInverterViewModel:
                    return productsPvInverterViewModel.Select(GetModel).ToList();
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsPVModule>> productsPvModuleViewModel:
                    return productsPvModuleViewModel.Select(GetModel).ToList();
                case List<ProductBaseWithAdditionalInfoViewModel<ProductsGenerator>> productsGeneratorViewModel:
                    return productsGeneratorViewModel.Select(GetModel).ToList();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reverse of the generic GetViewModel. It asks the typed view model for its database
        /// entry, JSON-copies that into a model, then copies the extra fields from the view model.
        /// </summary>
        private ProductBaseWithAdditionalInfo GetModel<T>(ProductBaseWithAdditionalInfoViewModel<T> productViewModel) where T : ProductsBase, new()
        {
            var dbEntry = productViewModel.ImplementedProduct.GetDatabaseEntry();

            var result = CloneViaJson<T>(dbEntry);
            result.IsInSelection = productViewModel.IsInSelection;
            result.IsSuitable = productViewModel.IsSuitable;
            result.IsSuitableTooltip = productViewModel.IsSuitableTooltip;
            result.IsFavorite = productViewModel.IsFavorite;
            result.IsInProjectFileOnly = productViewModel.IsInProjectFileOnly;
            // This replaces the inner copy that CloneViaJson put in ImplementedProduct. The model
            // therefore references the instance returned by GetDatabaseEntry itself.
            result.ImplementedProduct = dbEntry;
            result.Eta = productViewModel.Eta;
            result.TotalNoOfTrackers = productViewModel.TotalNoOfTrackers;
            return result;

        }

        /// <summary>
        /// Serializes once and deserializes twice. The first pass gives the wrapper model with its
        /// shared properties, the second gives a separate TDbEntry instance as its inner product.
        /// Newtonsoft serializes the runtime type, so properties of the derived entry are included
        /// even though the parameter is typed as ProductsBase.
        /// </summary>
        private ProductBaseWithAdditionalInfo CloneViaJson<TDbEntry>(ProductsBase original) where TDbEntry : ProductsBase, new()
        {
            var jsonString = JsonConvert.SerializeObject(original);
            var result = JsonConvert.DeserializeObject<ProductBaseWithAdditionalInfo>(jsonString);
            var innerElement = JsonConvert.DeserializeObject<TDbEntry>(jsonString);
            result.ImplementedProduct = innerElement;
            return result;
        }

        /// <summary>
        /// Depends on property names matching between the typed view model and the wrapper view
        /// model. Wrapper properties with no matching JSON value keep their defaults.
        /// </summary>
        private ProductBaseWithAdditionalInfoViewModel<TDbEntry> CloneViaJson<TDbEntry>(ProductBaseViewModel<TDbEntry> productBaseViewModel) where TDbEntry : ProductsBase, new()
        {
            var jsonString = JsonConvert.SerializeObject(productBaseViewModel);
            return JsonConvert.DeserializeObject<ProductBaseWithAdditionalInfoViewModel<TDbEntry>>(jsonString);
        }
    }
}

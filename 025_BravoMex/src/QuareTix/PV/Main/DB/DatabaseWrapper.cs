/*
 * Supplies inverter and power optimizer lists for the product selection views, filtered by
 * favorites kept in the program settings and checked against a module area list. A database
 * controller, taken once from a global holder, answers every query. Two static caches hold the
 * database entries that match the last-selected products by id and version; every instance shares
 * them. FilterList and FilterListOfPowerOptimizers fill their cache, run each cached entry through
 * the product constraint controller, write IsSuitable back onto the last-selected settings
 * entries, and return the cached products still marked suitable. Most public methods show the wait
 * cursor while querying and restore the default cursor before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel.Enums;
using Controller = BravoMex.PV.Main.Controller;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace QuareTix.PV.Main.DB
{
    public class DatabaseWrapper
    {
        /// <summary>
        /// Static, so every DatabaseWrapper instance shares it. It holds only inverters that match
        /// a last-selected entry by both id and version and are available.
        /// InitializeCacheForInverters and RemoveLastSelectedInvertersThanDontExistAnymore replace
        /// it, and it is cleared when nothing is selected.
        /// </summary>
        private static List<ProductsPVInverter> invertersCache = new List<ProductsPVInverter>();

        private static List<ProductsPowerOptimizer> powerOptimizersCache = new List<ProductsPowerOptimizer>();

        /// <summary>
        /// Every method that sets the wait cursor through this helper pairs it with
        /// SetCursorDefault, except AllInverters, which relies on CalcEnhancedInverterList to
        /// restore it.
        /// </summary>
        private readonly CursorHelper ch = new CursorHelper();

        private readonly DatabaseController dc;


        public DatabaseWrapper()
        {
            // The controller is read once here, so later changes to the global controller don't
            // reach an existing instance.
            dc = BravoMex.PV.Main.Controller.Database.Controller;
        }

        #region Helper functions

        /// <summary>
        /// Every query in this class passes this id list from the settings as its version list
        /// argument.
        /// </summary>
        private List<string> DataVersionList => ProgramManagement.ProgramManagement.Ini.Db.Users.Ids;
        /// <summary>
        /// Each access reads straight from the settings, so selection changes are seen at once.
        /// FilterList writes IsSuitable back onto these same objects.
        /// </summary>
        private List<LastSelectedProduct> LastSelectedInverters => ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters;

        private List<LastSelectedProduct> LastSelectedPowerOptimizers => ProgramManagement.ProgramManagement.Ini.Verschaltung.PowerOptimizer.LastSelectedPowerOptimizers;

        #endregion

        private void InitializeCacheForInverters()
        {
            var lastSelectedInverterIds = LastSelectedInverters.Select(x => x.Id).ToList();

            if (lastSelectedInverterIds.Count > 0)
            {
                // True only when every last-selected entry has a cached match with equal id and
                // version. For example, with 3 selected and 2 of them cached, 2 != 3 forces a
                // reload. Cached entries that are no longer selected don't trigger a reload; the
                // final Where in FilterList drops them from its result.
                var allInCache = LastSelectedInverters.Count(x => invertersCache.Any(y => y.Id.Equals(x.Id) && y.Version.Equals(x.Version))) == LastSelectedInverters.Count;
                if (!allInCache)
                {
                    // The query covers all versions because a selection records one specific
                    // version, which need not be the latest.
                    var allEntriesAllVersion = dc
                        .GetDbEntriesInAllVersions<ProductsPVInverter>(DataVersionList, lastSelectedInverterIds
                            , DatabaseAccessFlags.IncludeFlags.OnlyAvaible
                            , DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                            , DatabaseAccessFlags.OrderFlags.OrderByProductName
                            , DatabaseAccessFlags.MiscFlags.None);

	                // The query returns every version of each id, so this keeps only the exact id
	                // and version pairs that were selected. It also repeats the availability
	                // check.
	                invertersCache = allEntriesAllVersion.Where(a => LastSelectedInverters.Any(x => x.Id == a.Id && x.Version == a.Version) && a.IsAvailable).ToList();
                }
	        }
            else
            {
                // With an empty selection nothing is queried. Clearing the cache keeps previously
                // selected inverters out of FilterList.
                invertersCache.Clear();
            }
        }


        private void InitializeCacheForPowerOptimizer()
        {
            var lastSelectedPowerOptimizersIds = LastSelectedPowerOptimizers.Select(x => x.Id).ToList();

            if (lastSelectedPowerOptimizersIds.Count > 0)
            {
                // Same id and version completeness check as for inverters, applied to the power
                // optimizer selection.
                var allInCache = LastSelectedPowerOptimizers.Count(x => powerOptimizersCache.Any(y => y.Id.Equals(x.Id) && y.Version.Equals(x.Version))) == LastSelectedPowerOptimizers.Count;
                if (!allInCache)
                {
                    var allEntriesAllVersion = dc
                        .GetDbEntriesInAllVersions<ProductsPowerOptimizer>(DataVersionList, lastSelectedPowerOptimizersIds
                            , DatabaseAccessFlags.IncludeFlags.OnlyAvaible
                            , DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                            , DatabaseAccessFlags.OrderFlags.OrderByProductName
                            , DatabaseAccessFlags.MiscFlags.None);

	                // Keeps only the exact selected id and version pairs that are available.
	                powerOptimizersCache = allEntriesAllVersion.Where(a => LastSelectedPowerOptimizers.Any(x => x.Id == a.Id && x.Version == a.Version) && a.IsAvailable).ToList();
                }
	        }
            else
            {
                powerOptimizersCache.Clear();
            }
        }

        /// <summary>
        /// With favorites, the filter combines favorite company ids with the company ids of
        /// favorite products, which are the values of the Products map. A company is listed if it
        /// is a favorite itself or owns a favorite product. Without favorites, filteredIds stays
        /// null.
        /// </summary>
        public List<DdItem> GetInverterCompanyList(bool onlyFavorites)
        {
            ch.SetCursorWaiting();

			List<Guid> filteredIds = null;
            if (onlyFavorites)
            {
                filteredIds = new List<Guid>();
                filteredIds.AddRange(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Companies);
                filteredIds.AddRange(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Products.Select(x => x.Value).Distinct());
            }
            var companyMinimals = dc
            .GetCompaniesInLatestVersionMinimal<ProductsPVInverter>(DataVersionList, filteredIds
                , DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                , DatabaseAccessFlags.OrderFlags.OrderByNone
                , DatabaseAccessFlags.MiscFlags.None);
            
			var entries = DdItem.ConvertFromDbEntryMinimal(companyMinimals);

            ch.SetCursorDefault();
            return entries;
        }

        public List<DdItem> GetInvertersByCompanyIdAndFilter(Guid companyId, bool onlyFavorites, ModuleAreaList mal)
        {
            ch.SetCursorWaiting();

			List<Guid> filteredIds = null;
            // If the company itself is a favorite, filteredIds stays null so its whole range is
            // queried. Otherwise only its favorite products are passed. Products maps product id
            // (Key) to company id (Value). Example: company A is not a favorite and the favorites
            // are {P1→A, P2→B}, so filteredIds is [P1].
            if (onlyFavorites && !ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Companies.Contains(companyId))
            {
                filteredIds = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Products.Where(x => x.Value.Equals(companyId)).Select(x => x.Key).ToList();
            }
            var products = dc
            .GetProductsOfCompanyInLatestVersion<ProductsPVInverter>(companyId, DataVersionList, filteredIds, DatabaseAccessFlags.IncludeFlags.None
                , DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                , DatabaseAccessFlags.OrderFlags.OrderByProductName
                , DatabaseAccessFlags.MiscFlags.None);
            
			// filterAuto is false, so no inverter is dropped. Each item instead carries its
			// constraint text in FilterText for the view to show.
			var entries = CalcEnhancedInverterList(products, mal, false, true);

            ch.SetCursorDefault();
            return entries;
        }

        public List<ProductsPVInverter> GetInvertersByCompanyId(Guid companyId, bool onlyFavorites)
        {
            ch.SetCursorWaiting();

			List<Guid> filteredIds = null;
            // Same favorite rule as GetInvertersByCompanyIdAndFilter, but the full product objects
            // are returned without constraint checks.
            if (onlyFavorites && !ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Companies.Contains(companyId))
            {
                filteredIds = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Products.Where(x => x.Value.Equals(companyId)).Select(x => x.Key).ToList();
            }
            var products = dc
            .GetProductsOfCompanyInLatestVersion<ProductsPVInverter>(companyId, DataVersionList, filteredIds, DatabaseAccessFlags.IncludeFlags.OnlyAvaible
                , DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                , DatabaseAccessFlags.OrderFlags.OrderByProductName
                , DatabaseAccessFlags.MiscFlags.None);
            

            ch.SetCursorDefault();
            return products;
        }

        /// <summary>
        /// Converts inverters to dropdown items tagged with the constraint controller's result for
        /// the module area list. An empty string means the inverter fits; any other text describes
        /// why it doesn't. When filterAuto is true, only fitting inverters are kept. Null entries
        /// are skipped. The list itself must not be null, because Any is called on it.
        /// </summary>
        private List<DdItem> CalcEnhancedInverterList(List<ProductsPVInverter> inverters, ModuleAreaList mal, bool filterAuto, bool checkManufacturerValues)
        {
            ch.SetCursorWaiting();

			var enhancedFilteredValues = new List<DdItem>();
            // Restores the cursor before the early return, since the normal path does so only at
            // the end.
            if (!inverters.Any())
            {
                ch.SetCursorDefault();
                return enhancedFilteredValues;
            }

			foreach (var inverter in inverters)
            {
                if (inverter == null) continue;

                var invToFilter = inverter;

                var bezeichnung = Controller.DatabaseProductConstraintsController.EnhancedInverterConstraints(invToFilter, mal, checkManufacturerValues);
                // For example, with filterAuto true, an inverter whose constraint text is
                // non-empty is skipped. With filterAuto false it is kept and shows that text.
                if (filterAuto && bezeichnung != string.Empty) continue;

                var item = DdItem.ConvertFromDbEntryMinimal(invToFilter);
                item.FilterText = bezeichnung;

                enhancedFilteredValues.Add(item);
            }

            ch.SetCursorDefault();
            return enhancedFilteredValues;
        }


        /// <summary>
        /// Same conversion and filtering as CalcEnhancedInverterList, using the power optimizer
        /// constraint check, which takes only the product and the area list.
        /// </summary>
        private List<DdItem> CalcEnhancedPowerOptimizerList(List<ProductsPowerOptimizer> powerOptimizers, ModuleAreaList mal, bool filterAuto, bool checkManufacturerValues)
        {
            ch.SetCursorWaiting();

            var enhancedFilteredValues = new List<DdItem>();
            if (!powerOptimizers.Any())
            {
                ch.SetCursorDefault();
                return enhancedFilteredValues;
            }

            foreach (var powerOptimizer in powerOptimizers)
            {
                if (powerOptimizer == null) continue;

                var powerOptimizerToFilter = powerOptimizer;

                var bezeichnung = Controller.DatabaseProductConstraintsController.EnhancedPowerOptimizerConstraints(powerOptimizerToFilter, mal);
                if (filterAuto && bezeichnung != string.Empty) continue;

                var item = DdItem.ConvertFromDbEntryMinimal(powerOptimizerToFilter);
                item.FilterText = bezeichnung;

                enhancedFilteredValues.Add(item);
            }

            ch.SetCursorDefault();
            return enhancedFilteredValues;
        }

        /// <summary>
        /// Fills the cache, checks the cached inverters against areaList, then marks each
        /// last-selected entry suitable if its id and version survived the check. With
        /// deleteNotSuitable false, every non-null cached inverter survives, so only entries
        /// missing from the cache end up unsuitable.
        /// </summary>
        public List<ProductsPVInverter> FilterList(ModuleAreaList areaList, bool deleteNotSuitable)
        {
            //erstelle Cache für die gewählten Wechselrichter
            InitializeCacheForInverters();

            //filtere die Wechselrichter möglichst einmalig 
            var enhancedFilteredValues = CalcEnhancedInverterList(invertersCache, areaList, deleteNotSuitable, true);

            foreach (var l in LastSelectedInverters)
            {
                // This changes the settings objects themselves, so the suitability marks remain
                // visible to other code that reads LastSelectedInverters.
                l.IsSuitable = enhancedFilteredValues.Any(e => e.Id.Equals(l.Id) && e.Version.Equals(l.Version));
            }

            // The result keeps the cache order, which comes from the query's product name
            // ordering, and drops cached inverters that are no longer selected.
            return invertersCache.Where(i => LastSelectedInverters.Any(x => x.IsSuitable && x.Id == i.Id && x.Version == i.Version)).ToList();
        }

        public List<ProductsPowerOptimizer> FilterListOfPowerOptimizers(ModuleAreaList areaList, bool deleteNotSuitable)
        {
            //erstelle Cache für die gewählten Power Optimizer
            InitializeCacheForPowerOptimizer();

            //filtere die Power Optimizer möglichst einmalig 
            var enhancedFilteredValues = CalcEnhancedPowerOptimizerList(powerOptimizersCache, areaList, deleteNotSuitable, true);

            // Same write-back of suitability onto the power optimizer settings entries as for
            // inverters.
            foreach (var l in LastSelectedPowerOptimizers)
            {
                l.IsSuitable = enhancedFilteredValues.Any(e => e.Id.Equals(l.Id) && e.Version.Equals(l.Version));  
            }

            return powerOptimizersCache.Where(i => LastSelectedPowerOptimizers.Any(x => x.IsSuitable && x.Id == i.Id && x.Version == i.Version)).ToList();
        }

        #region Universal method

        /// <summary>
        /// Asks the application messenger for the product list view built around a fresh model and
        /// shows it modally. It returns true whatever the dialog outcome.
        /// </summary>
        public bool WechselrichterAuswahl(ModuleAreaList areaList, IntPtr ownerViewHandle)
        {
            var model = new DbProductListWindowModel(areaList, false);
            var dbProductListView =
                MessengerService.ApplicationMessenger.SendAndGetResponse(
                    new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, model, ownerViewHandle));
            
            dbProductListView.ShowDialog();

            return true;
        }

        public List<ProductsPVInverter> AllInverters(ModuleAreaList moduleAreaList)
        {
            ch.SetCursorWaiting();

            // CalcEnhancedInverterList, called inside FilterList, sets the default cursor before
            // this returns. The inverters that don't fit are dropped.
            var inverters = FilterList(moduleAreaList, true);

            return inverters;
        }
        #endregion

        #region Power Optimizer

        /// <summary>
        /// A company is listed only if GetPowerOptimizersByCompanyId returns at least one product
        /// for it, so one extra query runs per company.
        /// </summary>
        public List<DdItem> GetPowerOptimizerCompanyList(bool onlyFavorites)
        {
            ch.SetCursorWaiting();

            List<Guid> filteredIds = null;
            if (onlyFavorites)
            {
                filteredIds = new List<Guid>();
                filteredIds.AddRange(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.PowerOptimizer].Companies);
                filteredIds.AddRange(ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.PowerOptimizer].Products.Select(x => x.Value).Distinct());

            }

            var entries = new List<DdItem>();

            var companyMinimals = dc
                .GetCompaniesInLatestVersionMinimal<ProductsPowerOptimizer>(
                    DataVersionList, filteredIds, DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                    , DatabaseAccessFlags.OrderFlags.OrderByNone
                    , DatabaseAccessFlags.MiscFlags.None);

            foreach (var el in companyMinimals)
            {
                // The per-company query also excludes microinverters and applies InverterBaseOnly,
                // which the company query doesn't. A company with only such products is therefore
                // left out.
                var powerOptimizer = GetPowerOptimizersByCompanyId(el.Id, onlyFavorites);
                if (powerOptimizer.Any())
                {
                    var item = DdItem.ConvertFromDbEntryMinimal(el);
                    entries.Add(item);
                }
            }

            ch.SetCursorDefault();
            return entries;
        }

        public List<DdItem> GetPowerOptimizersByCompanyId(Guid companyId, bool onlyFavorites)
        {
            ch.SetCursorWaiting();

			List<Guid> filteredIds = null;
            if (onlyFavorites && !ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.PowerOptimizer].Companies.Contains(companyId))
            {
                filteredIds = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.PowerOptimizer].Products.Where(x => x.Value.Equals(companyId)).Select(x => x.Key).ToList();
            }

            // The products come ordered by ascending price, without deactivated products and
            // microinverters, restricted by InverterBaseOnly, and as minimal entries only.
            var products = dc
                .GetProductsOfCompanyInLatestVersionMinimal<ProductsPowerOptimizer>(
                    companyId, DataVersionList, filteredIds, DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                    | DatabaseAccessFlags.ExcludeFlags.ExcludeMicroinverter, DatabaseAccessFlags.OrderFlags.OrderByPriceAscending, DatabaseAccessFlags.MiscFlags.InverterBaseOnly);
            
			var entries = new List<DdItem>();

            foreach (var product in products)
            {
                entries.Add(DdItem.ConvertFromDbEntryMinimal(product));
            }

            ch.SetCursorDefault();
            return entries;
        }

        /// <summary>
        /// Same favorite rule as GetPowerOptimizersByCompanyId, but it returns full available
        /// products, unordered, and without the InverterBaseOnly restriction.
        /// </summary>
        public List<ProductsPowerOptimizer> GetProductsPowerOptimizersByCompanyId(Guid companyId, bool onlyFavorites)
        {
            ch.SetCursorWaiting();


            List<Guid> filteredIds = null;
            if (onlyFavorites && !ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.PowerOptimizer].Companies.Contains(companyId))
            {
                filteredIds = ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.PowerOptimizer].Products.Where(x => x.Value.Equals(companyId)).Select(x => x.Key).ToList();
            }

            var products = dc
            .GetProductsOfCompanyInLatestVersion<ProductsPowerOptimizer>(companyId, DataVersionList, filteredIds, DatabaseAccessFlags.IncludeFlags.OnlyAvaible
                , DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts | DatabaseAccessFlags.ExcludeFlags.ExcludeMicroinverter
                , DatabaseAccessFlags.OrderFlags.OrderByNone
                , DatabaseAccessFlags.MiscFlags.None);

            ch.SetCursorDefault();
            return products;
        }
        #endregion

        /// <summary>
        /// Reloads the inverter cache from the database every time, without the completeness check,
        /// and returns id, version and company triples for the last-selected inverters that still
        /// exist and are available. LastSelectedInverters itself is not modified. With an empty
        /// selection, the cache is left as it is.
        /// </summary>
        public List<LastSelectedProduct> RemoveLastSelectedInvertersThanDontExistAnymore()
        {
            if (LastSelectedInverters.Count == 0)
            {
                return new List<LastSelectedProduct>();
            }

            var lastSelectedInverterIds = LastSelectedInverters.Select(x => x.Id).ToList();

            var invertersAllVersions = dc
                .GetDbEntriesInAllVersions<ProductsPVInverter>(DataVersionList, lastSelectedInverterIds
                    , DatabaseAccessFlags.IncludeFlags.OnlyAvaible
                    , DatabaseAccessFlags.ExcludeFlags.ExcludeDeactivatedProducts
                    , DatabaseAccessFlags.OrderFlags.OrderByProductName
                    , DatabaseAccessFlags.MiscFlags.None);

            invertersCache = invertersAllVersions
                .Where(a => LastSelectedInverters.Any(x => x.Id == a.Id && x.Version == a.Version) && a.IsAvailable).ToList();
            // CompanyId comes from the database entry, so the returned entries carry the current
            // company assignment.
            return invertersCache.Select(x => new LastSelectedProduct
            {
                Id = x.Id,
                Version = x.Version,
                CompanyId = x.CompanyId
            }).ToList();

        }
    }
}

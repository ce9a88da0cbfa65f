/*
 * Converts tariff entities (ProductionTariff, DemandTariff, NetMeteringTariff) to and from the
 * older view models and model-data containers used by WPF bindings. The public static methods hand
 * the work to a single private instance, whose two dictionaries translate a stored tariff unit
 * string of the form "unit|zoning" into display values and back again. Going from entity to view
 * model, the runtime type of the entity picks the production path or the demand path. The
 * MapTariffToOldTariffModel overloads then take that view model on to model data inside a
 * container. Going the other way, the view model's type and the requested T must match. HT/NT
 * settings are stored on the entity as JSON bytes and are read and written with GetHtNtObject and
 * GetHtNtBytes.
 */
using Newtonsoft.Json;
using QuareTix.Common;
using QuareTix.Common.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using Tariff = BravoMex.PV.Models.Tariff;
using TariffConcept = BravoMex.PV.Models.TariffConcept;
using TariffRangeValue = BravoMex.PV.Models.TariffRangeValue;

namespace BravoMex.PV.Main.ProjectManagement.Economy
{
    /// <summary>
    /// Stateless from the caller's side: every public entry point is static and uses the shared
    /// _instance, so a TariffMapper created through the public constructor is never used by these
    /// methods.
    /// </summary>
    public class TariffMapper
    {
        /// <summary>
        /// Created once when the type initializes. The static methods need it because the helper
        /// methods and the lookup dictionaries are instance members.
        /// </summary>
        private static readonly TariffMapper _instance = new TariffMapper();

        /// <summary>
        /// Maps the unit part of a stored TariffUnit (the text before '|') to the value shown in
        /// the view model. LocalizeTariffUnit looks up by key, and combineStringValues searches by
        /// value to turn a display value back into its key. The Resources value is read once, when
        /// _instance is built.
        /// </summary>
        private readonly Dictionary<string, string> _tariffUnitLocalizedToValue = new Dictionary<string, string>
        {
            { "TariffUnitElectricityTariff", "TariffUnitElectricityTariff" },
            { "currency per month", Resources.RS_Monat }
        };

        /// <summary>
        /// Maps the zoning part of a stored TariffUnit (the text after '|') to its display value.
        /// It is read by key in LocalizeZoningUnit and by value in combineStringValues, the same
        /// way as the unit dictionary.
        /// </summary>
        private readonly Dictionary<string, string> _tariffConceptZoningLocalizedToValue = new Dictionary<string, string>
        {
            { "PremiumElectricityTariff", Resources.RS_kWp },
            { "TariffUnitElectricityTariff", "TariffUnitElectricityTariff" }
        };

        public TariffMapper()
        {
            
        }

        /// <summary>
        /// Maps a Tariff Entity to the correspondig old ViewViewModel for the WPF bindings.
        /// </summary>
        /// <typeparam name="T">Generic Tariff Type: Production- or DemandTariff.</typeparam>
        /// <param name="tariff">The tariff that should be converted.</param>
        /// <returns>The corresponding instance of an old ViewModel as an ITariffViewModel.</returns>
        public static ITariffViewModel MapTariffToOldViewModel<T>(T tariff) where T : Tariff, new()
        {
            // A null entity short-circuits before any type test, so null comes back.
            if (tariff == null)
            {
                return null;
            }

            // Compares the exact runtime type and ignores T. Only ProductionTariff itself takes
            // the production path; DemandTariff, NetMeteringTariff and any other Tariff subtype go
            // to the demand mapping.
            if(tariff.GetType() == typeof(ProductionTariff))
            {
                return _instance.MapProductionTariffToOldViewModel(tariff);
            }
            else
            {
                return _instance.mapDemandTariffToOldViewModel(tariff);
            }
        }

        /// <summary>
        /// Maps an old ViewModel (as an implementation of the TariffViewModel) to a generic Tariff Model.
        /// </summary>
        /// <typeparam name="T">The corresponding target Tariff Type (i.e. ProductionTariff or DemandTariff).</typeparam>
        /// <param name="vm">The old ViewModel (instance of ITariffViewModel)</param>
        /// <returns>An instance of the given tariff type with properties initialized from the given ViewModel.</returns>
        public static T MapOldViewModelToTariff<T>(ITariffViewModel vm) where T : Tariff, new()
        {
            // The view model's concrete type decides the path, and T must fit it. A
            // ProductionTariffViewModel maps only to ProductionTariff. A
            // DbDemandTarifEditViewModel maps to DemandTariff or NetMeteringTariff. Any other
            // pairing, a null vm or another view model type throws ArgumentOutOfRangeException
            // naming T.
            if(vm is ProductionTariffViewModel ptVm)
            {
                if(typeof(T) == typeof(ProductionTariff))
                {
                    // T has just been confirmed to be ProductionTariff, so the as-cast returns the
                    // mapped object and not null.
                    return _instance.mapOldViewModelToProductionTariff(ptVm) as T;
                }
                throw new ArgumentOutOfRangeException(nameof(T));
            }
            else if(vm is DbDemandTarifEditViewModel dtVm)
            {
                var tType = typeof(T);
                if(tType==typeof(DemandTariff)||tType==typeof(NetMeteringTariff))
                {
                    return _instance.mapOldViewModelToDemandTariff<T>(dtVm);
                }
                throw new ArgumentOutOfRangeException(nameof(T));
            }
            throw new ArgumentOutOfRangeException(nameof(T));
        }

        /// <summary>
        /// Converts a tariff entity to the ProductionTariffModel (Container class for the ProductionTariffModelData).
        /// </summary>
        /// <param name="productionTariff">The tariff entity to convert.</param>
        /// <returns>An instance of a production tariff model with all properties of the tariff entity.</returns>
        public static ProductionTariffModel MapTariffToOldTariffModel(ProductionTariff productionTariff)
        {
            // Two steps: the entity becomes the old view model, and that view model is flattened
            // into ProductionTariffModelData, which is wrapped in the container.
            var vm = MapTariffToOldViewModel(productionTariff) as ProductionTariffViewModel;
            var data = _instance.mapTariffViewModelToModelData(vm);
            return new ProductionTariffModel
            {
                Data = data
            };
        }

        /// <summary>
        /// Converts a demand tariff entity to the DemandTariffModel (Container class for the DemandTariffModelData).
        /// </summary>
        /// <param name="demandTariff">The demand tariff entity to convert.</param>
        /// <returns>An instance of a demand tariff model with all properties of the tariff entity.</returns>
        public static DemandTariffModel MapTariffToOldTariffModel(DemandTariff demandTariff)
        {
            // Uses the same demand view-model route as net metering, but flattens it with the
            // plain demand data mapping.
            var vm = MapTariffToOldViewModel(demandTariff) as DbDemandTarifEditViewModel;
            var data = _instance.mapTariffViewModelToModelData(vm);
            return new DemandTariffModel
            {
                Data = data
            };
        }

        /// <summary>
        /// Converts a net metering tariff entity to the NetMeteringTariffModel (Container class for the DemandTariffModelData).
        /// </summary>
        /// <param name="netMeteringTariff">The net metering tariff entity to convert.</param>
        /// <returns>An instance of a net metering tariff model with all properties of the tariff entity.</returns>
        public static NetMeteringTariffModel MapTariffToOldTariffModel(NetMeteringTariff netMeteringTariff)
        {
            var vm = MapTariffToOldViewModel(netMeteringTariff) as DbDemandTarifEditViewModel;
            // Net metering uses its own data mapping, which also copies the HT/NT energy tariff
            // ranges onto the model data.
            var data = _instance.mapNetMeteringTariffViewModelToModelData(vm);
            return new NetMeteringTariffModel
            {
                Data = data
            };
        }

        /// <summary>
        /// Extracts the byte[], that contain a json string for the newer HT/NT-Metering properties into a HtNt object.
        /// </summary>
        /// <param name="htntbBytes">A byte array containing a string in json format, from which a valid HtNt object can be extracted.</param>
        /// <returns>The corresponding HtNt object or null, if null or an empty byte array has been passed.</returns>
        public static HtNt GetHtNtObject(byte[] htntbBytes)
        {
            // A null byte array means no HT/NT JSON was stored. mapDemandTariffToOldViewModel
            // relies on this null to fall back to the Energy concept or to a default HtNt.
            if (htntbBytes == null)
            {
                return null;
            }
            var jsonString = StreamHelper.GetString(htntbBytes);
            // Newtonsoft throws on text that is not valid JSON, so corrupt bytes fail here rather
            // than yielding a partial object.
            var htnt = JsonConvert.DeserializeObject<HtNt>(jsonString);
            return htnt;
        }

        /// <summary>
        /// Inverse of GetHtNtObject: serializes an HtNt to JSON and returns its bytes for the
        /// entity's HtNtJson field.
        /// </summary>
        public static byte[] GetHtNtBytes(HtNt htNt)
        {
            if (htNt == null)
            {
                // A null input is replaced by a new HtNt built from the same constant this class
                // uses as its HtNt default everywhere, so this method always returns bytes.
                htNt = new HtNt(0.1873);
            }
            var jsonString = JsonConvert.SerializeObject(htNt);
            var bytes = StreamHelper.GetBytes(jsonString);
            return bytes;
        }
        
        //HELPER
        private ProductionTariff mapOldViewModelToProductionTariff(ProductionTariffViewModel vm)
        {
            // Builds the entity from the production view model. Company and Country navigation
            // properties are left null, so only their Ids carry over. CompanyId is a fixed
            // constant and does not come from the view model. The HT/NT and demand fields get
            // fixed production defaults: not demand, not net metering, threshold "16A" with value
            // 0, and no HT/NT JSON or minimum price.
            var tariff = new ProductionTariff
            {
                Id = vm.ID,
                Name = vm.Name,
                Version = vm.Version,
                Description = string.Empty,
                PublishedAt = vm.UpdatedAt,
                IsAvailable = vm.IsAvailable,
                DbUserId = vm.DbUserId,
                CompanyId = new Guid("AD759881-DED9-498C-833D-05ADE67D2B2A"),
                Company = null,
                City = vm.City,
                CountryId = vm.CountryId,
                Country = null,
                PayoutDuration = vm.PayoutDuration,
                ValidFrom = vm.ValidFrom,
                Zoning = vm.Zoning,
                InstallationType = vm.InstallationType,
                //HTNT-Specifics
                TypeOfCustomer = 0,
                IsDemandTariff = false,
                IsNetMetering = false,
                PeriodicDuration = null, //defaults to not set.
                SaldoRollover = false,
                ThresholdType_1 = "16A",
                ThresholdValue_1 = 0, //Not set
                HtNtJson = null,
                MinimumPrice = null,
                MinimumPriceUnitId = null
            };

            // Starts a fresh concept list. Only concepts that have range values are added, in the
            // order consumption, generation, feed-in, so an empty concept in the view model
            // disappears from the entity.
            tariff.TariffConcepts = new List<TariffConcept>();
            if(vm.ConsumptionTariff.RangeValues.Any())
            {
                mapTariffVmAndAddToList(tariff.TariffConcepts, vm.ConsumptionTariff, tariff.Id, tariff.Version);
            }
            if(vm.GenerationTariff.RangeValues.Any())
            {
                mapTariffVmAndAddToList(tariff.TariffConcepts, vm.GenerationTariff, tariff.Id, tariff.Version);
            }
            if(vm.FeedInTariff.RangeValues.Any())
            {
                mapTariffVmAndAddToList(tariff.TariffConcepts, vm.FeedInTariff, tariff.Id, tariff.Version);
            }

            return tariff;
        }

        /// <summary>
        /// Maps an TariffVm object and the tariff id/version to a TariffConcept Entity and adds the result to the tariff.TariffConcepts list.
        /// </summary>
        /// <param name="tariffConcepts">TariffConcept list of the tariff where this TariffVm should be added to.</param>
        /// <param name="tariffVm">The TariffVm model of the tariff concept which should be added.</param>
        /// <param name="tariffId">Id of the tariff where this tarifConcept should be added to.</param>
        /// <param name="tariffVersion">Version of the tariff where this tarifConcept should be added to.</param>
        private void mapTariffVmAndAddToList(List<TariffConcept> tariffConcepts, TariffVm tariffVm, Guid tariffId, int tariffVersion)
        {
            // Keeps the view model's concept Id (ProductionTariffConceptId), so a round trip keeps
            // the concept's identity. The two display units are turned back into the stored
            // "unit|zoning" string.
            var tariffConcept = new TariffConcept
            {
                Id = tariffVm.ProductionTariffConceptId,
                IsExpense = tariffVm.IsExpense,
                Concept = (int)tariffVm.TariffConcept,
                TariffUnit = combineStringValues(tariffVm.TariffUnit, tariffVm.ZoningUnit),
                TariffId = tariffId,
                TariffVersion = tariffVersion,
                TariffRangeValues = new List<TariffRangeValue>()
            };
            // Each range value keeps its own Id and points at the new concept through
            // TariffConceptId. mapDemandTariffToOldViewModel uses that same link when it picks
            // range values.
            foreach (var oldRangeValue in tariffVm.RangeValues)
            {
                tariffConcept.TariffRangeValues.Add(new TariffRangeValue
                {
                    Id = oldRangeValue.Id,
                    Key = oldRangeValue.Key,
                    Value = oldRangeValue.Value,
                    Range = oldRangeValue.Range,
                    TariffConceptId = tariffConcept.Id
                });
            }
            // Adds to the caller's list in place; nothing is returned.
            tariffConcepts.Add(tariffConcept);
        }

        private TDemandTariff mapOldViewModelToDemandTariff<TDemandTariff>(DbDemandTarifEditViewModel vm) where TDemandTariff : Tariff, new()
        {
            // Guard for direct calls: the demand view model cannot describe a production tariff.
            if (typeof(TDemandTariff) == typeof(ProductionTariff))
            {
                throw new ArgumentOutOfRangeException(nameof(TDemandTariff), "Demand Tariff Type Required, Production Tariff recieved.");
            }

            // Uses the new() constraint so one body builds both DemandTariff and
            // NetMeteringTariff. IsDemandTariff is true for both. ValidFrom is stamped with the
            // current local time on every mapping, and PayoutDuration and InstallationType get
            // fixed values. PeriodicDuration is stored as the enum's name, which Enum.TryParse
            // reads back in mapDemandTariffToOldViewModel. A null ThresholdType_1 becomes "16A".
            // HtNtJson stays null when the view model has no HtNt, instead of taking GetHtNtBytes'
            // default.
            TDemandTariff tariff = new TDemandTariff
            {
                Id = vm.ID,
                Name = vm.Name,
                Version = vm.Version,
                Description = string.Empty,
                PublishedAt = vm.UpdatedAt,
                IsAvailable = vm.IsAvailable,
                DbUserId = vm.DbUserId,
                CompanyId = vm.UtilityCompanyId,
                Company = null,
                City = vm.City,
                CountryId = vm.CountryId,
                Country = null,
                PayoutDuration = 0,
                ValidFrom = DateTime.Now,
                Zoning = vm.Zoning,
                TypeOfCustomer = (int)vm.TypeOfCostumer,
                InstallationType = string.Empty,
                IsDemandTariff = true,
                //HTNT-Specifics
                IsNetMetering = vm.IsNetMetering,
                PeriodicDuration = vm.PeriodicDuration.ToString(),
                SaldoRollover = vm.SaldoRollover,
                ThresholdType_1 = vm.ThresholdType_1 ?? "16A",
                ThresholdValue_1 = vm.ThresholdValue_1,
                HtNtJson = vm.HtNt == null ? null : GetHtNtBytes(vm.HtNt),
                MinimumPrice = vm.MinimumPrice,
                MinimumPriceUnitId = vm.MinimumPriceUnit.ToInt(),
            };

            // Must run after the entity exists, because the concepts copy its Id and Version.
            mapDemandTariffConceptsToTariff(tariff, vm);

            return tariff;
        }

        private void mapDemandTariffConceptsToTariff<TDemandTarif>(TDemandTarif tariff, DbDemandTarifEditViewModel vm) where TDemandTarif : Tariff, new()
        {
            // Always replaces the concepts with exactly two new ones, Base and Demand. They get
            // fresh Guids on every call, so concept Ids from an earlier save are not kept. No
            // Energy concept is written; energy prices travel only in HtNtJson.
            tariff.TariffConcepts = new List<TariffConcept>();

            // Concept 0 holds the monthly base price. Its unit "currency per month" has no '|', so
            // on the way back LocalizeTariffUnit maps it to Resources.RS_Monat and
            // LocalizeZoningUnit falls back to the "PremiumElectricityTariff" zoning.
            var baseTariffConcept = new TariffConcept
            {
                Id = Guid.NewGuid(),
                TariffUnit = "currency per month",
                Concept = 0, //Base Tariff,
                TariffId = tariff.Id,
                TariffVersion = tariff.Version,
            };
            // A single range value with Key 0 and Range 0 carries the whole base price. It is
            // linked to its concept by Id so the reverse mapping can find it.
            var baseTariffRangeValue = new TariffRangeValue
            {
                Id = Guid.NewGuid(),
                TariffConceptId = baseTariffConcept.Id,
                Value = vm.BaseTariff,
                Key = 0,
                Range = 0
            };
            baseTariffConcept.TariffRangeValues = new List<TariffRangeValue>
            {
                baseTariffRangeValue
            };
            tariff.TariffConcepts.Add(baseTariffConcept);

            // Concept 1 holds the demand price and is built the same way as the base concept, with
            // one range value at Key 0 and Range 0.
            var demandTariffConcept = new TariffConcept
            {
                Id = Guid.NewGuid(),
                TariffUnit = "TariffUnitElectricityTariff",
                Concept = 1,  //Demand Tariff,
                TariffId = tariff.Id,
                TariffVersion = tariff.Version,
            };
            var demandTariffRangeValue = new TariffRangeValue
            {
                Id = Guid.NewGuid(),
                TariffConceptId = demandTariffConcept.Id,
                Value = vm.DemandTariff,
                Key = 0,
                Range = 0
            };
            demandTariffConcept.TariffRangeValues = new List<TariffRangeValue>
            {
                demandTariffRangeValue
            };
            tariff.TariffConcepts.Add(demandTariffConcept);
        }
        
        /// <summary>
        /// Takes the Tariff base type because the generic dispatcher passes its T value straight
        /// through.
        /// </summary>
        private ProductionTariffViewModel MapProductionTariffToOldViewModel(Tariff productionTariff)
        {
            var vm = new ProductionTariffViewModel
            {
                InstallationType = productionTariff.InstallationType,
                Name = productionTariff.Name,
                ID = productionTariff.Id,
                Version = productionTariff.Version,
                SaveAsVersion = productionTariff.Version,
                DbUserId = productionTariff.DbUserId,
                City = productionTariff.City,
                PayoutDuration = productionTariff.PayoutDuration,
                ValidFrom = productionTariff.ValidFrom,
                Zoning = productionTariff.Zoning
            };
            // PublishedAt is required: UpdatedAt is non-nullable here, and a missing value throws
            // a plain Exception.
            if(productionTariff.PublishedAt.HasValue)
            {
                vm.UpdatedAt = productionTariff.PublishedAt.Value;
            }
            else
            {
                throw new Exception("Value must not be null.");
            }
            vm.IsAvailable = productionTariff.IsAvailable;
            vm.CountryId = productionTariff.CountryId;
            // CountryIso is set only when the Country navigation property is loaded; otherwise the
            // view model keeps its default.
            if(productionTariff.Country!=null)
            {
                vm.CountryIso = productionTariff.Country.IsoCode;
            }
            
            // The view model's lists are cleared first because MapTariffConceptToTariffVm appends
            // with AddRange. If one concept type shows up twice, its range values pile up in one
            // list, and the Id and units come from whichever appears last.
            vm.FeedInTariff.RangeValues.Clear();
            vm.ConsumptionTariff.RangeValues.Clear();
            vm.GenerationTariff.RangeValues.Clear();
            if (productionTariff.TariffConcepts != null)
            {
                foreach (var tariffConcept in productionTariff.TariffConcepts)
                {
                    // The stored int is cast to ProductionTariffConcept. Values other than FeedIn,
                    // Consumption and Generation are skipped without error.
                    switch ((ProductionTariffConcept)tariffConcept.Concept)
                    {
                        case ProductionTariffConcept.FeedIn:
                            MapTariffConceptToTariffVm(vm.FeedInTariff, tariffConcept);
                            break;
                        case ProductionTariffConcept.Consumption:
                            MapTariffConceptToTariffVm(vm.ConsumptionTariff, tariffConcept);
                            break;
                        case ProductionTariffConcept.Generation:
                            MapTariffConceptToTariffVm(vm.GenerationTariff, tariffConcept);
                            break;
                    }
                }
            }
            return vm;
        }

        private void MapTariffConceptToTariffVm(TariffVm tariffVm, TariffConcept tariffConcept)
        {
            // Splits the stored unit into two display values. For example,
            // "TariffUnitElectricityTariff|PremiumElectricityTariff" gives TariffUnit
            // "TariffUnitElectricityTariff", which maps to itself, and ZoningUnit
            // Resources.RS_kWp. combineStringValues reverses this when saving.
            tariffVm.ProductionTariffConceptId = tariffConcept.Id;
            tariffVm.TariffUnit = LocalizeTariffUnit(tariffConcept.TariffUnit);
            tariffVm.ZoningUnit = LocalizeZoningUnit(tariffConcept.TariffUnit);
            tariffVm.IsExpense = tariffConcept.IsExpense;
            // Copies each entity range into a view-model range with the same Id, Key, Range and
            // Value. The new values are appended to whatever the list already holds.
            var newRangeValues = new List<ProductionTariffRangeValues>();
            foreach (var tariffRange in tariffConcept.TariffRangeValues)
            {
                newRangeValues.Add(new ProductionTariffRangeValues
                {
                    Id = tariffRange.Id,
                    Key = tariffRange.Key,
                    Range = tariffRange.Range,
                    Value = tariffRange.Value
                });
            }
            tariffVm.RangeValues.AddRange(newRangeValues);
        }
        
        /// <summary>
        /// Builds the demand edit view model. HtNt is filled from the stored JSON first, and it
        /// decides whether the Energy concept below is used.
        /// </summary>
        private ITariffViewModel mapDemandTariffToOldViewModel(Tariff demandTariff)
        {
            DbDemandTarifEditViewModel vm = new DbDemandTarifEditViewModel
            {
                Name = demandTariff.Name,
                ID = demandTariff.Id,
                City = demandTariff.City,
                Zoning = demandTariff.Zoning,
                Version = demandTariff.Version,
                SaveAsVersion = demandTariff.Version,
                DbUserId = demandTariff.DbUserId,
                HtNt = GetHtNtObject(demandTariff.HtNtJson),
            };
            // Same rule as the production path: a tariff without PublishedAt cannot be mapped and
            // throws.
            if (demandTariff.PublishedAt.HasValue)
            {
                vm.UpdatedAt = demandTariff.PublishedAt.Value;
            }
            else
            {
                throw new Exception("Value must not be null.");
            }
            vm.IsAvailable = demandTariff.IsAvailable;
            vm.SaldoRollover = demandTariff.SaldoRollover;
            vm.IsNetMetering = demandTariff.IsNetMetering;
            vm.ThresholdType_1 = demandTariff.ThresholdType_1;
            // A null stored threshold value keeps the view model's default instead of overwriting
            // it.
            vm.ThresholdValue_1 = demandTariff.ThresholdValue_1 ?? vm.ThresholdValue_1;
            // Minimum price and unit are copied only when present. The empty-concepts branch below
            // sets them again with fallbacks.
            if (demandTariff.MinimumPrice.HasValue)
            {
                vm.MinimumPrice = demandTariff.MinimumPrice.Value;
            }
            if (demandTariff.MinimumPriceUnitId.HasValue)
            {
                vm.MinimumPriceUnit = (MindestPreisUnit)demandTariff.MinimumPriceUnitId.Value;
            }
            vm.UtilityCompanyId = demandTariff.CompanyId;
            // Company and Country are optional navigation properties: a missing company gives an
            // empty name, and a missing country leaves CountryIso unset.
            vm.UtilityCompanyName = demandTariff.Company == null ? string.Empty : demandTariff.Company.Name;
            vm.CountryId = demandTariff.CountryId;
            if(demandTariff.Country!=null)
            {
                vm.CountryIso = demandTariff.Country.IsoCode;
            }
            vm.TypeOfCostumer = (TypeOfCostumer)demandTariff.TypeOfCustomer;
            // Parses the stored name written by mapOldViewModelToDemandTariff. A null or unknown
            // string, such as the null that production tariffs store, leaves the view model's
            // default.
            if (Enum.TryParse(demandTariff.PeriodicDuration, out BilanzierungsPeriodenDauer bPdTransition))
            {
                vm.PeriodicDuration = bPdTransition;
            }
            // OneWeek is always replaced with Jaehrlich, whether it was parsed or was already the
            // default, so the view model never shows OneWeek.
            if (vm.PeriodicDuration == BilanzierungsPeriodenDauer.OneWeek)
            {
                vm.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich;
            }

            // With no concepts, the else branch gives the view model zero prices, a default
            // minimum-price unit and a default HtNt.
            if (demandTariff.TariffConcepts != null && demandTariff.TariffConcepts.Any())
            {
                foreach (var tariffConcept in demandTariff.TariffConcepts)
                {
                    // Takes the first range value linked to this concept by Id. If there is none,
                    // the null is turned into a price of 0 for Base and Demand, or into the
                    // default HtNt for Energy.
                    var tariffRangeValue = tariffConcept.TariffRangeValues.FirstOrDefault(x => x.TariffConceptId == tariffConcept.Id);
                    // The stored int is cast to DemandTariffConcept; concepts other than Base,
                    // Demand and Energy are ignored.
                    switch ((DemandTariffConcept)tariffConcept.Concept)
                    {
                        case DemandTariffConcept.Base:
                            vm.BaseTariff = tariffRangeValue?.Value ?? 0;
                            break;
                        case DemandTariffConcept.Demand:
                            vm.DemandTariff = tariffRangeValue?.Value ?? 0;
                            break;
                        case DemandTariffConcept.Energy:
                            // The Energy concept is read only when no HtNt JSON was stored, so
                            // stored JSON always takes precedence. The code expects HtNt's
                            // constructor to create at least one energy range holding at least one
                            // range value, because index 0 is written directly below.
                            if(vm.HtNt == null)
                            {
                                vm.HtNt = tariffRangeValue == null ? new HtNt(0.1873) : new HtNt(tariffRangeValue.Value);
                                if (tariffRangeValue != null)
                                {
                                    //Set the values in the model, as HTNT is rendered visible and the user may already have made changes.
                                    vm.HtNt.EnergyTariffRanges[0].RangeValues[0].Id = tariffRangeValue.Id;
                                    vm.HtNt.EnergyTariffRanges[0].RangeValues[0].Key = tariffRangeValue.Key;
                                    vm.HtNt.EnergyTariffRanges[0].RangeValues[0].Value = tariffRangeValue.Value; 
                                    vm.HtNt.EnergyTariffRanges[0].RangeValues[0].Range = tariffRangeValue.Range;
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                // Base and demand prices become 0. The minimum price unit falls back to kWh_Monat,
                // and an HtNt is created only if the JSON gave none.
                vm.BaseTariff = 0;
                vm.DemandTariff = 0;
                vm.MinimumPrice = demandTariff.MinimumPrice ?? 0;
                vm.MinimumPriceUnit = demandTariff.MinimumPriceUnitId.HasValue ? (MindestPreisUnit)demandTariff.MinimumPriceUnitId.Value : MindestPreisUnit.kWh_Monat;
                vm.HtNt = vm.HtNt ?? new HtNt(0.1873);
            }

            return vm;
        }

        /// <summary>
        /// Flattens the demand edit view model into model data. PeriodicDuration goes out as the
        /// enum name, and City is written to City_1.
        /// </summary>
        private DemandTariffModelData mapTariffViewModelToModelData(DbDemandTarifEditViewModel vm)
        {
            var data = new DemandTariffModelData
            {
                ID = vm.ID,
                Name = vm.Name,
                Version = vm.Version,
                DbUserId = vm.DbUserId,
                BaseTariff = vm.BaseTariff,
                MinimumPrice = vm.MinimumPrice,
                MinimumPriceUnit = vm.MinimumPriceUnit.ToString(),
                CountryId = vm.CountryId,
                CountryIso = vm.CountryIso,
                DemandTariff = vm.DemandTariff,
                TypeOfCostumer = vm.TypeOfCostumer,
                UtilityCompanyId = vm.UtilityCompanyId,
                UtilityCompanyName = vm.UtilityCompanyName,
                Zoning = vm.Zoning,
                //Tarif Type Values
                IsNetMetering = vm.IsNetMetering,
                PeriodicDuration = vm.PeriodicDuration.ToString(),
                SaldoRollover = vm.SaldoRollover,
                ThresholdType_1 = vm.ThresholdType_1,
                ThresholdValue_1 = vm.ThresholdValue_1,
                City_1 = vm.City,
            };
            // Writes back into the view model: a missing HtNt is created on vm, so vm and data end
            // up sharing the same HtNt instance.
            if(vm.HtNt==null)
            {
                vm.HtNt = new HtNt(0.1873);
            }
            data.HTNT = vm.HtNt;
            return data;
        }

        private DemandTariffModelData mapNetMeteringTariffViewModelToModelData(DbDemandTarifEditViewModel vm )
        {
            // The demand mapping runs first and guarantees that vm.HtNt is not null before the
            // next line reads its EnergyTariffRanges.
            var data = mapTariffViewModelToModelData(vm);
            data.HTNT.EnergyTariffRanges = vm.HtNt.EnergyTariffRanges;
            return data;
        }

        /// <summary>
        /// Flattens the production view model. The three concept objects are assigned as they are,
        /// and InUseFrom is today's local date at midnight, taken when this runs.
        /// </summary>
        private ProductionTariffModelData mapTariffViewModelToModelData(ProductionTariffViewModel vm)
        {
            var productionTariffModelData = new ProductionTariffModelData()
            {
                ID = vm.ID,
                Name = vm.Name,
                Version = vm.Version,
                DbUserId = vm.DbUserId,
                City = vm.City,
                CountryId = vm.CountryId,
                CountryIso = vm.CountryIso,
                InstallationType = vm.InstallationType,
                PayoutDuration = vm.PayoutDuration,
                Zoning = vm.Zoning,
                ValidFrom = vm.ValidFrom,
                FeedInTariff = vm.FeedInTariff,
                GenerationTariff = vm.GenerationTariff,
                ConsumptionTariff = vm.ConsumptionTariff,
                InUseFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)
            };

            return productionTariffModelData;
        }

        /// <summary>
        /// Gets the zoning display value from a stored unit. For example,
        /// "X|PremiumElectricityTariff" uses the second segment, and a string without '|' such as
        /// "currency per month" falls back to "PremiumElectricityTariff". Both resolve to
        /// Resources.RS_kWp.
        /// </summary>
        private string LocalizeZoningUnit(string tariffUnit)
        {
            if (string.IsNullOrEmpty(tariffUnit))
            {
                return string.Empty;
            }

            var result = "PremiumElectricityTariff";
            if (tariffUnit.Contains("|"))
            {
                result = tariffUnit.Split('|')[1];
            }

            string outResult = string.Empty;
            // On a miss, TryGetValue sets outResult to null, so an unknown zoning key comes back
            // as null and not as an empty string.
            _tariffConceptZoningLocalizedToValue.TryGetValue(result, out outResult);
            return outResult;
        }

        /// <summary>
        /// Gets the unit display value from the first '|' segment, or from the whole string when
        /// there is no '|'. For example, "currency per month" gives Resources.RS_Monat, and an
        /// unknown unit gives null.
        /// </summary>
        private string LocalizeTariffUnit(string tariffUnit)
        {
            if (string.IsNullOrEmpty(tariffUnit))
            {
                return string.Empty;
            }

            string result = tariffUnit;
            if (result.Contains("|"))
            {
                result = result.Split('|')[0];
            }

            string outResult = string.Empty;
            _tariffUnitLocalizedToValue.TryGetValue(result, out outResult);
            return outResult;
        }

        /// <summary>
        /// Reverses the two Localize methods by searching each dictionary for an entry whose value
        /// equals the display text and taking its key. A null display value first gets a default.
        /// </summary>
        private string combineStringValues(string tariffUnitLocalized, string tariffConceptUnit)
        {
            if (tariffUnitLocalized == null)
            {
                tariffUnitLocalized = "TariffUnitElectricityTariff";
            }
            if (tariffConceptUnit == null)
            {
                tariffConceptUnit = "PremiumElectricityTariff";
            }

            // If no value matches, FirstOrDefault returns a default pair with a null Key, and
            // concatenation treats that as empty. For example, an unknown zoning display value
            // yields "TariffUnitElectricityTariff|".
            var tariff = _tariffUnitLocalizedToValue.FirstOrDefault(k => k.Value.Equals(tariffUnitLocalized)).Key;
            var concp = _tariffConceptZoningLocalizedToValue.FirstOrDefault(k => k.Value.Equals(tariffConceptUnit)).Key;
            return tariff + "|" + concp;
        }
    }
}

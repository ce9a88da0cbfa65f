/*
 * Validates database entries by choosing a FluentValidation validator from each entry's
 * DbEntryType. ValidateDbEntry switches on that type, casts the entry to its concrete class and
 * passes it to one of two private helpers. Product and company entries are first copied into a new
 * view model, and the view model is validated; tariffs are validated as they are. Both helpers
 * call CreateValidator again with the entry's own type, so the two switches must list the same
 * cases, or an entry accepted by one switch will throw in the other.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using BravoMex.PV.Models.ViewModels;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.DBModel
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls.
    /// </summary>
    public class ValidatorHelper
    {
        /// <summary>
        /// Creates and returns an appropriate validator for the specified dbEntryType, without specifying anything
        /// about the database that was used as source for the entry. If you write validation logic inside this
        /// class, you need to consider that the dbEntryType might be null and that the validator might be
        /// non-null even if the dbEntryType does not match the current database configuration for consistency.
        ///
        /// If you need special validation logic, you need to specify the correct dbEntryType. In case of pvModule's
        /// for example, the dbEntryType needs to be DbEntryType.PvModule if you have a pvModule from the manufactur
        /// list or DbEntryType.MyPvModule in the personal list. If DbEntryType.All is specified instead, you
        /// cannot reliably determine the real entry type of the dbEntry by checking the class type only.
        /// </summary>
        public IValidator CreateValidator(DbEntryType dbEntryType)
        {
            IValidator validator;

            // Each case builds a new validator and nothing is cached, so every call allocates a
            // fresh instance, including the calls from the validate helpers.
            switch (dbEntryType)
            {
                case DbEntryType.Battery:
                    // Product and company validators are generic over a view model and its entity,
                    // so they check a view model that wraps the entity, not the entity itself.
                    validator = new ProductBatteryViewModelValidator<ProductBatteryViewModel<ProductsBattery>, ProductsBattery>();
                    break;
                case DbEntryType.BatterySystemGridConnected:
                    validator = new ProductBatterySystemViewModelValidator<ProductBatterySystemViewModel<ProductsBatterySystemOngrid>, ProductsBatterySystemOngrid>();
                    break;
                case DbEntryType.BatteryInverterStandAlone:
                    validator = new ProductBatteryInverterViewModelValidator<ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>, ProductsBatteryInverterOffgrid>();
                    break;
                case DbEntryType.ElectricVehicle:
                    validator = new ProductCarAndStationViewModelValidator<ProductCarAndStationViewModel<Models.ProductsCarAndStation>, Models.ProductsCarAndStation>();
                    break;
                case DbEntryType.Generator:
                    validator = new ProductGeneratorViewModelValidator<ProductGeneratorViewModel<ProductsGenerator>, ProductsGenerator>();
                    break;
                case DbEntryType.Inverter:
                    validator = new ProductPvInverterViewModelValidator<ProductPvInverterViewModel<ProductsPVInverter>, ProductsPVInverter>();
                    break;
                case DbEntryType.PowerOptimizer:
                    validator = new ProductPowerOptimizerViewModelValidator<ProductPowerOptimizerViewModel<ProductsPowerOptimizer>, ProductsPowerOptimizer>();
                    break;
                case DbEntryType.PvModule:
                    validator = new ProductPvModuleViewModelValidator<ProductPvModuleViewModel<ProductsPVModule>, ProductsPVModule>();
                    break;
                case DbEntryType.Company:
                    validator = new CompanyViewModelValidator<CompanyViewModel<Company>, Company>();
                    break;

                // Tariffs ---------->
                case DbEntryType.ProductionTariff:
                    // Tariff validators take no type arguments, and ValidateTariffDbEntry hands
                    // them the tariff entity directly.
                    validator = new ProductionTariffValidator();
                    break;
                case DbEntryType.NetMeteringTariff:
                    validator = new NetMeteringTariffValidator();
                    break;
                case DbEntryType.DemandTariff:
                    validator = new DemandTariffValidator();
                    break;
                // Tariffs <----------
                default:
                    // Any value without a case, including DbEntryType.All, ends here, so callers
                    // must pass a concrete entry type.
                    throw new ArgumentOutOfRangeException(string.Format("dbEntryType '{0}' is not supported!", dbEntryType));
            }

            return validator;
        }

        /// <summary>
        /// Routes on the entry's DbEntryType property, not on TDbEntry, so an entry held only as
        /// the base DbEntry still reaches the right validator.
        /// </summary>
        public ValidationResult ValidateDbEntry<TDbEntry>(TDbEntry dbEntry)
            where TDbEntry : DbEntry, new()
        {
            // Each case casts with as, which yields null when the runtime class doesn't match the
            // DbEntryType, so the entry's type property and its class have to agree. For example,
            // a ProductsBattery whose DbEntryType is Battery is cast to ProductsBattery and
            // validated through ProductBatteryViewModel<ProductsBattery>.
            switch (dbEntry.DbEntryType)
            {
                case DbEntryType.Battery:
                    return ValidatePvLibraryDbEntry<ProductBatteryViewModel<ProductsBattery>, ProductsBattery>(dbEntry as ProductsBattery);
                case DbEntryType.BatterySystemGridConnected:
                    return ValidatePvLibraryDbEntry<ProductBatterySystemViewModel<ProductsBatterySystemOngrid>, ProductsBatterySystemOngrid>(dbEntry as ProductsBatterySystemOngrid);
                case DbEntryType.BatteryInverterStandAlone:
                    return ValidatePvLibraryDbEntry<ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>, ProductsBatteryInverterOffgrid>(dbEntry as ProductsBatteryInverterOffgrid);
                case DbEntryType.ElectricVehicle:
                    return ValidatePvLibraryDbEntry<ProductCarAndStationViewModel<Models.ProductsCarAndStation>, Models.ProductsCarAndStation>(dbEntry as Models.ProductsCarAndStation);
                case DbEntryType.Generator:
                    return ValidatePvLibraryDbEntry<ProductGeneratorViewModel<ProductsGenerator>, ProductsGenerator>(dbEntry as ProductsGenerator);
                case DbEntryType.Inverter:
                    return ValidatePvLibraryDbEntry<ProductPvInverterViewModel<ProductsPVInverter>, ProductsPVInverter>(dbEntry as ProductsPVInverter);
                case DbEntryType.PowerOptimizer:
                    return ValidatePvLibraryDbEntry<ProductPowerOptimizerViewModel<ProductsPowerOptimizer>, ProductsPowerOptimizer>(dbEntry as ProductsPowerOptimizer);
                case DbEntryType.PvModule:
                    return ValidatePvLibraryDbEntry<ProductPvModuleViewModel<ProductsPVModule>, ProductsPVModule>(dbEntry as ProductsPVModule);
                case DbEntryType.Company:
                    return ValidatePvLibraryDbEntry<CompanyViewModel<Company>, Company>(dbEntry as Company);

                // Tariffs ---------->
                case DbEntryType.ProductionTariff:
                    // A null tariff from a failed cast makes ValidateTariffDbEntry throw a
                    // NullReferenceException when it reads DbEntryType.
                    return ValidateTariffDbEntry(dbEntry as ProductionTariff);
                case DbEntryType.NetMeteringTariff:
                    return ValidateTariffDbEntry(dbEntry as NetMeteringTariff);
                case DbEntryType.DemandTariff:
                    return ValidateTariffDbEntry(dbEntry as DemandTariff);
                // Tariffs <----------
                default:
                    // When the type has no case here, the method throws and no validator is
                    // created.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The type pair in each ValidateDbEntry case has to match the pair that CreateValidator
        /// uses for the same DbEntryType, because the validation context is typed to TViewModel.
        /// </summary>
        private ValidationResult ValidatePvLibraryDbEntry<TViewModel, TDbEntry>(TDbEntry dbEntry)
            where TViewModel : DbEntryViewModel<TDbEntry>, new()
            where TDbEntry : DbEntry, new()
        {
            // The new() constraint allows an empty view model here. SetViewModel then fills it
            // from the entry, so validation sees the view model's values rather than the entity's.
            var viewModel = new TViewModel();
            viewModel.SetViewModel(dbEntry);

            // Takes the validator from the entry's own DbEntryType rather than from the type
            // parameters, so this is the same lookup that ValidateDbEntry switched on.
            var validator = CreateValidator(dbEntry.DbEntryType);
            // The non-generic IValidator takes an explicit context, and
            // ValidationContext<TViewModel> tells it which object to validate and as which type.
            return validator.Validate(new ValidationContext<TViewModel>(viewModel));
        }

        private ValidationResult ValidateTariffDbEntry<TTariff>(TTariff tariff)
            where TTariff : Tariff, new()
        {
            // Tariffs skip the view model step, and the tariff entity itself goes into the
            // context.
            var validator = CreateValidator(tariff.DbEntryType);
            return validator.Validate(new ValidationContext<TTariff>(tariff));
        }
    }
}

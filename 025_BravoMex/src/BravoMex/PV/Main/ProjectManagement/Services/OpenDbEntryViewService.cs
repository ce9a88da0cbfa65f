/*
 * Opens editor windows for database entries (products, companies and tariffs) in read-only, edit,
 * create or copy mode. Each public entry point switches on the entry's runtime DbEntryType to pick
 * a concrete view-model and model type pair, then funnels into a shared path. That path wraps the
 * data for the view, maps the type to a PublicViewId, asks the application messenger for the
 * matching view and shows it. Editable views are shown modally and report the dialog result and,
 * for products, the resulting entry; read-only product and company views open modeless and report
 * (false, null). The only shared state is one GetDbEntriesService, used wherever an entry must be
 * loaded by id.
 */
using System;
using System.Linq;
using QuareTix.PV.Main;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.ProjectManagement.Services
{
    /// <summary>
    /// Each public method returns only after its dialog closes, except for read-only product and
    /// company views, which return as soon as they are shown.
    /// </summary>
    public class OpenDbEntryViewService
    {
        /// <summary>
        /// Used for loading by id and version in the read-only and copy paths, and for fetching a
        /// battery's missing company before a battery system view opens.
        /// </summary>
        private readonly GetDbEntriesService _getDbEntriesService;

        public OpenDbEntryViewService()
        {
            _getDbEntriesService = new GetDbEntriesService();
        }

        /// <summary>
        /// Loads the requested version and hands it to the read-only overload that takes an entry.
        /// An id or version that yields no entry opens nothing and gives no error.
        /// </summary>
        public void OpenDbEntryViewReadOnly<T>(Guid dbEntryId, int dbEntryVersion, IntPtr ownerViewHandle)
            where T : DbEntry, new()
        {
            T dbEntry = _getDbEntriesService.GetDbEntry<T>(dbEntryId, dbEntryVersion);
            if (dbEntry == null)
            {
                return;
            }

            OpenDbEntryViewReadOnly(dbEntry, ownerViewHandle);
        }

        /// <summary>
        /// Turns a DbEntry of unknown static type into its concrete class, so the generic overload
        /// runs with the real model type. If the runtime class does not match DbEntryType, the
        /// as-cast yields null and that overload returns without opening anything.
        /// </summary>
        public void OpenDbEntryViewReadOnly(DbEntry dbEntry, IntPtr ownerViewHandle)
        {
            switch (dbEntry.DbEntryType)
            {
                case DbEntryType.Battery:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsBattery, ownerViewHandle);
                    break;

                case DbEntryType.BatterySystemGridConnected:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsBatterySystemOngrid, ownerViewHandle);
                    break;

                case DbEntryType.BatteryInverterStandAlone:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsBatteryInverterOffgrid, ownerViewHandle);
                    break;

                case DbEntryType.ElectricVehicle:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsCarAndStation, ownerViewHandle);
                    break;

                case DbEntryType.Generator:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsGenerator, ownerViewHandle);
                    break;

                case DbEntryType.Inverter:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsPVInverter, ownerViewHandle);
                    break;

                case DbEntryType.PowerOptimizer:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsPowerOptimizer, ownerViewHandle);
                    break;

                case DbEntryType.PvModule:
                    OpenDbEntryViewReadOnly(dbEntry as ProductsPVModule, ownerViewHandle);
                    break;

                case DbEntryType.ProductionTariff:
                    OpenDbEntryViewReadOnly(dbEntry as ProductionTariff, ownerViewHandle);
                    break;

                case DbEntryType.NetMeteringTariff:
                    OpenDbEntryViewReadOnly(dbEntry as NetMeteringTariff, ownerViewHandle);
                    break;

                case DbEntryType.DemandTariff:
                    OpenDbEntryViewReadOnly(dbEntry as DemandTariff, ownerViewHandle);
                    break;

                case DbEntryType.Company:
                    OpenDbEntryViewReadOnly(dbEntry as Company, ownerViewHandle);
                    break;

                // Any DbEntryType without a case here, including types added later, ends in this
                // exception instead of a silent no-op.
                default:
                    throw new ArgumentOutOfRangeException(
                        $"Unbekannter Wert von {nameof(DbEntry)}. Type: {dbEntry.GetType()}");
            }
        }

        /// <summary>
        /// Opens with the entry's own version and a fixed ReadOnly status. It skips the
        /// manufacturer, foreign-user and offline checks of the public OpenDbEntryView, because
        /// nothing can be edited in read-only mode anyway.
        /// </summary>
        public void OpenDbEntryViewReadOnly<T>(T dbEntry, IntPtr ownerViewHandle)
            where T : DbEntry, new()
        {
            if (dbEntry == null)
            {
                return;
            }

            OpenDbEntryView(dbEntry, PageStatus.ReadOnly, dbEntry.Version, ownerViewHandle);
        }


        /// <summary>
        /// Starts a new company from default values in Create mode. The dialog result is discarded,
        /// so callers cannot tell whether a company was saved.
        /// </summary>
        public void CreateCompany(IntPtr ownerViewHandle)
        {
            var viewModel = new CompanyViewModel<Company>();
            viewModel.InitDefaultValues();

            OpenDbEntryView<CompanyViewModel<Company>, Company>(viewModel, PageStatus.Create, viewModel.Version,
                ownerViewHandle);
        }

        /// <summary>
        /// Only the eight product types can be created this way. Any other T, such as Company or a
        /// tariff, throws from the default case.
        /// </summary>
        public (bool DialogResult, ProductsBase NewProduct) CreateProduct<T>(Guid preselectedCompanyId, IntPtr ownerViewHandle)
            where T : ProductsBase, new()
        {
            switch (DbEntryTypeHelper.GetDbEntryType<T>())
            {
                case DbEntryType.Battery:
                    return CreateProduct<ProductBatteryViewModel<ProductsBattery>, ProductsBattery>(
                        preselectedCompanyId, ownerViewHandle);

                case DbEntryType.BatterySystemGridConnected:
                    return CreateProduct<ProductBatterySystemViewModel<ProductsBatterySystemOngrid>,
                        ProductsBatterySystemOngrid>(preselectedCompanyId, ownerViewHandle);

                case DbEntryType.BatteryInverterStandAlone:
                    return CreateProduct<ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>,
                        ProductsBatteryInverterOffgrid>(preselectedCompanyId, ownerViewHandle);

                case DbEntryType.ElectricVehicle:
                    return CreateProduct<ProductCarAndStationViewModel<ProductsCarAndStation>, ProductsCarAndStation>(
                        preselectedCompanyId, ownerViewHandle);

                case DbEntryType.Generator:
                    return CreateProduct<ProductGeneratorViewModel<ProductsGenerator>, ProductsGenerator>(
                        preselectedCompanyId, ownerViewHandle);

                case DbEntryType.Inverter:
                    return CreateProduct<ProductPvInverterViewModel<ProductsPVInverter>, ProductsPVInverter>(
                        preselectedCompanyId, ownerViewHandle);

                case DbEntryType.PowerOptimizer:
                    return CreateProduct<ProductPowerOptimizerViewModel<ProductsPowerOptimizer>,
                        ProductsPowerOptimizer>(preselectedCompanyId, ownerViewHandle);

                case DbEntryType.PvModule:
                    return CreateProduct<ProductPvModuleViewModel<ProductsPVModule>, ProductsPVModule>(
                        preselectedCompanyId, ownerViewHandle);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Prepares a new product view model before the dialog opens. The company is the latest
        /// version of the preselected id, or the project's default company when Guid.Empty is
        /// passed.
        /// </summary>
        private (bool DialogResult, ProductsBase NewProduct) CreateProduct<T1, T2>(Guid preselectedCompanyId, IntPtr ownerViewHandle)
            where T1 : ProductBaseViewModel<T2>, new()
            where T2 : ProductsBase, new()
        {
            var viewModel = new T1();
            viewModel.InitDefaultValues();
            viewModel.Company = preselectedCompanyId != Guid.Empty
                ? Controller.Database.Controller.GetDbEntryInLatestVersion<Company>(preselectedCompanyId)
                : ProjectController.GetDefaultDatabaseEntry<Company>();

            // The pattern matches only this exact closed generic type, which is the T1 passed for
            // grid-connected battery systems. Such systems start with the project's default
            // battery, so the form begins with a battery already chosen.
            if (viewModel is ProductBatterySystemViewModel<ProductsBatterySystemOngrid> vm)
            {
                vm.Battery = ProjectController.GetDefaultDatabaseEntry<ProductsBattery>();
            }

            // Create mode goes straight to the view path. It skips the read-only downgrades and
            // the version numbering done in the public OpenDbEntryView.
            return OpenDbEntryView<T1, T2>(viewModel, PageStatus.Create, viewModel.Version, ownerViewHandle);
        }

        /// <summary>
        /// Maps each entry type to the window the view provider should build. Tariff windows use
        /// ids without the DbEntryView prefix, and any unmapped type throws, so a new DbEntryType
        /// needs a case here as well as in the dispatch switches.
        /// </summary>
        private PublicViewId GetPublicViewIdFromDbEntryType(DbEntryType dbEntryType)
        {
            switch (dbEntryType)
            {
                case DbEntryType.Battery:
                    return PublicViewId.DbEntryViewBatteryWindow;

                case DbEntryType.BatterySystemGridConnected:
                    return PublicViewId.DbEntryViewBatterySystemWindow;

                case DbEntryType.BatteryInverterStandAlone:
                    return PublicViewId.DbEntryViewBatteryInverterWindow;

                case DbEntryType.ElectricVehicle:
                    return PublicViewId.DbEntryViewCarAndStationWindow;

                case DbEntryType.Generator:
                    return PublicViewId.DbEntryViewGeneratorWindow;

                case DbEntryType.Inverter:
                    return PublicViewId.DbEntryViewPvInverterWindow;

                case DbEntryType.PowerOptimizer:
                    return PublicViewId.DbEntryViewPowerOptimizerWindow;

                case DbEntryType.PvModule:
                    return PublicViewId.DbEntryViewPvModuleWindow;

                case DbEntryType.Company:
                    return PublicViewId.DbEntryViewCompanyWindow;

                case DbEntryType.ProductionTariff:
                    return PublicViewId.ProductionTariffWindow;

                case DbEntryType.NetMeteringTariff:
                    return PublicViewId.NetMeteringTariffWindow;

                case DbEntryType.DemandTariff:
                    return PublicViewId.DemandTariffWindow;

                default:
                    throw new ArgumentOutOfRangeException(
                        $"Unbekannter Wert von {nameof(DbEntryType)}",
                        dbEntryType,
                        null);
            }
        }

        /// <summary>
        /// With reloadDbEntry set, the stored entry with the passed entry's id and version replaces
        /// the passed object. If nothing is found, no dialog opens and (false, null) comes back.
        /// Tariffs have no case here, so copying one throws.
        /// </summary>
        public (bool DialogResult, ProductsBase NewProduct) Copy<T>(T dbEntry, bool reloadDbEntry, IntPtr ownerViewHandle)
            where T : DbEntry, new()
        {
            if (reloadDbEntry)
            {
                dbEntry = _getDbEntriesService.GetDbEntry<T>(dbEntry.Id, dbEntry.Version);
                if (dbEntry == null)
                {
                    return (false, null);
                }
            }

            switch (dbEntry.DbEntryType)
            {
                case DbEntryType.Battery:
                    return Copy<ProductBatteryViewModel<ProductsBattery>, ProductsBattery>(
                        dbEntry as ProductsBattery, ownerViewHandle);

                case DbEntryType.BatterySystemGridConnected:
                    return Copy<ProductBatterySystemViewModel<ProductsBatterySystemOngrid>,
                        ProductsBatterySystemOngrid>(dbEntry as ProductsBatterySystemOngrid, ownerViewHandle);

                case DbEntryType.BatteryInverterStandAlone:
                    return Copy<ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>,
                        ProductsBatteryInverterOffgrid>(dbEntry as ProductsBatteryInverterOffgrid, ownerViewHandle);

                case DbEntryType.ElectricVehicle:
                    return Copy<ProductCarAndStationViewModel<ProductsCarAndStation>, ProductsCarAndStation>(
                        dbEntry as ProductsCarAndStation, ownerViewHandle);

                case DbEntryType.Generator:
                    return Copy<ProductGeneratorViewModel<ProductsGenerator>, ProductsGenerator>(
                        dbEntry as ProductsGenerator, ownerViewHandle);

                case DbEntryType.Inverter:
                    return Copy<ProductPvInverterViewModel<ProductsPVInverter>, ProductsPVInverter>(
                        dbEntry as ProductsPVInverter, ownerViewHandle);

                case DbEntryType.PowerOptimizer:
                    return Copy<ProductPowerOptimizerViewModel<ProductsPowerOptimizer>, ProductsPowerOptimizer>(
                        dbEntry as ProductsPowerOptimizer, ownerViewHandle);

                case DbEntryType.PvModule:
                    return Copy<ProductPvModuleViewModel<ProductsPVModule>, ProductsPVModule>(
                        dbEntry as ProductsPVModule, ownerViewHandle);

                case DbEntryType.Company:
                    return Copy<CompanyViewModel<Company>, Company>(dbEntry as Company, ownerViewHandle);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The copy keeps the original owner when that user id is among the configured users.
        /// Otherwise it falls back to the first configured id, which is null when the list is
        /// empty. The name gains a localized suffix, so "Module A" becomes "Module A - " followed
        /// by the RS_Kopie text.
        /// </summary>
        private (bool DialogResult, ProductsBase NewProduct) Copy<T1, T2>(T2 dbEntry, IntPtr ownerViewHandle)
            where T1 : DbEntryViewModel<T2>, new()
            where T2 : DbEntry, new()
        {
            string preselectedDbUser;
            if (ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.Contains(dbEntry.DbUserId))
            {
                preselectedDbUser = dbEntry.DbUserId;
            }
            else
            {
                preselectedDbUser = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.FirstOrDefault();
            }

            var viewModel = new T1();
            viewModel.SetValuesForCopy(dbEntry, preselectedDbUser, dbEntry.Name + " - " + Resources.RS_Kopie);

            // The copy opens in Create mode with whatever version SetValuesForCopy left on the
            // view model.
            return OpenDbEntryView<T1, T2>(viewModel, PageStatus.Create, viewModel.Version, ownerViewHandle);
        }

        /// <summary>
        /// The general entry point when the caller proposes a page status. The three checks below
        /// can only lower that status to ReadOnly, never raise it. A null entry returns (false,
        /// null) without opening anything.
        /// </summary>
        public (bool DialogResult, ProductsBase NewProduct) OpenDbEntryView<T>(T dbEntry, PageStatus pageStatus,
            IntPtr ownerViewHandle) where T : DbEntry, new()
        {
            if (dbEntry == null)
            {
                return (false, null);
            }

            // Hersteller-Einträge dürfen nicht bearbeitet werden.
            if (dbEntry.IsManufacturerEntry() && pageStatus == PageStatus.Edit)
            {
                pageStatus = PageStatus.ReadOnly;
            }

            // Fremde Datenbankeinträge dürfen nicht bearbeitet werden.
            if (dbEntry.DbUserId != null && !ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.Contains(dbEntry.DbUserId))
            {
                pageStatus = PageStatus.ReadOnly;
            }

            // Wenn die Online-Datenbank nicht zur Verfügung steht, dürfen generell keine Datenbankeinträge bearbeitet werden.
            if (!Controller.Database.Status.IsOnlineDatabaseAvailable)
            {
                pageStatus = PageStatus.ReadOnly;
            }

            // Only Edit gets a new number: one above the highest stored version, so stored
            // versions 1, 2 and 4 give 5. With no stored versions, the entry's own number plus one
            // is used, so version 3 gives 4. Every other status keeps the entry's version.
            var version = 0;
            if (pageStatus == PageStatus.Edit)
            {
                // Bearbeiten eines Datenbankeintrags!

                // Beim Bearbeiten muss die Versionsnummer erhöht werden. Dazu wird die Liste aller
                // Versionsnummern, der aktuelle Datenbankeintrag wird mitgesendet, herangezogen.

                var versions = Controller.Database.Controller.GetVersionNumbers<T>(dbEntry.Id);
                if (versions.Any())
                {
                    version = versions.Max() + 1;
                }
                else
                {
                    version = dbEntry.Version + 1;
                }
            }
            else
            {
                version = dbEntry.Version;
            }

            // Goes on to the private overload that also takes the version.
            return OpenDbEntryView(dbEntry, pageStatus, version, ownerViewHandle);
        }

        // ReSharper disable once UnusedMethodReturnValue.Local
        private (bool DialogResult, ProductsBase NewProduct) OpenDbEntryView<T>(T dbEntry, PageStatus pageStatus,
            int version, IntPtr ownerViewHandle)
            where T : DbEntry, new()
        {
            // Products and companies go through a typed view model. Tariffs go through a separate
            // model wrapper with no view model and no validator.
            switch (dbEntry.DbEntryType)
            {
                case DbEntryType.Battery:
                    return OpenDbEntryView<ProductBatteryViewModel<ProductsBattery>, ProductsBattery>(
                        dbEntry as ProductsBattery, pageStatus, version, ownerViewHandle);

                case DbEntryType.BatterySystemGridConnected:
                    return OpenDbEntryView<ProductBatterySystemViewModel<ProductsBatterySystemOngrid>,
                        ProductsBatterySystemOngrid>(dbEntry as ProductsBatterySystemOngrid, pageStatus, version,
                        ownerViewHandle);

                case DbEntryType.BatteryInverterStandAlone:
                    return OpenDbEntryView<ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>,
                        ProductsBatteryInverterOffgrid>(dbEntry as ProductsBatteryInverterOffgrid, pageStatus, version,
                        ownerViewHandle);

                case DbEntryType.ElectricVehicle:
                    return OpenDbEntryView<ProductCarAndStationViewModel<ProductsCarAndStation>,
                        ProductsCarAndStation>(dbEntry as ProductsCarAndStation, pageStatus, version, ownerViewHandle);

                case DbEntryType.Generator:
                    return OpenDbEntryView<ProductGeneratorViewModel<ProductsGenerator>, ProductsGenerator>(
                        dbEntry as ProductsGenerator, pageStatus, version, ownerViewHandle);

                case DbEntryType.Inverter:
                    return OpenDbEntryView<ProductPvInverterViewModel<ProductsPVInverter>, ProductsPVInverter>(
                        dbEntry as ProductsPVInverter, pageStatus, version, ownerViewHandle);

                case DbEntryType.PowerOptimizer:
                    return OpenDbEntryView<ProductPowerOptimizerViewModel<ProductsPowerOptimizer>,
                        ProductsPowerOptimizer>(dbEntry as ProductsPowerOptimizer, pageStatus, version,
                        ownerViewHandle);

                case DbEntryType.PvModule:
                    return OpenDbEntryView<ProductPvModuleViewModel<ProductsPVModule>, ProductsPVModule>(
                        dbEntry as ProductsPVModule, pageStatus, version, ownerViewHandle);

                case DbEntryType.Company:
                    return OpenDbEntryView<CompanyViewModel<Company>, Company>(dbEntry as Company, pageStatus, version,
                        ownerViewHandle);

                case DbEntryType.ProductionTariff:
                    return OpenTariffEntryView<ProductionTariff>(dbEntry as ProductionTariff, pageStatus, version,
                        ownerViewHandle);

                case DbEntryType.NetMeteringTariff:
                    return OpenTariffEntryView<NetMeteringTariff>(dbEntry as NetMeteringTariff, pageStatus, version,
                        ownerViewHandle);

                case DbEntryType.DemandTariff:
                    return OpenTariffEntryView<DemandTariff>(dbEntry as DemandTariff, pageStatus, version,
                        ownerViewHandle);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        // ReSharper disable once UnusedMethodReturnValue.Local
        private (bool DialogResult, ProductsBase NewProduct) OpenDbEntryView<T1, T2>(T2 dbEntry, PageStatus pageStatus,
            int version, IntPtr ownerViewHandle)
            where T1 : DbEntryViewModel<T2>, new()
            where T2 : DbEntry, new()
        {
            // A fresh view model is filled from the entry, so the dialog works on that view model
            // rather than on the passed object.
            var viewModel = new T1();
            viewModel.SetViewModel(dbEntry);

            // Firma der Batterie nachladen. 
            // Durch den Datenbankimport werden die Firmen nachgeladen,
            // daher gibt es nur eine einzige Datenbankversion
            if (viewModel is ProductBatterySystemViewModel<ProductsBatterySystemOngrid> viewModelBatterySystem &&
                viewModelBatterySystem.Battery != null && viewModelBatterySystem.Battery.Company == null)
            {
                // The lookup uses the battery's CompanyId, and -1 is passed as the version.
                var company =
                    _getDbEntriesService.GetDbEntry<Company>(viewModelBatterySystem.Battery.CompanyId, -1);
                viewModelBatterySystem.Battery.Company = company;
            }

            // The explicit type arguments with a view model argument pick the final TView/TModel
            // overload, not this one again.
            return OpenDbEntryView<T1, T2>(viewModel, pageStatus, version, ownerViewHandle);
        }

        // ReSharper disable once UnusedMethodReturnValue.Local
        private (bool DialogResult, ProductsBase NewProduct) OpenTariffEntryView<T>(
            T dbEntry, PageStatus pageStatus, int version, IntPtr ownerViewHandle)
            where T : Tariff, new()
        {
            // The tariff entry, version, status and configured users are wrapped together for the
            // view.
            var tariffModel = new TariffModelForView<T>(dbEntry, version, pageStatus,
                ProgramManagement.ProgramManagement.Ini.Db.Users);
            var publicViewId = GetPublicViewIdFromDbEntryType(dbEntry.DbEntryType);
            IView dialog = GetView(publicViewId, tariffModel, ownerViewHandle);

            // Unlike the product path, tariff views are always modal, even in ReadOnly mode, so
            // this call blocks until the window closes.
            bool? dialogResult = dialog.ShowDialog();
            // A read-only or undecided dialog reports false. The second element is always null for
            // tariffs.
            if (pageStatus != PageStatus.ReadOnly && dialogResult.HasValue)
            {
                return (dialogResult.Value, null);
            }

            return (false, null);
        }

        // ReSharper disable once UnusedMethodReturnValue.Local
        private (bool DialogResult, ProductsBase NewProduct) OpenDbEntryView<TView, TModel>(TView viewModel,
            PageStatus pageStatus, int version, IntPtr ownerViewHandle)
            where TView : DbEntryViewModel<TModel>
            where TModel : DbEntry, new()
        {
            // The validator is attached only for editable statuses, so read-only views run without
            // one.
            if (pageStatus != PageStatus.ReadOnly)
            {
                viewModel.Validator = new ValidatorHelper().CreateValidator(viewModel.DbEntryType);
            }

            PublicViewId publicViewId = GetPublicViewIdFromDbEntryType(viewModel.DbEntryType);
            // Bundles the view model with the computed version, the final page status and the
            // configured users. The view provider builds the window around this object.
            var productModel =
                new DbEntryViewModelForView<TView, TModel>(viewModel, version, pageStatus, ProgramManagement.ProgramManagement.Ini.Db.Users);
            IView dialog =
                GetView(publicViewId, productModel, ownerViewHandle);
            // Editable dialogs block until closed. The returned entry comes from the view model
            // after the dialog closes, and the as-cast gives null for entries that are not
            // products.
            if (pageStatus != PageStatus.ReadOnly)
            {
                bool? dialogResult = dialog.ShowDialog();
                // A null dialog result falls through to (false, null).
                if (dialogResult != null)
                {
                    return (dialogResult.Value, viewModel.GetDatabaseEntry() as ProductsBase);
                }
            }
            else
            {
                // Read-only views are modeless, so the method returns (false, null) while the
                // window is still open.
                dialog.Show();
            }

            return (false, null);
        }

        /// <summary>
        /// The view is not created here. A typed message carrying the view id, the model and the
        /// owner handle goes through the application messenger, and whichever handler answers
        /// supplies the IView.
        /// </summary>
        private IView GetView<T>(PublicViewId publicViewId, T model, IntPtr ownerViewHandle)
        {
            GetViewFromViewProviderMessage message =
                new GetViewFromViewProviderMessage<T>(publicViewId, model, ownerViewHandle);
            return MessengerService.ApplicationMessenger.SendAndGetResponse(message);
        }
    }
}

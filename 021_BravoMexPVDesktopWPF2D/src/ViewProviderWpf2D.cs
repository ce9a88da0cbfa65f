/*
 * Answers window requests sent over the messenger. The constructor subscribes to
 * GetViewFromViewProviderMessage, and the handler reads each message's PublicWindowId and calls
 * ProvideView with the matching window class. For most ids the call also passes a second type
 * argument, such as a model class, a DbEntryViewModelForView wrapper or DateTime. Before that
 * call, many cases record a view name through a fresh StatisticsTracker. The status windows, the
 * security device windows, the hyperlink message box, the error report window and the example
 * window are not tracked, and an id with no case does nothing.
 */
using System.Windows;
using QuareTix.PV.Main.Infrastructure;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.PV.Desktop.WPF2D.Views;
using BravoMex.PV.Desktop.WPF2D.Views.DbEntryView;
using BravoMex.PV.Desktop.WPF2D.Views.ImportSdf;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.Models.PVSolMap;

namespace BravoMex.PV.Desktop.WPF2D
{

    /// <summary>
    /// Its only added behaviour is the mapping from public view ids to concrete window types, done
    /// in the handler below.
    /// </summary>
    public class ViewProviderWpf2D : ViewProviderWpfBase
    {

        public ViewProviderWpf2D()
        {
            // Registration happens once, in the constructor, with this instance as the recipient,
            // so the handler is wired as soon as the provider exists.
            Messenger.Register<GetViewFromViewProviderMessage>(this, CreateViewByType_HandleMessage);
        }

        /// <summary>
        /// Every case hands the same message object it received to ProvideView, so whatever the
        /// request carries beyond the id reaches the view creation.
        /// </summary>
        private void CreateViewByType_HandleMessage(GetViewFromViewProviderMessage message)
        {
            // Each case names one fixed window class, so a given id always leads to the same
            // window type.
            switch (message.PublicWindowId)
            {
                // Where a case tracks, TrackView runs before ProvideView, so the tracking call is
                // made even if providing the view then throws; each call builds a new
                // StatisticsTracker.
                case Infrastructure.Messenger.Tokens.PublicViewId.DatabaseChangelogWindow:
                    new StatisticsTracker().TrackView("DatabaseChangelogWindow");
                    ProvideView<DatabaseChangelogWindow>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.ImportDbEntriesFromOldSdf:
                    new StatisticsTracker().TrackView("ImportDbEntriesFromOldSdfWindow");
                    // From here on most cases use the two-type form, which pairs the window with a
                    // second type. The single-type form is kept for the changelog, welcome,
                    // connection-status and SDF chooser windows.
                    ProvideView<ImportDbEntriesFromOldSdfWindow, ImportDbEntriesFromOldSdfModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.ProjektvergleichWindow:
                    new StatisticsTracker().TrackView("ProjektvergleichWindow");
                    ProvideView<ProjektvergleichWindow, ProjektvergleichModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.WelcomeWindow:
                    new StatisticsTracker().TrackView("WelcomeWindow");
                    ProvideView<WelcomeWindow>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.UserIsOfflineWindow:
                    // The offline, online and unstable-connection windows skip TrackView and go
                    // straight to ProvideView.
                    ProvideView<UserIsOfflineWindow>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.UserIsOnlineWindow:
                    ProvideView<UserIsOnlineWindow>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.UnstableDatabaseConnectionWindow:
                    ProvideView<UnstableDatabaseConnectionWindow>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.SecurityDeviceTemplateWindow:
                    // The three security device cases are also untracked. The edit window is
                    // paired with the entity Models.SecurityDeviceTemplate itself rather than with
                    // a separate model class, unlike the template list and selection windows.
                    ProvideView<SecurityDeviceTemplatesWindow, SecurityDeviceTemplateModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.SecurityDeviceTemplateEditWindow:
                    ProvideView<SecurityDeviceEditWindow, Models.SecurityDeviceTemplate>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.SecurityDeviceSelectionWindow:
                    ProvideView<SecurtiyDeviceSelectionWindow, SecurityDeviceSelectionModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.ChooseOldSdfDatabaseForImport:
                    // As with ImportDbEntriesFromOldSdf, the tracked name is the id name plus
                    // Window, which matches the window class.
                    new StatisticsTracker().TrackView("ChooseOldSdfDatabaseForImportWindow");
                    ProvideView<ChooseOldSdfDatabaseForImportWindow>(message);
                    break;
				
                case Infrastructure.Messenger.Tokens.PublicViewId.DuplicateDbEntryWindow:
                    // The enum member is named DuplicateDbEntryWindow but is tracked as
                    // DuplicateEntryWindow, so statistics use the window name.
                    new StatisticsTracker().TrackView("DuplicateEntryWindow");
                    ProvideView<DuplicateEntryWindow, DuplicateEntryModel>(message);
                    break;
				
                case Infrastructure.Messenger.Tokens.PublicViewId.OnlineDatabaseUpdatedWindow:
                    new StatisticsTracker().TrackView("OnlineDatabaseUpdatedWindow");
                    // The second type argument here is System.DateTime rather than a model class,
                    // so this window is paired with a date value type.
                    ProvideView<OnlineDatabaseUpdatedWindow, System.DateTime>(message);
                    break;

                case Infrastructure.Messenger.Tokens.PublicViewId.DbCompanyListWindow:
                    new StatisticsTracker().TrackView("DbCompanyListWindow");
                    ProvideView<DbCompanyListWindow, DbCompanyListModel>(message);
                    break;

                case Infrastructure.Messenger.Tokens.PublicViewId.UpdateDbEntriesInProject:
                    // This tracked name is the id name without a Window suffix, so it does not
                    // match the class UpdateDbEntriesInProjectWindow, unlike most tracked names in
                    // this switch.
                    new StatisticsTracker().TrackView("UpdateDbEntriesInProject");
                    ProvideView<UpdateDbEntriesInProjectWindow, UpdateDbEntriesInProjectModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbUserIdEditWindow:
                    new StatisticsTracker().TrackView("DbUserIdEditWindow");
                    ProvideView<DbUserIdEditWindow, DbUserIdEditWindowModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbUserIdsSendMailWindow:
                    new StatisticsTracker().TrackView("DbUserIdsSendMailWindow");
                    ProvideView<DbUserIdsSendMailWindow, DbUserIdsSendMailWindowModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbProductListWindow:
                    // The id is DbProductListWindow and the view is tracked under the same name,
                    // so the counts follow the window class name.
                    new StatisticsTracker().TrackView("DbProductListWindow");
                    ProvideView<DbProductListWindow, DbProductListWindowModel>(message);
                    break;

                case Infrastructure.Messenger.Tokens.PublicViewId.ImportPanFilesWindow:
                    new StatisticsTracker().TrackView("ImportPanFilesWindow");
                    ProvideView<ImportPanFilesWindow, ImportPanFilesModel>(message);
                    break;

                case Infrastructure.Messenger.Tokens.PublicViewId.ImportOndFilesWindow:
                    new StatisticsTracker().TrackView("ImportOndFilesWindow");
                    ProvideView<ImportOndFilesWindow, ImportOndFilesModel>(message);
                    break;

                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewBatteryWindow:
                    // Tracked names for the product editors follow the DbEntry window classes and
                    // not the DbEntryView ids.
                    new StatisticsTracker().TrackView("DbEntryBatteryWindow");
                    // Each editor pairs its window with DbEntryViewModelForView, closed over a
                    // view model and an entity type. The view model is itself generic over that
                    // same entity. For example, ProductBatteryViewModel<ProductsBattery> comes
                    // with ProductsBattery, so both entity arguments name the same class.
                    ProvideView<DbEntryBatteryWindow, DbEntryViewModelForView<Models.ViewModels.ProductBatteryViewModel<Models.ProductsBattery>, Models.ProductsBattery>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewBatterySystemWindow:
                    new StatisticsTracker().TrackView("DbEntryBatterySystemWindow");
                    // The battery-system editor is bound to the on-grid entity
                    // ProductsBatterySystemOngrid, and the battery-inverter editor below to the
                    // off-grid ProductsBatteryInverterOffgrid.
                    ProvideView<DbEntryBatterySystemWindow, DbEntryViewModelForView<Models.ViewModels.ProductBatterySystemViewModel<Models.ProductsBatterySystemOngrid>, Models.ProductsBatterySystemOngrid>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewBatteryInverterWindow:
                    new StatisticsTracker().TrackView("DbEntryBatteryInverterWindow");
                    ProvideView<DbEntryBatteryInverterWindow, DbEntryViewModelForView<Models.ViewModels.ProductBatteryInverterViewModel<Models.ProductsBatteryInverterOffgrid>, Models.ProductsBatteryInverterOffgrid>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewCarAndStationWindow:
                    new StatisticsTracker().TrackView("DbEntryCarAndStationWindow");
                    ProvideView<DbEntryCarAndStationWindow, DbEntryViewModelForView<Models.ViewModels.ProductCarAndStationViewModel<Models.ProductsCarAndStation>, Models.ProductsCarAndStation>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewGeneratorWindow:
                    new StatisticsTracker().TrackView("DbEntryGeneratorWindow");
                    ProvideView<DbEntryGeneratorWindow, DbEntryViewModelForView<Models.ViewModels.ProductGeneratorViewModel<Models.ProductsGenerator>, Models.ProductsGenerator>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewPvInverterWindow:
                    // The id says PvInverter, while the tracked name and the window class both
                    // drop the Pv part: DbEntryInverterWindow.
                    new StatisticsTracker().TrackView("DbEntryInverterWindow");
                    ProvideView<DbEntryInverterWindow, DbEntryViewModelForView<Models.ViewModels.ProductPvInverterViewModel<Models.ProductsPVInverter>, Models.ProductsPVInverter>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewPowerOptimizerWindow:
                    new StatisticsTracker().TrackView("DbEntryPowerOptimizerWindow");
                    ProvideView<DbEntryPowerOptimizerWindow, DbEntryViewModelForView<Models.ViewModels.ProductPowerOptimizerViewModel<Models.ProductsPowerOptimizer>, Models.ProductsPowerOptimizer>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewPvModuleWindow:
                    new StatisticsTracker().TrackView("DbEntryPvModuleWindow");
                    ProvideView<DbEntryPvModuleWindow, DbEntryViewModelForView<Models.ViewModels.ProductPvModuleViewModel<Models.ProductsPVModule>, Models.ProductsPVModule>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.DbEntryViewCompanyWindow:
                    new StatisticsTracker().TrackView("DbEntryCompanyWindow");
                    // The company editor uses the same wrapper with CompanyViewModel<Company>, so
                    // companies go through the same DbEntry window pattern as the product entries
                    // above.
                    ProvideView<DbEntryCompanyWindow, DbEntryViewModelForView<Models.ViewModels.CompanyViewModel<Models.Company>, Models.Company>>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.PVSolMapWindow:
                    new StatisticsTracker().TrackView("PVSolMapWindow");
                    ProvideView<PVSolMapWindow, PVSolMapModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.HorizonMapWindow:
                    new StatisticsTracker().TrackView("HorizonMapWindow");
                    ProvideView<HorizonMapWindow, HorizonMapModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.ReportTemplateEditNameWindow:
                    new StatisticsTracker().TrackView("ReportTemplateEditNameWindow");
                    ProvideView<ReportTemplateEditNameWindow, ReportTemplateEditNameWindowModel>(message);
                    break;
                case Infrastructure.Messenger.Tokens.PublicViewId.MessageBoxWithHyperLink:
                    // The hyperlink message box, the error report window and the example window
                    // are all provided without tracking.
                    ProvideView<MessageBoxWithHyperLink, MessageBoxWithHyperLinkModel>(message);
                    break;

                case Infrastructure.Messenger.Tokens.PublicViewId.ErrorWithMantisReportWindow:
                    ProvideView<ErrorWithMantisReportWindow, ErrorWithMantisReportWindowModel>(message);
                    break;

                case Infrastructure.Messenger.Tokens.PublicViewId.ExampleWindow:
                    ProvideView<ExampleWindow, ExampleWindowModel>(message);
                    break;

                // An id with no case lands here, and the handler returns without calling
                // ProvideView, so that request gets no window from this provider.
                default:
                    break;
            }
        }

    }
}

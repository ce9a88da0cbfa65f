/*
 * Names windows and views as enum members with no explicit values. The compiler numbers them in
 * declaration order from zero, so inserting, removing or reordering a member shifts the number of
 * every member after it.
 */
namespace BravoMex.Infrastructure.Messenger.Tokens;

public enum PublicViewId
{
    /// <summary>
    /// Has value zero, so it is the default of any PublicViewId field or variable that is never
    /// assigned.
    /// </summary>
    None,
    OptionsWindow,
    ProductionTariffWindow,
    NetMeteringTariffWindow,
    DemandTariffWindow,
    DbUserIdEditWindow,
    DbUserIdsSendMailWindow,
    UpdateDbEntriesInProject,
    OnlineDatabaseUpdatedWindow,
    DuplicateDbEntryWindow,
    ChooseOldSdfDatabaseForImport,
    ProjektvergleichWindow,
    DatabaseChangelogWindow,
    ImportDbEntriesFromOldSdf,
    DbProductListWindow,
    DbCompanyListWindow,
    DbEntryViewPvModuleWindow,
    DbEntryViewPvInverterWindow,
    DbEntryViewBatteryWindow,
    DbEntryViewBatterySystemWindow,
    DbEntryViewBatteryInverterWindow,
    DbEntryViewGeneratorWindow,
    DbEntryViewCarAndStationWindow,
    DbEntryViewPowerOptimizerWindow,
    DbEntryViewCompanyWindow,
    ImportPanFilesWindow,
    ImportOndFilesWindow,
    WelcomeWindow,
    UserIsOnlineWindow,
    UserIsOfflineWindow,
    SecurityDeviceTemplateWindow,
    SecurityDeviceTemplateEditWindow,
    SecurityDeviceSelectionWindow,
    UnstableDatabaseConnectionWindow,
    PVSolMapWindow,
    HorizonMapWindow,
    ReportTemplateEditNameWindow,
    MessageBoxWithHyperLink,
    ErrorWithMantisReportWindow,
    ErrorReportContentWindow,
    // Added when the names were reconciled: one name per window or view, the one every sender and handler uses.
    DbUserIdsConfigWindow,
    DbUserIdConfigSelectOption,
    DbUserIdConfigEditId,
    DbUserIdConfigIdList,
    ExampleWindow,
    ExampleUserControl,
    ExampleNoModelUserControl,
}

namespace BravoMex.Infrastructure.Messenger.Tokens;

/// <summary>
/// Values are implicit and follow declaration order, so inserting or reordering members changes the
/// numbers behind later identifiers. Any stored or compared numeric value would then point at a
/// different window.
/// </summary>
public enum PublicViewId
{
    /// <summary>
    /// First member, value zero, and the default for an unassigned identifier, so it stands for no
    /// window.
    /// </summary>
    None,
    OptionsWindow,
    ProductionTariffWindow,
    NetMeteringTariffWindow,
    DemandTariffWindow,
    DbUserIdEditWindow,
    DbUserIdsSendMailWindow,
    UpdateVersionDbEntryWindow,
    DatabaseUpdateAvailableWindow,
    DuplicateDbEntryWindow,
    ChooseOldSdfDatabaseForImport,
    ProjektvergleichWindow,
    DbChangeLogWindow,
    ImportDbEntriesFromOldSdfModel,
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
    SecurityDeviceEditWindow,
    SecurityDeviceSelectionWindow,
    UnstableDatabaseConnectionWindow,
    PVSolMapWindow,
    HorizonMapWindow,
    ReportTemplateEditNameWindow,
    MessageBoxWithHyperLink,
    ErrorWithMantisReportWindow,
    ErrorReportContentWindow
}

/*
 * Enumerates named handshake tokens that messages can be tagged with. The members take consecutive
 * integer values starting at zero in declaration order, so inserting or reordering a member shifts
 * the numbers of every member after it. That matters if these values are ever stored, serialized
 * or compared as integers rather than by name.
 */
namespace BravoMex.Infrastructure.Messenger.Tokens
{
    public enum HandshakeToken
    {
        /// <summary>
        /// None is the zero value, so it is also default(HandshakeToken), and a field of this type
        /// that was never assigned reads as None.
        /// </summary>
        None,
        ExampleWindow,
        ExampleUserControl,
        ExampleNoModelUserControl,
        DbUserIdEditWindow,
        DbUserIdConfigWindow,
        DbUserIdConfigSelectOption,
        DbUserIdConfigEditId,
        DbUserIdConfigIdList,
        ImportDbEntryWindow,
        UpdateVersionDbEntryWindow,
        DatabaseUpdateAvailableWindow,
        DuplicateDbEntryWindow,
        ChooseOldSdfDatabaseForImport,
        ImportDbEntriesFromOldSdfModel,
        ProjektvergleichWindow,
        DbCompaniesWindow,
        DbCompaniesProductsView,
        DbCompaniesProductsToolbarView,
        DbCompaniesListView,
        DbCompaniesListToolView,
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
        DbFavoritesWindow,
        DbChangeLogWindow,
        WelcomeWindow,
        UserIsOnlineWindow,
        UserIsOfflineWindow,
        UnstableDatabaseConnectionWindow,
    }
}

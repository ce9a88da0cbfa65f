/*
 * Keeps the database-related settings in one object: visible columns and favorites per product
 * type, favorite countries, favorite tariffs per tariff type, online database settings, the
 * database user list and the database mode. Load and Save pass the same parent XElement to each
 * sub-object in a fixed order, then read or write a DbMode element that holds a Mode attribute.
 * The user list is not part of Load and Save. It is read from and written to its own file through
 * LoadDbUser and SaveDbUser. A failed user save sets the static Status flag, which stops all later
 * user saves.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using static BravoMex.PV.Main.Controller.Database;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;

    internal class DbConfig : IDbConfig
    {
        private readonly DbVisibleColumnsPerProductType _visibleColumnsPerProductType;
        private readonly DbUserIdEntryList _dbUserList;
        private readonly DbFavoritesPerProductType _favoritesPerProductType;
        private readonly DbFavoriteCountries _favoriteCountries;
        private readonly DbFavoriteTariffsPerTariffType _favoriteTariffsPerTariffType;
        private readonly OnlineDbConfig _onlineDb;
        private DatabaseMode _databaseMode;

        public DbConfig(string dbUserIdsFilePath)
        {
            _visibleColumnsPerProductType = new DbVisibleColumnsPerProductType();
            _favoritesPerProductType = new DbFavoritesPerProductType();
            _favoriteCountries = new DbFavoriteCountries();
            _favoriteTariffsPerTariffType = new DbFavoriteTariffsPerTariffType();
            _onlineDb = new OnlineDbConfig();
            _dbUserList = new DbUserIdEntryList(dbUserIdsFilePath);
            // Offline is the mode that stays when Load finds no DbMode value it can parse.
            DatabaseMode = DatabaseMode.Offline;
        }

        public void LoadDbUser()
        {
            _dbUserList.Load();
        }

        public void SaveDbUser()
        {
            // Once a save has failed and set this flag, every later call returns here and does not
            // try again.
            if (Status.DbAccessForcedOfflineDueToMissingWriteAccess) return;
            
            var saveSuccess = _dbUserList.Save(false);
            if (!saveSuccess)
            {
                // The flag lives on Status and not on this instance, so a failure here also counts
                // for any other code that reads it.
                Status.DbAccessForcedOfflineDueToMissingWriteAccess = true;
            }
        }

        public void Load(XElement parent)
        {
            _visibleColumnsPerProductType.Load(parent);
            _favoritesPerProductType.Load(parent);
            _favoriteCountries.Load(parent);
            _favoriteTariffsPerTariffType.Load(parent);
            _onlineDb.Load(parent);

            // If the DbMode element or its Mode attribute is missing, this is null, TryParse fails
            // and the current mode is kept.
            var dbModeNode = parent.Element("DbMode")?.Attributes().FirstOrDefault(x => x.Name == "Mode");
            // Enum.TryParse accepts a member name or a numeric string. Save writes the integer, so
            // a stored "1" parses back to the member with value 1.
            if (Enum.TryParse(dbModeNode?.Value, out DatabaseMode mode))
            {
                DatabaseMode = mode;
            }
        }

        public void Save(XElement parent)
        {
            _visibleColumnsPerProductType.Save(parent);
            _favoritesPerProductType.Save(parent);
            _favoriteCountries.Save(parent);
            _favoriteTariffsPerTariffType.Save(parent);
            _onlineDb.Save(parent);

            // The mode is stored as its integer value, not its name. Load reads either form.
            XAttribute modeAttr = new XAttribute("Mode", (int)DatabaseMode);
            XElement modeNode = new XElement("DbMode", modeAttr);
            // The element is appended, not replaced. Load reads only the first DbMode child of the
            // parent.
            parent.Add(modeNode);
        }

        #region IDbConfig

        public IDbVisibleColumnsPerProductType VisibleColumnsPerProductType => _visibleColumnsPerProductType;
        public IDbFavoritesPerProductType FavoritesPerProductType => _favoritesPerProductType;
        public IDbFavorites FavoriteCountries => _favoriteCountries;
        public IDbFavoritesPerTariffType FavoriteTariffsPerTariffType => _favoriteTariffsPerTariffType;
        public IDbUsers Users => _dbUserList;
        public IOnlineDb OnlineDb => _onlineDb;


        public DatabaseMode DatabaseMode
        {
            get => _databaseMode; 
            set => _databaseMode = value;
        }

        public System.Collections.Generic.List<DbUserIdEntry> GetDbUserIdsOfPreviousPvsolInstallation()
        {
            // Each call returns a new empty list.
            return new System.Collections.Generic.List<DbUserIdEntry>();
        }

        public void FilterFavorites()
        {
            // Goes through the interface property, which returns the same
            // favorites-per-product-type instance.
            FavoritesPerProductType.FilterFavorites();
        }

        #endregion
    }
}

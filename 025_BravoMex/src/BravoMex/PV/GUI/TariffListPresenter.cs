/*
 * Backs a tariff picker dialog for one tariff type, chosen by TT, with a searchable grid of
 * tariffs per country. Initialize builds the view model, the grid columns and the country list,
 * wires every command, and then picks a country and tariff before handing the view model to the
 * view. The tariff list is built from database entries merged with tariffs the current project
 * uses, held in _tariffsFromDb and _tariffsLoadedFromProject, then filtered into DataTable rows.
 * Favorite tariffs and countries are kept in the program-wide Ini settings, and saved or deleted
 * messages reload the grid while the view is shown. Edit, copy and new actions open a separate
 * entry view.
 */
using QuareTix.PV.Contracts;
using QuareTix.PV.Main;
using BravoMex.PV.Main._oldStructure.GUI;
using QuareTix.PV.Main.DB;
using BravoMex.PV.Main.MVVM.Models;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.OldModels;
using Tariff = BravoMex.PV.Models.Tariff;
using Country = BravoMex.PV.Models.Country;
using BravoMex.PV.ProjectModel.Enums;
using static BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;
using BravoMex.PV.ProjectModel.Extensions;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using BravoMex.PV.Main;

namespace BravoMex.PV.GUI
{
    public partial class TariffListPresenter<TT> where TT : Tariff, new()
    {
        /// <summary>
        /// Holds the caption and the saved visible-column Ids. InitializeFieldTypes reads it, and
        /// SaveGuiStatus writes it back.
        /// </summary>
        private readonly DbListableItemPresenterConfiguration _dbListableItemPresenterConfiguration;
        private readonly IFormTariffList<TariffListViewModel> _dbSelectionView;
        /// <summary>
        /// Column definitions for TT. They fix the DataTable columns and the properties
        /// fillTariffData reads for each row.
        /// </summary>
        private List<ProductFieldInfo> _fieldTypes;
        private CreateAndDeleteDbEntryService _createAndDeleteDbEntryService;
        private GetDbEntriesService _getDbEntriesService;
        private TariffListViewModel _viewModel;
        private readonly DatabaseController _database;
        private readonly OpenDbEntryViewService _openDbEntryViewService;
        /// <summary>
        /// Every tariff the grid can show before the search and user filters run: database entries
        /// for the selected country, plus project tariffs merged in by
        /// fillTariffsDataFromDbAndProject and addSelectedTariffs.
        /// </summary>
        private List<TT> _tariffsFromDb;
        /// <summary>
        /// Project tariffs whose Id the database query did not return. They mark rows as
        /// IsEditableByUser and make onOkClicked load through GetDbEntriesService rather than the
        /// database.
        /// </summary>
        private List<TT> _tariffsLoadedFromProject;
        private TT _selectedTariff;
        /// <summary>
        /// Kept apart from the view model's selection so the tariff the dialog opened with stays
        /// listed after the user selects something else.
        /// </summary>
        private Guid _initiallySelectedTariffId;
        private int _initiallySelectedTariffVersion;

        public TariffListPresenter(IFormTariffList<TariffListViewModel> dbSelectionView, DbListableItemPresenterConfiguration dbListableItemPresenterConfiguration)
        {
            _tariffsFromDb = new List<TT>();
            _tariffsLoadedFromProject = new List<TT>();
            _dbSelectionView = dbSelectionView;
            _dbListableItemPresenterConfiguration = dbListableItemPresenterConfiguration;
            _database = Main.Controller.Database.Controller;

            _createAndDeleteDbEntryService = new CreateAndDeleteDbEntryService(_database);
            _getDbEntriesService = new GetDbEntriesService();
            _openDbEntryViewService = new OpenDbEntryViewService();

            dbSelectionView.Shown += OnViewShown;
            dbSelectionView.Closed += OnViewClosed;
        }
        /// <summary>
        /// Result of the dialog. It is set only by onOkClicked when the chosen tariff can be
        /// loaded, and otherwise keeps its previous value.
        /// </summary>
        public TT SelectedTariff { get => _selectedTariff; private set => _selectedTariff = value; }

        /// <summary>
        /// Live list from the program settings, so adding or removing here changes the shared
        /// settings object directly.
        /// </summary>
        private IList<Guid> _favoriteCountriesSaved => ProgramManagement.ProgramManagement.Ini.Db.FavoriteCountries;
        /// <summary>
        /// The settings keep one favorite list per tariff type, indexed by typeTT. A TT outside the
        /// three known types throws before the indexer is reached.
        /// </summary>
        private List<Guid> _favoriteTariffsSaved => ProgramManagement.ProgramManagement.Ini.Db.FavoriteTariffsPerTariffType[typeTT];

        /// <summary>
        /// Maps TT to its TariffType. Only DemandTariff, ProductionTariff and NetMeteringTariff are
        /// handled, and any other type throws IndexOutOfRangeException. The check is on exact type
        /// equality, so a subclass of one of these types also throws.
        /// </summary>
        private static TariffType typeTT
        {
            get
            {
                var arrType = typeof(TT);

                if (arrType == typeof(DemandTariff))
                    return TariffType.Demand;
                if (arrType == typeof(ProductionTariff))
                    return TariffType.Production;
                if (arrType == typeof(NetMeteringTariff))
                    return TariffType.NetMetering;

                throw new IndexOutOfRangeException();
            }
        }

        #region Initialization

        public void Initialize(Guid initiallySelectedTariffId, int initiallySelectedTariffVersion)
        {
            // The view model must exist before InitializeFieldTypes, because that call fills the
            // view model's column dictionaries.
            _viewModel = new TariffListViewModel();

            InitializeFieldTypes();
            // Must follow InitializeFieldTypes, since the columns are built from _fieldTypes.
            CreateTariffsDataTable();

            _viewModel.FormCaption = _dbListableItemPresenterConfiguration.FormCaption;
            _viewModel.ShowAllVersionsOfTariffs = false;

            // Each command wraps a private handler. The view only calls them and never reaches the
            // presenter directly.
            _viewModel.NewItemCommand = new DelegateCommand(() => createNewTariff());
            _viewModel.EditItemCommand = new DelegateCommand(() => editSelectedTariff());
            _viewModel.CopyItemCommand = new DelegateCommand(() => copySelectedTariff());
            _viewModel.DeleteItemCommand = new DelegateCommand(() => deleteSelectedTariff());

            _viewModel.AddTariffToFavoritesCommand = new DelegateCommand(() => addTariffToFavorites());
            _viewModel.RemoveTariffFromFavoritesCommand = new DelegateCommand(() => removeTariffFromFavorites());
            _viewModel.AddCountryToFavoritesCommand = new DelegateCommand(() => addCountryToFavorites());
            _viewModel.RemoveCountryFromFavoritesCommand = new DelegateCommand(() => removeCountryFromFavorites());

            _viewModel.SelectedTariffChangedCommand = new DelegateCommand(() => selectedTariffChanged());
            _viewModel.SelectCountryChangedCommand = new DelegateCommand(() => selectedCountryChanged());
            _viewModel.SearchChangedCommand = new DelegateCommand(onSearchChanged);
            _viewModel.OnlyUserCreatedTariffsChangedCommand = new DelegateCommand(onOnlyUserCreatedTariffsChanged);
            _viewModel.NotAvailableTariffsTooChangedCommand = new DelegateCommand(onNotAvailableTariffsTooChanged);
            _viewModel.ShowAllVersionsChangedCommand = new DelegateCommand(onShowAllVersionsChanged);

            _viewModel.SaveGuiConfigCommand = new DelegateCommand(saveGuiConfig);

            _viewModel.Ok = new DelegateCommand(onOkClicked);

            // Fills the country list first, so that fillCountry below only adds the meteo country
            // when that country has no tariffs of this type.
            fillCountries();

            _initiallySelectedTariffId = initiallySelectedTariffId;
            _initiallySelectedTariffVersion = initiallySelectedTariffVersion;

            _viewModel.SelectedTariffId = initiallySelectedTariffId;
            _viewModel.SelectedTariffVersion = initiallySelectedTariffVersion;

            // The project's climate location gives a country code. It is matched against both the
            // database countries' IsoCode and the list entries' Iso3.
            var meteoCountryCode = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.Country;
            var meteodCountry = Main.Controller.Database.Controller.GetCountries().FirstOrDefault(x => x.IsoCode.Equals(meteoCountryCode));
            fillCountry(meteodCountry);

            var selectedCountry = _viewModel.Countries.FirstOrDefault(x => x.Iso3.Equals(meteoCountryCode));
            // Falls back to the first listed country. First throws if no country was added at all.
            if (selectedCountry == null)
                selectedCountry = _viewModel.Countries.First();

            // This compares an existing selection against the meteo country. If the project has no
            // initial tariff, the selected country differs, or the stored tariff is not found, the
            // meteo country (or the first list entry) wins. Otherwise the stored tariff decides the
            // country.
            var changeCounty = _viewModel.SelectedCountryId != Guid.Empty && _viewModel.SelectedCountryId != selectedCountry.Id;
            if (initiallySelectedTariffId == Guid.Empty || changeCounty)
            {
                _viewModel.SelectedCountryId = selectedCountry.Id;
            }
            else
            {
                var tariff = _getDbEntriesService.GetDbEntry<TT>(_viewModel.SelectedTariffId, _viewModel.SelectedTariffVersion);
                if (tariff != null)
                {
                    _viewModel.SelectedCountryId = tariff.CountryId;
                    fillCountry(tariff.Country);
                }
                else
                    _viewModel.SelectedCountryId = selectedCountry.Id;
            }

            // Loads from the database for the chosen country, then refreshes favorite state.
            // changeFavorites is defined elsewhere in this partial class.
            fillTariffData(true);
            changeFavorites();

            // The view model is assigned before the view's Initialize so the view can bind to it
            // there.
            _dbSelectionView.ViewModel = _viewModel;
            _dbSelectionView.Initialize();
        }

        private void addTariffToFavorites()
        {
            // The Contains check keeps the Id from being stored twice when the command runs for a
            // tariff that is already a favorite.
            if (!_favoriteTariffsSaved.Contains(_viewModel.SelectedTariffId))
                _favoriteTariffsSaved.Add(_viewModel.SelectedTariffId);
            // Updates the grid's IsFavorite cells in place rather than reloading the table.
            onFavoritesChanged();
            changeFavorites();
        }

        private void removeTariffFromFavorites()
        {
            // Remove does nothing if the Id is not stored, so this is harmless for a tariff that
            // is not a favorite.
            _favoriteTariffsSaved.Remove(_viewModel.SelectedTariffId);
            onFavoritesChanged();
            changeFavorites();
        }

        /// <summary>
        /// Sets IsFavorite on the rows of the selected tariff from the saved list. When only latest
        /// versions are shown, each Id has at most one row, so the loop stops at the first match.
        /// With all versions shown, it visits every row so each version of the Id is updated.
        /// </summary>
        private void onFavoritesChanged()
        {
            // Both field lists identify rows by the Id column, filled from the tariff's Id. The
            // name is read back through Columns[...], so a renamed field throws here.
            var tariffType = _viewModel.TariffsDataTable.Columns["Id"].ColumnName;
            foreach (DataRow row in _viewModel.TariffsDataTable.Rows)
            {
                var idObject = row[tariffType];
                var id = (Guid)idObject;
                // Compares only the Id, so every version of a tariff shares one favorite flag.
                if (id == _viewModel.SelectedTariffId)
                {
                    row["IsFavorite"] = _favoriteTariffsSaved.Contains(_viewModel.SelectedTariffId);
                    if (!_viewModel.ShowAllVersionsOfTariffs)
                        break;
                }
            }
        }

        private void addCountryToFavorites()
        {
            // Country favorites work like tariff favorites, but the CountryViewModel entry is
            // flagged directly since countries are not in the DataTable.
            if (!_favoriteCountriesSaved.Contains(_viewModel.SelectedCountryId))
                _favoriteCountriesSaved.Add(_viewModel.SelectedCountryId);

            var val = _viewModel.Countries.FirstOrDefault(cvm => cvm.Id == _viewModel.SelectedCountryId);
            if (val != null)
                val.IsFavorite = true;

            changeFavorites();
        }

        private void removeCountryFromFavorites()
        {
            _favoriteCountriesSaved.Remove(_viewModel.SelectedCountryId);

            var val = _viewModel.Countries.FirstOrDefault(cvm => cvm.Id == _viewModel.SelectedCountryId);
            if (val != null)
                val.IsFavorite = false;

            changeFavorites();
        }

        /// <summary>
        /// Replaces the table with a fresh one that has one column per field definition. A field
        /// without a FieldType becomes a string column, and the caption is the description with its
        /// unit.
        /// </summary>
        public void CreateTariffsDataTable()
        {
            _viewModel.TariffsDataTable = new DataTable();
            foreach (var productFieldInfo in _fieldTypes)
            {
                var type = productFieldInfo.FieldType ?? typeof(string);
                var col = _viewModel.TariffsDataTable.Columns.Add(productFieldInfo.FieldName, type);
                col.Caption = productFieldInfo.FieldDescriptionWithUnit;
            }
        }

        /// <summary>
        /// Deletes the selected version as loaded from the database. The grid is not reloaded here;
        /// onEntryDeleted reloads it when a deleted message arrives. A selection that is not found
        /// does nothing.
        /// </summary>
        private void deleteSelectedTariff()
        {
            var tariff = _database.GetDbEntry<TT>(_viewModel.SelectedTariffId, _viewModel.SelectedTariffVersion);

            if (tariff != null)
                _createAndDeleteDbEntryService.Delete(tariff);
        }

        private void createNewTariff()
        {
            // The new tariff starts as an edit view model with defaults for TT and is then mapped
            // to a TT entity. It opens in Create mode, owned by this dialog's window handle.
            var editTariff = TariffMapper.MapOldViewModelToTariff<TT>(createNewTariffViewModel());
            _openDbEntryViewService.OpenDbEntryView(editTariff, PageStatus.Create, _dbSelectionView.Handle);
        }

        private void copySelectedTariff()
        {
            // The selection must be among the currently listed tariffs, matching both Id and
            // version. The full entry is then fetched again, and any step that finds nothing ends
            // the copy silently.
            var tariff = _tariffsFromDb.FirstOrDefault(x => x.Id == _viewModel.SelectedTariffId && x.Version == _viewModel.SelectedTariffVersion);
            if (tariff == null)
                return;

            var tariffFromDb = _getDbEntriesService.GetDbEntry<TT>(tariff.Id, tariff.Version);
            if (tariffFromDb == null)
                return;

            var copiedTariff = tariffFromDb.Clone();

            // The copy becomes a separate tariff with a new Id and restarts at version 1. Its name
            // gets the localized copy suffix, for example "Tariff A" becomes "Tariff A" plus a
            // space and that suffix.
            copiedTariff.Id = Guid.NewGuid();
            copiedTariff.Name += " " + Resources.RS_Kopie;
            copiedTariff.Version = 1;
            // An owner id not among the configured users is replaced by the first configured user.
            // This is null if there are none.
            if (!ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.Contains(copiedTariff.DbUserId))
                copiedTariff.DbUserId = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.FirstOrDefault();

            // Gives the copied concepts and range values new Ids linked to the new tariff Id, so
            // the copy shares no child Ids with its source.
            addIds(copiedTariff);

            _openDbEntryViewService.OpenDbEntryView(copiedTariff, PageStatus.Create, _dbSelectionView.Handle);
        }

        private void editSelectedTariff()
        {
            var tariff = _tariffsFromDb.FirstOrDefault(x => x.Id == _viewModel.SelectedTariffId && x.Version == _viewModel.SelectedTariffVersion);
            if (tariff == null)
                return;

            var tariffFromDb = _getDbEntriesService.GetDbEntry<TT>(tariff.Id, tariff.Version);
            if (tariffFromDb == null)
                return;

            // Opens read-only unless the view model allows editing and deleting the selection.
            // Only in edit mode are the child Ids rewritten by addIds.
            PageStatus pageStatus = PageStatus.ReadOnly;
            if (_viewModel.SelectedTariffCanBeEditedAndDeleted)
            {
                addIds(tariffFromDb);
                pageStatus = PageStatus.Edit;
            }

            _openDbEntryViewService.OpenDbEntryView(tariffFromDb, pageStatus, _dbSelectionView.Handle);
        }

        /// <summary>
        /// Relinks every tariff concept to the tariff's current Id and Version, then gives it a new
        /// Id. Each range value in a concept gets a new Id and points to the concept's new Id. The
        /// concept Id has to change before its range values are walked, or they would keep the old
        /// concept Id.
        /// </summary>
        private void addIds(TT tariff)
        {
            foreach (var concept in tariff.TariffConcepts)
            {
                concept.TariffId = tariff.Id;
                concept.TariffVersion = tariff.Version;

                concept.Id = Guid.NewGuid();

                foreach (var tariffRangeValue in concept.TariffRangeValues)
                {
                    tariffRangeValue.TariffConceptId = concept.Id;
                    tariffRangeValue.Id = Guid.NewGuid();
                }
            }
        }

        /// <summary>
        /// Subscriptions start when the view is shown and cover all three tariff types whatever TT
        /// is. So a save or delete of any tariff type reloads this grid.
        /// </summary>
        private void OnViewShown(object a, EventArgs b)
        {
            MessengerService.ApplicationMessenger.Register<DbEntrySavedMessage<ProductionTariff>>(this, msg => OnEntrySaved(msg), false);
            MessengerService.ApplicationMessenger.Register<DbEntrySavedMessage<DemandTariff>>(this, msg => OnEntrySaved(msg), false);
            MessengerService.ApplicationMessenger.Register<DbEntrySavedMessage<NetMeteringTariff>>(this, msg => OnEntrySaved(msg), false);

            MessengerService.ApplicationMessenger.Register<DbEntryDeletedMessage<ProductionTariff>>(this, msg => onEntryDeleted(msg), false);
            MessengerService.ApplicationMessenger.Register<DbEntryDeletedMessage<DemandTariff>>(this, msg => onEntryDeleted(msg), false);
            MessengerService.ApplicationMessenger.Register<DbEntryDeletedMessage<NetMeteringTariff>>(this, msg => onEntryDeleted(msg), false);
        }

        private void OnViewClosed(object a, EventArgs b)
        {
            // Removes every registration made for this presenter, so no message handler runs after
            // the view closes.
            MessengerService.ApplicationMessenger.Unregister(this);
        }

        /// <summary>
        /// After a save, the dialog switches to the saved tariff's country and selects the saved Id
        /// and version. It then reloads from the database so the new state is listed. A null entry
        /// is ignored.
        /// </summary>
        private void OnEntrySaved<T>(DbEntrySavedMessage<T> a) where T : Tariff
        {
            T dbEntry = a.DbEntry;
            if (dbEntry != null)
            {
                _viewModel.SelectedCountryId = dbEntry.CountryId;
                // A saved tariff may belong to a country not yet listed. That country is fetched
                // and appended with its favorite flag but without an Iso3 code.
                if (_viewModel.SelectedCountryId != Guid.Empty && _viewModel.Countries.All(x => x.Id != _viewModel.SelectedCountryId))
                {
                    var country = _database.GetCountry(_viewModel.SelectedCountryId);
                    var cvm = new CountryViewModel
                    {
                        Caption = country.GetCountryName(),
                        Id = country.Id,
                        IsFavorite = getIsFavoriteCountry(country.Id)
                    };

                    _viewModel.Countries.Add(cvm);
                }
                
                _viewModel.SelectedTariffId = dbEntry.Id;
                _viewModel.SelectedTariffVersion = dbEntry.Version;
                fillTariffData(true);
                changeFavorites();
            }
        }

        /// <summary>
        /// Any delete clears the selection, version 0 included, and reloads the grid. The message's
        /// entry is not checked against the current selection.
        /// </summary>
        private void onEntryDeleted<T>(DbEntryDeletedMessage<T> a) where T : Tariff
        {
            _viewModel.SelectedTariffId = Guid.Empty;
            _viewModel.SelectedTariffVersion = 0;
            fillTariffData(true);
            changeFavorites();
        }

        #endregion

        #region create new tariffs

        /// <summary>
        /// Stamps UpdatedAt with the local time on the two edit view model types the create methods
        /// produce. Any other implementation throws ArgumentOutOfRangeException.
        /// </summary>
        private void fillVals(ITariffViewModel tarifVm)
        {
            switch (tarifVm)
            {
                case ProductionTariffViewModel productionTariff:
                    productionTariff.UpdatedAt = DateTime.Now;
                    break;
                case DbDemandTarifEditViewModel demandTariff:
                    demandTariff.UpdatedAt = DateTime.Now;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Chooses the default builder by tariff type. Demand and NetMetering both start from the
        /// DbDemandTarifEditViewModel built in createNewProductionPowerTariff.
        /// </summary>
        private ITariffViewModel createNewTariffViewModel()
        {
            switch (typeTT)
            {
                case TariffType.Production:
                    return createNewProductionTariff();
                case TariffType.NetMetering:
                    return createNewNetMeteringTariff();
                case TariffType.Demand:
                    return createNewProductionPowerTariff();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Defaults for a new production tariff: the localized building-installation type, a 20
        /// payout, a validity start of now, and zoning on.
        /// </summary>
        private ProductionTariffViewModel createNewProductionTariff()
        {
            var productionTariffViewModel = new ProductionTariffViewModel();
            fillBasicAttributes(productionTariffViewModel);

            productionTariffViewModel.InstallationType = Resources.RS_Gebaeudeanlage;
            productionTariffViewModel.PayoutDuration = 20;
            productionTariffViewModel.ValidFrom = DateTime.Now;
            productionTariffViewModel.Zoning = true;

            // The feed-in concept starts with one zone, with Range 100, Key 0 and Value 0.1873.
            // The consumption and generation concepts start with no zones.
            List<ProductionTariffRangeValues> feedInTariffRanges = new List<ProductionTariffRangeValues> {
                new ProductionTariffRangeValues
                {
                    Id = Guid.NewGuid(),
                    Range = 100,
                    Key = 0,
                    Value = 0.1873 /* € / kWh */
                }
            };

            productionTariffViewModel.FeedInTariff = new TariffVm
            {
                ProductionTariffConceptId = Guid.NewGuid(),
                TariffConcept = ProductionTariffConcept.FeedIn,
                TariffUnit = Resources.RS_Einheit_EuroProKwh,
                ZoningUnit = Resources.RS_Einheit_Kwp,
                RangeValues = feedInTariffRanges
            };

            productionTariffViewModel.ConsumptionTariff = new TariffVm
            {
                ProductionTariffConceptId = Guid.NewGuid(),
                TariffConcept = ProductionTariffConcept.Consumption,
                TariffUnit = Resources.RS_Einheit_EuroProKwh,
                ZoningUnit = Resources.RS_Einheit_Prozent,
                RangeValues = new List<ProductionTariffRangeValues>()
            };

            productionTariffViewModel.GenerationTariff = new TariffVm
            {
                ProductionTariffConceptId = Guid.NewGuid(),
                TariffConcept = ProductionTariffConcept.Generation,
                TariffUnit = Resources.RS_Einheit_EuroProKwh,
                ZoningUnit = Resources.RS_Einheit_Kwp,
                RangeValues = new List<ProductionTariffRangeValues>()
            };

            return productionTariffViewModel;
        }

        /// <summary>
        /// Used for demand tariffs, and as the base for net metering. It sets a yearly minimum
        /// price unit, a single HtNt price of 0.1873, zoning and balance rollover on, and a first
        /// threshold of cumulative kWh at 0.00 for a residential customer.
        /// </summary>
        private DbDemandTarifEditViewModel createNewProductionPowerTariff()
        {
            var productionPowerTariffViewModel = new DbDemandTarifEditViewModel();
            fillBasicAttributes(productionPowerTariffViewModel);

            productionPowerTariffViewModel.MinimumPriceUnit = MindestPreisUnit.Euro_Jahr;
            productionPowerTariffViewModel.HtNt = new HtNt(0.1873);
            productionPowerTariffViewModel.Zoning = true;
            productionPowerTariffViewModel.SaldoRollover = true;
            productionPowerTariffViewModel.ThresholdType_1 = ThreshholdType.KwhKumuliert.ToString();
            productionPowerTariffViewModel.ThresholdValue_1 = 0.00;
            productionPowerTariffViewModel.TypeOfCostumer = TypeOfCostumer.Residential;
            // The utility company is the fixed example Id with a fixed display name.
            productionPowerTariffViewModel.UtilityCompanyId = DefaultGuids.CompanyExample;
            productionPowerTariffViewModel.UtilityCompanyName = "FriWa";

            return productionPowerTariffViewModel;
        }

        /// <summary>
        /// Adds only the net metering flag and a monthly balancing period to the demand defaults.
        /// </summary>
        private DbDemandTarifEditViewModel createNewNetMeteringTariff()
        {
            var netMeteringTarifViewModel = createNewProductionPowerTariff();
            netMeteringTarifViewModel.IsNetMetering = true;
            netMeteringTarifViewModel.PeriodicDuration = BilanzierungsPeriodenDauer.Monatlich;
            return netMeteringTarifViewModel;
        }

        /// <summary>
        /// Shared defaults for every new tariff. It gets a new Id, the localized new-tariff name,
        /// version 1 for both Version and SaveAsVersion, the first configured user, availability
        /// on, and the country currently selected in the dialog. fillVals then stamps the update
        /// time.
        /// </summary>
        private void fillBasicAttributes(ITariffViewModel tariffVm)
        {
            tariffVm.ID = Guid.NewGuid();
            tariffVm.Name = Resources.RS_NeuerTarif;
            tariffVm.Version = 1;
            tariffVm.SaveAsVersion = 1;
            tariffVm.DbUserId = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids.FirstOrDefault();
            tariffVm.IsAvailable = true;
            tariffVm.CountryId = _viewModel.SelectedCountryId;

            fillVals(tariffVm);
        }

        #endregion

        /// <summary>
        /// Columns for production tariffs. FieldName must match a tariff property or a name that
        /// fillTariffData computes, and the Id keys the saved column visibility. Fields with
        /// matching meaning share Ids with the demand list, such as Name and Version, so a
        /// visibility setting carries over.
        /// </summary>
        private List<ProductFieldInfo> CreateProductionTariffFields()
        {
            return new List<ProductFieldInfo>() {
            new ProductFieldInfo(){ FieldName ="IsFavorite", FieldDescription = Resources.RS_Favorit, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(bool),Id=new Guid("35D54106-0188-4E50-9B82-80CF6BA6A9CC") },
            new ProductFieldInfo(){ FieldName ="Name", FieldDescription =Resources.RS_Name, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string) ,Id=new Guid("B2DA37A8-D635-4646-A3D2-B793525DEF26")},
            new ProductFieldInfo(){ FieldName ="Version", FieldDescription = Resources.RS_Version, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(int),Id=new Guid("E8305975-BB96-4B93-8ED8-1677AE7E6F54")},
            new ProductFieldInfo(){ FieldName ="DbUserId", FieldDescription = Resources.RS_BenutzerId, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string) ,Id=new Guid("D06C25E8-F20A-49A8-BC56-3E50F68FC42A")},
            new ProductFieldInfo(){ FieldName ="IsAvailable", FieldDescription = Resources.RS_Verfuegbar, CanUserViewField = true , ShowAsDefault = false, FieldType = typeof(bool),Id=new Guid("04AC846E-74C0-4598-8FCE-00C7FBCC7607")},
            new ProductFieldInfo(){ FieldName ="InstallationType", FieldDescription = Resources.RS_Installationsart, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string) ,Id=new Guid("49670F12-79D9-4981-BCA4-7E80DF410E49")},
            new ProductFieldInfo(){ FieldName ="Id", FieldDescription = "Id", ShowAsDefault = false, FieldType = typeof(Guid),Id=new Guid("B15F8E75-A64F-46D0-828E-6C3F322A61C7") },
            new ProductFieldInfo(){ FieldName ="ValidFrom", FieldDescription = Resources.RS_GueltigAb, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(DateTime),Id=new Guid("00000000-0000-0000-0000-000000000000") },
            new ProductFieldInfo(){ FieldName ="IsUserDefined", FieldDescription = Resources.RS_EigenerDatensatz, ShowAsDefault = false, FieldType = typeof(bool),Id=new Guid("A5604C07-7540-4C3E-9F24-DE5F90D09D84") },
            new ProductFieldInfo(){ FieldName ="IsEditableByUser", FieldDescription = "IsEditableByUser", CanUserViewField = false, ShowAsDefault = false, FieldType = typeof(bool),Id=new Guid("6FDEBDCF-63C2-464E-A660-A893ADBD0BA6") },
            new ProductFieldInfo{ FieldName="CreatedAt", FieldDescription= Resources.RS_ErstelltAm, FieldDefault= new DateTime(2014, 12, 18),  ShowAsDefault = false, FieldType = typeof(DateTime),Id=new Guid("2302F808-EE8B-49A5-8EF5-4A945F17B4D3") },
        };
        }

        /// <summary>
        /// Columns for demand and net metering tariffs. TypeOfCustomer reuses the Id of the
        /// production list's InstallationType, so one saved visibility setting applies to both
        /// columns.
        /// </summary>
        private List<ProductFieldInfo> CreateDemandTariffFields()
        {
            return new List<ProductFieldInfo>() {
            new ProductFieldInfo(){ FieldName ="IsFavorite", FieldDescription = Resources.RS_Favorit, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(bool),Id=new Guid("35D54106-0188-4E50-9B82-80CF6BA6A9CC") },
            new ProductFieldInfo(){ FieldName ="Name", FieldDescription = Resources.RS_Name, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string) ,Id=new Guid("B2DA37A8-D635-4646-A3D2-B793525DEF26")},
            new ProductFieldInfo(){ FieldName ="Version", FieldDescription = Resources.RS_Version, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(int),Id=new Guid("E8305975-BB96-4B93-8ED8-1677AE7E6F54")},
            new ProductFieldInfo(){ FieldName ="DbUserId", FieldDescription = Resources.RS_BenutzerId, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string),Id=new Guid("D06C25E8-F20A-49A8-BC56-3E50F68FC42A") },
            new ProductFieldInfo(){ FieldName ="IsAvailable", FieldDescription = Resources.RS_Verfuegbar, CanUserViewField = true, ShowAsDefault = false, FieldType = typeof(bool),Id=new Guid("04AC846E-74C0-4598-8FCE-00C7FBCC7607") },
            new ProductFieldInfo(){ FieldName ="CompanyName", FieldDescription = Resources.RS_Energieversorger, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string),Id=new Guid("620B9B42-198F-480F-8508-163FCF6063BC") },
            new ProductFieldInfo(){ FieldName ="TypeOfCustomer", FieldDescription = Resources.RS_Verbrauchsart, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string),Id=new Guid("49670F12-79D9-4981-BCA4-7E80DF410E49") },
            new ProductFieldInfo(){ FieldName ="City", FieldDescription = Resources.RS_OrtBzwStadtInAdresse, CanUserViewField = true, ShowAsDefault = true, FieldType = typeof(string),Id=new Guid("7EBE75F8-8342-473C-A0D4-DD13C5C9EDC2") },
            new ProductFieldInfo(){ FieldName="Id", FieldDescription= "Id", ShowAsDefault=false, FieldType=typeof(Guid),Id=new Guid("132C8892-96E7-4181-9E4C-7222CB4B6453")},
            new ProductFieldInfo(){ FieldName="IsUserDefined", FieldDescription=Resources.RS_EigenerDatensatz, ShowAsDefault=false, FieldType= typeof(bool) ,Id=new Guid("565588AC-94FE-4E8E-87B1-6A21C1D27654")},
            new ProductFieldInfo(){ FieldName="IsEditableByUser", FieldDescription="IsEditableByUser", CanUserViewField=false ,ShowAsDefault=false, FieldType=typeof(bool),Id=new Guid("7B8BD7C4-12E4-473C-86F4-B7DE473E51B1") },
            new ProductFieldInfo{FieldName="CreatedAt", FieldDescription=Resources.RS_ErstelltAm, FieldDefault=new DateTime(2014, 12, 18),ShowAsDefault=false, FieldType = typeof(DateTime) ,Id=new Guid("2302F808-EE8B-49A5-8EF5-4A945F17B4D3")},
        };
        }

        /// <summary>
        /// Fills two Id-to-name dictionaries. AllVisibleColumnsDict gets every field with
        /// CanUserViewField set. VisibleColumnsDict first gets defaults and configured fields. When
        /// the configuration lists any Ids, everything not listed is pruned, so defaults only take
        /// effect when nothing was saved.
        /// </summary>
        private void InitializeFieldTypes()
        {
            _fieldTypes = CreateFieldTypes();
            var visibleColumns = _dbListableItemPresenterConfiguration.VisibleColumns;
            foreach (var field in _fieldTypes)
            {
                if (field.CanUserViewField)
                    _viewModel.AllVisibleColumnsDict.Add(field.Id, field.FieldName);
                if (field.ShowAsDefault || visibleColumns.Contains(field.Id))
                {
                    _viewModel.VisibleColumnsDict.Add(field.Id, field.FieldName);
                }

                // delete not available fields from configuration
                if (visibleColumns.Count > 0)
                {
                    // ToArray copies the entries first, since removing from a dictionary while
                    // enumerating it directly would throw.
                    foreach (var column in _viewModel.VisibleColumnsDict.ToArray())
                        if (!visibleColumns.Contains(column.Key))
                            _viewModel.VisibleColumnsDict.Remove(column.Key);
                }
            }
        }

        private List<ProductFieldInfo> CreateFieldTypes()
        {
            // Only ProductionTariff gets the production columns. Demand, net metering and any
            // other TT use the demand columns.
            return typeof(TT) == typeof(ProductionTariff) ? CreateProductionTariffFields() : CreateDemandTariffFields();
        }

        private void saveGuiConfig()
        {
            SaveGuiStatus();
        }

        private void onOkClicked()
        {
            // A selection found among the project-only tariffs is fetched through
            // GetDbEntriesService. Any other selection is read from the database with every
            // sub-entry included. If neither lookup finds it, SelectedTariff is left as it was.
            bool hasObjectsAsDataSource = _tariffsLoadedFromProject.Any(x => x.Id.Equals(_viewModel.SelectedTariffId) && x.Version == _viewModel.SelectedTariffVersion);

            if (hasObjectsAsDataSource)
            {
                var selectedTariff = _getDbEntriesService.GetDbEntry<TT>(_viewModel.SelectedTariffId, _viewModel.SelectedTariffVersion);
                if (selectedTariff != null)
                    SelectedTariff = selectedTariff;
            }
            else
            {
                var selectedTariff = _database.GetDbEntry<TT>(_viewModel.SelectedTariffId, _viewModel.SelectedTariffVersion, IncludeFlags.SubEntriesAll);
                if (selectedTariff != null)
                    SelectedTariff = selectedTariff;
            }
        }

        /// <summary>
        /// Overwrites the saved column Ids with the currently visible ones. InitializeFieldTypes
        /// reads them the next time the dialog opens.
        /// </summary>
        public void SaveGuiStatus()
        {
            _dbListableItemPresenterConfiguration.VisibleColumns.Clear();
            foreach (var visibleColumn in _viewModel.VisibleColumnsDict)
            {
                _dbListableItemPresenterConfiguration.VisibleColumns.Add(visibleColumn.Key);
            }
        }

        /// <summary>
        /// Search and the user-defined filter only narrow the cached list, so no database query is
        /// needed.
        /// </summary>
        private void onSearchChanged()
        {
            refreshTariffData(false);
        }

        private void onOnlyUserCreatedTariffsChanged()
        {
            refreshTariffData(false);
        }

        /// <summary>
        /// These two options change the database query itself, excluded entries or the version
        /// mode, so the list is reloaded.
        /// </summary>
        private void onNotAvailableTariffsTooChanged()
        {
            refreshTariffData(true);
        }

        private void onShowAllVersionsChanged()
        {
            refreshTariffData(true);
        }

        private void refreshTariffData(bool getDataFromDb)
        {
            fillTariffData(getDataFromDb);
            changeFavorites();
        }

        /// <summary>
        /// Rebuilds the grid rows. When getDataFromDb is true, the cached lists are reloaded for
        /// the selected country first; otherwise the existing cache is filtered again.
        /// </summary>
        private void fillTariffData(bool getDataFromDb)
        {
            _viewModel.TariffsDataTable.Clear();

            if (getDataFromDb)
            {
                fillTariffsDataFromDbAndProject();
            }

            // The selection is cleared and restored only if a row with that Id is added below. A
            // tariff that has been filtered out ends up unselected, with SelectedTariffId set to
            // Guid.Empty.
            Guid selectedId = _viewModel.SelectedTariffId;
            _viewModel.SelectedTariffId = Guid.Empty;

            IEnumerable<TT> enumerable = getFilteredData();
            // Production tariffs are listed newest validity first. Other types keep the order in
            // which they were merged.
            if (typeTT == TariffType.Production)
            {
                enumerable = enumerable.OrderByDescending(t => t.ValidFrom);
            }

            // Each tariff becomes one grid row; columns follow _fieldTypes. A field with a
            // matching public property on the tariff is copied by reflection, and one without (or
            // the customer type, which the tariff holds as the enum's number) is computed by name
            // in the branch below. A field name matching neither keeps the column default.
            foreach (TT trf in enumerable.ToList())
            {
                Type entryType = trf.GetType();
                DataRow row = _viewModel.TariffsDataTable.NewRow();
                foreach (ProductFieldInfo field in _fieldTypes)
                {
                    string fieldName = field.FieldName;
                    PropertyInfo info = entryType.GetProperty(fieldName);
                    if (info == null || fieldName == "TypeOfCustomer")
                    {
                        if (fieldName == "IsFavorite")
                        {
                            row[fieldName] = _favoriteTariffsSaved.Contains(trf.Id);
                        }
                        else if (fieldName == "IsUserDefined")
                        {
                            // Row values that are not plain properties come from the tariff's
                            // IsUserDefined extension, the company name, or the saved favorite
                            // list.
                            row[fieldName] = trf.IsUserDefined();
                        }
                        else if (fieldName == "CompanyName")
                        {
                            // Without a company the cell keeps the column default.
                            if (trf.Company != null)
                                row[fieldName] = trf.Company.Name;
                        }
                        else if (fieldName == "TypeOfCustomer")
                        {
                            string s = "";
                            if (trf is DemandTariff demand)
                                s = demand.TypeOfCustomer.ToString();

                            if (trf is NetMeteringTariff netmetering)
                                s = netmetering.TypeOfCustomer.ToString();

                            // The customer value's text is parsed into TypeOfCostumer by name or
                            // number, and the grid shows its display name. Text that does not
                            // parse, or a tariff of neither type, leaves an empty string.
                            if (!string.IsNullOrEmpty(s) && Enum.TryParse<TypeOfCostumer>(s, out var result))
                                row[fieldName] = result.GetDisplayName();
                            else
                                row[fieldName] = string.Empty;
                        }
                        else if (fieldName == "IsEditableByUser")
                        {
                            // True only for tariffs held in _tariffsLoadedFromProject, matched by
                            // Id and version.
                            row[fieldName] = _tariffsLoadedFromProject.Any(t => t.Id == trf.Id && t.Version == trf.Version);
                        }
                    }
                    else
                    {
                        object val = info.GetValue(trf, null);
                        if (fieldName == "DbUserId")
                        {
                            // The DbUserId column shows a user as "Name (Id)" when the id is among
                            // the configured users. An unknown id shows the localized hidden text,
                            // and an empty id shows an empty cell.
                            var dbUserId = (string)val;
                            if (string.IsNullOrEmpty(dbUserId))
                            {
                                row[fieldName] = string.Empty;
                                continue;
                            }

                            var user = ProgramManagement.ProgramManagement.Ini.Db.Users.FirstOrDefault(e => e.Id == dbUserId);
                            if (user != null)
                                row[fieldName] = $"{user.Name} ({user.Id})";
                            else
                                row[fieldName] = Resources.RS_Verborgen;

                            continue;
                        }

                        // A float field is multiplied by its FieldFaktor; with a factor of 100,
                        // 0.25 shows as 25. DateTime fields go through Convert.ToDateTime before
                        // being stored.
                        if (field.FieldType == typeof(float))
                        {
                            float valAsFloat = Convert.ToSingle(val);
                            valAsFloat *= field.FieldFaktor;
                            val = valAsFloat;
                        }
                        if (field.FieldType == typeof(DateTime))
                        {
                            DateTime valAsDatetime = Convert.ToDateTime(val);
                            val = valAsDatetime;
                        }

                        // A null property value is stored as DBNull, as DataRow cells require.
                        row[fieldName] = val ?? DBNull.Value;
                    }
                }

                _viewModel.TariffsDataTable.Rows.Add(row);
                // Only the Id is compared, so with several versions listed the selected version is
                // not tracked here.
                if (trf.Id == selectedId)
                {
                    _viewModel.SelectedTariffId = trf.Id;
                }
            }
        }

        /// <summary>
        /// Reloads both caches for the selected country. With no country selected, both lists stay
        /// empty and the grid shows nothing.
        /// </summary>
        private void fillTariffsDataFromDbAndProject()
        {
            _tariffsFromDb.Clear();
            _tariffsLoadedFromProject.Clear();

            var countryId = _viewModel.SelectedCountryId;
            if (countryId != Guid.Empty)
            {
                var tariffsFromDb = getTariffsOfCountryFromDb(countryId);
                var tariffsFromCurrentProject = _getDbEntriesService.GetTariffsOfCountry<TT>(countryId);

                foreach (var tariffLoadedFromProject in tariffsFromCurrentProject)
                {
                    // Merges each project tariff by Id and version. If the database has other
                    // versions of the Id but not this one, the project version joins the database
                    // list. If the database already has this version, the tariff is skipped. If
                    // the database has no version of the Id, the tariff counts as project-only.
                    var versionsOfTariffsFromDb = tariffsFromDb.Where(x => x.Id == tariffLoadedFromProject.Id).ToList();
                    if (versionsOfTariffsFromDb.Any())
                    {
                        if (versionsOfTariffsFromDb.All(t => t.Version != tariffLoadedFromProject.Version))
                        {
                            tariffsFromDb.Add(tariffLoadedFromProject);
                        }
                    }
                    else
                    {
                        _tariffsLoadedFromProject.Add(tariffLoadedFromProject);
                    }
                }

                // The database list, with the added versions, comes first, followed by the
                // project-only tariffs.
                _tariffsFromDb.AddRange(tariffsFromDb);
                _tariffsFromDb.AddRange(_tariffsLoadedFromProject);

                // Makes sure the current selection and the dialog's initial tariff stay listed
                // even if the query above did not return them.
                addSelectedTariffs(tariffsFromDb, _viewModel.SelectedTariffId, _viewModel.SelectedTariffVersion);

                if (_initiallySelectedTariffId != Guid.Empty) // Spezialfall das beim Öffnen ein Tarif ausgewählt werden kann
                    addSelectedTariffs(tariffsFromDb, _initiallySelectedTariffId, _initiallySelectedTariffVersion);
            }
        }

        /// <summary>
        /// Adds a tariff the current project has selected when it is not yet listed by Id and
        /// version. It must belong to the selected country. It also counts as project-only when
        /// data holds no version of its Id, which gives it the editable row flag and the OK-path
        /// lookup.
        /// </summary>
        private void addSelectedTariffs(IReadOnlyCollection<TT> data, Guid id, int version)
        {
            if (!_tariffsFromDb.Any(t => t.Id == id && t.Version == version))
            {
                var entry = GetDbEntriesService.TariffsSelectedInCurrentProject.FirstOrDefault(t => t.Id == id && t.Version == version) as TT;
                if (entry != null)
                {
                    if (entry.CountryId != _viewModel.SelectedCountryId)
                        return;

                    if (data.All(t => t.Id != entry.Id))
                    {
                        _tariffsLoadedFromProject.Add(entry);
                    }
                    _tariffsFromDb.Add(entry);
                }
            }
        }

        /// <summary>
        /// Lists the countries that have tariffs of type TT for the configured users. fillCountry
        /// skips duplicates.
        /// </summary>
        private void fillCountries()
        {
            _viewModel.Countries = new List<CountryViewModel>();
            var userIds = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids;
            var favoriteCountries = _database.GetCountriesForTariff<TT>(userIds);
            foreach (var country in favoriteCountries)
            {
                fillCountry(country);
            }
        }

        /// <summary>
        /// A null country is ignored, and an Id already listed is not added twice. Each new entry
        /// carries its ISO code for the meteo-country match in Initialize.
        /// </summary>
        private void fillCountry(Country country)
        {
            if (country == null)
                return;

            if (_viewModel.Countries.Any(cvm => cvm.Id == country.Id))
                return;

            var val = new CountryViewModel
            {
                Caption = country.GetCountryName(),
                Id = country.Id,
                IsFavorite = getIsFavoriteCountry(country.Id),
                Iso3 = country.IsoCode
            };
            _viewModel.Countries.Add(val);
        }

        private bool getIsFavoriteCountry(Guid countryId)
        {
            return _favoriteCountriesSaved.Contains(countryId);
        }

        /// <summary>
        /// Unavailable entries are excluded unless the view model asks for them. Sub-concepts and
        /// range values are included for every type except production. The query returns either
        /// every version or only the latest version of each tariff.
        /// </summary>
        private List<TT> getTariffsOfCountryFromDb(Guid countryId)
        {
            var userIds = ProgramManagement.ProgramManagement.Ini.Db.Users.Ids;
            var notAvailableFlag = _viewModel.WithNotAvailableDatSets ? ExcludeFlags.None : ExcludeFlags.UnavailableEntries;

            IncludeFlags flags = IncludeFlags.SubTariffConceptsAndRangeValues;
            if (typeTT == TariffType.Production)
                flags = IncludeFlags.None;

            List<TT> data;
            if (_viewModel.ShowAllVersionsOfTariffs)
            {
                data = _database.GetTariffsOfCountry<TT>(countryId, userIds, includeFlags: flags, excludeFlags: notAvailableFlag);
            }
            else
            {
                data = _database.GetTariffsOfCountryInLatestVersion<TT>(countryId, userIds, includeFlags: flags, excludeFlags: notAvailableFlag);
            }
            return data;
        }

        /// <summary>
        /// The user-defined filter is applied first. The search text is then split on '*', and each
        /// piece must appear in the name, ignoring case. For example, "solar*home" matches "Home
        /// Solar 5", because both pieces occur in any order. An empty piece, as in "a**b", matches
        /// every name.
        /// </summary>
        private IEnumerable<TT> getFilteredData()
        {
            var data = (IEnumerable<TT>)_tariffsFromDb;
            if (_viewModel.OnlyUserDefinedDataSets)
                data = data.Where(item => item.IsUserDefined()).ToList();

            if (!string.IsNullOrEmpty(_viewModel.SearchText))
            {
                var filters = _viewModel.SearchText.Split('*');
                foreach (string searchString in filters)
                {
                    data = data.Where(a => a.Name.ToLower().Contains(searchString.ToLower()));
                }
            }
            return data;
        }

        /// <summary>
        /// A change of selection only refreshes the favorite state; the rows stay as they are.
        /// </summary>
        private void selectedTariffChanged()
        {
            changeFavorites();
        }

        /// <summary>
        /// A new country needs a fresh database load, since the caches only ever hold one country's
        /// tariffs.
        /// </summary>
        private void selectedCountryChanged()
        {
            fillTariffData(true);
            changeFavorites();
        }
    }
}

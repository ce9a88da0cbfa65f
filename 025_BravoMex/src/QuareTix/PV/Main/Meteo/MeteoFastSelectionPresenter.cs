/*
 * Drives a quick picker for a weather location: countries come from the meteo API, sorted and
 * labelled by the current UI language, and picking a country reloads its sites into the view
 * model. Initialize should run first, because it fills the country map that every lookup by
 * country code reads; before that, those lookups find nothing. It then selects the site that
 * matches the current weather file, or a default site in the country coded DEU when the file name
 * is null or the file is absent. Commands bound to the view model hand the chosen site ID to the
 * host through the constructor's callbacks.
 */
#region Using Directives

using System;
using System.Linq;

using BravoMex.Infrastructure.Resources.Properties;
using System.Collections.Generic;
using QuareTix.Common.Logger;
using QuareTix.MeteoSyn.Api;
using BravoMex.Common;
using QuareTix.PV.Contracts;
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.IoC;
using System.Windows.Input;
using System.Threading;
using System.IO;
using System.Windows.Forms;

#endregion

namespace QuareTix.PV.Main.Meteo
{
    public class MeteoFastSelectionPresenter
    {
        private readonly IMeteoSynApi _meteoSynApi;
        private readonly Action<Location> _notifyOnLocationChanging;
        private readonly Func<Guid> _onOnShowExtendedSelection;
        private readonly Action<Guid> _onSaveClimatFile;

        private readonly IDbEditView<MeteoFastSelectionViewModel> _view;

        private readonly MeteoFastSelectionViewModel _viewModel;

        /// <summary>
        /// Countries by ID, replaced as a whole on each load; lookups by three-letter code scan its
        /// values.
        /// </summary>
        private Dictionary<Guid, Country> _alleLaender = new Dictionary<Guid, Country>();
        /// <summary>
        /// Sites of the currently selected country only, keyed by site ID and rebuilt whenever the
        /// country changes.
        /// </summary>
        private Dictionary<Guid, LocationNameWithTimeRangeAndSource> _alleStandOrtNamen = new Dictionary<Guid, LocationNameWithTimeRangeAndSource>();

        /// <summary>
        /// Path of the current weather file; SelectLocation replaces it, and SetDefaultLocation
        /// overwrites it with the default site's file name or an empty string.
        /// </summary>
        private string _climateFileName;
        private IAlsavexLogger _log = AlsavexLoggingConfiguration.GetLogger<MeteoFastSelectionPresenter>();

        #region Public Methods and Operators

        /// <summary>
        /// Only stores the callbacks and resolves the API; no data is loaded until Initialize. Any
        /// callback may be null, and the matching command then does nothing.
        /// </summary>
        public MeteoFastSelectionPresenter(IDbEditView<MeteoFastSelectionViewModel> view, Func<Guid> onOnShowExtendedSelection,
            Action<Location> notifyOnChanging, Action<Guid> saveClimateFile, string selectedMeteoFileName)
        {
            _onSaveClimatFile = saveClimateFile;
            _notifyOnLocationChanging = notifyOnChanging;
            _view = view;

            _viewModel = new MeteoFastSelectionViewModel();
            _meteoSynApi = IoCFactory.Resolve<IMeteoSynApi>();
            _onOnShowExtendedSelection = onOnShowExtendedSelection;

            _climateFileName = selectedMeteoFileName;
        }

        public string SetDefaultLocation()
        {
            try
            {
                // The code is compared in upper case, so "deu" also matches; if none matches,
                // Value is null and the next line throws, which the catch turns into an empty
                // result.
                Country defaultCountry = _alleLaender.FirstOrDefault(x => x.Value.wmo3.ToUpper().Equals("DEU")).Value;
                _viewModel.SelectedCountryId = defaultCountry.ID;
                SetLocationsForCountry();
                // Reads the file name of the site that SetLocationsForCountry has just chosen.
                _climateFileName = _meteoSynApi.GetLocation(_viewModel.SelectedLoactionId).FileName;
                _log.Debug("Default Wetterdatei: " + _climateFileName);
                return _climateFileName;
            }
            catch (Exception ex)
            {
                _log.Error("Default Standort konnte nicht gesetzt werden", ex);
                return string.Empty;
            }
        }

        public void Initialize()
        {
            // Countries have to be loaded first, because SelectLocationForMeteoFile looks up the
            // file's country code in that map.
            StartupIntializeCountries();
            _log.Info("LeadIn IntializeCountries Start");

            SelectLocationForMeteoFile();
            _log.Info("LeadIn SelectLocationForMeteoFile Start");

            // Commands are bound only after the selection is set; the view then gets the model and
            // is initialized again.
            _viewModel.OnCountryChanged = new DelegateCommand(SelectCountryCommand);
            _viewModel.OnShowExtendedSelection = new DelegateCommand(DoShowExtendedSelectionCommand);
            _viewModel.OnSaveSelection = new DelegateCommand(SaveClimateFileCommand);
            _viewModel.OnLocationChanged = new DelegateCommand(LoationChangedInComboBox);
            _view.ViewModel = _viewModel;
            _view.Initialize();
        }

        public Location SelectLocation(string meteoFileName)
        {
            // A null name leaves the current file and selection untouched and returns an empty
            // Location.
            if (meteoFileName == null)
            {
                return new Location();
            }
            _climateFileName = meteoFileName;
            Location l = SelectLocationForMeteoFile();
            // The refresh command is not assigned in this class, so the view model or view has to
            // provide it before this call.
            _viewModel.OnRefreshView.Execute(null);
            return l;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the site list for the selected country and settles the selection: the current site
        /// ID is kept if the new country lists it, otherwise the first listed site is taken, e.g.
        /// switching country drops an old ID missing from the new list and picks the first entry.
        /// With no sites the selection becomes Guid.Empty and nothing is written. The chosen site
        /// is stored through WriteSelectedLocation.
        /// </summary>
        private void SetLocationsForCountry()
        {
            _alleStandOrtNamen.Clear();
            // Indexing throws KeyNotFoundException if the selected country is not in the loaded
            // map; ToDictionary throws on duplicate site IDs.
            _alleStandOrtNamen = _meteoSynApi.GetLocationNamesWithTimeRangeAndSourceForCountry(
                _alleLaender[_viewModel.SelectedCountryId].wmo3).ToDictionary(x => x.ID, x => x);

            _viewModel.Locations.Clear();
            foreach (KeyValuePair<Guid, LocationNameWithTimeRangeAndSource> dataSource in _alleStandOrtNamen)
            {
                _viewModel.Locations.Add(dataSource.Key, dataSource.Value.ToString());
            }

            if (_viewModel.Locations.Count == 0)
            {
                _viewModel.SelectedLoactionId = Guid.Empty;
                return;
            }

            KeyValuePair<Guid, string> kV =
                _viewModel.Locations.Where(l => l.Key.Equals(_viewModel.SelectedLoactionId)).FirstOrDefault();

            // A missed lookup yields a default pair whose Value is null, which is how a missing ID
            // is detected.
            if (kV.Value == null)
            {
                kV = _viewModel.Locations.FirstOrDefault();
            }
            if (kV.Value == null)
            {
                return;
            }
            _viewModel.SelectedLoactionId = kV.Key;
            Location l = _meteoSynApi.GetLocation(
                new LocationName
                    {
                        ID = _viewModel.SelectedLoactionId
                    });
            _meteoSynApi.WriteSelectedLocation(l);
        }

        /// <summary>
        /// Maps the two-letter UI language to the sort order for country names, defaulting to
        /// English; e.g. "fr" gives Français, while "tr" stays English although CountryDisplayName
        /// has Turkish names.
        /// </summary>
        private Sortlanguage GetSortLanguage()
        {
            string culture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            Sortlanguage sortlanguage = Sortlanguage.English;
            if (culture.ToUpper().Equals("DE"))
            {
                sortlanguage = Sortlanguage.German;
            }
            if (culture.ToUpper().Equals("FR"))
            {
                sortlanguage = Sortlanguage.Français;
            }
            if (culture.ToUpper().Equals("ES"))
            {
                sortlanguage = Sortlanguage.Espanol;
            }
            if (culture.ToUpper().Equals("IT"))
            {
                sortlanguage = Sortlanguage.Italiano;
            }
            if (culture.ToUpper().Equals("PL"))
            {
                sortlanguage = Sortlanguage.Polski;
            }
            if (culture.ToUpper().Equals("RU"))
            {
                sortlanguage = Sortlanguage.Russian;
            }
            if (culture.ToUpper().Equals("PT"))
            {
                sortlanguage = Sortlanguage.Portuguese;
            }
            if (culture.ToUpper().Equals("CS"))
            {
                sortlanguage = Sortlanguage.Czech;
            }
            return sortlanguage;
        }

        /// <summary>
        /// Tells the host about the newly selected site. If loading or notifying fails, the user is
        /// warned with the site's display name, the selection is put back to the current weather
        /// file's site, and the whole presenter is initialized again, which reloads countries and
        /// rebinds the commands.
        /// </summary>
        private void LocationChanged()
        {
            try
            {
                if (_notifyOnLocationChanging != null)
                {
                    Location l = _meteoSynApi.GetLocation(
                        new LocationName
                            {
                                ID = _viewModel.SelectedLoactionId
                            });
                    _notifyOnLocationChanging(l);
                }
            }
            catch (Exception ex)
            {
                _log.Error("LeadIn IntializeCountries Start", ex);
                // Display name of the failing site for the warning; null if the ID is not in the
                // list.
                string name =
                    _viewModel.Locations.Where(l => l.Key == _viewModel.SelectedLoactionId).Select(u => u.Value).
                        FirstOrDefault();
                DialogResult re =
                    AlsavexMessageBox.Show(string.Format(Resources.RS_DateiKorrupt, name),
                        Resources.RS_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SelectLocation(_climateFileName);
                Initialize();
            }
        }

        /// <summary>
        /// After a country change the host is notified only when the new country has at least one
        /// site.
        /// </summary>
        private void SelectCountryCommand()
        {
            SetLocationsForCountry();
            if (_viewModel.SelectedLoactionId == Guid.Empty)
            {
                return;
            }
            LocationChanged();
        }

        private void LoationChangedInComboBox()
        {
            LocationChanged();
        }

        private void SaveClimateFileCommand()
        {

            if (_onSaveClimatFile != null)
            {
                // With no site listed the ID passed is Guid.Empty.
                _onSaveClimatFile(_viewModel.SelectedLoactionId);
            }

        }

        private void DoShowExtendedSelectionCommand()
        {
            if (_onOnShowExtendedSelection == null)
            {
                return;
            }
               // The Guid returned by the callback is not used; the country list is reloaded from
               // the API afterwards and the view reinitialized.
               _onOnShowExtendedSelection();

               StartupIntializeCountries();
        }

        private void StartupIntializeCountries()
        {
            // The map is replaced rather than cleared; the view model's Countries is cleared and
            // refilled in the map's enumeration order with localized names.
            _alleLaender = _meteoSynApi.GetAllCountries(GetSortLanguage()).ToDictionary(x => x.ID,  x => x);

            _viewModel.Countries.Clear();
            foreach (KeyValuePair<Guid, Country> country in _alleLaender)
            {
                _viewModel.Countries.Add(country.Key, CountryDisplayName(country.Value));
            }

            _view.Initialize();
        }

        /// <summary>
        /// Finds the site for the current weather file and returns the API's Location for the
        /// file's ID. A null or missing path falls back to the default site and returns an empty
        /// Location; so does any exception, after it is logged.
        /// </summary>
        private Location SelectLocationForMeteoFile()
        {
            try
            {
                if (_climateFileName == null)
                {
                    SetDefaultLocation();
                    return  new Location();
                }
                if (!File.Exists(_climateFileName))
                {
                    SetDefaultLocation();
                    return  new Location();
                }
                // The header's name and three-letter country code drive the matching below.
                WbvFile file = WbvFileReader.GetFileContent(_climateFileName);

                string locationName = file.Header.Name;
                string countryName = file.Header.Country;
                _viewModel.SelectedLoactionId = _meteoSynApi.GetGuidForWbv(_climateFileName);
                Guid fileLocationId = _viewModel.SelectedLoactionId;
                Location l = _meteoSynApi.GetLocation(_viewModel.SelectedLoactionId);

                // Strips accents by decomposing to FormD and dropping non-spacing marks, e.g.
                // "Zürich" becomes "Zurich", so names compare without diacritics.
                locationName =
                    string.Join("", locationName.Normalize(System.Text.NormalizationForm.FormD).Where
                        (ch => System.Globalization.UnicodeCategory.NonSpacingMark != System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch)));
                // With no country for the header's code this is null, and reading c.ID throws into
                // the catch, leaving the file's ID selected.
                Country c =
                    _alleLaender.FirstOrDefault(x => x.Value.wmo3.ToUpper().Equals(countryName.ToUpper())).Value;
                _viewModel.SelectedCountryId = c.ID;
                SetLocationsForCountry();
                // The file's ID (as read before SetLocationsForCountry changed the selection) counts
                // only if it is one of the sites listed for the matched country; otherwise this
                // yields Guid.Empty.
                Guid selectedLocationId = _alleStandOrtNamen.Where(x => x.Value.ID == fileLocationId).
                                              Select(x => x.Value.ID).FirstOrDefault();

                // Fallback: match by accent-stripped, upper-cased name; no match leaves the
                // default pair's Key, Guid.Empty.
                if (selectedLocationId == Guid.Empty)
                {
                    selectedLocationId =
                        _alleStandOrtNamen.Where(
                            x =>
                            string.Join("",
                                        x.Value.Name.Normalize(System.Text.NormalizationForm.FormD).
                                            Where(
                                                ch =>
                                                !(System.Globalization.UnicodeCategory.NonSpacingMark ==
                                                  System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch)))).ToUpper()
                                .Equals(locationName.ToUpper())).FirstOrDefault().Key;
                }
                // This may differ from the site that SetLocationsForCountry wrote through
                // WriteSelectedLocation, and on this path l is always the file's own Location.
                _viewModel.SelectedLoactionId = selectedLocationId;
                return l;
            }
            catch (Exception ex)
            {
                _log.Error("LeadIn IntializeCountries Start", ex);
            }
            return new Location();
        }

        /// <summary>
        /// Picks the country's name in the UI language, with the English name as default; e.g. "de"
        /// gives the deu field.
        /// </summary>
        private string CountryDisplayName(Country a)
        {

            var l = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            var bezeichnung = a.eng;
            if (l.ToUpper().Equals("DE"))
            {
                bezeichnung = a.deu;
            }
            if (l.ToUpper().Equals("FR"))
            {
                bezeichnung = a.fra;
            }
            if (l.ToUpper().Equals("ES"))
            {
                bezeichnung = a.esp;
            }
            if (l.ToUpper().Equals("IT"))
            {
                bezeichnung = a.ita;
            }
            if (l.ToUpper().Equals("PL"))
            {
                bezeichnung = a.pol;
            }
            if (l.ToUpper().Equals("RU"))
            {
                bezeichnung = a.rus;
            }
            if (l.ToUpper().Equals("PT"))
            {
                bezeichnung = a.por;
            }
            if (l.ToUpper().Equals("CS"))
            {
                bezeichnung = a.ces;
            }

            if (l.ToUpper().Equals("TR"))
            {
                bezeichnung = a.tur;
            }
            return bezeichnung;
        }

        #endregion
    }
}

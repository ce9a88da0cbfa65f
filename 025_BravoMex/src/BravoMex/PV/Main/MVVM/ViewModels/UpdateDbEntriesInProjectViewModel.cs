/*
 * Builds the dialog that compares database entries used in a project with their newer database
 * versions and lets the user apply selected updates. On construction, each old and new entry pair
 * from the model is checked by type-specific property comparisons, and each difference becomes a
 * notification graded Warning or Error. The resulting rows, the legend and two flags are then
 * derived from those notifications. The OK command hands every selected, updatable row to the
 * newer-entries service and closes the window. Init has to run after the three services are
 * created, because the row checks use the property-comparison service.
 */
using BravoMex.PV.Main.HelpController;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using GalaSoft.MvvmLight.Command;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using QuareTix.PV.Main.ProgramConfiguration;
using Tariff = BravoMex.PV.Models.Tariff;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Rows are built once in the constructor and are not rebuilt afterwards, so later changes to
    /// the model's entry lists do not reach the table.
    /// </summary>
    public class UpdateDbEntriesInProjectViewModel : AlsavexViewModelBaseWithModel<UpdateDbEntriesInProjectModel>
    {
        private readonly OpenDbEntryViewService _openDbEntryViewService;
        private readonly CheckForNewerDbEntriesService _checkForNewerDbEntriesService;
        private readonly CheckForChangedPropertiesInDbEntriesService _checkForChangedPropertiesInDbEntriesService;

        #region Constructor
        /// <summary>
        /// In design mode the method returns before the services or rows exist, so every service
        /// field and VersionCheckDisplayModels stay null there.
        /// </summary>
        public UpdateDbEntriesInProjectViewModel()
        : base(PublicViewId.UpdateDbEntriesInProject)
        {
            if (IsInDesignMode) return;

            _openDbEntryViewService = new OpenDbEntryViewService();
            // The newer-entries service is built from the model's user ids, so Model must already
            // be available when the base constructor returns.
            _checkForNewerDbEntriesService = new CheckForNewerDbEntriesService(Model.UserIds);
            _checkForChangedPropertiesInDbEntriesService = new CheckForChangedPropertiesInDbEntriesService();

            // Init runs last because it reads the model and calls the property-comparison service
            // created just above.
            Init();
        }
        #endregion

        #region Button Click Commands
        /// <summary>
        /// Each of these expression-bodied properties builds a new RelayCommand every time it is
        /// read.
        /// </summary>
        public ICommand OkButtonClickCommand => new RelayCommand(UpdateButtonClick);
        public ICommand ShowDbEntryClickCommand => new RelayCommand<DbEntry>(ShowHelpFile_Click);
        public ICommand ShowHelpCommand => new RelayCommand(ShowHelp);

        #endregion

        #region Methods for Button clicks
        private void ShowHelp()
        {
            var help = new HelpController.HelpController();
            help.ShowHelp(HelpIDs.Databases_DatasetVersions);
        }
        /// <summary>
        /// Opens the clicked row's entry read-only, with this dialog's window handle passed to the
        /// viewer.
        /// </summary>
        private void ShowHelpFile_Click(DbEntry dbEntry)        {       _openDbEntryViewService.OpenDbEntryViewReadOnly(dbEntry, this.Window.Handle);           }
        #endregion

        #region Variables + Properties
        private ObservableCollection<VersionCheckDisplayModel> _versionCheckDisplayModels;
        public ObservableCollection<VersionCheckDisplayModel> VersionCheckDisplayModels
        {
            get => _versionCheckDisplayModels;
            set => Set(ref _versionCheckDisplayModels, value);
        }

        private bool _buttonUpdateAllIsEnabled;
        public bool ButtonUpdateAllIsEnabled
        {
            get => _buttonUpdateAllIsEnabled;
            set => Set(ref _buttonUpdateAllIsEnabled, value);
        }

        private ObservableCollection<Notification> _legendText;
        public ObservableCollection<Notification> LegendText
        {
            get => _legendText;
            set => Set(ref _legendText, value);
        }

        private bool _hasErrorsOrWarnings;
        public bool HasErrorsOrWarnings
        {
            get => _hasErrorsOrWarnings;
            set => Set(ref _hasErrorsOrWarnings, value);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Appends one notification to the list passed in, so callers build up a single list across
        /// several checks.
        /// </summary>
        private void CreateNotification(ObservableCollection<Notification> notifications, string text, ErrorType errorType)
        {
            var notification = new Notification {Text = text, ErrorType = errorType};
            notifications.Add(notification);
        }
        /// <summary>
        /// The old entry's runtime type picks a branch. That branch returns only when the new entry
        /// casts to the same type. If the cast fails, control falls through to the later type tests
        /// and can end at the empty list at the bottom. Errors mark changes that the legend says
        /// block an update, and warnings mark changes the user should review afterwards. For
        /// example, a battery whose type and electrical parameters both changed yields two Warning
        /// notifications.
        /// </summary>
        private ObservableCollection<Notification> GetPropertyCheckNotifications(DbEntry oldDbEntry, DbEntry newDbEntry, bool is3dSystem)
        {
            var notifications = new ObservableCollection<Notification>();

            // Batterie
            if (oldDbEntry is ProductsBattery battery)
            {
                var batteryNew = newDbEntry as ProductsBattery;
                if (batteryNew != null)
                {
                    if (_checkForChangedPropertiesInDbEntriesService.BatteryTypeHasChanged(battery, batteryNew))
                        CreateNotification(notifications, Resources.RS_DerBatterietypHatSichGeaendert, ErrorType.Warning);

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(battery, batteryNew))
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                    return notifications;
                }
            }

            // BatterieWechselrichterEinheit
            if (oldDbEntry is ProductsBatteryInverterOffgrid batteryInverterOffgrid)
            {
                var batteryInverterOffgridNew = newDbEntry as ProductsBatteryInverterOffgrid;
                if (batteryInverterOffgridNew != null)
                {
                    if (_checkForChangedPropertiesInDbEntriesService.MaxNumberParallelPhasesHasDecreased(batteryInverterOffgrid, batteryInverterOffgridNew))
                        CreateNotification(notifications, Resources.RS_DieMaximaleAnzahlGeraeteProPhaseHatSichGeaendert, ErrorType.Error);

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(batteryInverterOffgrid, batteryInverterOffgridNew))
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                    return notifications;
                }
            }

            // BatteriesystemOngrid
            if (oldDbEntry is ProductsBatterySystemOngrid batterySystemOngrid)
            {
                var batterySystemOngridNew = newDbEntry as ProductsBatterySystemOngrid;
                if (batterySystemOngridNew != null)
                {
                    if (_checkForChangedPropertiesInDbEntriesService.CouplingTypeHasChanged(batterySystemOngrid, batterySystemOngridNew))
                        CreateNotification(notifications, Resources.RS_ArtDerKopplungHatSichGeaendert, ErrorType.Error);

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(batterySystemOngrid, batterySystemOngridNew))
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                    return notifications;
                }
            }

            // E-Auto
            if (oldDbEntry is ProductsCarAndStation carAndStation)
            {
                var carAndStationNew = newDbEntry as ProductsCarAndStation;
                if (carAndStationNew != null)
                {
                    if (_checkForChangedPropertiesInDbEntriesService.LadeTechnikHasChanged(carAndStation, carAndStationNew))
                        CreateNotification(notifications, Resources.RS_DieLadetechnikHatSichGeaendert, ErrorType.Warning);

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(carAndStation, carAndStationNew))
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                    return notifications;
                }
            }

            // Moduldatenbank
            if (oldDbEntry is ProductsPVModule pvModule)
            {
                var pvModuleNew = newDbEntry as ProductsPVModule;
                if (pvModuleNew != null) {

                    // A geometry change counts as an Error only in 3D projects. In other projects
                    // it is only a Warning.
                    if (_checkForChangedPropertiesInDbEntriesService.GeometricParameterHasChanged(pvModule, pvModuleNew))
                    {
                        var errorType = is3dSystem ? ErrorType.Error : ErrorType.Warning;
                        CreateNotification(notifications, Resources.RS_DieGeometrischenParameterHabenSichGeaendert, errorType);
                    }

                    if (_checkForChangedPropertiesInDbEntriesService.BifacialHasChanged(pvModule, pvModuleNew))
                        CreateNotification(notifications, Resources.RS_DerBifazilitaetsfaktorHatSichGeaendert, ErrorType.Warning);

                    if (_checkForChangedPropertiesInDbEntriesService.CellTypeHasChanged(pvModule, pvModuleNew))
                        CreateNotification(notifications, Resources.RS_DerZelltypHatSichGeaendert, ErrorType.Warning);

                    if (_checkForChangedPropertiesInDbEntriesService.OnlyTransformerInverterIsNowTrue(pvModule, pvModuleNew))
                        CreateNotification(notifications, Resources.RS_EsDuerfenNunNurNochWechselrichterMitTransformatorAngeschlossenWerden, ErrorType.Error);

                    if (_checkForChangedPropertiesInDbEntriesService.IntegratedAPowerOptimizerHasChanged(pvModule, pvModuleNew))
                    {
                        // The flag is true when the new module references a non-empty optimizer
                        // id, which selects the "added" text. A null id or Guid.Empty selects the
                        // "removed" text.
                        var hadOptimizerIntegrated = pvModuleNew.PowerOptimizerId.HasValue && pvModuleNew.PowerOptimizerId != Guid.Empty;
                        var text = hadOptimizerIntegrated
                            ? Resources.RS_EinModulintegrierterLeistungsoptimiererWurdeHinzugefuegt
                            : Resources.RS_EinModulintegrierterLeistungsoptimiererWurdeEntfernt;

                        CreateNotification(notifications, text, ErrorType.Error);
                    }

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(pvModule, pvModuleNew))
                    {
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                        // 3D projects get a second warning that tells the user to recalculate
                        // cable cross-sections in the 3D visualisation.
                        if (is3dSystem)
                            CreateNotification(notifications, Resources.RS_GehenSieInDie3DVisualisierungUmDieKabelquerschnitteDesKabelplansNeuZuBerechnen, ErrorType.Warning);
                    }
                    return notifications;
                }
            }

            // Wechselrichterdatenbank
            if (oldDbEntry is ProductsPVInverter pvInverter)
            {
                var pvInverterNew = newDbEntry as ProductsPVInverter;
                if (pvInverterNew != null)
                {
                    if (_checkForChangedPropertiesInDbEntriesService.NumberOfMppTrackersHasChanged(pvInverter, pvInverterNew))
                        CreateNotification(notifications, Resources.RS_DieAnzahlDerMppTrackerHatSichGeaendert, ErrorType.Error);

                    if (_checkForChangedPropertiesInDbEntriesService.NumberOfPhasesHasChanged(pvInverter, pvInverterNew))
                        CreateNotification(notifications, Resources.RS_DieAnzahlDerPhasenHatSichGeaendert, ErrorType.Error);

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(pvInverter, pvInverterNew))
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                    return notifications;
                }
            }

            // System
            if (oldDbEntry is ProductsGenerator productsGenerator)
            {
                var productsGeneratorNew = newDbEntry as ProductsGenerator;
                if (productsGeneratorNew != null) {

                    if (_checkForChangedPropertiesInDbEntriesService.NumberOfPhasesHasChanged(productsGenerator, productsGeneratorNew))
                        CreateNotification(notifications, Resources.RS_DieAnzahlDerEinspeisephasenHatSichGeaendert, ErrorType.Error);

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(productsGenerator, productsGeneratorNew))
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                    return notifications;
                }
            }

            // Leistungsoptimierer
            if (oldDbEntry is ProductsPowerOptimizer powerOptimizer)
            {
                var powerOptimizerNew = newDbEntry as ProductsPowerOptimizer;
                if (powerOptimizerNew != null)
                {
                    if (_checkForChangedPropertiesInDbEntriesService.PowerOptimizerModeHasChanged(powerOptimizer, powerOptimizerNew))
                        CreateNotification(notifications, Resources.RS_DerOptimiererModusHatSichGearndert, ErrorType.Warning);

                    if (_checkForChangedPropertiesInDbEntriesService.ZalbeRaIndOPHasChanged(powerOptimizer, powerOptimizerNew))
                    {
                        // The text depends on the new value of ZalbeRaIndOP; either direction is
                        // an error.
                        var text = powerOptimizerNew.ZalbeRaIndOP
                            ? Resources.RS_DerLeistungsoptimiererKannNunAnEinemFremdwechselrichterAngeschlossenWerden
                            : Resources.RS_DerLeistungsoptimiererKannNichtMehrAnFremdwechselrichterAngeschlossenWerden;

                        CreateNotification(notifications, text, ErrorType.Error);
                    }

                    if (_checkForChangedPropertiesInDbEntriesService.ModuleIntegratedHasChanged(powerOptimizer, powerOptimizerNew))
                    {
                        // As with the value above, the new ModuleIntegrated flag decides the text,
                        // and either direction of change is an Error.
                        var text = powerOptimizerNew.ModuleIntegrated
                            ? Resources.RS_DerLeistungsoptimiererIstNunModulintegriert
                            : Resources.RS_DerLeistungsoptimiererIstNichtMehrModulintegriert;
                        CreateNotification(notifications, text, ErrorType.Error);
                    }

                    if (_checkForChangedPropertiesInDbEntriesService.ElectricalParameterHasChanged(powerOptimizer, powerOptimizerNew))
                        CreateNotification(notifications, Resources.RS_DieElektrischenParameterHabenSichGeaendert, ErrorType.Warning);

                    return notifications;
                }
            }

            // Tarife
            if (oldDbEntry is Tariff tariff)
            {
                var tariffNew = newDbEntry as Tariff;
                if (tariffNew != null)
                {
                    if (_checkForChangedPropertiesInDbEntriesService.CountryHasChanged(tariff, tariffNew))
                        CreateNotification(notifications, Resources.RS_DasLandHatSichGeaendert, ErrorType.Error);

                    return notifications;
                }
            }

            // Reached when the old entry matches none of the listed types, or when the new entry
            // is of a different type. In that case the row gets no notifications.
            return notifications;
        }

        /// <summary>
        /// Rows that are not updatable or not selected are skipped. The window then closes whether
        /// or not any entry was replaced.
        /// </summary>
        private void UpdateButtonClick()
        {
            foreach (var item in VersionCheckDisplayModels)
            {
                if (item.CanUpdateDbEntry && item.DbEntryNewSelected)
                {
                    // The database-entries collection from the serialization loader is passed
                    // along with each old and new pair for the replacement.
                    _checkForNewerDbEntriesService.SetNewDbEntry(item.DbEntryOld, item.DbEntryNew, QuareTix.PV.Main.Serialization.Load.DatabaseEntries);
                }
            }

            this.Window.Close();
        }
        private void Init()
        {
            // InitTable must come first, because the other two steps read the
            // VersionCheckDisplayModels it sets.
            InitTable();
            InitButtonUpdateAll();
            InitLegend();
        }

        /// <summary>
        /// Builds the two legend lines, with the error line added before the warning line, and
        /// derives HasErrorsOrWarnings from the rows.
        /// </summary>
        private void InitLegend()
        {
            var legendTexts = new ObservableCollection<Notification>();
            var warningLegend = new Notification
            {
                ErrorType = ErrorType.Warning,
                Text = Resources.RS_Warnung + " - " + Resources.RS_KontrollierenSieNachDerAktualisierungDasPVSystem
            };

            var errorLegend = new Notification
            {
                ErrorType = ErrorType.Error,
                Text = Resources.RS_Fehler + " - " + Resources.RS_EineAktualsierungIstNichtMoeglich
            };
            legendTexts.Add(errorLegend);
            legendTexts.Add(warningLegend);

            LegendText = legendTexts;

            // This is true if any row has at least one notification of either grade. With no rows
            // it is false.
            bool hasErrorsOrWarnings = VersionCheckDisplayModels.Any(x => x.Notifications.Count > 0);
            HasErrorsOrWarnings = hasErrorsOrWarnings;
        }

        /// <summary>
        /// The two model lists are paired by index, and the loop count comes from NewDbEntries.
        /// OldDbEntries therefore needs at least as many items, or the indexer throws. The rows are
        /// collected in a plain list, and the property is assigned once at the end.
        /// </summary>
        private void InitTable()
        {
            List<VersionCheckDisplayModel> versionCheckDisplayModels = new List<VersionCheckDisplayModel>();

            for (var index = 0; index < Model.NewDbEntries.Count; index++)
            {
                var newEntry = Model.NewDbEntries[index];
                var oldEntry = Model.OldDbEntries[index];

                var notifications = GetPropertyCheckNotifications(oldEntry, newEntry, Model.Is3dSystem);

                var displayModel = new VersionCheckDisplayModel(oldEntry, newEntry, notifications);
                versionCheckDisplayModels.Add(displayModel);
            }

            VersionCheckDisplayModels = new ObservableCollection<VersionCheckDisplayModel>(versionCheckDisplayModels);
        }

        private void InitButtonUpdateAll()
        {
            // The button is disabled only when every row has at least one Error. For example, with
            // three rows where two have errors and one has only warnings, All is false, so the
            // button is enabled. With no rows, All returns true and the button is disabled.
            ButtonUpdateAllIsEnabled = !VersionCheckDisplayModels.All(displayModel => displayModel.Notifications.Any(notification => notification.ErrorType == ErrorType.Error));
        }

        #endregion
    }
}

/*
 * Editor logic for a grid-connected battery system database entry that keeps derived battery
 * figures in step with the edited product. The constructor loads the view settings, fills the
 * coupling choices from an enum and subscribes to the product view model's PropertyChanged. It
 * then computes voltage, C10 capacity and energy once. Later edits to the battery, its per-string
 * count, the string count, the coupling or the battery version repeat those calculations through
 * BatterySystemCalculator. Two commands let the user open the chosen battery read-only or pick
 * another battery from the database list dialog.
 */
using System.Collections.Generic;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewBatterySystemBusinessLogic : DbEntryViewProductBaseWithEtaCurveBusinessLogic<ProductBatterySystemViewModel<ProductsBatterySystemOngrid>, ProductsBatterySystemOngrid>
    {
        #region Private Felder

        /// <summary>
        /// Created only outside design mode, so it stays null in the designer.
        /// </summary>
        private readonly BatterySystemCalculator _batterySystemCalculator;

        private Dictionary<System.Enum, string> _couplings;
        private double _batteryVoltage;
        private double _batteryEnergy;
        private double _batteryCapacity;
        #endregion Private Felder

        #region Konstruktor

        public DbEntryViewBatterySystemBusinessLogic() : base(PublicViewId.DbEntryViewBatterySystemWindow)
        {
            if (IsInDesignMode)
                return;

            _batterySystemCalculator = new BatterySystemCalculator();

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.BatterySystemGridConnected];

            Couplings = EnumExtensions.GetEnumDictionaryForDisplay(typeof(BatSysCouplingType));

            // The subscription is made before the first calculation so that later edits of the
            // listed properties recompute the figures.
            Model.ViewModel.PropertyChanged += OnComponentPropertyChanged;
            // Initial values for the loaded entry; without these calls the three figures stay zero
            // until a relevant property changes.
            CalculateBatteryVoltage();
            CalculateCapacityC10();
        }

        #endregion Konstruktor

        #region Public Eigenschaften

        public Dictionary<System.Enum, string> Couplings
        {
            get { return _couplings; }
            set { Set(ref _couplings, value); }
        }
        public double BatteryVoltage
        {
            get { return _batteryVoltage; }
            set { Set(ref _batteryVoltage, value); }
        }        
        public double BatteryEnergy
        {
            get { return _batteryEnergy; }
            set { Set(ref _batteryEnergy, value); }
        }
        public double BatteryCapacity
        {
            get { return _batteryCapacity; }
            set { Set(ref _batteryCapacity, value); }
        }

        /// <summary>
        /// Each read builds a new RelayCommand without a can-execute check, so both commands are
        /// always enabled and the handlers guard against a missing battery themselves.
        /// </summary>
        public ICommand SelectBatteryCommand => new RelayCommand(OnSelectBatteryExecuted);
        public ICommand ShowBatteryCommand => new RelayCommand(OnShowBatteryExecuted);

        #endregion

        #region Public und Private Methoden

        private void OnComponentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Only properties that feed the battery figures trigger recalculation; any other
            // property name is ignored.
            switch (args.PropertyName)
            {
                case nameof(ProductsBatterySystemOngrid.BatteryId):
                case nameof(ProductsBatterySystemOngrid.NumberOfBatteriesPerString):
                case nameof(ProductsBatterySystemOngrid.NumberOfBatteryStrings):
                case nameof(ProductsBatterySystemOngrid.Coupling):
                case nameof(ProductsBatterySystemOngrid.BatteryVersion):
                    CalculateBatteryVoltage();
                    CalculateCapacityC10();
                    break;
            }
        }
        private void CalculateBatteryVoltage()
        {
            BatteryVoltage = _batterySystemCalculator.CalculateBatteryVoltage(Model.ViewModel.GetDatabaseEntry());
        }
        private void CalculateCapacityC10()
        {
            // The entry is fetched once and used for both capacity and energy, so both figures
            // come from the same snapshot.
            var product = Model.ViewModel.GetDatabaseEntry();
            BatteryCapacity = _batterySystemCalculator.CalculateCapacityC10(product);
            BatteryEnergy = _batterySystemCalculator.CalculateBatteryEnergyInKwh(product);
        }

        private void OnShowBatteryExecuted()
        {
            // Nothing is opened when no battery is set.
            if (Model.ViewModel.Battery == null)
                return;

            OpenDbEntryViewService.OpenDbEntryViewReadOnly(Model.ViewModel.Battery, Window.Handle);
        }

        private void OnSelectBatteryExecuted()
        {
            // Selection also needs a current battery, because its product type and the battery
            // itself are passed to the list dialog.
            if (Model.ViewModel.Battery == null)
                return;

            var options = new DbProductListWindowModel(Model.ViewModel.Battery.ProductType, Model.ViewModel.Battery)
            {
                AccessMode = DbProductListAccessMode.SelectSingleProductOnlyFromDatabase
            };

            var dbProductList = MessengerService.ApplicationMessenger.SendAndGetResponse(
                new GetViewFromViewProviderMessage<DbProductListWindowModel>(
                    PublicViewId.DbProductListWindow, options, Window.Handle));

            // ShowDialog blocks until the list window closes; a null SelectedProduct afterwards
            // leaves the current battery unchanged.
            dbProductList.ShowDialog();
            if (options.SelectedProduct == null)
                return;

            // The full battery is loaded by id and version; if it is not found, the miss is logged
            // and the current battery is kept.
            var battery = GetDbEntriesService.GetDbEntry<ProductsBattery>(options.SelectedProduct.Id, options.SelectedProduct.Version);
            if (battery == null)
            {
                Logger.Error($"Batterie '{options.SelectedProduct.Id}' mit Version '{options.SelectedProduct.Version}' nicht in der Datenbank vorhanden.");
                return;
            }

            // If the view model reports this assignment as a BatteryId change,
            // OnComponentPropertyChanged recomputes the figures.
            Model.ViewModel.Battery = battery;
        }

        #endregion

    }
}

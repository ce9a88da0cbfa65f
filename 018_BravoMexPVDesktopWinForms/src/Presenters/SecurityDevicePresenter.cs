/*
 * Keeps one category's security devices as a BindingList of view models for the UI and converts
 * them back to models on request. Devices enter through add and insert methods. These first fill
 * in a missing info text from the cable controller's ratings, using a current that depends on the
 * category, and then set the item's image. While FireSecurityDevicesChangedEvent is on, every list
 * change restarts a 650 ms debounce, and SecurityDevicesChanged fires once after the changes stop.
 * MoveDevice reorders the items. SaveAsDefault writes the list into the ini defaults, and for four
 * categories also into the cable model, before saving the ini.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.GUI.Compositors.Plans;
using QuareTix.PV.Main.Cable;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    public class SecurityDevicePresenter
    {
        /// <summary>
        /// Supplies the image shown for each device type.
        /// </summary>
        private readonly PlanElementMapper _planElementMapper;
        private readonly CableController _cableController;
        private readonly SecurityDeviceCategory _securityDeviceCategory;
        private readonly BindingList<SecurityDeviceViewModel> _viewModels;
        /// <summary>
        /// When false, list changes start no debounce and therefore raise no
        /// SecurityDevicesChanged.
        /// </summary>
        private bool _fireSecurityDevicesChangedEvent;
        public event EventHandler SecurityDevicesChanged;
        /// <summary>
        /// Source of the pending debounce delay. It is replaced on each change, cancelled when a
        /// newer change arrives, and null when no delay is pending.
        /// </summary>
        private CancellationTokenSource _debounceCts;

        public SecurityDevicePresenter(CableController cableController, SecurityDeviceCategory securityDeviceCategory, List<SecurityDevice> securityDevices)
        {
            _planElementMapper = new PlanElementMapper();
            _cableController = cableController;
            _securityDeviceCategory = securityDeviceCategory;
            _viewModels = new BindingList<SecurityDeviceViewModel>();
            // The initial devices are added before the ListChanged handler is attached, so
            // building the list raises no SecurityDevicesChanged.
            AddElements(securityDevices);
            FireSecurityDevicesChangedEvent = true;
            ViewModels.ListChanged += ViewModelsListChanged;
        }

        public SecurityDeviceCategory SecurityDeviceCategory => _securityDeviceCategory;

        public BindingList<SecurityDeviceViewModel> ViewModels => _viewModels;

        public bool FireSecurityDevicesChangedEvent
        {
            get => _fireSecurityDevicesChangedEvent;
            set => _fireSecurityDevicesChangedEvent = value;
        }

        /// <summary>
        /// Builds fresh models from the view models and sets each one's AmountDevices to the
        /// inverter's frequency of use from the cable controller, so every device in the list gets
        /// the same count.
        /// </summary>
        public List<SecurityDevice> GetSecurityDevicesWithAmountSet(CablesPerInverterModel cablesPerInverterModel)
        {
            var securityDevices = GetSecurityDevices();
            foreach (var securityDevice in securityDevices)
            {
                securityDevice.AmountDevices = _cableController.GetInverterFrequencyOfUse(cablesPerInverterModel);
            }
            return securityDevices;
        }

        /// <summary>
        /// Removing an item fires ListChanged, which starts the debounced change event.
        /// </summary>
        public void DeleteItem(int index)
        {
            ViewModels.RemoveAt(index);
        }

        /// <summary>
        /// Returns the item's index after the move. It returns oldIndex unchanged when nothing
        /// moves: fewer than two items, no selection (-1), a target outside the list, or a target
        /// equal to the current position. Example: with 5 items, moving index 4 Down targets 5,
        /// which is out of range, so 4 is returned.
        /// </summary>
        public int MoveDevice(MovePosition movePosition, int oldIndex)
        {
            var viewModelCount = ViewModels.Count;
            if (viewModelCount < 2)
            {
                return oldIndex;
            }
            if (oldIndex == -1)
            {
                return oldIndex;
            }

            int newIndex;
            switch (movePosition)
            {
                case MovePosition.Up:
                    newIndex = oldIndex - 1;
                    break;
                case MovePosition.Down:
                    newIndex = oldIndex + 1;
                    break;
                case MovePosition.Top:
                    newIndex = 0;
                    break;
                case MovePosition.Bottom:
                    newIndex = viewModelCount - 1;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(movePosition), movePosition, null);
            }
            if (newIndex > viewModelCount - 1 || newIndex < 0)
            {
                return oldIndex;
            }
            if (oldIndex == newIndex)
            {
                return oldIndex;
            }

            var viewModel = ViewModels[oldIndex];
            // Events are muted during remove and insert so listeners see no intermediate state;
            // the ResetItem calls then report every shifted position, each firing ListChanged.
            ViewModels.RaiseListChangedEvents = false;
            ViewModels.Remove(viewModel);
            ViewModels.Insert(newIndex, viewModel);
            ViewModels.RaiseListChangedEvents = true;
            // Resets every position between the old and new index. Example: moving index 3 to Top
            // resets positions 0 to 3, which are all the items whose position changed.
            for (var i = Math.Min(oldIndex, newIndex); i <= Math.Max(oldIndex, newIndex); i++)
            {
                ViewModels.ResetItem(i);
            }

            return newIndex;
        }

        /// <summary>
        /// This async void handler cancels the previous delay on each change and starts a new one,
        /// so only a delay that runs to the end raises the event. The cancelled delay's
        /// OperationCanceledException is swallowed. The field is cleared only if no newer change
        /// has replaced this source in the meantime.
        /// </summary>
        private async void ViewModelsListChanged(object sender, ListChangedEventArgs e)
        {
            if (FireSecurityDevicesChangedEvent)
            {
                _debounceCts?.Cancel();
                var cts = new CancellationTokenSource();
                _debounceCts = cts;
                try
                {
                    await DelayInMs(cts.Token);
                }
                catch (OperationCanceledException) { }
                if (_debounceCts == cts)
                {
                    _debounceCts = null;
                }
            }
        }

        /// <summary>
        /// Fills in a missing info text and the image before adding, so the item is complete when
        /// ListChanged fires.
        /// </summary>
        public void AddElement(SecurityDeviceViewModel viewModel)
        {
            SetInfoText_ImageProperty_IfNecessaryForViewModel(viewModel);
            ViewModels.Add(viewModel);
        }

        public void AddElements(IEnumerable<SecurityDevice> securityDevices)
        {
            foreach (var securityDevice in securityDevices)
            {
                AddElement(securityDevice);
            }
        }

        public void AddElement(SecurityDevice securityDevice)
        {
            var viewModel = new SecurityDeviceViewModel(securityDevice);
            AddElement(viewModel);
        }

        public void Insert(SecurityDevice securityDevice, int index)
        {
            var viewModel = new SecurityDeviceViewModel(securityDevice);
            Insert(viewModel, index);
        }

        /// <summary>
        /// BindingList.Insert throws for an index outside 0 to Count.
        /// </summary>
        public void Insert(SecurityDeviceViewModel viewModel, int index)
        {
            SetInfoText_ImageProperty_IfNecessaryForViewModel(viewModel);
            ViewModels.Insert(index, viewModel);
        }

        /// <summary>
        /// Sets the info text only when it is empty. Residual current devices get an RCCB
        /// characteristic, except in AfterConsumer. Circuit breakers get a characteristic only in
        /// BeforeConsumer and AfterInverter; the AfterInverter case passes whether the selected
        /// inverter has a transformer. The image is set from the device type in every case.
        /// </summary>
        private void SetInfoText_ImageProperty_IfNecessaryForViewModel(SecurityDeviceViewModel viewModel)
        {
            if (string.IsNullOrEmpty(viewModel.InfoText))
            {
                switch (viewModel.DeviceType)
                {
                    case PlanElementType.ResidualCurrentDevice:
                    {
                        if (SecurityDeviceCategory == SecurityDeviceCategory.AfterConsumer)
                        {
                            break;
                        }

                        viewModel.InfoText = _cableController.GetRccbCharacteristic(SetCurrentBasedOnCategory());
                        break;
                    }
                    case PlanElementType.CircuitBreaker:
                    {
                        switch (SecurityDeviceCategory)
                        {
                            case SecurityDeviceCategory.BeforeConsumer:
                            {
                                viewModel.InfoText =
                                    _cableController.GetCircuitBreakerCharacteristic(SetCurrentBasedOnCategory(), false, false);
                                break;
                            }
                            case SecurityDeviceCategory.AfterInverter:
                            {
                                viewModel.InfoText =
                                    _cableController.GetCircuitBreakerCharacteristic(SetCurrentBasedOnCategory(),
                                        _cableController.SelectedInverter.Data.Inverter.Data.DbInverter.WithTransformer,
                                        false);
                                break;
                            }
                        }

                        break;
                    }
                }
            }

            viewModel.Image = _planElementMapper.GetImage(viewModel.DeviceType);
        }

        /// <summary>
        /// Builds a new list from each view model's GetModel, in display order.
        /// </summary>
        public List<SecurityDevice> GetSecurityDevices()
        {
            var securityDevices = new List<SecurityDevice>();
            foreach (var viewModel in ViewModels)
            {
                var securityDevice = viewModel.GetModel();

                securityDevices.Add(securityDevice);
            }

            return securityDevices;
        }

        /// <summary>
        /// Maps the category to the place its templates belong. BeforeConsumer, AfterConsumer and
        /// AfterInverter map to AcCable, BeforeInverter maps to InverterIntegrated, and Dc and
        /// String map to DcCable. Any other value throws.
        /// </summary>
        public SecurityDeviceTemplateLocation GetSecurityDeviceTemplateLocation()
        {
            SecurityDeviceTemplateLocation location;
            switch (SecurityDeviceCategory)
            {
                case SecurityDeviceCategory.BeforeConsumer:
                case SecurityDeviceCategory.AfterConsumer:
                case SecurityDeviceCategory.AfterInverter:
                    location = SecurityDeviceTemplateLocation.AcCable;
                    break;
                case SecurityDeviceCategory.BeforeInverter:
                    location = SecurityDeviceTemplateLocation.InverterIntegrated;
                    break;
                case SecurityDeviceCategory.Dc:
                case SecurityDeviceCategory.String:
                    location = SecurityDeviceTemplateLocation.DcCable;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return location;
        }

        public void SaveAsDefault()
        {
            var securityDevices = GetSecurityDevices();
            switch (SecurityDeviceCategory)
            {
                case SecurityDeviceCategory.BeforeConsumer:
                {
                    // If the AfterConsumer defaults already hold a residual current device of
                    // either kind, the plain ResidualCurrentDevice entries are removed from the
                    // list stored as the BeforeConsumer default.
                    if (ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_AfterConsumer.Any(x => x.DeviceType == PlanElementType.ResidualCurrentDevice || x.DeviceType == PlanElementType.ResidualCurrentDevice_Inverter))
                    {
                        securityDevices.RemoveAll(x => x.DeviceType == PlanElementType.ResidualCurrentDevice);
                    }
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_BeforeConsumer = securityDevices;
                    break;
                }
                case SecurityDeviceCategory.AfterConsumer:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_AfterConsumer = securityDevices;
                    break;
                }
                case SecurityDeviceCategory.AfterInverter:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_AfterInverter = securityDevices;
                    // The same list instance is assigned to both the ini defaults and the cable
                    // model.
                    _cableController.AllCablesModel.DefaultSecurityDevices_AfterInverter = securityDevices;
                    break;
                }
                case SecurityDeviceCategory.BeforeInverter:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_BeforeInverter = securityDevices;
                    _cableController.AllCablesModel.DefaultSecurityDevices_BeforeInverter = securityDevices;
                    break;
                }
                case SecurityDeviceCategory.Dc:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_Dc = securityDevices;
                    _cableController.AllCablesModel.DefaultSecurityDevices_Dc = securityDevices;
                    break;
                }
                case SecurityDeviceCategory.String:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_String = securityDevices;
                    _cableController.AllCablesModel.DefaultSecurityDevices_String = securityDevices;
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The ini is saved once, after the list for the category has been assigned.
            ProgramManagement.Ini.Save();
        }

        /// <summary>
        /// Returns the current used for the ratings. BeforeConsumer and AfterConsumer sum each used
        /// inverter's max AC current times its quantity; for example, two units at 10 and one at 16
        /// give 2×10 + 1×16 = 36. AfterInverter and BeforeInverter use the selected inverter's max
        /// AC current. Dc uses the selected MPP tracker's STC current, and String divides that
        /// current by the tracker's string count. Any other category gives 0.
        /// </summary>
        private double SetCurrentBasedOnCategory()
        {
            double current;
            switch (SecurityDeviceCategory)
            {
                case SecurityDeviceCategory.BeforeConsumer:
                case SecurityDeviceCategory.AfterConsumer:
                {
                    var allInverter = _cableController.AllInverter.UsedInverters;
                    current = 0;
                    foreach (var inverter in allInverter)
                    {
                        current += _cableController.GetMaxCurrentAc(inverter) * inverter.Data.Quantity;
                    }

                    return current;
                }
                case SecurityDeviceCategory.AfterInverter:
                case SecurityDeviceCategory.BeforeInverter:
                {
                    return _cableController.GetMaxCurrentAc(_cableController.SelectedInverter);
                }
                case SecurityDeviceCategory.Dc:
                {
                    return _cableController.SelectedMPPTrackerConfiguration.GetStcCurrent(_cableController.moduleAreaList.ModuleSTCCurrentDict);
                }
                case SecurityDeviceCategory.String:
                {
                    return _cableController.SelectedMPPTrackerConfiguration.GetStcCurrent(_cableController.moduleAreaList.ModuleSTCCurrentDict)
                           / _cableController.GetAmountStrings(_cableController.SelectedMPPTrackerConfiguration);
                }
                default:
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Waits 650 ms and then raises SecurityDevicesChanged with null arguments. Cancellation
        /// throws before the event is raised, so a superseded delay never raises it. The returned
        /// value is always true.
        /// </summary>
        private async Task<bool> DelayInMs(CancellationToken cancellationToken)
        {
            await Task.Delay(650, cancellationToken);
            SecurityDevicesChanged?.Invoke(this, null);
            return true;
        }

        /// <summary>
        /// Move targets: one step up or down, or straight to the first or last position.
        /// </summary>
        public enum MovePosition
        {
            Up,
            Down,
            Top,
            Bottom
        }
    }
}

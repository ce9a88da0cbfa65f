using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using QuareTix.Common.Forms.Helper;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Cable;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// ViewModel for editing a template of security devices.
    /// </summary>
    public class SecurityDeviceEditViewModel : AlsavexViewModelBaseWithModel<SecurityDeviceTemplate>
    {
        /// <summary>
        /// A helper instance used for handling plan element types.
        /// </summary>
        private readonly PlanElementTypeHelper _planElementTypeHelper;

        /// <summary>
        /// The name of the template.
        /// </summary>
        private string _templateName;

        /// <summary>
        /// The location of the security device template.
        /// </summary>
        private SecurityDeviceTemplateLocation _securityDeviceTemplateLocation;

        /// <summary>
        /// The last updated at time of the security device template.
        /// </summary>
        private DateTime _lastUpdatedAt;

        /// <summary>
        /// The selected security device from the view model.
        /// </summary>
        private SecurityDeviceViewModel _selectedSecurityDevice;

        /// <summary>
        /// The collection of security devices for this view model.
        /// </summary>
        private ObservableCollection<SecurityDeviceViewModel> _securityDevices;

        /// <summary>
        /// The ViewModel for editing a template of security devices.
        /// </summary>
        public SecurityDeviceEditViewModel() : base(PublicViewId.SecurityDeviceTemplateEditWindow)
        {
            if (IsInDesignMode)
            {
                return;
            }

            _planElementTypeHelper = new PlanElementTypeHelper();

            SecurityDevices = new ObservableCollection<SecurityDeviceViewModel>();
            LoadModel(Model);
            SelectedSecurityDevice = SecurityDevices.FirstOrDefault();
        }

        /// <summary>
        /// The name of the template.
        /// </summary>
        public string TemplateName
        {
            get => _templateName;
            set => Set(ref _templateName, value);
        }

        /// <summary>
        /// The last updated at time of the security device template.
        /// </summary>
        public DateTime LastUpdatedAt
        {
            get => _lastUpdatedAt;
            set => Set(ref _lastUpdatedAt, value);
        }

        /// <summary>
        /// Gets and sets the location of the security device template.
        /// </summary>
        public SecurityDeviceTemplateLocation SecurityDeviceTemplateLocation
        {
            get => _securityDeviceTemplateLocation;
            set
            {
                // Only a real change of location on a non-empty list is checked; otherwise the
                // value is just stored. During construction the list is still empty here, so
                // loading a template never shows the warning or removes devices.
                if (SecurityDevices.Any() && _securityDeviceTemplateLocation != value)
                {
                    // Works on a copy so that a cancelled warning leaves the live list untouched;
                    // the live collection is only rewritten after the user confirms or nothing is
                    // invalid.
                    var securityDevices = new ObservableCollection<SecurityDeviceViewModel>(SecurityDevices);
                    var invalidSecurityDevices = GetUnsupportedSecurityDevices(SecurityDevices, value);
                    if (invalidSecurityDevices.Any())
                    {
                        // on change from or to inverter integrated - switch the respective device types
                        if (_securityDeviceTemplateLocation == SecurityDeviceTemplateLocation.InverterIntegrated ||
                            value == SecurityDeviceTemplateLocation.InverterIntegrated)
                        {
                            // Conversion replaces each convertible device with a new view model,
                            // so the unsupported list has to be computed again below against the
                            // converted copy, not the original one.
                            securityDevices = ConvertDeviceTypes(SecurityDevices, value);
                        }

                        // Must run against the converted copy: the earlier result holds the old
                        // view model instances, which are no longer in the copy and would not be
                        // removed.
                        invalidSecurityDevices = GetUnsupportedSecurityDevices(securityDevices, value);
                    }

                    if (invalidSecurityDevices.Any())
                    {
                        var dialogResult =
                            AlsavexMessageBox.Show(Resources.RS_WennSieDenEinbauortAendernDannWerdenAlleUngueltigenSchaltzeichenGeloescht
                                , 
                                Resources.RS_Warnung,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        // Returning here also skips storing the new location, so the property
                        // keeps its old value and any bound control should read it back.
                        if (dialogResult != DialogResult.OK)
                        {
                            return;
                        }

                        foreach (var invalidSecurityDevice in invalidSecurityDevices)
                        {
                            securityDevices.Remove(invalidSecurityDevice);
                        }
                    }
                    // Clear and refill the existing collection instead of assigning a new one,
                    // because the setter of SecurityDevices raises no change notification and
                    // bindings would keep showing the old instance.
                    SecurityDevices.Clear();
                    foreach (var securityDeviceViewModel in securityDevices)
                    {
                        SecurityDevices.Add(securityDeviceViewModel);
                    }
                }
                // Stored after the list is rebuilt; ConvertDeviceTypes reads the old value from
                // the field to know the direction of the conversion.
                Set(ref _securityDeviceTemplateLocation, value);
            }
        }

        /// <summary>
        /// Returns the devices whose type is not among the cable elements allowed for the given
        /// location. An empty result means every device fits.
        /// </summary>
        private List<SecurityDeviceViewModel> GetUnsupportedSecurityDevices(ObservableCollection<SecurityDeviceViewModel> source,
            SecurityDeviceTemplateLocation location)
        {
            var supportedDeviceTypes = _planElementTypeHelper.GetCableElements(location).ToList();

            var unsupportedDevics =
                source.Where(x => !supportedDeviceTypes.Contains(x.DeviceType)).ToList();
            return unsupportedDevics;
        }

        /// <summary>
        /// Converts devices when switching to or from InverterIntegrated. Must be called before the
        /// field holds the new location, since it compares the old field value with the target.
        /// Devices the helper cannot convert (null result) stay unchanged and are caught by the
        /// later unsupported check.
        /// </summary>
        private ObservableCollection<SecurityDeviceViewModel> ConvertDeviceTypes(ObservableCollection<SecurityDeviceViewModel> securityDevices,
            SecurityDeviceTemplateLocation location)
        {
            // no conversion possible
            if (_securityDeviceTemplateLocation != SecurityDeviceTemplateLocation.InverterIntegrated &&
                location != SecurityDeviceTemplateLocation.InverterIntegrated)
            {
                return securityDevices;
            }

            // Copy of the input so that iterating the source while replacing items in the result
            // is allowed; modifying the iterated collection would throw.
            var result = new ObservableCollection<SecurityDeviceViewModel>(securityDevices);
            foreach (var count in securityDevices)
            {
                SecurityDevice convertedItem = null;
                if (location == SecurityDeviceTemplateLocation.InverterIntegrated)
                {
                    convertedItem = SecurityDeviceHelper.ConvertCableToInverterIntegrated(count.GetModel());
                }
                // Both conditions cannot hold in the same call because the setter only calls this
                // when the location actually changes.
                if (_securityDeviceTemplateLocation == SecurityDeviceTemplateLocation.InverterIntegrated)
                {
                    convertedItem = SecurityDeviceHelper.ConvertInverterIntegratedToCable(count.GetModel());
                }

                if (convertedItem == null)
                {
                    continue;
                }
                // Replacing at the same index keeps the user's ordering of the devices.
                var index = result.IndexOf(count);
                result.RemoveAt(index);
                result.Insert(index, new SecurityDeviceViewModel(convertedItem));
            }
            return result;
        }

        /// <summary>
        /// Gets and sets the selected security device from the view model.
        /// </summary>
        public SecurityDeviceViewModel SelectedSecurityDevice
        {
            get => _selectedSecurityDevice;
            set => Set(ref _selectedSecurityDevice, value);
        }

        /// <summary>
        /// Gets and sets the collection of security devices for this view model.
        /// </summary>
        public ObservableCollection<SecurityDeviceViewModel> SecurityDevices
        {
            get => _securityDevices;
            set => _securityDevices = value;
        }

        #region Command properties

        /// <summary>
        /// Gets a command property for deleting a security device from the view model.
        /// </summary>
        public ICommand DeleteDevice => new RelayCommand(DeleteDeviceExecute);

        /// <summary>
        /// Gets a command property for moving a security device up in the tree 
        /// </summary>
        public ICommand MoveDeviceUp => new RelayCommand(MoveDeviceUpExecute);

        /// <summary>
        /// Gets a command property for moving a security device to the top of the tree 
        /// </summary>
        public ICommand MoveDeviceToTop => new RelayCommand(MoveDeviceToTopExecute);

        /// <summary>
        /// Gets a command property for moving a security device down in the tree 
        /// </summary>
        public ICommand MoveDeviceDown => new RelayCommand(MoveDeviceDownExecute);

        /// <summary>
        /// Gets a command property for moving a security device to the bottom of the tree 
        /// </summary>
        public ICommand MoveDeviceToBottom => new RelayCommand(MoveDeviceToBottomExecute);

        /// <summary>
        /// Gets a command property for saving the template of this view model.
        /// </summary>
        public ICommand SaveTemplate => new RelayCommand(ExecuteChooseTemplate);

        /// <summary>
        /// Gets a command property for adding devices to this view model.
        /// </summary>
        public ICommand AddDevices => new RelayCommand(ExecuteAddingDevices);

        /// <summary>
        /// Executes moving the security device up or down.
        /// </summary>
        /// <param name="placement">The placement to move the device.</param>
        private void ExecuteMove(MovePlacement placement)
        {
            // Nothing is moved without a selection or with fewer than two devices.
            if (SelectedSecurityDevice == null)
            {
                return;
            }

            var count = SecurityDevices.Count;

            if (count < 2)
            {
                return;
            }

            var selectedIndex = SecurityDevices.IndexOf(SelectedSecurityDevice);
            if (selectedIndex == -1)
            {
                return;
            }

            int newIndex;
            switch (placement)
            {
                case MovePlacement.MoveUp:
                    newIndex = selectedIndex - 1;
                    break;
                case MovePlacement.MoveDown:
                    newIndex = selectedIndex + 1;
                    break;
                case MovePlacement.MoveTop:
                    newIndex = 0;
                    break;
                case MovePlacement.MoveBottom:
                    newIndex = count - 1;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(placement), placement, null);
            }

            // Moving up from the first or down from the last position gives an index outside
            // 0..count-1 and is ignored. Example: with 3 devices, MoveDown on index 2 gives 3,
            // which is skipped.
            if (newIndex > count - 1 || newIndex < 0)
            {
                return;
            }

            // Top on the first item or bottom on the last item is a no-op.
            if (selectedIndex == newIndex)
            {
                return;
            }

            SecurityDevices.Move(selectedIndex, newIndex);
        }

        private void MoveDeviceUpExecute()
        {
            ExecuteMove(MovePlacement.MoveUp);
        }

        private void MoveDeviceToTopExecute()
        {
            ExecuteMove(MovePlacement.MoveTop);
        }

        private void MoveDeviceDownExecute()
        {
            ExecuteMove(MovePlacement.MoveDown);
        }

        private void MoveDeviceToBottomExecute()
        {
            ExecuteMove(MovePlacement.MoveBottom);
        }

        private void DeleteDeviceExecute()
        {
            if (SelectedSecurityDevice == null)
            {
                return;
            }

            if (!SecurityDevices.Any())
            {
                return;
            }

            var index = SecurityDevices.IndexOf(SelectedSecurityDevice);
            if (index == -1)
            {
                return;
            }

            // Decided before removal, because the count shrinks afterwards. After deleting the
            // last item the new last one is selected; otherwise the item that moved into the freed
            // index is selected, e.g. deleting index 1 of 3 selects the former index 2.
            var isLastDevice = index == SecurityDevices.Count - 1;
            SecurityDevices.Remove(SelectedSecurityDevice);
            if (isLastDevice)
            {
                // LastOrDefault yields null when the list became empty, which clears the
                // selection.
                SelectedSecurityDevice = SecurityDevices.LastOrDefault();
                return;
            }
            SelectedSecurityDevice = SecurityDevices[index];
        }

        private void ExecuteChooseTemplate()
        {
            // The result is a new template carrying the original Id, so the receiver can match it
            // to the stored one; the time stamp is stored in UTC.
            var resultModel = CreateModelFromView();

            MessengerInstance.Send(new ModelMessage<SecurityDeviceTemplate>(resultModel));

            Window.Close();
        }

        private void ExecuteAddingDevices()
        {
            // The selection dialog is told whether a CableSwitchFieldBox already exists in the
            // list.
            var isSwitchFieldBoxAsSFBAllowedInCalculation = SecurityDevices.Any(x => x.DeviceType == PlanElementType.CableSwitchFieldBox);
            var deviceSelectionModel = new SecurityDeviceSelectionModel(SecurityDeviceTemplateLocation, isSwitchFieldBoxAsSFBAllowedInCalculation);
            var message =
                new GetViewFromViewProviderMessage<SecurityDeviceSelectionModel>(
                        PublicViewId.SecurityDeviceSelectionWindow, deviceSelectionModel, Window.Handle);
            var view = MessengerInstance.SendAndGetResponse(message);

            // The handler is bound to this dialog's private window id and only for the modal
            // duration; unregistering after ShowDialog keeps later dialogs from adding devices
            // here.
            MessengerInstance.Register<ModelMessage<SecurityDeviceViewModel>>(this, view.PrivateWindowId, HandleAddDeviceResponse);

            view.ShowDialog();

            MessengerInstance.Unregister<ModelMessage<SecurityDeviceViewModel>>(this, view.PrivateWindowId);
        }

        private void HandleAddDeviceResponse(ModelMessage<SecurityDeviceViewModel> message)
        {
            // A message without a model, such as from a cancelled selection, adds nothing.
            if (message?.Model == null)
            {
                return;
            }

            SecurityDevices.Add(message.Model);

            SelectedSecurityDevice = message.Model;
        }

        #endregion Command properties

        #region Methods

        /// <summary>
        /// Creates a view model from the given template.
        /// </summary>
        /// <param name="sdt">The security device template to be loaded.</param>
        private void LoadModel(SecurityDeviceTemplate sdt)
        {
            // Stored in UTC on save and shown as local time here.
            LastUpdatedAt = sdt.LastUpdatedAt.ToLocalTime();
            TemplateName = sdt.Name;
            // Set before the devices are loaded, while the list is still empty, so the setter's
            // validation does not run on the saved devices.
            SecurityDeviceTemplateLocation = sdt.Location;

            var securityDevices = new List<SecurityDeviceViewModel>();
            foreach (var securityDevice in sdt.SecurityDevices)
            {
                securityDevices.Add(new SecurityDeviceViewModel(securityDevice));
            }

            // Assigned as a new collection after the location; the constructor sets the first
            // device as selection afterwards.
            SecurityDevices = new ObservableCollection<SecurityDeviceViewModel>(securityDevices);
        }

        /// <summary>
        /// Creates a model from the selected template.
        /// </summary>
        private SecurityDeviceTemplate CreateModelFromView()
        {
            var resultModel = new SecurityDeviceTemplate
            {
                Id = Model.Id,
                Name = _templateName,
                Location = _securityDeviceTemplateLocation,
                LastUpdatedAt = DateTime.UtcNow
            };
            foreach (var sdVm in SecurityDevices)
            {
                resultModel.SecurityDevices.Add(sdVm.GetModel());
            }

            return resultModel;
        }

        #endregion Methods
        
        #region Inner classes

        /// <summary>
        /// Various targets to move a security device to.
        /// </summary>
        private enum MovePlacement
        {
            /// <summary>
            /// Move a security device up by one position.
            /// </summary>
            MoveUp,

            /// <summary>
            /// Move a security device down by one position.
            /// </summary>
            MoveDown,

            /// <summary>
            /// Move a security device to the top of the list.
            /// </summary>
            MoveTop,

            /// <summary>
            /// Move a security device to the bottom of the list.
            /// </summary>
            MoveBottom
        }

        #endregion Inner classes
    }
}

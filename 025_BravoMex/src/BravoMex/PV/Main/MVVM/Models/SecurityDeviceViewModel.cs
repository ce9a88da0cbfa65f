/*
 * Bindable row for one security device, derived from ValidationBase, with every settable property
 * writing through SetValue. The type-based constructor fills the name from PlanElementTypeHelper,
 * starts the count at 1, marks info-only types as read-only text and allows selection. The
 * SecurityDevice constructor then restores count and info text, and GetModel writes type, count
 * and info text back into a new SecurityDevice.
 */
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Main.ProjectManagement.Cable;
using BravoMex.PV.Models;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class SecurityDeviceViewModel : ValidationBase
    {
        private PlanElementType _deviceType;
        private string _name;
        private int _amountDevices;
        private string _infoText;
        private Image _image;
        private bool _canSelect;
        /// <summary>
        /// Set only in the constructor from the device type, so it stays fixed for the life of the
        /// row.
        /// </summary>
        private readonly bool _isReadOnlyText;

        public SecurityDeviceViewModel(PlanElementType planElementType)
        {
            DeviceType = planElementType;
            Name = new PlanElementTypeHelper().GetName(planElementType);
            AmountDevices = 1;
            // The nine Info... types listed below get read-only text. Every other PlanElementType
            // keeps its text editable.
            switch (planElementType)
            {
                case PlanElementType.InfoNAByReverseCurrent:
                case PlanElementType.InfoDCIsolatorAlreadyExists:
                case PlanElementType.InfoNAByRiskOfNeutralConductorInterruption:
                case PlanElementType.InfoNAByReversePower:
                case PlanElementType.InfoNAByDriectTripIfTripSpring:
                case PlanElementType.InfoNAByDriectTripWithAuxiliarySwitch:
                case PlanElementType.InfoNAByDriectTripWithoutAuxiliarySwitch:
                case PlanElementType.InfoEmpty:
                case PlanElementType.InfoDynamicClippingTripCurrent:
                    _isReadOnlyText = true;
                    break;
                default:
                    _isReadOnlyText = false;
                    break;
            }

            // Selection starts enabled for every device type.
            CanSelect = true;
        }

        public PlanElementType DeviceType
        {
            get => _deviceType;
            // Private setter, so the type and, below, the derived name change only inside the
            // constructor.
            private set => SetValue(ref _deviceType, value);
        }
        public string Name
        {
            get => _name;
            private set => SetValue(ref _name, value);
        }
        public string InfoText
        {
            get => _infoText;
            set => SetValue(ref _infoText, value);
        }
        public int AmountDevices
        {
            get => _amountDevices;
            set => SetValue(ref _amountDevices, value);
        }
        public Image Image
        {
            get => _image;
            set => SetValue(ref _image, value);
        }
        public bool CanSelect
        {
            get => _canSelect;
            set => SetValue(ref _canSelect, value);
        }

        public  bool IsReadOnlyText => _isReadOnlyText;

        /// <summary>
        /// A row for a stored device: its type, count and info text, the counterpart of GetModel.
        /// </summary>
        public SecurityDeviceViewModel(SecurityDevice securityDevice) : this(securityDevice.DeviceType)
        {
            // Runs after the type constructor, so the stored count replaces the default of 1.
            AmountDevices = securityDevice.AmountDevices;
            InfoText = securityDevice.InfoText;
        }

        /// <summary>
        /// Name, Image, CanSelect and the read-only flag are not copied. Name and the read-only
        /// flag are derived from the type again when a row is rebuilt.
        /// </summary>
        public SecurityDevice GetModel()
        {
            var result = new SecurityDevice(_deviceType);
            result.AmountDevices = _amountDevices;
            result.InfoText = _infoText;
            return result;
        }
    }
}

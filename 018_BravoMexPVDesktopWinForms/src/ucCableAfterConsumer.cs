/*
 * A user control that shows three check boxes mirroring the cable model's state after the
 * consumers: bidirectional meter, house connection and dynamic feed-in limitation. The constructor
 * builds the boxes in a flow panel and then calls the three Set methods once. Each Set method
 * reads the model afresh, so a caller must call them again after the model changes for the boxes
 * to follow it.
 */
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// State line under the device table after the consumers: bidirectional meter, house
    /// connection and dynamic feed-in limitation, as found among its devices.
    /// </summary>
    public class ucCableAfterConsumer : UserControl
    {
        /// <summary>
        /// Shared with the caller and only read here; every Set method takes its values from it
        /// when called.
        /// </summary>
        private readonly AllCablesModel _cableModel;
        private readonly SecurityDevicePresenter _securityDevicePresenter;
        private readonly CheckBox checkBoxFeedMeterInOut;
        private readonly CheckBox checkBoxHouseConnection;
        private readonly CheckBox checkBoxDynamic;

        public ucCableAfterConsumer(AllCablesModel cableModel, SecurityDevicePresenter securityDevicePresenter)
        {
            _cableModel = cableModel;
            _securityDevicePresenter = securityDevicePresenter;
            // AutoCheck is false, so a click never changes Checked; only the Set methods do.
            checkBoxFeedMeterInOut = new CheckBox { Name = "checkBoxFeedMeterInOut", AutoSize = true, AutoCheck = false, Text = Resources.RS_Zweirichtungszähler };
            checkBoxHouseConnection = new CheckBox { Name = "checkBoxHouseConnection", AutoSize = true, AutoCheck = false, Text = Resources.RS_Hausanschluss };
            checkBoxDynamic = new CheckBox { Name = "checkBoxDynamic", AutoSize = true, AutoCheck = false, Text = Resources.RS_DynamischeEinspeiseabregelung };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            panel.Controls.AddRange(new Control[] { checkBoxFeedMeterInOut, checkBoxHouseConnection, checkBoxDynamic });
            Controls.Add(panel);
            Name = "ucCableAfterConsumer";
            AutoSize = true;
            // Run after the boxes are created, since each Set method writes to one of them.
            SetFeedMeterInOutState();
            SetHouseConnectionState();
            SetCheckboxDynamicState();
        }

        public void SetFeedMeterInOutState()
        {
            checkBoxFeedMeterInOut.Enabled = _cableModel.FeedMeterInOutPossible;
            checkBoxFeedMeterInOut.Checked = _cableModel.HasFeedMeterInOut;
        }

        public void SetHouseConnectionState()
        {
            checkBoxHouseConnection.Enabled = _cableModel.HouseConnectionPossible;
            // Ticked only when a house connection is possible and a device of type HouseConnection
            // sits after the consumers. For example, such a device with HouseConnectionPossible
            // false leaves the box disabled and unticked.
            checkBoxHouseConnection.Checked = _cableModel.HouseConnectionPossible
                && _cableModel.SecurityDevices_AfterConsumer.Any(x => x.DeviceType == PlanElementType.HouseConnection);
        }

        public void SetCheckboxDynamicState()
        {
            // Only the tick follows the model; this box's Enabled keeps its default.
            checkBoxDynamic.Checked = _cableModel.HasDynamicClippingElement;
        }
    }
}

using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// State line under the device table before the consumers: whether a feed-in meter is
    /// among its devices. The table itself is where devices are added and removed.
    /// </summary>
    public class ucCableBeforeConsumer : UserControl
    {
        private readonly SecurityDevicePresenter _securityDevicePresenter;
        private readonly AllCablesModel _cableModel;
        private readonly CheckBox checkBoxFeedMeterIn;

        public ucCableBeforeConsumer(SecurityDevicePresenter securityDevicePresenter, AllCablesModel cableModel)
        {
            _securityDevicePresenter = securityDevicePresenter;
            _cableModel = cableModel;
            checkBoxFeedMeterIn = new CheckBox { Name = "checkBoxFeedMeterIn", AutoSize = true, AutoCheck = false, Text = Resources.RS_Einspeisezähler };
            Controls.Add(checkBoxFeedMeterIn);
            Name = "ucCableBeforeConsumer";
            AutoSize = true;
            SetFeedMeterInState();
        }

        public void SetFeedMeterInState()
        {
            checkBoxFeedMeterIn.Enabled = _cableModel.FeedMeterInPossible;
            checkBoxFeedMeterIn.Checked = _cableModel.HasFeedMeterIn;
        }
    }
}

/*
 * Builds the DC main-cable panel: a cable-properties box and one table of DC security devices,
 * each titled from localized resources and tinted with the plan's DC colour. The device table is
 * driven by a SecurityDevicePresenter seeded from the controller's
 * SelectedCablesPerMppTrackerModel. Any change the presenter reports is passed on to the owning
 * ucCable. UpdateCable refills that table from the same model property.
 */
using System.Windows.Forms;

using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.GUI.Compositors.Plans;
using QuareTix.PV.Main.Cable;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucCableDc : ucSubCable
    {
        /// <summary>
        /// Parent cable control, called back by CablePropertiesChanged.
        /// </summary>
        private readonly ucCable _mucCable;
        private readonly CableController _cableController;

        /// <summary>
        /// Group box titles are filled by SetDescription and read by BuildUi, so SetDescription
        /// must run first or the boxes get null titles.
        /// </summary>
        private string _groupBoxTextCableProperties;
        private string _groupBoxTextSubDistribution;

        #region Properties

        public ucCableProperties CableProperties { get; private set; }

        public SecurityDevicePresenter Presenter_DcCable { get; private set; }
        public ucCableSecurityDevices SecurityDevices_DcCable { get; private set; }

        #endregion Properties

        public ucCableDc(ucCable ucCable, CableController cableController)
        {
            _mucCable = ucCable;
            _cableController = cableController;

            SetDescription();
            SetColor();
            BuildUi();
        }

        private void SetColor()
        {
            panelColor.BackColor = ProgramManagement.Gui.Colors.PlanDcColor;
        }

        private void SetDescription()
        {
            _groupBoxTextCableProperties = Resources.RS_VonWRzuGAK;

            this.ApplyLocalizedResources(Resources.RS_DCHauptleitung);
            _groupBoxTextSubDistribution = Resources.RS_Schaltzeichen_plural + " " + Resources.RS_DC_Leitung;
        }

        private void BuildUi()
        {
            CableProperties = new ucCableProperties(_groupBoxTextCableProperties);
            AddCableProperties(CableProperties);

            // The presenter starts with the DC devices held by the controller's
            // SelectedCablesPerMppTrackerModel; UpdateCable later reloads the list from that same
            // property.
            Presenter_DcCable = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.Dc, _cableController.SelectedCablesPerMppTrackerModel.SecurityDevices_Dc);
            // Subscribing here sends each device change reported by the presenter to the parent
            // through CablePropertiesChanged and SetUserInputDCLeitung.
            Presenter_DcCable.SecurityDevicesChanged += CablePropertiesChanged;
            SecurityDevices_DcCable = new ucCableSecurityDevices(Presenter_DcCable, _groupBoxTextSubDistribution);
            AddTableSecurityDevices(SecurityDevices_DcCable);
        }

        protected override void CablePropertiesChanged(object sender, System.EventArgs e)
        {
            _mucCable.SetUserInputDCLeitung();
        }

        /// <summary>
        /// Shows the devices of the DC main cable of the currently selected tracker again.
        /// </summary>
        public void UpdateCable()
        {
            // The event flag is switched off before the list is cleared and refilled, and switched
            // back on afterwards, so the whole rebuild runs with it off. It always ends true,
            // whatever its value was before the call.
            Presenter_DcCable.FireSecurityDevicesChangedEvent = false;
            Presenter_DcCable.ViewModels.Clear();
            Presenter_DcCable.AddElements(_cableController.SelectedCablesPerMppTrackerModel.SecurityDevices_Dc);
            Presenter_DcCable.FireSecurityDevicesChangedEvent = true;
        }
    }
}

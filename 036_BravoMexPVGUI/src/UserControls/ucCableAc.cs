/*
 * Builds the AC cable panel for one inverter: a cable-properties box and two security-device
 * tables, one for the BeforeInverter category and one for AfterInverter, each backed by its own
 * SecurityDevicePresenter on the shared CableController. The constructor fills the titles, sets
 * the caption and the plan's AC colour, then builds the controls. It must keep that order because
 * BuildUi reads the titles. Updates reported through DataUpdated are forwarded to the parent
 * ucCable.
 */
using System.Windows.Forms;

using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Presenters;
using QuareTix.PV.Main.Cable;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.GUI.Util;
using BravoMex.PV.GUI.Compositors.Plans;

namespace BravoMex.PV.GUI.UserControls
{
    public class ucCableAc : ucSubCable
    {
        /// <summary>
        /// Parent cable control that DataUpdated calls into.
        /// </summary>
        private readonly ucCable _mucCable;
        private readonly CableController _cableController;

        private string _groupBoxTextCableProperties;
        private string _groupBoxTextSubDistribution;
        private string _groupBoxTextFunctionalDistribution;

        #region Properties

        public ucCableProperties CableProperties { get; private set; }

        public SecurityDevicePresenter Presenter_BeforeInverter { get; private set; }
        public ucCableSecurityDevices SecurityDevices_BeforeInverter { get; private set; }

        public SecurityDevicePresenter Presenter_AfterInverter { get; private set; }
        public ucCableSecurityDevices SecurityDevices_AfterInverter { get; private set; }

        #endregion Properties

        /// <summary>
        /// hasOffGrid only chooses the cable-properties title, while inverterName goes into the
        /// control caption.
        /// </summary>
        public ucCableAc(ucCable ucCable, bool hasOffGrid, string inverterName, CableController cableController)
        {
            _mucCable = ucCable;
            _cableController = cableController;

            InitializeGroupBoxText(hasOffGrid);
            SetInverterName(inverterName);
            SetColor();
            BuildUi();
        }

        /// <summary>
        /// Public so the caption can be reset after construction. The name sits between two
        /// localized parts, so a name "WR1" gives RS_ACLeitung + " WR1 " + RS_ACLeitung2.
        /// </summary>
        public void SetInverterName(string name)
        {
            this.ApplyLocalizedResources(Resources.RS_ACLeitung + " " + name + " " + Resources.RS_ACLeitung2);
        }

        private void SetColor()
        {
            panelColor.BackColor = ProgramManagement.Gui.Colors.PlanAcColor;
        }

        private void InitializeGroupBoxText(bool hasOffGrid)
        {
            // True selects RS_ZuWrEinfach and false selects Rs_ZaehlerZuWrEinfach. The other two
            // titles do not depend on the flag.
            _groupBoxTextCableProperties = hasOffGrid ? Resources.RS_ZuWrEinfach : Resources.Rs_ZaehlerZuWrEinfach;
            _groupBoxTextSubDistribution = Resources.RS_SchaltzeichenImWechselrichter;
            _groupBoxTextFunctionalDistribution = Resources.RS_SchaltzeichenNachWechselrichter;
        }

        private void BuildUi()
        {
            CableProperties = new ucCableProperties(_groupBoxTextCableProperties);
            AddCableProperties(CableProperties);

            // Unlike the DC panel, these presenters get no initial device list, only the
            // controller and the category.
            Presenter_BeforeInverter = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.BeforeInverter);
            SecurityDevices_BeforeInverter = new ucCableSecurityDevices(Presenter_BeforeInverter, _groupBoxTextSubDistribution);
            AddTableSecurityDevices(SecurityDevices_BeforeInverter);

            Presenter_AfterInverter = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.AfterInverter);
            SecurityDevices_AfterInverter = new ucCableSecurityDevices(Presenter_AfterInverter, _groupBoxTextFunctionalDistribution);
            AddTableSecurityDevices(SecurityDevices_AfterInverter);
        }

        /// <summary>
        /// Forwards any reported data change to the parent's SetUserInputACLeitung. The sender and
        /// event data are not used.
        /// </summary>
        protected override void DataUpdated(object sender, System.EventArgs e)
        {
            _mucCable.SetUserInputACLeitung();
        }
    }
}

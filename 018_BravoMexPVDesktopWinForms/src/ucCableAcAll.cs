/*
 * Builds the AC cable panel shared by all inverters, backed by an AllCablesModel. A
 * before-consumer security-device table is always added, and an after-consumer table is added only
 * when the model allows after-consumer devices. Each table pairs a SecurityDevicePresenter with a
 * consumer-specific control. When a presenter reports a change, its handler stores the device list
 * in the model, refreshes dependent state on those controls and notifies the parent ucCable. Cable
 * property edits are forwarded straight to the parent.
 */
using System;
using System.Collections.Generic;
using QuareTix.PV.Main.Cable;
using BravoMex.Common.Interfaces;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucCableAcAll : ucSubCable
    {
        private readonly ucCable _ucCable;
        private readonly AllCablesModel _cableModel;
        private SecurityDevicePresenter _securityDevicePresenterBeforeConsumer;
        private SecurityDevicePresenter _securityDevicePresenterAfterConsumer;

        /// <summary>
        /// True only inside the constructor, so the handlers ignore events raised while the
        /// presenters are being filled.
        /// </summary>
        private readonly bool _bLoading;
        /// <summary>
        /// Stays null when SecurityDevices_AfterConsumerPossible is false, because AddInverterData
        /// returns before creating it.
        /// </summary>
        private ucCableAfterConsumer ucCableAfterConsumer;
        private ucCableBeforeConsumer ucCableBeforeConsumer;
        private System.ComponentModel.IContainer components = null;

        public ucCableAcAll(ucCable ucCable, AllCablesModel allCablesModel, CableController cableController)
        {
            _ucCable = ucCable;
            _cableModel = allCablesModel;
            panelColor.BackColor = ProgramManagement.Gui.Colors.PlanAcAllColor;
            _bLoading = true;

            SetViewData();
            // SetColors runs before AddInverterData, so the before-consumer table is added ahead
            // of the optional after-consumer table.
            SetColors(cableController);
            AddInverterData(cableController);

            _bLoading = false;
        }

        private void SetViewData()
        {
            var s = Resources.RS_ACKabel + " - " + Resources.RS_AlleWechselrichter + ")";
            ApplyLocalizedResources(s);
        }

        private void AddInverterData(CableController cableController)
        {
            if (!_cableModel.SecurityDevices_AfterConsumerPossible) return;
            // A bracket is appended to the heading, matching the before-consumer heading used when
            // both tables exist.
            var title = Resources.RS_SchaltzeichenNachVerbraucher + Strings.leftBracket;

            _securityDevicePresenterAfterConsumer = new SecurityDevicePresenter(cableController, SecurityDeviceCategory.AfterConsumer, cableController.AllCablesModel.SecurityDevices_AfterConsumer);
            _securityDevicePresenterAfterConsumer.SecurityDevicesChanged += SecurityDevicePresenterAfterConsumer_SecurityDevicesChanged;
            ucCableAfterConsumer = new ucCableAfterConsumer(_cableModel, _securityDevicePresenterAfterConsumer);

            var ucSecurityDevices = new ucCableSecurityDevices(_securityDevicePresenterAfterConsumer, title);
            ucSecurityDevices.AddControl(ucCableAfterConsumer);
            AddTableSecurityDevices(ucSecurityDevices);
        }

        private void SetColors(CableController cableController)
        {
            // With an after-consumer table, the heading is the before-consumer text plus a
            // bracket; with one table, it is the general AC cable heading.
            var title = _cableModel.SecurityDevices_AfterConsumerPossible
                ? Resources.RS_SchaltzeichenVorVerbraucher + Strings.leftBracket
                : Resources.RS_SchaltzeichenAC_Kabel;

            // Unlike the after-consumer presenter, this one is always created, so the
            // before-consumer handler can call ucCableBeforeConsumer without a null check.
            _securityDevicePresenterBeforeConsumer = new SecurityDevicePresenter(cableController, SecurityDeviceCategory.BeforeConsumer, cableController.AllCablesModel.SecurityDevices_BeforeConsumer);
            _securityDevicePresenterBeforeConsumer.SecurityDevicesChanged += SecurityDevicePresenterBeforeConsumer_SecurityDevicesChanged;
            ucCableBeforeConsumer = new ucCableBeforeConsumer(_securityDevicePresenterBeforeConsumer, _cableModel);

            var ucSecurityDevices = new ucCableSecurityDevices(_securityDevicePresenterBeforeConsumer, title);
            ucSecurityDevices.AddControl(ucCableBeforeConsumer);
            AddTableSecurityDevices(ucSecurityDevices);
        }

        private void SecurityDevicePresenterAfterConsumer_SecurityDevicesChanged(object sender, EventArgs e)
        {
            // on change, always copy model data into model
            if (_bLoading)
                return;

            // The presenter's list replaces the model list directly, with no amount step, unlike
            // the per-inverter panel.
            List<SecurityDevice> securityDevices = _securityDevicePresenterAfterConsumer.GetSecurityDevices();
            _cableModel.SecurityDevices_AfterConsumer = securityDevices;
            // Feed-meter in/out, house-connection and dynamic-checkbox states on the
            // after-consumer control are refreshed from the new list before the parent is told.
            ucCableAfterConsumer.SetFeedMeterInOutState();
            ucCableAfterConsumer.SetHouseConnectionState();
            ucCableAfterConsumer.SetCheckboxDynamicState();
            _ucCable.SecurityDevicesChanged();
        }

        private void SecurityDevicePresenterBeforeConsumer_SecurityDevicesChanged(object sender, EventArgs e)
        {
            if (_bLoading)
                return;

            List<SecurityDevice> securityDevices = _securityDevicePresenterBeforeConsumer.GetSecurityDevices();
            _cableModel.SecurityDevices_BeforeConsumer = securityDevices;
            // The after-consumer control may not exist, hence the null-conditional call; the
            // before-consumer control always does.
            ucCableAfterConsumer?.SetCheckboxDynamicState();
            ucCableBeforeConsumer.SetFeedMeterInState();
            _ucCable.SecurityDevicesChanged();
        }

        protected override void CablePropertiesChanged(object sender, EventArgs e)
        {
            // No _bLoading check and no model write here: every property change is passed to the
            // parent's SetUserInputACLeitungAll.
            _ucCable.SetUserInputACLeitungAll();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose with a container
            // present; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenten-Designer-generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucCableAcAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucCableAcAll";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

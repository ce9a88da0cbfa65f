/*
 * Builds the AC cable panel for one inverter: a cable-properties control and two security-device
 * tables, one for devices before the inverter and one for devices after it. Each table is driven
 * by a SecurityDevicePresenter seeded from the controller's currently selected per-inverter model.
 * When a presenter reports a change, its handler writes the list back into that model and notifies
 * the parent ucCable. Length, cross-section and material edits go into the same model and trigger
 * an AC loss recalculation. UpdateCable reloads both tables from the model with change events
 * switched off.
 */
using System;
using QuareTix.Common;
using QuareTix.PV.Main.Cable;
using BravoMex.Common.Interfaces;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucCableAc : ucSubCable
    {
        /// <summary>
        /// Parent cable control, notified after each accepted security-device change and asked to
        /// recompute AC losses.
        /// </summary>
        private readonly ucCable _ucCable;
        private SecurityDevicePresenter _securityDevicePresenterBeforeInverter;
        private SecurityDevicePresenter _securityDevicePresenterAfterInverter;
        private ucCableProperties _cableProperties;
        /// <summary>
        /// The handlers read SelectedCablesPerInverterModel when an event arrives, so they act on
        /// whichever inverter is selected at that moment.
        /// </summary>
        private readonly CableController _cableController;
        /// <summary>
        /// True only while the constructor runs and, being readonly, never set afterwards, so the
        /// handlers skip exactly the events raised while the controls are being built.
        /// </summary>
        private readonly bool _bLoading;

        public ucCableAc(ucCable ucCable, bool hasOffGrid, string inverterName, CableController cableController)
        {
            _ucCable = ucCable;
            _cableController = cableController;
            _bLoading = true;

            // Title, panel colour and tables are all set up while _bLoading is true, so events
            // raised while the presenters are filled are not written back to the model.
            SetInverterName(inverterName);
            SetViewData();
            FillTableSecurityDevices(hasOffGrid);

            _bLoading = false;
        }

        public ucCableProperties CableProperties
        {
            get => _cableProperties;
            private set => _cableProperties = value;
        }

        public void SetInverterName(string name)
        {
            ApplyLocalizedResources(Resources.RS_ACKabel + " - " + name + ")");
        }

        private void SetViewData()
        {
            panelColor.BackColor = ProgramManagement.Gui.Colors.PlanAcColor;
        }

        private void FillTableSecurityDevices(bool hasOffGrid)
        {
            // The label passed to the properties control depends on hasOffGrid: RS_ZuWrEinfach
            // when off-grid, Rs_ZaehlerZuWrEinfach otherwise.
            string rsBtnNull = Resources.RS_ZuWrEinfach;
            if (!hasOffGrid)
                rsBtnNull = Resources.Rs_ZaehlerZuWrEinfach;

            // add cable properties control
            CableProperties = new ucCableProperties(rsBtnNull);
            // The properties control is added first, then the before-inverter table and then the
            // after-inverter table.
            AddCableProperties(CableProperties);

            // preinverter
            _securityDevicePresenterBeforeInverter = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.BeforeInverter, _cableController.SelectedCablesPerInverterModel.SecurityDevices_BeforeInverter);
            _securityDevicePresenterBeforeInverter.SecurityDevicesChanged += SecurityDevicePresenterBeforeInverter_SecurityDevicesChanged;

            ucCableSecurityDevices ucSecurityDevicesBeforeInverter = new ucCableSecurityDevices(_securityDevicePresenterBeforeInverter, Resources.RS_SchaltzeichenImWechselrichter);
            AddTableSecurityDevices(ucSecurityDevicesBeforeInverter);

            // postinverter
            _securityDevicePresenterAfterInverter = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.AfterInverter, _cableController.SelectedCablesPerInverterModel.SecurityDevices_AfterInverter);
            _securityDevicePresenterAfterInverter.SecurityDevicesChanged += SecurityDevicePresenterAfterInverter_SecurityDevicesChanged;

            ucCableSecurityDevices ucSecurityDevicesPostInverter = new ucCableSecurityDevices(_securityDevicePresenterAfterInverter, Resources.RS_SchaltzeichenNachWechselrichter);
            AddTableSecurityDevices(ucSecurityDevicesPostInverter);
        }

        private void SecurityDevicePresenterBeforeInverter_SecurityDevicesChanged(object sender, EventArgs e)
        {
            // on change, always copy model data into model
            if (_bLoading)
                return;

            var cablesPerInverter = _cableController.SelectedCablesPerInverterModel;
            // The presenter gets the model so amounts can be set from it, and the returned list
            // replaces the before-inverter property as a whole.
            cablesPerInverter.SecurityDevices_BeforeInverter = _securityDevicePresenterBeforeInverter.GetSecurityDevicesWithAmountSet(cablesPerInverter);
            // The parent is notified only after the model holds the new list.
            _ucCable.SecurityDevicesChanged();
        }

        private void SecurityDevicePresenterAfterInverter_SecurityDevicesChanged(object sender, EventArgs e)
        {
            if (_bLoading)
                return;

            var cablesPerInverter = _cableController.SelectedCablesPerInverterModel;
            // Same write-back as the before-inverter handler, applied to the after-inverter list.
            cablesPerInverter.SecurityDevices_AfterInverter = _securityDevicePresenterAfterInverter.GetSecurityDevicesWithAmountSet(cablesPerInverter);
            _ucCable.SecurityDevicesChanged();
        }

        protected override void CablePropertiesChanged(object sender, EventArgs e)
        {
            if (_bLoading)
                return;

            var cablesPerInverter = _cableController.SelectedCablesPerInverterModel;
            // Length is stored through ValueGui, while the selected cross-section index is turned
            // into a millimetre value by CableUnitController before it goes into Value.
            cablesPerInverter.Data.CableLengthAc.ValueGui = CableProperties.uNECableLength.Value.ToDouble();
            cablesPerInverter.Data.CrossSectionAc.Value = _cableController.CableUnitController.GetMillimeterValueFromList(CableProperties.CableCrossSectionIndex);
            cablesPerInverter.MaterialAc = CableProperties.CableMaterial;

            // Losses are recalculated for the AC line section only, once all three properties are
            // stored.
            _ucCable.UpdateCableLosses(ucCable.CableSection.ACLeitung);
        }

        public void UpdateCable()
        {
            // Events are switched off while each presenter is cleared and refilled from the model;
            // otherwise the handlers could fire during the rebuild and write a partial list back
            // into the model.
            _securityDevicePresenterAfterInverter.FireSecurityDevicesChangedEvent = false;
            _securityDevicePresenterAfterInverter.ViewModels.Clear();
            _securityDevicePresenterAfterInverter.AddElements(_cableController.SelectedCablesPerInverterModel.SecurityDevices_AfterInverter);
            _securityDevicePresenterAfterInverter.FireSecurityDevicesChangedEvent = true;

            _securityDevicePresenterBeforeInverter.FireSecurityDevicesChangedEvent = false;
            _securityDevicePresenterBeforeInverter.ViewModels.Clear();
            _securityDevicePresenterBeforeInverter.AddElements(_cableController.SelectedCablesPerInverterModel.SecurityDevices_BeforeInverter);
            _securityDevicePresenterBeforeInverter.FireSecurityDevicesChangedEvent = true;
        }
    }
}

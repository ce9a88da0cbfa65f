/*
 * Provides the string-cable section of a cable plan as a WinForms control. It builds a
 * cable-properties panel and a security-device table, binds both to the selected MPP-tracker model
 * of the CableController passed in, and writes user edits back into that model before notifying
 * the owning ucCable. The inInit flag makes both change handlers return early while the
 * constructor builds the child controls. UpdateCable reloads the device table from the model with
 * presenter events switched off, so a reload is not written back as an edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PV.Main.Cable;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Desktop.WinForms.Presenters;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucCableString : ucSubCable
    {
        private string sectionName;

        private readonly CableController cableController;

        private readonly ucCable ucCable;

        private bool inInit;

        private SecurityDevicePresenter securityDevicePresenter;

        private IContainer components = null;

        public ucCableProperties CableProperties { get; private set; }

        public ucCableString(ucCable ucCable, CableController cableController)
        {
            InitializeComponent();

            this.cableController = cableController;
            this.ucCable = ucCable;

            // Set before the Init calls and cleared after them, so change events raised while the
            // child controls are created and added do not write to the model.
            inInit = true;

            InitColors();
            InitSectionName();
            InitControls();

            inInit = false;
        }

        private void InitColors()
        {
            panelColor.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).PlanStringColor;
        }

        private void InitSectionName()
        {
            sectionName = Resources.RS_GAK_ZuStrang;
            ApplyLocalizedResources(Resources.RS_Strangleitungen);
            // This combined label replaces the earlier value and is the one InitControls passes to
            // both child controls.
            sectionName = Resources.RS_Schaltzeichen_plural + " " + Resources.RS_Strangleitung;
        }

        /// <summary>
        /// Initialisiert die Controls.
        /// </summary>
        private void InitControls()
        {
            CableProperties = new ucCableProperties(sectionName);
            AddCableProperties(CableProperties);

            // The presenter starts from the model's current string security devices, and the
            // handler is attached only after the presenter has been constructed.
            securityDevicePresenter = new SecurityDevicePresenter(cableController, SecurityDeviceCategory.String, cableController.SelectedCablesPerMppTrackerModel.SecurityDevices_String);
            securityDevicePresenter.SecurityDevicesChanged += SecurityDevicePresenterOnSecurityDevicesChanged;
            var ucCableSecurityDevices = new ucCableSecurityDevices(securityDevicePresenter, sectionName);
            AddTableSecurityDevices(ucCableSecurityDevices);
        }

        private void SecurityDevicePresenterOnSecurityDevicesChanged(object sender, EventArgs e)
        {
            if (inInit)
            {
                return;
            }

            var model = cableController.SelectedCablesPerMppTrackerModel;

            // String
            var currentSecurityDevices = securityDevicePresenter.GetSecurityDevices();
            foreach (var securityDevice in currentSecurityDevices)
            {
                // Each device count is the number of strings on the selected tracker times the
                // inverter's frequency of use, e.g. 3 strings × 2 → 6 devices.
                securityDevice.AmountDevices = cableController.GetAmountStrings(cableController.SelectedMPPTrackerConfiguration) * cableController.GetInverterFrequencyOfUse(cableController.SelectedCablesPerInverterModel);
            }
            // The adjusted list is stored in the model before ucCable is notified, so ucCable
            // reads the updated devices.
            model.SecurityDevices_String = currentSecurityDevices;

            ucCable.SecurityDevicesChanged();
        }

        protected override void CablePropertiesChanged(object sender, EventArgs e)
        {
            if (inInit)
            {
                return;
            }

            var model = cableController.SelectedCablesPerMppTrackerModel;

            // Strange
            model.Data.CableLength_String.ValueGui = CableProperties.uNECableLength.Value.ToDouble() / cableController.GetAmountStrings(cableController.SelectedMPPTrackerConfiguration);
            // The control holds an index into the unit controller's cross-section list, which
            // converts it to a millimetre value.
            model.Data.CrossSection_String.Value = cableController.CableUnitController.GetMillimeterValueFromList(CableProperties.CableCrossSectionIndex);
            model.Material_String = CableProperties.CableMaterial;

            // Only the losses of the string section are recalculated after these model fields
            // change.
            ucCable.UpdateCableLosses(ucCable.CableSection.Strang);
        }

        /// <summary>
        /// Updates all controls, when cable has changed.
        /// </summary>
        public void UpdateCable()
        {
            // To not fire the SecurityDevicesChanged-Event
            securityDevicePresenter.FireSecurityDevicesChangedEvent = false;
            // Clearing and re-adding would otherwise run
            // SecurityDevicePresenterOnSecurityDevicesChanged, which recalculates the amounts and
            // writes the list back to the model.
            securityDevicePresenter.ViewModels.Clear();
            securityDevicePresenter.AddElements(cableController.SelectedCablesPerMppTrackerModel.SecurityDevices_String);
            securityDevicePresenter.FireSecurityDevicesChangedEvent = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit Dispose, not from a finalizer.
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
            SuspendLayout();
            // 
            // ucCableString
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ucCableString";
            ResumeLayout(false);

        }

        #endregion
    }
}

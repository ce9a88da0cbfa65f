/*
 * A string-cable panel that extends ucSubCable. The constructor stores the parent ucCable and the
 * CableController, colors the side strip and builds the panel's content. That content is a
 * cable-properties control and a security-device control whose presenter is bound to the
 * controller with the String category. Both controls go into the base class table, which wires
 * their DataUpdated events to the override here, and that override forwards each change to the
 * parent through SetUserInputStrang.
 */
using System;
using System.Windows.Forms;
using QuareTix.PV.Main.Cable;
using BravoMex.PV.GUI.Presenters;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.Main.ProgramManagement;
using pmR = BravoMex.Infrastructure.Resources;

namespace BravoMex.PV.GUI
{
    public class ucCableString : ucSubCable
    {
        #region Fields

        private string topGroupBoxHeader;
        /// <summary>
        /// Must be assigned before InitializeGUI runs, because the security-device presenter is
        /// built from it.
        /// </summary>
        private readonly CableController cableController;
        /// <summary>
        /// Parent control that is notified whenever either child control reports changed data.
        /// </summary>
        private readonly ucCable ucCable;

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ucCableString(ucCable ucCable, CableController cableController)
        {
            this.cableController = cableController;
            this.ucCable = ucCable;

            // Paints panelColor, the base class's narrow side strip, with the plan color for
            // strings.
            SetColors();

            // Runs after both fields are set, since building the presenter inside needs
            // cableController.
            InitializeGUI();
        }

        #region Properties

        public ucCableProperties CableProperties { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private set; }
        public SecurityDevicePresenter Presenter_StringCable { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private set; }
        public ucCableSecurityDevices SecurityDevices_StringCable { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private set; }

        #endregion

        #region DatenGUINeu

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetColors()
        {
            var colors = ProgramManagement.Gui.Colors;
            panelColor.BackColor = colors.PlanStringColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeGUI()
        {
            topGroupBoxHeader = 
                pmR.Properties.Resources.RS_GAK_ZuStrang;

            // Sets the caption of the base group box, which is separate from the header string the
            // child controls receive.
            ApplyLocalizedResources(
                pmR.Properties.Resources.RS_Strangleitungen);

            // Overwrites the first value with a composite header, made of two resource texts
            // joined by a string fetched by index. Both child controls below receive this header.
            topGroupBoxHeader = 
                pmR.Properties.Resources.RS_Schaltzeichen_plural +
                RuntimeSupport.MainHiddenStrings.Get(742) +
                pmR.Properties.Resources.RS_Strangleitung;

            // ucCableProperties
            CableProperties = new ucCableProperties(topGroupBoxHeader);

            #region Kabelparameter
            // Adds the control as a new row of the base table and subscribes its DataUpdated to
            // this class's handler.
            AddCableProperties(CableProperties);
            #endregion

            #region Strangleitungsabsicherung

            // Restricts the presenter to security devices of the String category, working on the
            // shared cable controller.
            Presenter_StringCable = new SecurityDevicePresenter(
                cableController,
                SecurityDeviceCategory.String);

             SecurityDevices_StringCable = new ucCableSecurityDevices(
                Presenter_StringCable, topGroupBoxHeader);
            #endregion

            // Add to Panel
             AddTableSecurityDevices(SecurityDevices_StringCable);
        }


        #endregion
        #region Evenets handling

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DataUpdated(object sender, EventArgs e)
        {
            // Called for changes from both the properties control and the security-device control,
            // because the base class subscribes both to this handler.
            ucCable.SetUserInputStrang();
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ucCableString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucCableString";

            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
    } //class

}//namespace

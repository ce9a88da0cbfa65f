/*
 * Dialog for defining one single consumer. The caller sets Data, calls LoadValues to place a
 * ucEinzelverbraucher editor filled with that item in the panel, and shows the form. Pressing OK
 * replaces Data with the editor's values before the form closes, while Cancel leaves Data as it
 * was. The constructor sets localized captions, GUI configuration and the background colour. The
 * help button and the HelpRequested event open the same help topic.
 */
using QuareTix.PV.Main.Consumption;
using System;
using System.Windows.Forms;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;
using GuiConfig = QuareTix.Common.Forms.GuiConfig;
using IAlsavexColors = BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors;
using HelpController = BravoMex.PV.Main.HelpController.HelpController;
using BfHelpIds = QuareTix.PV.Main.ProgramConfiguration.HelpIDs;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormNeuerEinzelverbraucher : Form
    {
        /// <summary>
        /// Holds the caller's item until OK replaces it with the values read back from the editor.
        /// </summary>
        private EinzelverbraucherViewModelItem m_data;
        private ucEinzelverbraucher m_ucEinzelverbraucher;
        public FormNeuerEinzelverbraucher()
        {
            InitializeComponent();
            ApplyLocalizedResources();
            ShowIcon = false;
            GuiConfig.Instance.ConfigureControls(this);
            BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BackGround;
        }

        public void ApplyLocalizedResources()
        {
            Text = Resources.RS_EinzelverbraucherDefinieren;
            m_okButton.Text = Resources.RS_OK;
            m_cancelButton.Text = Resources.RS_Abbrechen;
        }

        public EinzelverbraucherViewModelItem Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        private ucEinzelverbraucher EinzelverbraucherControl
        {
            get { return m_ucEinzelverbraucher; }
            set { m_ucEinzelverbraucher = value; }
        }

        /// <summary>
        /// Must run after Data is set and before OK is pressed, since m_okButton_Click uses the
        /// editor created here. Each call builds a new enabled editor and adds it to the panel.
        /// </summary>
        public void LoadValues()
        {
            EinzelverbraucherControl = new ucEinzelverbraucher();
            EinzelverbraucherControl.SetDisabled(false);
            EinzelverbraucherControl.LoadEinzelverbraucher(Data);
            m_einzelverbraucherPanel.Controls.Add(EinzelverbraucherControl);
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler and the caller
        /// then reads Data.
        /// </summary>
        private void m_okButton_Click(object sender, EventArgs e)
        {
            EinzelverbraucherControl.Validate();
            Data = EinzelverbraucherControl.ReadValues();
        }

        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            // keine Aktion bei Cancel
        }

        private void Toolstrip_help_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// A new HelpController is created on each request.
        /// </summary>
        private void ShowHelp()
        {
            var helpController = new HelpController();
            helpController.ShowHelp(BfHelpIds.ConsumptionEinzelverbraucher);
        }

        private void FormNeuerEinzelverbraucher_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }
    }
}

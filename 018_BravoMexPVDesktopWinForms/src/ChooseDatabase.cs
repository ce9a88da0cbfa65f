/*
 * Lets the user pick one of three database modes with radio buttons and applies the choice at
 * once, with no separate save step. The constructor fills the captions from resources and checks
 * the button matching the controller's current mode. While it does so, a guard flag keeps the
 * change handlers from writing anything. After construction, each CheckedChanged event goes to
 * ChangeMode, which writes the chosen mode to both the controller and the ini settings. The label
 * shows the controller's mode as text.
 */
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;
using Controller = BravoMex.PV.Main.Controller;
using System;
using System.Windows.Forms;
using BravoMex.PV.Main;
using QuareTix.Common.Forms;
using f = BravoMex.Infrastructure.Resources.Properties.Resources.Forms;
using r = BravoMex.Infrastructure.Resources.Properties.Resources;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Dialog um die Optionen einzustellen
    /// </summary>
    public partial class ChooseDatabase : Form
    {
        /// <summary>
        /// While true, ChangeMode returns at once, so checking a radio button from code does not
        /// write the mode back to the controller or the ini settings.
        /// </summary>
        private bool m_noChange;

        public ChooseDatabase()
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            // Set before the switch because assigning Checked below raises CheckedChanged.
            m_noChange = true;
            ShowDbStatus();
            m_localDatabaseRb.Text = f.FrmChooseDbLocal;
            m_networkDatabaseRb.Text = f.FrmChooseDbNetwork;
            m_networkBackupDatabaseRb.Text = f.FrmChooseDbNetworkBackup;
            // Offline checks the local button, Automatic the network button and Online the
            // network-backup button; any other value throws, so the dialog cannot be created.
            switch (Controller.Database.Mode)
            {
                case DatabaseMode.Offline:
                    m_localDatabaseRb.Checked = true;
                    break;
                case DatabaseMode.Automatic:
                    m_networkDatabaseRb.Checked = true;
                    break;
                case DatabaseMode.Online:
                    m_networkBackupDatabaseRb.Checked = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            m_noChange = false;
            // Escape clicks the OK button, whose DialogResult is OK, so both ways of closing
            // behave the same.
            CancelButton = m_okBtn;
        }

        private void m_localDatabaseRb_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMode();
        }

        private void m_networkDatabaseRb_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMode();
        }

        private void m_networkBackupDatabaseRb_CheckedChanged(object sender, EventArgs e)
        {
            ChangeMode();
        }

        private void ChangeMode()
        {
            if (m_noChange)
            {
                return;
            }

            ShowDbStatus();
            if (m_localDatabaseRb.Checked)
            {
                Controller.Database.Mode = DatabaseMode.Offline;
                ProgramManagement.ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Offline;
            }
            else if (m_networkBackupDatabaseRb.Checked)
            {
                Controller.Database.Mode = DatabaseMode.Online;
                ProgramManagement.ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Online;
            }
            else if (m_networkDatabaseRb.Checked)
            {
                Controller.Database.Mode = DatabaseMode.Automatic;
                ProgramManagement.ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Automatic;
            }
            else
            {
                // Reached only when no button is checked; Offline is then used.
                Controller.Database.Mode = DatabaseMode.Offline;
                ProgramManagement.ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Offline;
            }
        }

        private void ShowDbStatus()
        {
            // The mode's enum name fills placeholder {0} of the resource text.
            m_lblActualOptions.Text= string.Format(r.RS_ChooseDbActual0,  Controller.Database.Mode);
        }
    }
}

/*
 * Acts as the update prompt. The caller fills four write-only properties and then reads the
 * DialogResult. OK comes from the OK button or Enter, and Cancel from the cancel button or Escape,
 * through AcceptButton and CancelButton.
 */
using System.Windows.Forms;
using QuareTix.PV.Main.Updater;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Asks whether an available update is to be installed: what it is, the own and the
    /// server's version, and its release notes.
    /// </summary>
    public class FormUpdateDialog : Form, IFormUpdateDialog
    {
        private readonly Label labelUpdateType = new Label { Name = "labelUpdateType", AutoSize = true, Dock = DockStyle.Top };
        private readonly Label labelYourVersion = new Label { Name = "labelYourVersion", AutoSize = true, Dock = DockStyle.Top };
        private readonly Label labelCurrentVersion = new Label { Name = "labelCurrentVersion", AutoSize = true, Dock = DockStyle.Top };
        private readonly TextBox textBoxReleaseNotes = new TextBox { Name = "textBoxReleaseNotes", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly Button buttonOk = new Button { Name = "buttonOk", DialogResult = DialogResult.OK, Text = Resources.RS_OK };
        private readonly Button buttonCancel = new Button { Name = "buttonCancel", DialogResult = DialogResult.Cancel, Text = Resources.RS_Abbrechen };

        public FormUpdateDialog()
        {
            // With right-to-left flow, the button added first sits at the far right, so Cancel
            // ends up right of OK.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOk);
            // Controls added later are docked first. So the button row takes the bottom, the
            // labels stack at the top in reverse order of adding, with the update type topmost,
            // and the release notes, added first, fill the remaining space.
            Controls.Add(textBoxReleaseNotes);
            Controls.Add(labelCurrentVersion);
            Controls.Add(labelYourVersion);
            Controls.Add(labelUpdateType);
            Controls.Add(buttons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Name = "FormUpdateDialog";
            Text = Resources.RS_UpdateInfo;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 360);
        }

        public string UpdateTypeMessage { set => labelUpdateType.Text = value; }

        /// <summary>
        /// The value is prefixed with the localized caption and a space; for example, "2.1" shows
        /// as the caption, a space, then 2.1. The label keeps only the latest value set.
        /// </summary>
        public string UpdateInfoYourVersion { set => labelYourVersion.Text = Resources.RS_IhreVersion + " " + value; }

        public string UpdateInfoCurrentVersion { set => labelCurrentVersion.Text = Resources.RS_AktuelleVersion + " " + value; }

        /// <summary>
        /// Setting only replaces the text; the box is read-only, so the user can scroll the notes
        /// but not edit them.
        /// </summary>
        public string ReleaseNotes { set => textBoxReleaseNotes.Text = value; }
    }
}

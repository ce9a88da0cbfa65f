/*
 * Acts as the download view, whose two public methods have the handler signatures of WebClient's
 * download-completed and progress-changed events. IsCanceled carries the outcome: set by the
 * Cancel button, or by a completed download that was cancelled or failed.
 */
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using QuareTix.PV.Main.Updater;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Shows the progress of an update download; Cancel marks the download as canceled, and
    /// the dialog closes when the download completes.
    /// </summary>
    public class FormDownloadProgress : Form, IFormDownloadProgress
    {
        private readonly ProgressBar progressBar = new ProgressBar { Name = "progressBar", Dock = DockStyle.Top, Minimum = 0, Maximum = 100 };
        private readonly Button buttonCancel = new Button { Name = "buttonCancel", Dock = DockStyle.Bottom, Text = Resources.RS_Abbrechen };

        public FormDownloadProgress()
        {
            buttonCancel.Click += (sender, e) =>
            {
                IsCanceled = true;
                // Setting DialogResult on a form shown modally closes it.
                DialogResult = DialogResult.Cancel;
            };
            Controls.Add(progressBar);
            Controls.Add(buttonCancel);
            Name = "FormDownloadProgress";
            Text = Resources.RS_Updates;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 60);
        }

        public bool IsCanceled { get; private set; }

        public void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The |= keeps an earlier click on Cancel. A failed download counts as canceled too:
            // with e.Error set and e.Cancelled false, the result is still true.
            IsCanceled |= e.Cancelled || e.Error != null;
            Close();
        }

        public void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the bar's Minimum and Maximum.
            progressBar.Value = e.ProgressPercentage;
        }
    }
}

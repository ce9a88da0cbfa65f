using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace QuareTix.PV.Main.Updater
{
    #region Enummeration und Delegate
    /// <summary>
    /// Result of an update check. Each member has its own value.
    /// </summary>
    public enum UpdateResult
    {
        UD_ABORT = 7,
        UD_CANCEL = 1,
        UD_DATABASE_IS_UPTODATE = 0,
        UD_INSTALL = 2,
        UD_NoInternetConnection = 3,
        UD_NoServerConnection = 4,
        UD_NewerVersion = 5,
        UD_ValidContract = 6
    };

    #endregion

    #region Schnittstellendefinitionen

    /// <summary>
    /// Interface IFormDownloadProgress
    /// </summary>
    public interface IFormDownloadProgress
    {
        /// <summary>
        /// Ereignishandler für den Abschluss des Downloads
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AsyncCompletedEventArgs" /> instance containing the event data.</param>
        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e);

        /// <summary>
        /// Ereignishandler für den den Download
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DownloadProgressChangedEventArgs" /> instance containing the event data.</param>
        void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e);

        /// <summary>
        /// Zeigt den Dialog
        /// </summary>
        /// <param name="updateDialogOwner">The owner.</param>
        /// <returns>DialogResult.</returns>
        DialogResult ShowDialog(IWin32Window updateDialogOwner);

        /// <summary>
        /// Gets a value indicating whether the requested download was canceld.
        /// </summary>
        bool IsCanceled { get; }

        /// <summary>
        /// Closes the dialog, for example after the download finishes.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// Interface IFormUpdateDialog
    /// </summary>
    public interface IFormUpdateDialog
    {
        /// <summary>
        /// Zeigt den Dialog
        /// </summary>
        /// <param name="updateDialogOwner">Eigner des Dialogs</param>
        /// <returns>DialogResult</returns>
        DialogResult ShowDialog(IWin32Window updateDialogOwner);

        /// <summary>
        /// Setzt den UpdateType.
        /// </summary>
        /// <value>Die Message</value>
        string UpdateTypeMessage { set; }

        /// <summary>
        /// Setzt die eigene Version
        /// </summary>
        /// <value>Meldung</value>
        string UpdateInfoYourVersion { set; }

        /// <summary>
        /// Setzt die Version des Servers
        /// </summary>
        /// <value>Meldung</value>
        string UpdateInfoCurrentVersion { set; }

        /// <summary>
        /// Setzt die ReleaseInfo
        /// </summary>
        /// <value>Meldung</value>
        string ReleaseNotes { set; }
    }

    #endregion
}

/*
 * Asks the update service which downloads are available and can then download and start the new
 * installer. ReadUpdateInformation fills a fresh UpdateInfo from the service reply and keeps it in
 * _updateInfo. UpdateReleaseOrNewVersion reads that same field for the dialog texts and the
 * download address, so it must run after a read; otherwise it works on the blank UpdateInfo made
 * when the object was built. The installer is downloaded asynchronously while the progress dialog
 * is shown modally, and is started only if that dialog was not cancelled.
 */
namespace QuareTix.PV.Main.Updater
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.ServiceModel;
    using System.Windows.Forms;
    using BravoMex.PV.Main;
    using BravoMex.PV.Main.UpdateService;
    using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

    /// <summary>
    /// Asks the update service whether a new release, version or database is available, and
    /// downloads and starts the installer of a new release or version. The service's host comes
    /// from the server host setting (ServerHost).
    /// </summary>
    public class UpdaterWithWebClient
    {
        private const string UpdateServiceUrl = "https://www.vendor.example/UpdateService/UpdateService.svc";

        private readonly DateTime _checkTime;
        private readonly bool _isStartUp;
        /// <summary>
        /// Shared state between the two public methods: the last check's reply, or an error.
        /// </summary>
        private UpdateInfo _updateInfo = new UpdateInfo();

        public UpdaterWithWebClient(DateTime checkTime, bool isStartUp)
        {
            _checkTime = checkTime;
            _isStartUp = isStartUp;
        }

        public IFormUpdateDialog FormUpdateDialog { get; set; }

        public IFormDownloadProgress FormDownloadProgress { get; set; }

        public UpdateInfo ReadUpdateInformation()
        {
            // A new object on every call, so flags and URLs from an earlier check never carry over
            // into a failed one.
            _updateInfo = new UpdateInfo();
            try
            {
                // The endpoint address is passed through ServerHost.Redirect before the client is
                // built; any exception from building the client also lands in the catch below.
                var client = new UpdateServiceClient(new BasicHttpBinding(BasicHttpSecurityMode.None), new EndpointAddress(ServerHost.Redirect(UpdateServiceUrl)));
                try
                {
                    // Sends the serial number, program version, update name and GUI language tag;
                    // two empty strings and a zero fill the remaining parameters.
                    var status = client.CheckUpdatesAvaibility(
                        ProgramManagement.Lm.SerialNumber,
                        string.Empty,
                        ProgramManagement.AppInfo.ProgrammVersion,
                        ProgramManagement.AppInfo.ProgrammServerUpdateName,
                        string.Empty,
                        0,
                        ProgramManagement.Language.CurrentGuiLanguageTag);

                    _updateInfo.NewReleaseAvailable = status.NewRelease;
                    _updateInfo.NewVersionAvailable = status.NewVersion;
                    _updateInfo.NewDatabaseAvailable = status.NewDatabase;
                    // Null URLs and message become empty strings, so callers never see null in
                    // these fields after a successful call.
                    _updateInfo.InfoUrl = status.InfoUrl ?? string.Empty;
                    _updateInfo.ReleaseOrNewVersionDownloadUrl = status.ReleaseUrl ?? string.Empty;
                    _updateInfo.DatabaseDownloadUrl = status.DatabaseUrl ?? string.Empty;
                    _updateInfo.MessageUrl = status.Message ?? string.Empty;
                    // Result is the same on every successful reply; the three availability flags
                    // carry what was actually found.
                    _updateInfo.Result = UpdateResult.UD_DATABASE_IS_UPTODATE;
                    _updateInfo.Success = true;
                }
                finally
                {
                    // Runs on success and on failure; Abort drops the channel at once instead of
                    // shutting it down gracefully.
                    client.Abort();
                }
            }
            catch (Exception e)
            {
                // Every exception ends here, and Success is left unset.
                _updateInfo.Result = UpdateResult.UD_NoServerConnection;
                _updateInfo.ExceptionMsg = e.Message;
                // UpdatePresenter shows a failed check's MessageUrl as its error text.
                _updateInfo.MessageUrl = e.Message;
            }

            return _updateInfo;
        }

        /// <summary>
        /// Asks through FormUpdateDialog, downloads the installer with FormDownloadProgress
        /// showing and starts it.
        /// </summary>
        public UpdateResult UpdateReleaseOrNewVersion(IWin32Window updateDialogOwner)
        {
            // The release text is shown when NewReleaseAvailable is true, the generic update text
            // otherwise.
            FormUpdateDialog.UpdateTypeMessage = _updateInfo.NewReleaseAvailable
                ? BravoMex.Infrastructure.Resources.Properties.Resources.RS_DieNeueVersionVonPVSOLHaeltVieleNeuerungenBereit
                : BravoMex.Infrastructure.Resources.Properties.Resources.RS_UpdateInfo;
            FormUpdateDialog.UpdateInfoYourVersion = ProgramManagement.AppInfo.ProgrammVersion;
            FormUpdateDialog.UpdateInfoCurrentVersion = string.Empty;
            FormUpdateDialog.ReleaseNotes = _updateInfo.InfoUrl;
            // Any result other than OK, including closing the dialog, returns before anything is
            // downloaded.
            if (FormUpdateDialog.ShowDialog(updateDialogOwner) != DialogResult.OK)
            {
                return UpdateResult.UD_CANCEL;
            }

            var url = ServerHost.Redirect(_updateInfo.ReleaseOrNewVersionDownloadUrl);
            // Saves into the temp folder under the URL's last path segment, e.g. a URL ending in
            // /setup.exe gives <temp>\setup.exe; new Uri throws if the redirected URL is not
            // absolute.
            var file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
            using (var webClient = new WebClient())
            {
                // Handlers go on before the download starts, so no event fires unobserved;
                // ShowDialog blocks until the progress form closes itself.
                webClient.DownloadProgressChanged += FormDownloadProgress.DownloadProgressCallback;
                webClient.DownloadFileCompleted += FormDownloadProgress.DownloadFileCompleted;
                webClient.DownloadFileAsync(new Uri(url), file);
                FormDownloadProgress.ShowDialog(updateDialogOwner);
                if (FormDownloadProgress.IsCanceled)
                {
                    // Cancels the running download and leaves the partial file in place; the using
                    // block then disposes the client.
                    webClient.CancelAsync();
                    return UpdateResult.UD_ABORT;
                }
            }

            // Starts the downloaded file and returns at once, without waiting for the installer.
            Process.Start(file);
            return UpdateResult.UD_INSTALL;
        }
    }
}

/*
 * Backs the error report window. It collects the user's description and email address, plus
 * whether log files and the current project are attached, and submits an issue built from the
 * model's exception. Once the window is shown, CheckExceptionType examines the exception and may
 * show an extra hint: one for access-denied errors and one for an IOException with a particular
 * HResult. The issue is created lazily and cached in _bugReportIssue, so the content preview and
 * the submission use the same object. Project-related options depend on whether the main presenter
 * exists and has finished starting up.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Input;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.Mantis;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using static QuareTix.Common.Logger.AlsavexLoggingConfiguration;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class ErrorWithMantisReportWindowViewModel : AlsavexViewModelBaseWithModel<ErrorWithMantisReportWindowModel>
    {
        #region members

        private string _errorDescription;
        private string _emailAddress;
        /// <summary>
        /// Backs IncludeCurrentProject; it starts true only when the main presenter has finished
        /// starting up.
        /// </summary>
        private bool _isOnlineProject;
        /// <summary>
        /// Backs IncludeLogFiles; log files are attached unless the user turns this off.
        /// </summary>
        private bool _includeLogFiles;

        private readonly IAlsavexLogger _logger;

        /// <summary>
        /// Cached issue, created on the first read of MantisReportIssue.
        /// </summary>
        private Issue _bugReportIssue;

        #endregion

        #region constructor
        public ErrorWithMantisReportWindowViewModel() : base(PublicViewId.ErrorWithMantisReportWindow)
        {
            if (IsInDesignMode)
            {
                return;
            }

            _isOnlineProject = CheckIsOnlineProject();
            _includeLogFiles = true;

            _logger = GetLogger<ErrorWithMantisReportWindowViewModel>();

            // The exception hints run on Shown rather than in the constructor, so they come after
            // the report window is displayed.
            Window.Shown += CheckExceptionType;
        }

        private void CheckExceptionType(object sender, EventArgs e)
        {
            // Each hint has its own try block, so a failure while showing the first is logged and
            // the second check still runs.
            try
            {
                // Both access-denied exception kinds get the same hint, with a more-information
                // link taken from the resources.
                if (Model.Exception is UnauthorizedAccessException or AlsavexAccessDeniedException)
                {
                    var link = Properties.Resources.RS_WeitereInformationen;
                    var url = Properties.Resources.RS_AntivirFaqLink;

                    var hyperLink = new MessageBoxHyperLink(link, url);

                    AlsavexMessageBoxWithHyperLink.Show(
                        text: CompositeResourceStrings.AntivirusRelatedError,
                        caption: Properties.Resources.RS_Fehler,
                        button: MessageBoxButton.OK,
                        image: MessageBoxImage.Hand,
                        defaultResult: MessageBoxResult.OK,
                        hyperLink: hyperLink);
                }
            }
            catch (Exception exception)
            {
                _logger.Error("Error while showing the access denied hint.", exception);
            }

            try
            {
                // Only an IOException with exactly this HResult gets the drive access hint. The
                // pattern also binds it, so its code and message can go into the text.
                if (Model.Exception is IOException { HResult: unchecked((int)0x80070718) } ioException)
                {
                    var builder = new StringBuilder();

                    builder.AppendLine(Properties.Resources.RS_FehlerBeimZugriffAufEinLaufwerk);
                    builder.AppendLine();

                    // ToString("X") writes the code in uppercase hex, so this line reads as the
                    // resource text followed by 0x and the hex digits.
                    builder.AppendLine(Properties.Resources.RS_Fehlermeldung + "0x" + ioException.HResult.ToString("X"));
                    builder.AppendLine(ioException.Message);
                    builder.AppendLine();

                    builder.AppendLine(Properties.Resources.RS_InDenMeistenFaellenTrittDiesesProblemAuf_wennFestplattennutzungsgrenzenNichtAusreichen_umDateienDufEinemNetzlaufwerkUnterzubringen);
                    builder.AppendLine(Properties.Resources.RS_FuerEinenMoeglichenLoesungsansatzKlickenSieBitteAufDenLink);

                    // The link text shown and its target are the same string.
                    const string link = @"https://support.example/faq/faq-list/1/3764#1";
                    const string url = "https://support.example/faq/faq-list/1/3764#1";

                    var hyperLink = new MessageBoxHyperLink(link, url);

                    AlsavexMessageBoxWithHyperLink.Show(
                        text: builder.ToString(),
                        caption: Properties.Resources.RS_Fehler,
                        button: MessageBoxButton.OK,
                        image: MessageBoxImage.Asterisk,
                        defaultResult: MessageBoxResult.OK,
                        hyperLink: hyperLink);
                }
            }
            catch (Exception exception)
            {
                _logger.Error("Error while showing the disk quota hint.", exception);
            }
        }

        #endregion

        #region properties

        public ICommand SendButtonCommand => new RelayCommand(Send);
        public ICommand CancelButtonCommand => new RelayCommand(Cancel);
        public ICommand SaveCurrentProjectCommand => new RelayCommand(SaveProject);
        public ICommand WhichDataIsIncludedLinkCommand => new RelayCommand(ShowWhichDataIsIncluded);
        public ICommand ShowLogFileLinkCommand => new RelayCommand(ShowLogFile);
        public ICommand PrivacyPolicyLinkCommand => new RelayCommand(PrivacyPolicyLink_Click);

        /// <summary>
        /// Stored in _isOnlineProject, but the user can change it independently of the presenter
        /// state.
        /// </summary>
        public bool IncludeCurrentProject
        {
            get => _isOnlineProject;
            set => Set(ref _isOnlineProject, value);
        }

        public bool IncludeLogFiles
        {
            get => _includeLogFiles;
            set => Set(ref _includeLogFiles, value);
        }

        public string ErrorDescription
        {
            get => _errorDescription;

            set => Set(ref _errorDescription, value);
        }

        public string EmailAddress
        {
            get => _emailAddress;

            set => Set(ref _emailAddress, value);
        }

        public Visibility CrashHeaderVisibility => Model.IsCrash ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Recomputed on every read and raises no change notification, so a binding sees the
        /// presenter state as it was when it read the value.
        /// </summary>
        public Visibility AttachProjectVisibility => CheckIsOnlineProject() ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// The save button appears only for a crash while the main presenter has finished starting
        /// up.
        /// </summary>
        public Visibility SaveProjectButtonVisibility => CheckIsOnlineProject() && Model.IsCrash ? Visibility.Visible : Visibility.Collapsed;

        #endregion

        #region methods

        private void Send()
        {
            // Only non-empty fields overwrite the issue, so an empty input keeps whatever the
            // issue already holds.
            if (!string.IsNullOrEmpty(EmailAddress))
            {
                MantisReportIssue.UserEmail = EmailAddress;
            }

            if (!string.IsNullOrEmpty(ErrorDescription))
            {
                MantisReportIssue.UserProblemDescription = ErrorDescription;
            }

            // The submission is started without being awaited, and the window closes right away
            // instead of waiting for the result.
            MantisReporter.SubmitMantisReportAsync(MantisReportIssue, IncludeLogFiles, IncludeCurrentProject);

            Window.Close();
        }

        private void Cancel()
        {
            Window.Close(false);
        }

        private void SaveProject()
        {
            // Does nothing when there is no main presenter.
            Model.MainPresenter?.ProjectSaveAs(null, null);
        }

        private void ShowWhichDataIsIncluded()
        {
            // Asks the messenger for the report content view, passing the cached issue's
            // description and this window's handle. When no view comes back, nothing is shown.
            var view = MessengerInstance.SendAndGetResponse(
                new GetViewFromViewProviderMessage<string>(PublicViewId.ErrorReportContentWindow, MantisReportIssue.Description,
                                                           Window.Handle));

            view?.ShowDialog();
        }

        private void ShowLogFile()
        {
            Model.MainPresenter?.ShowLogFiles();
        }

        private void PrivacyPolicyLink_Click()
        {
            WebFunctions.OpenUrl(Properties.Resources.RS_DatenschutzerklaerungLink);
        }

        private bool CheckIsOnlineProject()
        {
            // True only when a main presenter exists and reports that its startup is complete.
            return Model.MainPresenter != null && Model.MainPresenter.IsPvsolStartupComplete;
        }

        /// <summary>
        /// Built once from the model's exception, with Crash severity for a crash and Minor
        /// otherwise. A missing exception is replaced by a new Exception, so the issue always has
        /// one to describe.
        /// </summary>
        private Issue MantisReportIssue =>
            _bugReportIssue ??= new Issue(Model.Exception ?? new Exception("Exception in CheckIsOnlineProject was null."),
                                          Model.IsCrash ? Issue.SeverityType.Crash : Issue.SeverityType.Minor);

        #endregion
    }
}

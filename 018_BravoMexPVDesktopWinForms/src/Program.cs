/*
 * Starts the desktop application and shuts it down. It registers crash handling and takes a named
 * "_Processing" mutex so that only one instance runs startup at a time. It then runs the language,
 * separator, system-file and license checks, any of which can end the process. After that it
 * initializes units, IoC, databases, the first project and the main form behind a splash screen,
 * and runs the message loop. The nested handler logs and reports unhandled exceptions, marshals
 * its dialogs onto the UI thread, optionally writes a minidump and exits with -1.
 */
using Controller = BravoMex.PV.Main.Controller;
using System;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.DB;
using QuareTix.PV.IoC;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.Units;
using GalaSoft.MvvmLight.Messaging;
using BravoMex.Common.UnitConversion;
using BravoMex.Common.UnitConversion.Internal;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Desktop.WinForms.ViewLoader;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.Mantis;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration.Validation;
using System.IO;

namespace BravoMex.PV.Desktop.WinForms
{
    class Program
    {
        #region Member

        #region Variables

        #region Statics

        /// <summary>
        /// Named after AppInfo.MutexName and held for the whole run; whether it was newly created
        /// is handed to the main form, and it is disposed only after the message loop ends.
        /// </summary>
        private static AlsavexMutex _mutex;

        /// <summary>
        /// Named MutexName plus "_Processing" and held only during startup; it is released in the
        /// main form's Load handler, so a second start is refused only while another instance is
        /// still starting up.
        /// </summary>
        private static AlsavexMutex _mutexProcess;

        #endregion Statics

        #endregion Variables

        #endregion Member

        #region Constructor
        public Program()
        {

        }
        #endregion Constructor

        #region Methods

        #region Statics
        /// <summary>Der Haupteinstiegspunkt für die Anwendung.</summary>
        [STAThread]
        static void Main(string[] args)
        {
            ThreadHelper.OnMainStart("Main");
            ViewProvider.Init();
            // With ThrowException, exceptions on the UI thread are not caught by WinForms but
            // reach AppDomain.UnhandledException, so every crash goes through the handler
            // registered next, including crashes during the startup steps below.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler.UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Runs before the mutexes are created, whose names are read from
            // ProgramManagement.AppInfo.
            ProgramManagement.WarmUp(typeof(Program));

            bool createdNew = false;
            bool createdNewProcess = false;
            _mutex = new AlsavexMutex(false, ProgramManagement.AppInfo.MutexName, out createdNew);
            _mutexProcess = new AlsavexMutex(false, ProgramManagement.AppInfo.MutexName + "_Processing", out createdNewProcess);

            IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<Program>();
            // 1000 is the wait limit passed to the mutex; if another instance still holds the
            // processing mutex, this one logs and returns before any initialization or UI.
            if (!_mutexProcess.AcquireOwnerShip(1000))
            {
                logger.Error("Process already runs: " + ProgramManagement.AppInfo.ProgrammNameVersionRelease);
                return;
            }

            logger.Error("Starte " + ProgramManagement.AppInfo.ProgrammNameVersionRelease);
            ProgramManagement.Init(typeof(Program));

            Controller.Database.Init(new FormPleaseWait(Infrastructure.Resources.Properties.Resources.RS_BitteWarten));

            if (ProgramManagement.Lm.IsTestVersion)
            {
                logger.Error("TESTVERSION");
            }

            #region UI Sprachen initialisieren
            // The language dialog appears only when no language tag is stored; the chosen GUI
            // language becomes the report language only if it is among the report languages,
            // otherwise the report language stays as it was.
            if (string.IsNullOrEmpty(ProgramManagement.Ini.LanguageTag))
            {
                logger.Info("Sprache muss neu festgelegt werden");
                var vModel = ProgramManagement.Language;
                logger.Info("Auf Sprachewunsch des Kunden warten");
                using (var languageDialog = new LanguageDialog(vModel))
                {
                    logger.Info("Dialog Sprachauswahl...");
                    languageDialog.ShowDialog();
                    ProgramManagement.Ini.LanguageTag = vModel.CurrentGuiLanguageTag;
                    if (vModel.ReportLanguages.Any(rl => rl.LanguageTag == vModel.CurrentGuiLanguageTag))
                    {
                        ProgramManagement.Ini.Report.ReportLanguage = vModel.CurrentGuiLanguageTag;
                    }
                }
            }
            #endregion UI Sprachen initialisieren

            logger.Info("UI Sprache OK");

            // Equal decimal and thousand separators are treated as fatal: a message is shown and
            // the process exits with code -1 before any form is created.
            if (ProgramManagement.Ini.DecimalAndThousandSeparatorCharacterAreEqual())
            {
                AlsavexMessageBox.Show(
                    Infrastructure.Resources.Properties.Resources.RS_DezimalUndTausenderTrennzeichenSindIdentisch,
                    Infrastructure.Resources.Properties.Resources.RS_Hinweis,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                Environment.Exit(-1);
            }

            logger.Info("Systemdateien testen");
            string fileName;
            // The out parameter receives the missing file name, which is shown along with a second
            // hint about antivirus software before exiting with -1.
            if (!ProgramManagement.General.CheckAllDocumentsExists(out fileName))
            {
                AlsavexMessageBox.Show(
                    Infrastructure.Resources.Properties.Resources.RS_InstallierenSieIhrProgrammErneut + Environment.NewLine +
                    Infrastructure.Resources.Properties.Resources.RS_DieFolgendenSystemdateienFehlen + Environment.NewLine +
                    fileName, Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                AlsavexMessageBox.Show(
                   Infrastructure.Resources.Helper.CompositeResourceStrings.AntivirusRelatedError,
                    Infrastructure.Resources.Properties.Resources.RS_Hinweis,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                Environment.Exit(-1);
            }

            logger.Info("Lizenzkey testen");
            // An invalid license shows the license manager's own message and title when one is
            // set, otherwise a generic not-registered message; unlike the other checks it exits
            // with code 0.
            if (!ProgramManagement.Lm.ValidateLicense())
            {
                logger.Info("Die Lizenz ist ungültig - " + ProgramManagement.Lm.ValidationErrorMsg);

                if (!string.IsNullOrEmpty(ProgramManagement.Lm.ValidationErrorMsg))
                {
                    AlsavexMessageBox.Show(ProgramManagement.Lm.ValidationErrorMsg,
                        ProgramManagement.Lm.ValidationErrorTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    AlsavexMessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_IhrProgrammIstNichtRegistriert,
                        Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                Environment.Exit(0);
            }

            logger.Info("Splashscreen starten");
            var splash = new Splash(
                  ProgramManagement.Paths.ImageSplashPath,
                  ProgramManagement.Gui.Colors.SplashFontColor,
                  ProgramManagement.AppInfo.SplashStartY,
                  ProgramManagement.AppInfo.ApplicationIcon);
            string copyRight = string.Empty;
            if (ProgramManagement.AppInfo.CopyRightInSplashVisible)
            {
                copyRight = string.Format(Infrastructure.Resources.Properties.Resources.RS_Copyright, DateTime.Today.Year);
            }
            splash.Init(ProgramManagement.AppInfo.ProgrammNameVersionRelease, copyRight);
            splash.Show();

            var statisticsTracker = new StatisticsTracker();
            statisticsTracker.TrackView(nameof(Splash));

            splash.SetStartupStatus(Infrastructure.Resources.Properties.Resources.RS_SplashStarte + "...");
            // Mappings, the unit converter repository and the user's unit system are set up before
            // IoC and the database loaders that follow.
            Mappings.CreateMappings();
            UnitConvert.Repository = new UnitConverterRepository(ProgramManagement.Paths.UnitConverterData);
            UnitSystems.CurrentSystemId = ProgramManagement.Ini.UserUnitSystem;

            IoCFactory.Initialize(new IoCFactoryConfiguration()
            {
                ConsumptionSdfFilePath = ProgramManagement.Paths.DbConsumptionUserPath,
                ExeName = Path.GetFileNameWithoutExtension(ProgramManagement.AppInfo.ExeName),
                MeteoSynDirPath = ProgramManagement.Paths.MeteoSynDirPath
            });

            splash.SetStartupStatus(Infrastructure.Resources.Properties.Resources.RS_SplashDatenbankAktualisieren + "...");
            var loader = new PVDBViewLoader();
            // The MeteoSyn database is updated synchronously while the splash is shown, but the
            // consumption database below is updated on a background task.
            loader.UpdateMeteoSynDb();

            var update = ProgramManagement.Ini.Update;
            // The task is not awaited; startup continues while it runs, and the task is handed to
            // ThreadHelper.ThrowOnUiThreadIfFaulted.
            ThreadHelper.ThrowOnUiThreadIfFaulted(Task.Run(() =>
                {
                    loader.UpdateConsumptionDb();
                }));

            ProgramManagement.Ini.FilterFavorites();

            // A program update runs only in once-a-day mode when LastUpdate differs from today;
            // for example, a LastUpdate of yesterday triggers UpdateProgram with the splash window
            // as owner, while today's date skips it.
            if (update.IsOnceADay && !DateTime.Today.Equals(update.LastUpdate))
            {
                loader.UpdateProgram(true, splash.Win32Handle);
            }

            splash.SetStartupStatus(Infrastructure.Resources.Properties.Resources.RS_SplashProjektInitialisieren + "...");
            // A new project exists before the main form is constructed and initialized.
            ProjectController.NewProject();

            ZalbeRaRules.Init(ProgramManagement.Paths.ZalbeRaRulesFilePath);

            splash.SetStartupStatus(Infrastructure.Resources.Properties.Resources.RS_SplashBenutzeroberflächeLaden + "...");
            var mainForm = new FormMain();
            // createdNew tells the form whether this process created the main mutex, that is,
            // whether no other instance held it.
            mainForm.Init(createdNew);

            // The splash is closed before the message loop starts, so it never competes with the
            // main form.
            splash.Close();

            mainForm.Load += (sender, eventArgs) =>
            {
                // Releasing here, once the main form has loaded, lets a later start pass the
                // processing-mutex check.
                _mutexProcess.ReleaseOwnership();
                _mutexProcess.Dispose();
            };
            // Blocks until the main form closes; everything after this is shutdown.
            Application.Run(mainForm);

            logger.Error("Beende " + ProgramManagement.AppInfo.VersionsnummerRelease);

            ProgramManagement.Deinit();
            Controller.Database.Deinit();
            try
            {
                // Failures in autosave shutdown are swallowed so that the mutex is still disposed
                // and pending reports are still awaited.
                Autosave.Deinit();
            }
            catch (Exception)
            {
            }
            _mutex.Dispose();
            // Gives queued Mantis submissions up to the 60000 limit passed here to finish before
            // Main returns.
            MantisReporter.WaitForPendingSubmits(60000);
        }

        #region EventHandlers statics
        /// <summary>
        /// Wird bei vom Programm geworfenen Exceptions ausgelöst.
        /// </summary>
        private class UnhandledExceptionHandler
        {
            /// <summary>
            /// Taken from ExceptionObject by a cast; one handler instance is built per
            /// unhandled-exception event.
            /// </summary>
            private readonly Exception _exception;
            private readonly string _message;
            private IAlsavexLogger _logger;


            private UnhandledExceptionHandler(Exception e)
            {
                _message = "Beende ";
                _exception = e;
                _logger = AlsavexLoggingConfiguration.GetLogger<UnhandledExceptionHandler>();
            }

            /// <summary>
            /// Static entry point registered in Main; it wraps the event's exception in a fresh
            /// handler and runs the handling sequence.
            /// </summary>
            public static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
            {
                UnhandledExceptionHandler handler = new UnhandledExceptionHandler((Exception)e.ExceptionObject);
                handler.UnhandledException();
            }

            private void UnhandledException()
            {

                // When SetCrashed returns true, nothing further is done here; all handling below
                // runs only when it returns false.
                if (MainPresenter.SetCrashed())
                {
                    return;
                }

                // Disk-full and cloud-provider failures get a specific message and terminate
                // directly, skipping logging, statistics, the report window and the dump.
                if (_exception.IsDiskFull())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Infrastructure.Resources.Properties.Resources.RS_FestplatteVoll).Append(Environment.NewLine);
                    sb.AppendLine(Infrastructure.Resources.Properties.Resources.RS_BitteSorgenFuerAusreichendVerfuegbarenSpeicherplatzAufDemDatentraeger).AppendLine();

                    MessageBox.Show(sb.ToString(), Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Terminate();
                    return;
                }

                if (_exception.IsCloudProviderException())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Infrastructure.Resources.Properties.Resources.RS_CloudProviderWirdNichtAusgefuehrt).Append(Environment.NewLine);
                    sb.AppendLine(Infrastructure.Resources.Properties.Resources.RS_BitteStellenSieSicherDassDieBenoetigtenDateienAufIhremRechnerVorhandenSind).AppendLine();

                    MessageBox.Show(
                        sb.ToString(),
                        Infrastructure.Resources.Properties.Resources.RS_Fehler,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    Terminate();
                    return;
                }

                // Errors raised while reporting a SqlCeException are logged and ignored, so the
                // general logging and the report window still follow.
                try
                {
                    if (_exception is SqlCeException)
                    {
                        SqlCeErrorReporter.ReportSqlCeError((SqlCeException)_exception, _logger);
                    }
                }
                catch (Exception e)
                {
                    _logger.Error("Fehler bei der Fehlerbehndlung von SqlCeException", e);
                }

                _logger.Error(_message, _exception);

                var statisticsTracker = new StatisticsTracker();
                statisticsTracker.TrackException(_exception);

                try
                {
                    ShowErrorReportWindow();
                }
                catch (Exception e)
                {
                    _logger.Error("Fehlerberichtsfenster konnte nicht angezeigt werden", e);
                }
                // A dump is written only if the user directory already holds a file matching
                // PVSOL*.dmp; the written file matches that pattern too, so later crashes will
                // dump as well.
                if (Directory.GetFiles(Path.Combine(ProgramManagement.Paths.ProgramUserDir), "PVSOL*.dmp").Length != 0)
                {
                    MiniDumper.CreateDumpFile(
                        Path.Combine(ProgramManagement.Paths.ProgramUserDir, "PVSOL_unhandledexception.dmp"));
                }
                Terminate();
            }
            private void ShowErrorReportWindow()
            {
                // When called off the UI thread, the method re-invokes itself on the first open
                // form's thread and returns here once that call has finished.
                if (CreateMantisReportWindow(ShowErrorReportWindow))
                {
                    return;
                }
                ErrorWithMantisReportWindowModel vmodel = new ErrorWithMantisReportWindowModel(true, _exception, FormMain.Presenter);
                // The view is obtained through the application messenger from the view provider
                // and shown modally, so this blocks until the user closes the report window.
                var viewFactory = MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<ErrorWithMantisReportWindowModel>(PublicViewId.ErrorWithMantisReportWindow, vmodel, IntPtr.Zero));
                viewFactory.ShowDialog();
            }
            private void Terminate()
            {
                // Uses the same marshaling, so the wait and Environment.Exit run on the UI thread
                // whenever a form is open.
                if (CreateMantisReportWindow(Terminate))
                {
                    return;
                }
                // Waits for pending Mantis submissions, up to the 60000 limit passed, before
                // logging and exiting with code -1.
                MantisReporter.WaitForPendingSubmits(60000);
                _logger.Error("Beende " + ProgramManagement.AppInfo.VersionsnummerRelease);
                Environment.Exit(-1);
            }
            private bool CreateMantisReportWindow(Action aMethod)
            {
                // Returns true only when a form is open and the caller is not on its thread;
                // Invoke runs the action synchronously there. With no open forms, the caller
                // carries on its own thread.
                if (Application.OpenForms.Count > 0 && Application.OpenForms[0].InvokeRequired)
                {
                    Application.OpenForms[0].Invoke(aMethod);
                    return true;
                }
                return false;
            }
        }
        #endregion EventHandlers statics
        #endregion Statics

        #endregion Methods

    }
}

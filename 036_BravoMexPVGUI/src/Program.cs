/*
 * Starts the desktop application and reports crashes. Main sets up exception handling and visual
 * styles, creates two named mutexes and initializes program management and the database. It then
 * runs a language choice, a system-file check and license validation, and the last two can end the
 * process before any window exists. While a splash screen is shown, it loads mappings, units, IoC
 * and database updates, creates a new project, builds FormMain and blocks in Application.Run.
 * After the form closes it tears down program management, the database and autosave.
 * AppCrashReporter handles unhandled exceptions; unless MainPresenter.SetCrashed() returns true,
 * it shows dialogs on the GUI thread, can file an issue with attachments, and exits the process
 * with -1.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.Common.UnitConversion;
using QuareTix.Common.UnitConversion.Internal;
using QuareTix.PV.DB;
using QuareTix.PV.IoC;
using QuareTix.PV.Main;
using QuareTix.PV.Main.EconomicClasses;
using QuareTix.PV.Main.EconomicClasses.Interface;
using QuareTix.PV.Main.exceptions;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.Model.Serialization.Interfaces;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.Units;
using QuareTix.PV.Main.View;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using QuareTix.PV.Main.GUI.Forms;
using BravoMex.PV.DB;
using BravoMex.PV.DB.Core;
using BravoMex.PV.GUI.DB;
using BravoMex.PV.GUI.MainForm;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.Mantis;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Tools.InverterConfiguration.Validation;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Holds the two mutexes and the startup sequence; the nested AppCrashReporter is wired in
    /// before anything else can throw.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Kept referenced for the whole of Main and disposed only as the very last step, after all
        /// teardown has finished.
        /// </summary>
        private static AlsavexMutex _appInstanceMutex;
        /// <summary>
        /// Makes startup wait for another instance: Main must own it before continuing, and
        /// ownership is released and the object disposed in the main form's Load handler.
        /// </summary>
        private static AlsavexMutex _closingWindowsMutex;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main(string[] args)
        {
            #region  basic configuration

            ThreadHelper.OnMainStart();

            // ThrowException mode makes exceptions on the Windows Forms thread skip
            // Application.ThreadException and become unhandled, so they reach the AppDomain
            // handler registered next, together with exceptions from other threads.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            AppDomain.CurrentDomain.UnhandledException += AppCrashReporter.OnUnhandledExceptionStatic;

            // Both visual-style calls have to happen before the first window is created;
            // SetCompatibleTextRenderingDefault throws once any window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // WarmUp already makes AppInfo usable, which the mutex names below need before Init
            // runs.
            ProgramManagement.WarmUp(typeof(Program));

            #endregion

            #region singeltons

            bool appCreated;
            // The appCreated flag reported by the constructor is not checked here; it is passed on
            // to FormMain.Init at the GUI stage.
            _appInstanceMutex = new AlsavexMutex(false, ProgramManagement.AppInfo.MutexName, out appCreated);
            // ReSharper disable once RedundantAssignment
            bool closingCreated;
            // The instance mutex name plus a "Closing" suffix gives a second mutex, separate from
            // _appInstanceMutex.
            _closingWindowsMutex = new AlsavexMutex(false, ProgramManagement.AppInfo.MutexName + "Closing", out closingCreated);

            var logger = AlsavexLoggingConfiguration.GetLogger<Program>();

            // Waits up to 1000 ms for ownership. If another process still holds it, this instance
            // logs and returns from Main without showing any window.
            if (_closingWindowsMutex.AcquireOwnerShip(1000) == false)
            {
                logger.Error("Waiting 10000ms for finishing of closing running programm instance " + ProgramManagement.AppInfo.ProgrammNameVersionRelease);
                return;
            }
            logger.Error("Start programm instance " + ProgramManagement.AppInfo.ProgrammNameVersionRelease);

            #endregion

            // Init comes after the mutex check, so an instance that gives up there does no further
            // initialization. Later steps read Ini, Paths, Lm, Features and General from
            // ProgramManagement.
            ProgramManagement.Init(typeof(Program));
            BravoMex.PV.Main.Controller.Database.Init(new FromPleaseWait(Resources.RS_BitteWarten));

            if (ProgramManagement.Lm.IsTestVersion)
            {
                logger.Error("RELEASETEST");
            }

            #region Language dialog

            // The dialog appears only when the feature is enabled and no language tag is stored in
            // the ini, so it is skipped once a tag has been saved.
            if (ProgramManagement.Features.LanguageSelection && string.IsNullOrEmpty(ProgramManagement.Ini.LanguageTag))
            {
                logger.Info("show language dialog");

                var p = ProgramManagement.Language;

                logger.Info("Language box Show");
                using (var fm = new LanguageDialog(p)) //start language select dialog
                {
                    logger.Info("ShowDialog");
                    fm.ShowDialog();

                    // Whatever CurrentGuiLanguageTag holds after the dialog is saved. The dialog
                    // result is not checked, so closing the dialog also stores the current tag.
                    ProgramManagement.Ini.LanguageTag = p.CurrentGuiLanguageTag;

                    // The report language follows the GUI language only when that tag is also
                    // among ReportLanguages. If it is not in that list, ReportLanguage keeps its
                    // previous value.
                    if(p.ReportLanguages.Any(l => l.LanguageTag == p.CurrentGuiLanguageTag))
                    {
                        ProgramManagement.Ini.Report.ReportLanguage = p.CurrentGuiLanguageTag;
                    }
                }
            }

            #endregion

            #region Dialog with missing Programm Files.

            logger.Info("Check files exists");
            string missingFiles;
            // missingFiles is used only when the check fails. The user then sees the list, then
            // the antivirus hint, and the process exits with -1.
            if (ProgramManagement.General.CheckAllDocumentsExists(out missingFiles) == false)
            {
                AlsavexMessageBox.Show(Resources.RS_InstallierenSieIhrProgrammErneut +
                        Environment.NewLine +
                        Resources.RS_DieFolgendenSystemdateienFehlen +
                        Environment.NewLine +
                        missingFiles, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);

                AlsavexMessageBox.Show(Resources.RS_ConfigController_CopyExamples_anti_virus, Resources.RS_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Environment.Exit ends the process immediately, so the teardown at the end of
                // Main does not run on this path.
                Environment.Exit(-1);
            }

            #endregion

            #region Activation

            logger.Info("Validation of email address license started.");
            // A failed validation ends the process with exit code 0, unlike the missing-files
            // path, which uses -1. The message shown is ValidationErrorMsg when it is set, and
            // otherwise a generic not-registered text.
            if (ProgramManagement.Lm.ValidateLicense() == false)
            {
                logger.Info("Email validation failed: " + ProgramManagement.Lm.ValidationErrorMsg);
                if (string.IsNullOrEmpty(ProgramManagement.Lm.ValidationErrorMsg) == false)
                {
                    AlsavexMessageBox.Show(ProgramManagement.Lm.ValidationErrorMsg, ProgramManagement.Lm.ValidationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    AlsavexMessageBox.Show(Resources.RS_IhrProgrammIstNichtRegistriert, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Environment.Exit(0);
            }

            #endregion

            #region Splash Screen show

            logger.Info("Splash show");
            Splash sp = new Splash(
                                    ProgramManagement.Paths.ImageSplashPath,
                                    ProgramManagement.Gui.Colors.SplashFontColor,
                                    ProgramManagement.AppInfo.SplashStartY,
                                    ProgramManagement.AppInfo.ApplicationIcon
                                  );

            string copyright = string.Empty;
            if (ProgramManagement.AppInfo.CopyRightInSplashVisible)
            {
                copyright = string.Format(Resources.RS_Copyright, DateTime.Today.Year);
            }

            sp.Init(ProgramManagement.AppInfo.ProgrammNameVersionRelease, copyright);
            sp.Show();

            StatisticsTracker statisticsTracker = new StatisticsTracker();
            statisticsTracker.TrackView("Splashscreen");

            #endregion

            #region Load Mappings

            // Each SetStartupStatus call updates the splash text before the step that follows it,
            // so the visible status names the work in progress.
            sp.SetStartupStatus(Resources.RS_SplashStarte + "...");

            Mappings.CreateMappings();

            #endregion

            #region Load Configs

            // UnitConvert.Repository and UnitSystems.CurrentSystemId are static settings, so
            // assigning them here makes them available to every later step, including project
            // creation and the main form.
            UnitConvert.Repository = new UnitConverterRepository(ProgramManagement.Paths.UnitConverterData);
            UnitSystems.CurrentSystemId = ProgramManagement.Ini.UserUnitSystem;

            // ReSharper disable once PossibleInvalidOperationException
            IoCFactory.Initialize(new IoCFactoryConfiguration
            {
                SdfFilePath = ProgramManagement.Paths.PathToOldPvsolDatabase,
                ConsumptionSdfFilePath = ProgramManagement.Paths.DbUserPathConsumption,
                ExeName = Path.GetFileNameWithoutExtension(ProgramManagement.AppInfo.ExeName),
                ConfigDir = ProgramManagement.Paths.ConfigDir,
                CountryCodePath = ProgramManagement.Paths.CountryCodePath,
                MeteosynSdf = ProgramManagement.Paths.MeteoDbPath,
            });

            #endregion

            #region docs update

            sp.SetStartupStatus(Resources.RS_SplashDatenbankAktualisieren + "...");

            // The meteo database update runs on every start, before the version-dependent
            // consumption update below.
            PVDBViewLoader dbLoader = new PVDBViewLoader();
            //PVSol meteo-database auf neuesten Stand bringen

            dbLoader.UpdateMeteoSynDb();

            IUpdateConfig update = ProgramManagement.Ini.Update;
            // The consumption database is updated only when the version stored in the ini differs
            // from the running version. Writing the running version back makes this happen once
            // per version change: with stored A and running B the update runs and the ini then
            // holds B, so the next start compares B with B and skips it.
            if (update.ProgrammVersion.Equals(ProgramManagement.AppInfo.ProgrammVersion) == false)
            {
                dbLoader.UpdateConsumptionDb();

                //ProgrammVersion in ini-File eintragen
                update.ProgrammVersion = ProgramManagement.AppInfo.ProgrammVersion;
            }

            //Update
            if (update.IsOnceADay)
            {
                // With the once-a-day setting, the program update runs only when LastUpdate is not
                // equal to DateTime.Today, which is the current date at midnight. The splash's
                // Win32 handle is passed along.
                if (DateTime.Today.Equals(update.LastUpdate) == false)
                {
                    dbLoader.UpdateProgram(true, sp.Win32Handle);
                }
            }

            #endregion

            #region Starte neues Projekt

            sp.SetStartupStatus(Resources.RS_SplashProjektInitialisieren + "...");
            // A fresh project is created before FormMain exists, so the main form starts with a
            // project already in place.
            ProjectController.NewProject();

            // The inverter configuration rules are read from a JSON file in the config directory.
            ZalbeRaRules.Init(Path.Combine(ProgramManagement.Paths.ConfigDir, @"se_inverter_configurations.json"));

            #endregion

            #region Starte GUI

            sp.SetStartupStatus(Resources.RS_SplashBenutzeroberflächeLaden + "...");
            FormMain mainForm = new FormMain();
            mainForm.Init(appCreated);
            
            // The splash is closed after the main form is initialized but before Application.Run
            // shows it.
            sp.Close();
            
            // The closing mutex is released only when the main form loads. Another instance
            // started during this startup therefore waits in AcquireOwnerShip(1000) and gives up
            // if the load takes longer. The handler is attached before Application.Run, so the
            // Load event cannot be missed.
            mainForm.Load += (sender, e) =>
                                 {
                                     _closingWindowsMutex.ReleaseOwnership();
                                     _closingWindowsMutex.Dispose();
                                 };
            // Blocks until the main form closes; everything after this runs only on a normal
            // shutdown.
            Application.Run(mainForm);

            logger.Error("Ende programm instance " + ProgramManagement.AppInfo.VersionsnummerRelease);
            #endregion

            #region StuffWhenFormular isClosed

            // Teardown runs in this order: program management, then the database, then autosave. A
            // failure in Autosave.Deinit is swallowed, so the instance mutex below is still
            // disposed.
            ProgramManagement.Deinit();
            BravoMex.PV.Main.Controller.Database.Deinit();

            try
            {
                Autosave.Deinit();
            }
            catch { }

            #endregion
            
            #region ExitProgramm

            // Disposed last, so the instance mutex name stays held until all teardown is done.
            _appInstanceMutex.Dispose();
           
            #endregion
        }

        #region handler for unhalded exceptions

        /// <summary>
        /// Handles one unhandled exception. The static handler builds a new instance per exception,
        /// holding the exception, the issue payload and the notifiers. OnUnhandledException then
        /// works through the special cases, the error dialog and optional issue creation, and ends
        /// with the exit.
        /// </summary>
        private class AppCrashReporter
        {
            private readonly AlsavexMantis _mantis;
            private readonly Issue _issue;
            private readonly MantisRestHelper _mantisRestHelper;
            private readonly Exception _uncaughtException;
            private readonly string _crashTextForUi;
            /// <summary>
            /// Replaces the project file's extension for the copy saved during a crash report. It
            /// is also used to recognize that copy before deleting it.
            /// </summary>
            private readonly string _extraFileName = "_crash.dat";

            /// <summary>
            /// Set to true only by ShowFormError when the user chooses Send; _additionalUserData is
            /// filled at the same moment and is read only when this is true.
            /// </summary>
            private bool _wantToSend;
            private FormError.UserData _additionalUserData;

            private IAlsavexLogger _logger;
            private IAlsavexNotification _messageBox;
            private INotifier _mattermostNotifier;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private AppCrashReporter(Exception c)
            {
                // The fixed crash text is passed to AlsavexMantis, whose Description is what
                // FormError displays. The same text is used as the log message in
                // OnUnhandledException.
                _crashTextForUi = "Das Programm ist leider abgestürzt." + Environment.NewLine + "Bitte versuchen Sie die Arbeitsschritte zu wiederholen die zum Absturz geführt haben." + Environment.NewLine + "Damit uns der Programmabsturz gemeldet wird, klicken Sie bitte auf Fehlerinformationen in den Zwischenspeicher kopieren und senden.";
                _uncaughtException = c;
                _mantis = new AlsavexMantis(c, _crashTextForUi);

                _issue = new Issue(c);

                _logger = AlsavexLoggingConfiguration.GetLogger<AppCrashReporter>();
                _messageBox = new AlsavexNotification(_logger);
                _mattermostNotifier = new MattermostNotifier(_logger);
                _mantisRestHelper = new MantisRestHelper();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void OnUnhandledExceptionStatic(object sender, UnhandledExceptionEventArgs e)
            {
                // ExceptionObject is cast to Exception; the reporter instance exists only for this
                // one event.
                var reporter = new AppCrashReporter((Exception)e.ExceptionObject);
                reporter.OnUnhandledException();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool CheckForDiskFullException(Exception c)
            {
                // The two HResult values are treated as disk full, as the inline notes say. Any
                // other HResult, including 0, falls through to the general crash handling.
                return c.HResult == -2147024857 || // Disk full
                       c.HResult == -2147024784;   // Disk full

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OnUnhandledException()
            {
                // When SetCrashed() returns true, handling stops at once, with no dialog and no
                // exit; only the false case continues.
                if (MainPresenter.SetCrashed()) return;

                #region handle Disk full error and return

                // A disk-full exception skips everything else: a plain message box, then exit. It
                // produces no log entry, no statistics, no error form and no issue.
                if (CheckForDiskFullException(_uncaughtException))
                {
                    MessageBox.Show(Resources.RS_FestplatteVoll);
                    QuitProgramm();
                    return;
                }

                #endregion

                #region SqlCe specialef handling

                // Each special-case block has its own try/catch, so a failure while reporting
                // cannot stop the later steps, which still reach ShowFormError and QuitProgramm.
                try
                {
                    if (_uncaughtException is System.Data.SqlServerCe.SqlCeException)
                    {
                        SqlCeErrorReporter.ReportSqlCeError((System.Data.SqlServerCe.SqlCeException)_uncaughtException, _logger);
                    }
                }
                catch (Exception exception)
                {
                    _logger.Error("Exception in specialEH SqlCeExeption", exception);
                }

                #endregion

                #region Antiviren-Warnung auslösen

                try
                {
                    // Access-denied exceptions show the antivirus hint with a further-information
                    // link. They then continue into the normal crash report.
                    if (_uncaughtException is UnauthorizedAccessException || _uncaughtException is AlsavexAccessDeniedException)
                    {
                        AlsavexCustomMessageBox fm = new AlsavexCustomMessageBox(
                            Resources.RS_Fehler,
                            Resources.RS_ConfigController_CopyExamples_anti_virus,
                            Resources.RS_WeitereInformationen,
                            Resources.RS_AntivirFaqLink);
                        fm.ShowDialog();
                    }
                }
                catch (Exception exception)
                {
                    _logger.Error("Exception in specialEH ShowAntiViren", exception);
                }

                #endregion

                _logger.Error(_crashTextForUi, _uncaughtException);

                new StatisticsTracker().TrackException(_uncaughtException);

                try
                {
                    ShowFormError();
                }
                catch (Exception exception)
                {
                    _logger.Error("Exception in showFormError ", exception);
                }

                // A dump file is written to the user directory only when that directory already
                // contains at least one .log file; with none, no dump is created.
                if (Directory.GetFiles(Path.Combine(ProgramManagement.Paths.UserDir), "*.log").Length > 0)
                {
                    MiniDumper.CreateDumpFile(Path.Combine(ProgramManagement.Paths.UserDir, "dump.dmp"));
                }

                // An issue is created only if the user chose Send. The returned id is passed to
                // the notifier even when it is 0, which happens when AddIssue throws or its result
                // cannot be parsed.
                if (_wantToSend)
                {
                    int id = CreateMantisIssue();
                    _mattermostNotifier.SendMantisBugToChatClientInNewestRoom(id, _issue);
                }

                QuitProgramm();
            }

            #region Helper

            /// <summary>
            /// When called off the GUI thread, this method re-invokes itself synchronously through
            /// the first open form and then returns. The dialog and the updates to _wantToSend and
            /// _additionalUserData therefore happen on the GUI thread before OnUnhandledException
            /// continues.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void ShowFormError()
            {
                // do it in gui thread:
                if (InvokeRequiredInMainForm(ShowFormError))
                {
                    return;
                }

                //hole user info
                FormError feFehler = new FormError(_mantis.Description, FormMain.Presenter);
                // Centers on the screen when no form is open, and on the parent otherwise.
                feFehler.StartPosition = Application.OpenForms.Count == 0 ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                feFehler.ShowDialog();

                // Only Send sets the flag; closing the dialog any other way leaves _wantToSend
                // false, so no issue is created.
                if (feFehler.Send)
                {
                    _wantToSend = true;
                    _additionalUserData = feFehler.UserEnteredData;
                }
                feFehler.Dispose();
            }

            /// <summary>
            /// Returns the parsed issue id, or 0 if AddIssue throws or its result cannot be parsed;
            /// every attachment and note uses that id. Each step after issue creation has its own
            /// try/catch, so one failed upload does not stop the others.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private int CreateMantisIssue()
            {
                int id = 0;
                try
                {
                    // hole zusätzliche Daten vom Benutzer
                    if (_additionalUserData.UserMailAdress != null)
                    {
                        // The optional e-mail address and problem text are added to the issue
                        // before it is sent, so they are part of the initial report.
                        _issue.AddUserEmail(_additionalUserData.UserMailAdress);
                    }

                    if (_additionalUserData.ExtraText != null)
                    {
                        _issue.AddUserProblemDescription(_additionalUserData.ExtraText);
                    }


                    // sende Absturzbericht
                    string idNummer = _mantisRestHelper.AddIssue(_issue);
                    try
                    {
                        id = _mantisRestHelper.ParseMantisIssueId(idNummer);
                    }
                    catch (Exception e)
                    {
                        // Unable to parse Mantis error issue id.
                        _logger.Error("Unable to parse Mantis error issue id.", e);
                        // Without a valid id, no mail, project or log upload is attempted, and 0
                        // is returned to the caller.
                        return id;
                    }

                    // sende Email an den Benutzer
                    if (_additionalUserData.UserMailAdress != null)
                    {
                        try
                        {
                            MantisEmail matiseMail = new MantisEmail();
                            matiseMail.SendMailToUser(_additionalUserData.UserMailAdress, id);
                        }
                        catch (Exception exception)
                        {
                            _logger.Error("Unable to send the mail to user.", exception);
                        }
                    }

                    // sende Projektdatei
                    try
                    {
                        // Skipped when FileName is null or empty; in that case the project checks
                        // further down fail as well.
                        if (!string.IsNullOrEmpty(ProjectController.FileName))
                        {
                            // The project is saved under a copy name with "_crash.dat" in place of
                            // its extension, so the attachment does not overwrite the user's project
                            // file. FileName is reassigned to that copy, and the steps below refer
                            // to the copy.
                            ProjectController.FileName = Path.Combine(Path.GetDirectoryName(ProjectController.FileName), Path.GetFileNameWithoutExtension(ProjectController.FileName) + this._extraFileName);
                            // Example: a FileName of Dir\plant.xyz becomes Dir\plant_crash.dat
                            // before SaveProjectAndZip writes it.
                            Save.SaveProjectAndZip(ProjectController.FileName);
                        }
                    }
                    catch (Exception exception)
                    {
                        _logger.Error("Save projectandzip exception.", exception);
                    }

                    // The project is attached only if the user allowed it, the name is non-empty
                    // and the file exists. RemovePrivateDataFromProject runs on the file before it
                    // is uploaded.
                    if (_additionalUserData.IncludeProject && !string.IsNullOrEmpty(ProjectController.FileName) && File.Exists(ProjectController.FileName))
                    {
                        try
                        {
                            Zipper.RemovePrivateDataFromProject(ProjectController.FileName);

                            Attachment attachment = new Attachment(ProjectController.FileName);
                            _mantisRestHelper.AddAttachment(id, attachment);

                            // Only the crash copy is deleted after upload. A file whose name
                            // lacks the crash suffix is kept.
                            if (ProjectController.FileName.ToLower().Contains(this._extraFileName))
                            {
                                File.Delete(ProjectController.FileName);
                            }
                        }
                        catch (Exception exception)
                        {
                            _logger.Error("Merkeliste.sdf Exception.", exception);
                        }
                    }

                    // Only the first entry returned by Autosave.GetFileList() is processed, in
                    // whatever order that list comes; nothing is sent when the list is empty.
                    if (_additionalUserData.IncludeProject)
                    {
                        List<string> filesFromAutosave = Autosave.GetFileList();
                        if (filesFromAutosave.Count > 0)
                        {
                            try
                            {
                                Zipper.RemovePrivateDataFromProject(filesFromAutosave[0]);
                                Attachment attachment = new Attachment(filesFromAutosave[0]);
                                // A failed upload is recorded as a note on the issue, with the
                                // file name, the message and the stack trace, rather than being
                                // logged.
                                try
                                {
                                    _mantisRestHelper.AddAttachment(id, attachment);
                                }
                                catch (Exception exception)
                                {
                                    string noteText = "the upload of the file " + attachment.Name + " failed with the error " + exception.Message + Environment.NewLine + exception.StackTrace;
                                    IssueNote note = new IssueNote(noteText);
                                    _mantisRestHelper.AddNote(id, note);
                                }
                            }
                            catch (Exception exception)
                            {
                                _logger.Error("Autosave.sdf Exception.", exception);
                            }
                        }
                    }

                    if (File.Exists(AlsavexLoggingConfiguration.LogPath))
                    {
                        try
                        {
                            // The log is copied and the copy is uploaded, then the copy is
                            // deleted. Replace changes every ".xml" in the path, for example
                            // log.xml becomes log_Copy.xml. File.Copy overwrites any earlier copy
                            // with the same name.
                            string logFilename = AlsavexLoggingConfiguration.LogPath.Replace(".xml", "_Copy.xml");
                            File.Copy(AlsavexLoggingConfiguration.LogPath, logFilename, true);
                            try
                            {
                                Attachment attachment = new Attachment(Path.Combine(Path.GetDirectoryName(AlsavexLoggingConfiguration.LogPath), logFilename));
                                
                                try
                                {
                                    _mantisRestHelper.AddAttachment(id, attachment);
                                }
                                catch (Exception exception)
                                {
                                    string noteText = "the upload of the file " + attachment.Name + " failed with the error " + exception.Message + Environment.NewLine + exception.StackTrace;
                                    IssueNote note = new IssueNote(noteText);
                                    _mantisRestHelper.AddNote(id, note);
                                }

                                File.Delete(logFilename);
                            }
                            catch (ArgumentException e)
                            {
                                Console.WriteLine(e);
                                throw;
                            }
                            
                        }
                        catch (Exception exception)
                        {
                            _logger.Error("Error.xml Exception.", exception);
                        }
                    }

                    // The log file with the ".1" suffix is attached directly, without copying. A
                    // failed upload is both noted on the issue and logged, while a failure while
                    // building the attachment falls to the outer catch.
                    if (File.Exists(AlsavexLoggingConfiguration.LogPath + ".1"))
                    {
                        Attachment attachment = new Attachment(AlsavexLoggingConfiguration.LogPath + ".1");
                        try
                        {
                            _mantisRestHelper.AddAttachment(id, attachment);
                        }
                        catch (Exception exception)
                        {
                            string noteText = "the upload of the file " + attachment.Name + " failed with the error " + exception.Message + Environment.NewLine + exception.StackTrace;
                            IssueNote note = new IssueNote(noteText);
                            _mantisRestHelper.AddNote(id, note);
                            _logger.Error("Error.xml.1 Exception.", exception);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Anything the inner blocks do not catch ends the method here, and the id
                    // reached so far is returned; that id is 0 if AddIssue itself failed.
                    _logger.Error("Exception in sendExceptionIntern.", exception);
                }

                return id;
            }

            /// <summary>
            /// Moves to the GUI thread in the same way as ShowFormError, then logs and exits with
            /// -1. Environment.Exit does not return, so nothing after a QuitProgramm call in
            /// OnUnhandledException runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void QuitProgramm()
            {
                //Beendet die Anwendung
                if(InvokeRequiredInMainForm(QuitProgramm))
                {
                    return;
                }
                
                _logger.Error("App shut down unexpectedly." + ProgramManagement.AppInfo.VersionsnummerRelease);
                Environment.Exit(-1);
            }

            /// <summary>
            ///  Needs to be called if the error occures in a non-gui Thread
            /// </summary>
            /// <param name="action"></param>
            /// <returns>
            ///  true when called method has to be terminated.
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool InvokeRequiredInMainForm(Action action)
            {
                // The first open form is the target for moving the call; with no open forms the
                // method returns false and the caller runs on the current thread. For example, an
                // exception on a worker thread while FormMain is open makes InvokeRequired true,
                // so the action runs through Invoke and true tells the calling copy to stop.
                if (Application.OpenForms.Count > 0)
                {
                    Form mainForm = Application.OpenForms[0];
                    if (mainForm.InvokeRequired)
                    {
                        mainForm.Invoke(action);
                        return true;
                    }
                }

                return false;
            }

            #endregion
        }

        #endregion
    }
}

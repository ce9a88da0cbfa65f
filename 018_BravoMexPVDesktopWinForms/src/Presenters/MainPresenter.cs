/*
 * Coordinates the main window's project lifecycle, page navigation and database user id handling.
 * Starting or opening a project first asks to save pending changes, saving either reuses the
 * current file or asks for a new one, and loading runs in a background worker, falling back to a
 * new project on failure. Load events from the serialization layer are re-raised on the UI thread
 * as this presenter's own events, and Before/AfterProjectSave are raised around every save attempt
 * that reaches the save step. Page navigation is delegated to the WorkflowController, and database
 * user id requests arrive as application messenger messages answered through completion callbacks.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.WorkflowManager;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.Desktop.WinForms.ViewLoader;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models.OldModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using FluentValidation;
using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Implements IMainPresenter; the callback-taking save overloads are explicit interface
    /// implementations, which the public parameterless overloads call by casting this to the
    /// interface.
    /// </summary>
    public class MainPresenter : IMainPresenter
    {
        private readonly IMainView _view;

        private readonly CursorHelper _cursorHelper = new CursorHelper();

        private readonly WorkflowController _workflowController;
        private readonly StatusReporter _statusReporter;

        /// <summary>
        /// Crash flag shared by every instance in the process, 0 or 1, read and written only
        /// through Interlocked so threads see a consistent value.
        /// </summary>
        private static long _isCrashed = 0;

        /// <summary>
        /// Used only by TestForUpdate.
        /// </summary>
        private readonly PVDBViewLoader _viewLoader;

        private readonly GalaSoft.MvvmLight.Messaging.IMessenger _appMessenger;
        private readonly IAlsavexLogger _logger;

        /// <summary>
        /// The messenger must be assigned before InitializeWpfApplication runs, because that method
        /// registers handlers on it; the view is assigned afterwards and is not used during
        /// initialization.
        /// </summary>
        public MainPresenter(IMainView v)
        {
            _logger = AlsavexLoggingConfiguration.GetLogger<MainPresenter>();
            _appMessenger = MessengerService.ApplicationMessenger;
            // The workflow controller receives this presenter, so the two reference each other.
            _workflowController = new WorkflowController(this);
            _statusReporter = new StatusReporter();

            _viewLoader = new PVDBViewLoader();

            InitializeWpfApplication();

            this._view = v;

            //Initialize events from serialization
            Load.BeforeProjectLoad += this.Load_BeforeProjectLoad;
            Load.AfterProjectLoad += this.Load_AfterProjectLoad;
        }


        private void InitializeWpfApplication()
        {
            // Ensures a WPF Application.Current exists; the instance is never stored because
            // constructing it sets Application.Current, and OnExplicitShutdown keeps it alive when
            // WPF windows close.
            if (System.Windows.Application.Current == null)
            {
                var app = new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown };
            }
            // Registers this instance as recipient, so these messages from elsewhere in the
            // application are answered by the handlers below.
            _appMessenger.Register<DbUserIdReadFromFileMessage<List<DbUserIdEntry>>>(this, LoadDbUserIdsFromFile);
            _appMessenger.Register<DbUserIdWriteToFileMessage<List<DbUserIdEntry>>>(this, SaveDbUserIdsToFile);
            _appMessenger.Register<DbUserIdCheckIfExistMessage>(this, CheckIfDbUserIdExist);
        }

        private void CheckIfDbUserIdExist(DbUserIdCheckIfExistMessage obj)
        {
            bool result;
            // When the database lacks the feature, the method returns without calling Complete, so
            // the sender gets no answer rather than a false result.
            try { result = Controller.CheckIfUserExists(obj.DbUserId); } catch (DatabaseMissingFeatureException) { return; }
            obj.Complete(result);
        }

        /// <summary>
        /// Loads id's (email adresses) from a file which will be later used authentication with database
        /// </summary>
        /// <param name="obj"></param>
        private void LoadDbUserIdsFromFile(DbUserIdReadFromFileMessage<List<DbUserIdEntry>> obj)
        {
            // Stays empty when the dialog is dismissed, so the sender is completed with an empty
            // list in that case.
            var list = new List<DbUserIdEntry>();
            var openFileDialog = FileDialogFactory.GetOpenFileDialog(FileDialogFilter.JsonFile);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var json = File.ReadAllText(openFileDialog.FileName);
                try
                {
                    var deserializedIds = JsonConvert.DeserializeObject<List<DbUserIdEntry>>(json);
                    if (deserializedIds != null)
                    {
                        //Remove unvalid
                        var validator = new DbUserIdValidator();
                        // Drops an entry if its id is null or fails DbUserIdValidator, or if its
                        // name is null or shorter than 3 characters; e.g. a name "Al" is removed,
                        // "Ann" is kept.
                        deserializedIds.RemoveAll(e => e.Id == null || !validator.Validate(e.Id).IsValid || e.Name == null || e.Name.Length < 3);
                        list.AddRange(deserializedIds);
                    }
                }
                catch (Exception e)
                {
                    // On a deserialization or filtering error the method returns before Completed,
                    // so the sender receives no list at all.
                    _logger.Error("Failed to load ID list.", e);
                    AlsavexMessageBox.Show(string.Format(Resources.RS_DieDatei_KonnteNichtGeladenWerden, openFileDialog.FileName), Resources.RS_Fehler);
                    return;
                }
            }
            obj.Completed(list);
        }

        /// <summary>
        /// Saves Ids to a file
        /// </summary>
        /// <param name="obj"></param>
        private void SaveDbUserIdsToFile(DbUserIdWriteToFileMessage<List<DbUserIdEntry>> obj)
        {
            // An empty list opens no dialog and writes nothing; this handler has no completion
            // callback in either case.
            if (obj.Data.Count == 0) { return; }
            var saveFileDialog = FileDialogFactory.GetSaveFileDialog(FileDialogFilter.JsonFile);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var contentJsonString = JsonConvert.SerializeObject(obj.Data);
                try
                {
                    File.WriteAllText(saveFileDialog.FileName, contentJsonString);
                }
                catch (Exception e)
                {
                    _logger.Error("Failed to write Ids to json file", e);
                    AlsavexMessageBox.Show(string.Format(Resources.RS_KonnteDateiNichtSpeichern, saveFileDialog.FileName), Resources.RS_Fehler);
                }
            }
        }

        public static bool IsCrashed
        {
            // Non-zero means SetCrashed has been called at least once.
            get { return Interlocked.Read(ref _isCrashed) != 0; }
        }

        public static bool SetCrashed()
        {
            // Returns the previous state: the first caller gets false and every later caller gets
            // true, so exactly one caller sees itself as the first to report the crash.
            return Interlocked.Exchange(ref _isCrashed, 1) != 0;
        }

        /// <summary>
        /// The load events are raised from Load_BeforeProjectLoad and Load_AfterProjectLoad, and
        /// the save events around ProjectSaveImp, always through ThreadHelper on the UI thread.
        /// </summary>
        public event EventHandler BeforeProjectLoad;
        public event EventHandler<AfterProjectLoadEventArgs> AfterProjectLoad;
        public event EventHandler BeforeProjectSave;
        public event EventHandler AfterProjectSave;

        public IWorkflowController WorkflowController { get { return this._workflowController; } }
        public IStatusReporter StatusReporter { get { return this._statusReporter; } }


        /// <summary>
        /// switches the page whithout any changes
        /// and without procteding user
        /// </summary>
        /// <param name="mainPage"></param>
        public void ShowPage(Page mainPage)
        {
            // With no view nothing happens; no save prompt or page validation runs here.
            if (this._view != null) { this._view.GoToPage(mainPage); }
        }

        public void NeuesProjekt()
        {
            // SaveIfNeeded returns true only when the user cancelled, either directly or by a
            // failed or dismissed save.
            if (this.SaveIfNeeded()) { return; }//cancled by user

            Load.NewProject();
        }

        public void OpenProject()
        {
            if (this.SaveIfNeeded()) { return; }  //cancled by user

            // A dismissed dialog yields null or empty, and then nothing is loaded.
            var filename = SerializationManager.ShowOpenFileDialog(SerializationManager.ProjFilter);
            if (!string.IsNullOrEmpty(filename))
                this.LoadProject(filename);
        }


        public void OpenProject(string fileName)
        {
            if (this.SaveIfNeeded()) { return; }  //cancled by user

            this.LoadProject(fileName);
        }


        public void Register()
        {
            var form = new FormInfo();
            form.SetPresenter(new InfoPresenter(MainInfoPageType.RegisterInfos, form));
            // The dialog is modal and owned by the view only when the view is a Form; otherwise
            // the owner is null.
            form.ShowDialog(_view as Form);
            form.Dispose();

            new StatisticsTracker().TrackView(@"Register");
        }

        /// <summary>
        /// without projectStateHelper.UpdateElements()
        /// </summary>
        public bool SaveIfNeeded()
        {
            // Result mapping: Cancel gives true, Yes gives true only if ProjectSave fails, and No
            // or no pending changes give false so the caller proceeds without saving.
            bool cancled = false;
            this.SetCursorWaiting();

            if (Save.SaveNeeded())
            {
                DialogResult result = AlsavexMessageBox.Show(Resources.SollenIhreAenderungenGespeichertWerden,
                    Resources.rs_Bestaetigung, MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Cancel) { cancled = true; }
                // ProjectSave returns false when the user dismisses the Save As dialog, so that
                // also counts as cancelling the caller's action.
                if (result == DialogResult.Yes) { cancled = !this.ProjectSave(); }
            }

            this.SetCursorDefault();
            return cancled;
        }

        /// <summary>
        /// speichert das Projekt
        /// und fragt nach wo es gespeichert werden soll, wenn noch kein Speicherort vorhanden ist
        /// </summary>
        /// <returns>true wenn gespeichert wurde, sonst false</returns>
        public bool ProjectSave()
        {
            // Routes to the explicit interface implementation with no callbacks, so no pre-save
            // veto and no completion action apply.
            return ((IMainPresenter) this).ProjectSave(null, null);
        }
        /// <summary>
        /// fragt nach dem Pfad unter dem das Projekt gespeichert werden soll
        /// </summary>
        /// <returns>der dateiname des gespeicherten Projekts</returns>
        public string ProjectSaveAs()
        {
            return ((IMainPresenter) this).ProjectSaveAs(null, null);
        }

        /// <summary>
        /// speichert das Projekt
        /// und fragt nach wo es gespeichert werden soll, wenn noch kein Speicherort vorhanden ist
        /// </summary>
        /// <param name="beforeSaveCallback">Wenn der Callback false zurück gibt, wird das Speichern abgebrochen</param>
        /// <param name="saveCompleteCallback"></param>
        bool IMainPresenter.ProjectSave(Func<bool> beforeSaveCallback, Action saveCompleteCallback)
        {
            //existiert der Ordner existiert und hat der Ordner schreib Rechte?
            //der Ordner ist nicht der Example Ordner
            string fileName = ProjectController.FileName;
            // A Save As dialog is required when there is no current file name, the file or its
            // folder no longer exists, or the folder equals the example projects directory
            // (culture-sensitive comparison); e.g. a project opened from the example folder is
            // never overwritten in place.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName) || !Directory.Exists(Path.GetDirectoryName(fileName)) ||
                ((IPathProperties)ProgramManagement.Paths).ExampleProjectsDir.Equals(Path.GetDirectoryName(fileName), StringComparison.CurrentCulture))
            {
                // ProjectSaveAs returns an empty string on cancel or failure, which maps to false
                // here.
                return ((IMainPresenter)this).ProjectSaveAs(beforeSaveCallback, saveCompleteCallback) != string.Empty;
            }
            else
            {
                return ProjectSaveImp(fileName, beforeSaveCallback, saveCompleteCallback);
            }
        }

        /// <summary>
        /// fragt nach dem Pfad unter dem das Projekt gespeichert werden soll
        /// </summary>
        /// <param name="beforeSaveCallback">Wenn der Callback false zurück gibt, wird das Speichern abgebrochen</param>
        /// <param name="saveCompleteCallback"></param>
        /// <returns>der dateiname des gespeicherten Projekts</returns>
        string IMainPresenter.ProjectSaveAs(Func<bool> beforeSaveCallback, Action saveCompleteCallback)
        {
            string fileName = string.Empty;
            fileName = SerializationManager.ShowSaveFileDialog(SerializationManager.ProjFilter);
            // A dialog that returns a name still yields an empty result when ProjectSaveImp fails,
            // so callers only get a name back for a file that was actually written.
            if (!fileName.IsEmpty() && !ProjectSaveImp(fileName, beforeSaveCallback, saveCompleteCallback))
            {
                fileName = string.Empty;
            }

            return fileName;
        }
        private bool ProjectSaveImp(string fileName, Func<bool> beforeSaveCallback = null, Action saveCompleteCallback = null)
        {
            // Repeats until a writable file is chosen: each round shows the read-only message and
            // a new dialog, and dismissing the dialog aborts the save with false.
            while (FileFunctions.IsFileLockedForWriting(fileName))
            {
                AlsavexMessageBox.Show(Resources.DieDateiIstSchreibgeschuetztBitteWaehlenSieEinenAnderenSpeicherort);
                fileName = SerializationManager.ShowSaveFileDialog(SerializationManager.ProjFilter);
                if (fileName.IsEmpty()) { return false; }
            }

            //check if autosave is disabled due to running macro
            bool macroRunning = false;
            try
            {
                // Walks the current call stack: if any frame belongs to a type whose full name
                // contains "QuareTix.Common.Macro", the save is treated as macro-driven. Any
                // failure while inspecting frames leaves macroRunning false, so the save falls
                // back to the progress-dialog path.
                var callStack = new StackTrace().GetFrames().Where(f => f.GetMethod().DeclaringType.FullName.Contains("QuareTix.Common.Macro")).FirstOrDefault();
                macroRunning = callStack != null;
            }
            catch (Exception)
            {
            }

            // BeforeProjectSave is raised before the callback check; the finally block raises
            // AfterProjectSave on every exit from the try, including the callback veto and a
            // failed save.
            this.UIBeforeProjectSave();
            try
            {
                // A null callback yields null, which is not false, so the save proceeds; only an
                // explicit false from the callback cancels.
                if (beforeSaveCallback?.Invoke() == false)
                {
                    AlsavexLoggingConfiguration.GetLogger<MainPresenter>().Error("BeforeSaveCallback was false => save canceled");
                    AlsavexMessageBox.Show(string.Format(Resources.RS_KonnteDateiNichtSpeichern, fileName), Resources.RS_Fehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false; //in the callback the user has cancled the save or we have detected that the export has failed
                }

                Save.SaveResult result;

                // Holding the autosave lock keeps an autosave from writing the project while this
                // save runs. The lock is taken on the thread that saves: the calling thread for a
                // macro-driven save, else the background worker's thread (the save takes the same
                // lock there, so the calling thread must not hold it while it waits for the worker).
                if (macroRunning)
                {
                    lock (SerializationManager.AutosaveLockObject)
                    {
                        //do not show progress bar to prevent workflow breaking if parent window is closed, ugly but working for now
                        result = Save.SaveProjectAndZip(fileName);
                    }
                }
                else
                {
                    // The background worker shows a progress dialog fed by Save.ProgressReporter
                    // and returns the lambda's SaveResult to this thread.
                    result = UIBackgroundWorker.DoWork<Save.SaveResult>(new UIBackgroundWorkerSettings(
                        Resources.RS_ProjektSpeichern, progressReporter: Save.ProgressReporter),
                        () => { lock (SerializationManager.AutosaveLockObject) { return Save.SaveProjectAndZip(fileName); } });
                }
                // On failure the message from the save result is shown and saveCompleteCallback is
                // skipped, so the callback runs only after a successful save.
                if (result.Failed)
                {
                    AlsavexMessageBox.Show(result.Msg, Resources.RS_Fehler,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                saveCompleteCallback?.Invoke();
            }
            finally
            {
                this.UIAfterProjectSave();
            }

            return true;
        }

        public void SaveXmlForDevelopers()
        {
            const string defaultExtension = @"Infogr.xml";
            // The constant is passed as the dialog filter argument; an empty returned name aborts
            // without writing.
            string fileName = SerializationManager.ShowSaveFileDialog(defaultExtension);
            if (fileName == string.Empty) { return; }
            new QuareTix.PV.Main.Simulation.SimulationFrameworkController(this).SaveXmlPlant(fileName, false);
        }

        public void TestForUpdate()
        {
            _viewLoader.UpdateProgram(false, null);
        }

        private void Load_BeforeProjectLoad(object sender, EventArgs e)
        {
            // Re-raises the serialization layer's event with this presenter as sender, on the UI
            // thread, whatever thread the loader raised it on.
            ThreadHelper.InvokeEventHandlerOnUIMainThread(BeforeProjectLoad, this, e);
        }

        private void Load_AfterProjectLoad(object sender, AfterProjectLoadEventArgs e)
        {
            ThreadHelper.InvokeEventHandlerOnUIMainThread(AfterProjectLoad, this, e);
            // After a successful load, Save.SaveProjectNoZip is called once the AfterProjectLoad
            // handlers have been invoked; a failed load skips it.
            if (e.LoadProjectSucceeded)
                Save.SaveProjectNoZip();

        }

        private void UIBeforeProjectSave()
        {
            ThreadHelper.InvokeEventHandlerOnUIMainThread(BeforeProjectSave, this, null);
        }

        private void UIAfterProjectSave()
        {
            ThreadHelper.InvokeEventHandlerOnUIMainThread(AfterProjectSave, this, null);
        }

        #region Page navigation

        public void InitializeMainPages(IStatusPanel statusPanel, IUcBtnPanel btnPanel)
        {
            this._workflowController.InitializeMainPages(statusPanel, btnPanel);
        }

        internal void GoToProjectPage()
        {
            this._workflowController.GoToPage(PageNames.UcProject);
        }

        internal void GoToResultsPage()
        {
            this._workflowController.GoToPage(PageNames.UcResults);
        }

        internal void GoToPresentationPage()
        {
            this._workflowController.GoToPage(PageNames.UcPresentation);
        }

        internal void ReloadCurrentPage()
        {
            this._workflowController.ReloadCurrentPage();
        }

        public Page CreateMainPage(string pageName, string pageCaption)
        {
            // Resolves the page type by name: PageNames.PageNameSpace concatenated with pageName
            // must name a type with a public constructor taking one string, which receives the
            // caption; a name that resolves to no type makes GetType return null and the chained
            // call throw.
            var page = (Page)Type.
                GetType(PageNames.PageNameSpace + pageName).
                GetConstructor(new Type[] { typeof(string) }).
                Invoke(new object[] { pageCaption });

            // Only the energy system page is given the workflow controller; the as-cast skips
            // registration if that page is not a ucSystem.
            if (pageName == PageNames.UcEnergySystem)
            {
                (page as ucSystem)?.RegisterWorkflowController(_workflowController);
            }

            return page;
        }

        public bool IsPvsolStartupComplete { get; set; }

        public void LoadProject(string filePath)
        {
            Load.LoadResult result;
            try
            {
                // The worker runs the unzip and load with a progress dialog; any exception
                // escaping it is turned into an UnexpectedError result below, so the failure
                // handling is shared.
                result = UIBackgroundWorker.DoWork<Load.LoadResult>(new UIBackgroundWorkerSettings(
                        Resources.RS_LadeProjekt, progressReporter: Load.ProgressReporter),
                    () => Load.UnzipAndLoadProject(filePath));
            }
            catch (Exception e)
            {
                _logger.Error("Failed to load project.", e);
                var failMsg = string.Format(Resources.RS_DieDatei_KonnteNichtGeladenWerden, filePath);
                result = new Load.LoadResult(Load.LoadError.UnexpectedError, failMsg, e);
            }

            if (result.Failed) // it is up to the presenter what to do with a failed project load
            {
                if (result.Error == Load.LoadError.UnexpectedError)
                {
                    // Unexpected errors go through the program's error reporting with the
                    // exception attached; the other errors only show their message.
                    ProgramManagement.ShowErrorWithMantisReporting(result.Msg, result.Exception);
                }
                else
                {
                    AlsavexMessageBox.Show(result.Msg, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Except when the user cancelled the load, the presenter falls back to
                // Load.NewProject with a wait cursor.
                if (result.Error != Load.LoadError.LoadCanceledByUser)
                {
                    this.SetCursorWaiting();
                    Load.NewProject();
                    this.SetCursorDefault();
                }
            }
        }

        #endregion

        #region WaitCursor

        /// <summary>
        /// Wrapper for SetCursorWaiting of generic IMainPresenter
        /// </summary>
        public void SetCursorWaiting()
        {
            _cursorHelper.SetCursorWaiting();
        }
        /// <summary>
        /// Wrapper for SetCursorDefault of generic IMainPresenter
        /// </summary>
        public void SetCursorDefault()
        {
            _cursorHelper.SetCursorDefault();
        }

        #endregion

        #region Helper methods regarding program start, init and events

        /// <summary>
        /// Calls Save.SaveProjectNoZip once the main form reports that initialization is complete.
        /// </summary>
        public void FormMain_InitComplete()
        {
            Save.SaveProjectNoZip();
        }

        internal void Translate()
        {
            _workflowController.Translate();
        }

        #endregion

        internal void GoToNextPage()
        {
            this._workflowController.GoToNextPage();
        }

        internal void GoToPreviousPage()
        {
            this._workflowController.GoToPreviousPage();
        }

        internal void ForceDataBindingWriteForCurrentPage()
        {
            this._workflowController.ForceDataBindingWriteForCurrentPage();
        }

        internal void UpdatePagesReachability()
        {
            this._workflowController.UpdatePagesReachability();
        }

        internal void GoToPage(string ucproject)
        {
            this._workflowController.GoToPage(PageNames.UcProject);
        }

        public void ShowLogFiles()
        {
            try
            {
                // Fallback chain: open the log file directly, then a fresh copy of it, then the
                // log folder; only a failure at the last step is merely logged.
                Process.Start(((IPathProperties)ProgramManagement.Paths).LogFilePath);
            }
            catch (Exception)
            {
                ShowLogFileCopy();
            }
        }

        private void ShowLogFileCopy()
        {
            try
            {
                // Derives the copy's name by replacing ".log", e.g. "app.log" becomes
                // "app_copy.log"; an existing copy is deleted first because File.Copy will not
                // overwrite.
                string copyFileName = ((IPathProperties)ProgramManagement.Paths).LogFilePath.Replace(".log", "_copy.log");
                if (File.Exists(copyFileName))
                {
                    File.Delete(copyFileName);
                }
                File.Copy(((IPathProperties)ProgramManagement.Paths).LogFilePath, copyFileName);
                Process.Start(copyFileName);
            }
            catch (Exception e)
            {
                _logger.Error("Failed to open copy of log file.", e);
                ShowLogFolder();
            }
        }

        public void ShowLogFolder()
        {
            try
            {
                Process.Start(((IPathProperties)ProgramManagement.Paths).LogDirPath);
            }
            catch (Exception e)
            {
                _logger.Error("Failed to open log folder.", e);
            }
        }

        public void CreateNewDbUserIdIfNotExist()
        {
            // Once write access to the user list has failed, this method never tries again during
            // the session.
            if (Status.DbAccessForcedOfflineDueToMissingWriteAccess) { return; }

            IDbUsers users = ProgramManagement.Ini.Db.Users;
            // A new id is requested only when the online database is available and in use and no
            // ids exist yet, so an existing list is never extended here.
            if (Status.IsOnlineDatabaseAvailable && Status.IsAccessingOnlineDatabase && users.Ids.Count == 0)
            {
                string newId;
                try
                {
                    newId = Controller.GetNewDbUserId();
                }
                catch (DatabaseMissingFeatureException)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(newId))
                {
                    // The new id is paired with the Windows user name of the current account.
                    users.Add(new DbUserIdEntry(newId, Environment.UserName));
                    _logger.Error("Created new database user id.");
                    // A failed save of the user list forces database access offline, which also
                    // makes later calls return at the first check.
                    if (!users.Save(true))
                    {
                        Status.DbAccessForcedOfflineDueToMissingWriteAccess = true;
                    }
                }
            }
        }
    }


}

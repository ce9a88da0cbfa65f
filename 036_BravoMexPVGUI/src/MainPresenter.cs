/*
 * Coordinates the main window with project loading and saving, page navigation and database
 * user-id requests. The constructor registers messenger handlers for reading, writing and checking
 * user ids, and subscribes to the static Load events, which are re-raised on the UI thread to this
 * presenter's own BeforeProjectLoad and AfterProjectLoad subscribers. New, open and close flows
 * first call SaveIfNeeded, which returns true when the caller must abort. Saving goes through
 * SaveProjectTo, which brackets the zip save with BeforeProjectSave and AfterProjectSave. Loading
 * runs in a background worker and falls back to a new project when it fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.GUI.Helper;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Main.WorkflowManager;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.DialogMessages;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.GUI.DB;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using SaveResult = QuareTix.PV.Main.Serialization.Save.SaveResult;
using LoadResult = QuareTix.PV.Main.Serialization.Load.LoadResult;

namespace BravoMex.PV.GUI;

/// <summary>
/// Presenter behind IMainView; most navigation calls are forwarded to the WorkflowController
/// created in the constructor, which receives this presenter as its owner.
/// </summary>
public class MainPresenter : IMainPresenter
{
    /// <summary>
    /// May be null; ShowPage guards it with a null-conditional call.
    /// </summary>
    private readonly IMainView _mainView;
    public readonly CursorHelper cursorHelper;
    private readonly WorkflowController _WorkflowController;
    private readonly StatusReporter _StatusReporter;
    /// <summary>
    /// Process-wide 0/1 flag shared by all instances; it is only read and written through
    /// Interlocked, so any thread can test or set it without a lock.
    /// </summary>
    private static long CrashFlag;
    private PVDBViewLoader _PVDBViewLoader;
    public ViewLoader viewLoader;
    private IMessenger _messenger;
    private IAlsavexLogger _logger;
    /// <summary>
    /// Backing delegates for the four public events; they are changed only by the compare-exchange
    /// accessors below and raised through ThreadHelper on the UI main thread.
    /// </summary>
    private EventHandler _beforeProjectLoad;
    private EventHandler _afterProjectLoad;
    private EventHandler _beforeProjectSave;
    private EventHandler _afterProjectSave;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MainPresenter(IMainView v)
    {
        RuntimeSupport.StartupHook.Run();
        // The logger and messenger must be set before RegisterMessages runs, because it registers
        // on _messenger and the handlers log through _logger.
        _logger = AlsavexLoggingConfiguration.GetLogger<MainPresenter>();
        cursorHelper = new CursorHelper();
        _messenger = BravoMex.Infrastructure.Messenger.MessengerService.ApplicationMessenger;
        _WorkflowController = new WorkflowController(this);
        _StatusReporter = new StatusReporter();
        _PVDBViewLoader = new BravoMex.PV.GUI.DB.PVDBViewLoader();
        viewLoader = new ViewLoader();
        RegisterMessages();
        _mainView = v;
        // Load exposes static events; these handlers forward them to this instance's subscribers.
        Load.BeforeProjectLoad += OnLoadBeforeProjectLoad;
        Load.AfterProjectLoad += OnLoadAfterProjectLoad;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RegisterMessages()
    {
        if (System.Windows.Application.Current == null)
        {
            System.Windows.Application application = new System.Windows.Application();
            application.ShutdownMode = ShutdownMode.OnExplicitShutdown;
        }
        _messenger.Register<DbUserIdReadFromFileMessage<List<DbUserIdEntry>>>(this, OnDbUserIdReadFromFile, false);
        _messenger.Register<DbUserIdWriteToFileMessage<List<DbUserIdEntry>>>(this, OnDbUserIdWriteToFile, false);
        _messenger.Register<DbUserIdCheckIfExistMessage>(this, OnDbUserIdCheckIfExist, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnDbUserIdCheckIfExist(DbUserIdCheckIfExistMessage c)
    {
        bool flag;
        try
        {
            flag = BravoMex.PV.Main.Controller.Database.Controller.CheckIfUserExists(c.DbUserId);
        }
        catch (DatabaseMissingFeatureException)
        {
            return;
        }
        c.Complete(flag);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnDbUserIdReadFromFile(DbUserIdReadFromFileMessage<List<DbUserIdEntry>> c)
    {
        List<DbUserIdEntry> list = new List<DbUserIdEntry>();
        OpenFileDialog openFileDialog = FileDialogFactory.GetOpenFileDialog(FileDialogFilter.JsonFile);
        if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            string text = File.ReadAllText(openFileDialog.FileName);
            try
            {
                List<DbUserIdEntry> list2 = JsonConvert.DeserializeObject<List<DbUserIdEntry>>(text);
                if (list2 != null)
                {
                    list.AddRange(list2);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(RuntimeSupport.MainHiddenStrings.Get(56636), exception);
                AlsavexMessageBox.Show(string.Format(Resources.RS_DieDatei_KonnteNichtGeladenWerden, openFileDialog.FileName), BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler);
                return;
            }
        }
        c.Completed(list);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnDbUserIdWriteToFile(DbUserIdWriteToFileMessage<List<DbUserIdEntry>> c)
    {
        if (c.Data.Count == 0)
        {
            return;
        }
        SaveFileDialog saveFileDialog = FileDialogFactory.GetSaveFileDialog(FileDialogFilter.JsonFile);
        if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            string text = JsonConvert.SerializeObject(c.Data);
            try
            {
                File.WriteAllText(saveFileDialog.FileName, text);
            }
            catch (Exception exception)
            {
                _logger.Error(RuntimeSupport.MainHiddenStrings.Get(56688), exception);
                AlsavexMessageBox.Show(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, saveFileDialog.FileName), BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler);
            }
        }
    }

    public static bool IsCrashed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Interlocked.Read gives an atomic 64-bit read even on 32-bit processes.
            return Interlocked.Read(ref CrashFlag) != 0L;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool SetCrashed()
    {
        return Interlocked.Exchange(ref CrashFlag, 1L) != 0L;
    }

    /// <summary>
    /// Lock-free subscription: each pass builds a new combined delegate from a snapshot and
    /// installs it only if the field still holds that snapshot, otherwise it retries with the value
    /// found.
    /// </summary>
    public event EventHandler BeforeProjectLoad
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
            EventHandler eventHandler = _beforeProjectLoad;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                // CompareExchange returns the value it found; if that equals the snapshot, the
                // swap took effect and the loop ends.
                eventHandler = Interlocked.CompareExchange(ref _beforeProjectLoad, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
            EventHandler eventHandler = _beforeProjectLoad;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref _beforeProjectLoad, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Raised when the static Load.AfterProjectLoad fires, before the follow-up
    /// Save.SaveProjectNoZip call.
    /// </summary>
    public event EventHandler AfterProjectLoad
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
            EventHandler eventHandler = _afterProjectLoad;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref _afterProjectLoad, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
            EventHandler eventHandler = _afterProjectLoad;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref _afterProjectLoad, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Raised by SaveProjectTo only after the lock check and error check have passed.
    /// </summary>
    public event EventHandler BeforeProjectSave
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
            EventHandler eventHandler = _beforeProjectSave;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref _beforeProjectSave, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
            EventHandler eventHandler = _beforeProjectSave;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref _beforeProjectSave, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Raised from a finally block, so subscribers get it after every BeforeProjectSave, even when
    /// the save fails, is vetoed or throws.
    /// </summary>
    public event EventHandler AfterProjectSave
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
            EventHandler eventHandler = _afterProjectSave;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref _afterProjectSave, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
            EventHandler eventHandler = _afterProjectSave;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref _afterProjectSave, value2, eventHandler2);
            }
            while ((object)eventHandler != eventHandler2);
        }
    }

    public IWorkflowController WorkflowController
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _WorkflowController;
        }
    }

    public IStatusReporter StatusReporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return _StatusReporter;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowPage(Page mainPage)
    {
        _mainView?.GoToPage(mainPage);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void NeuesProjekt()
    {
        if (SaveIfNeeded())
        {
            return;
        }
        Load.NewProject();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenProject()
    {
        if (SaveIfNeeded())
        {
            return;
        }
        string text = SerializationManager.ShowOpenFileDialog(SerializationManager.ProjFilter);
        if (!string.IsNullOrEmpty(text))
        {
            LoadProject(text);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenProject(string fileName)
    {
        if (SaveIfNeeded())
        {
            return;
        }
        LoadProject(fileName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Register()
    {
        FormInfo formInfo = new FormInfo();
        formInfo.SetPresenter(new InfoPresenter(2, formInfo));
        formInfo.ShowDialog();
        formInfo.Dispose();
        new StatisticsTracker().TrackView(RuntimeSupport.MainHiddenStrings.Get(56744));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool SaveIfNeeded()
    {
        bool flag = false;
        SetCursorWaiting();
        if (Save.SaveNeeded())
        {
            DialogResult dialogResult = AlsavexMessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.SollenIhreAenderungenGespeichertWerden, BravoMex.Infrastructure.Resources.Properties.Resources.rs_Bestaetigung, MessageBoxButtons.YesNoCancel);
            if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                flag = true;
            }
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                flag = !ProjectSave();
            }
        }
        SetCursorDefault();
        return flag;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ProjectSave()
    {
        return ((IMainPresenter)this).ProjectSave(null, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ProjectSaveAs()
    {
        return ((IMainPresenter)this).ProjectSaveAs(null, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool IMainPresenter.ProjectSave(Func<bool> beforeSaveCallback, Action saveCompleteCallback)
    {
        string fileName = ProjectController.FileName;
        if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName) || !Directory.Exists(Path.GetDirectoryName(fileName)) || BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ExampleProjectsDir.Equals(Path.GetDirectoryName(fileName), StringComparison.CurrentCulture))
        {
            return ((IMainPresenter)this).ProjectSaveAs(beforeSaveCallback, saveCompleteCallback) != string.Empty;
        }
        return SaveProjectTo(fileName, beforeSaveCallback, saveCompleteCallback);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    string IMainPresenter.ProjectSaveAs(Func<bool> beforeSaveCallback, Action saveCompleteCallback)
    {
        string path = string.Empty;
        path = SerializationManager.ShowSaveFileDialog(SerializationManager.ProjFilter);
        if (!path.IsEmpty() && !SaveProjectTo(path, beforeSaveCallback, saveCompleteCallback))
        {
            path = string.Empty;
        }
        return path;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool SaveProjectTo(string path, Func<bool> beforeSaveCallback = null, Action saveCompleteCallback = null)
    {
        while (FileFunctions.IsFileLocked(path))
        {
            AlsavexMessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.DieDateiIstSchreibgeschuetztBitteWaehlenSieEinenAnderenSpeicherort);
            path = SerializationManager.ShowSaveFileDialog(SerializationManager.ProjFilter);
            if (path.IsEmpty())
            {
                return false;
            }
        }
        // Fails before any save event is raised, so neither BeforeProjectSave nor AfterProjectSave
        // fires on this path.
        if (ErrorController.Instance.HasErrorsWithBlink())
        {
            return false;
        }
        // Raised outside the try so that the finally block pairs it with exactly one
        // AfterProjectSave.
        RaiseBeforeProjectSave();
        try
        {
            // A beforeSaveCallback that returns false vetoes the save: it is logged, an error
            // naming the path is shown, and nothing is written.
            if (beforeSaveCallback != null && !beforeSaveCallback())
            {
                AlsavexLoggingConfiguration.GetLogger<MainPresenter>().Error(RuntimeSupport.MainHiddenStrings.Get(56788));
                AlsavexMessageBox.Show(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, path), BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            SaveResult saveResult = Save.SaveProjectAndZip(path);
            if (saveResult.Failed)
            {
                AlsavexMessageBox.Show(saveResult.Msg, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Runs only after a successful save, never on veto or failure.
            saveCompleteCallback?.Invoke();
        }
        finally
        {
            RaiseAfterProjectSave();
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SaveXmlForDevelopers()
    {
        string text = SerializationManager.ShowSaveFileDialog(RuntimeSupport.MainHiddenStrings.Get(56910));
        if (!(text == string.Empty))
        {
            new SimulationFrameworkController(this).SaveXmlPlant(text, false);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void TestForUpdate()
    {
        _PVDBViewLoader.UpdateProgram(false, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnLoadBeforeProjectLoad(object c, EventArgs e)
    {
        ThreadHelper.InvokeEventHandlerOnUIMainThread(_beforeProjectLoad, this, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnLoadAfterProjectLoad(object c, EventArgs e)
    {
        // Subscribers run first and then Save.SaveProjectNoZip, the same call
        // FormMain_InitComplete makes.
        ThreadHelper.InvokeEventHandlerOnUIMainThread(_afterProjectLoad, this, e);
        Save.SaveProjectNoZip();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RaiseBeforeProjectSave()
    {
        // Raised with null event args, not EventArgs.Empty, so handlers must not dereference e.
        ThreadHelper.InvokeEventHandlerOnUIMainThread(_beforeProjectSave, this, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RaiseAfterProjectSave()
    {
        ThreadHelper.InvokeEventHandlerOnUIMainThread(_afterProjectSave, this, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void InitializeMainPages(IStatusPanel statusPanel, IUcBtnPanel btnPanel)
    {
        _WorkflowController.InitializeMainPages(statusPanel, btnPanel);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void GoToProjectPage()
    {
        _WorkflowController.GoToPage(RuntimeSupport.MainHiddenStrings.Get(24576));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void GoToResultsPage()
    {
        _WorkflowController.GoToPage(RuntimeSupport.MainHiddenStrings.Get(24854));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void GoToPresentationPage()
    {
        _WorkflowController.GoToPage(RuntimeSupport.MainHiddenStrings.Get(24876));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ReloadCurrentPage()
    {
        _WorkflowController.ReloadCurrentPage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Page CreateMainPage(string pageName, string pageCaption)
    {
        Page page = (Page)Type.GetType(RuntimeSupport.MainHiddenStrings.Get(56964) + pageName).GetConstructor(new Type[1] { typeof(string) }).Invoke(new object[1] { pageCaption });
        if (pageName == RuntimeSupport.MainHiddenStrings.Get(57016))
        {
            (page as ucSystem)?.RegisterWorkflowController(_WorkflowController);
        }
        return page;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LoadProject(string filePath)
    {
        string projectPath = filePath;
        // Captured by the worker lambda and written there, then read after DoWork returns; it
        // stays null when loading fails or Load.WithMessageBox is false.
        BravoMex.PV.Main.MVVM.Models.UpdateDbEntriesInfProjectModel updateModel = null;
        LoadResult loadResult;
        try
        {
            UIBackgroundWorker<LoadResult> worker = new UIBackgroundWorker<LoadResult>(Resources.RS_LadeProjekt)
            {
                ProgressReporter = Load.ProgressReporter
            };
            loadResult = worker.DoWork(() =>
            {
                LoadResult result = Load.UnzipAndLoadProject(projectPath);
                // Relies on LoadResult's conversion to bool; the newer-entries check runs only for
                // a successful load.
                if (result && Load.WithMessageBox)
                {
                    updateModel = CreateUpdateDbEntriesModel();
                }
                return result;
            }, null, 0);
        }
        catch (Exception)
        {
            string msg = string.Format(Resources.RS_DieDatei_KonnteNichtGeladenWerden, projectPath);
            loadResult = new LoadResult(Load.LoadError.Corrupted_ProjectFile, msg);
        }
        if (loadResult.Failed)
        {
            AlsavexMessageBox.Show(loadResult.Msg, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // A cancelled load keeps the current state; every other failure replaces it with a new
            // project.
            if (loadResult.Error != Load.LoadError.Cancel)
            {
                SetCursorWaiting();
                Load.NewProject();
                SetCursorDefault();
            }
        }
        else
        {
            // This selection store is cleared on each successful load, so it starts empty for the
            // newly loaded project.
            BravoMex.PV.Main.ProjectManagement.Services.GetDbEntriesService.TariffsSelectedInCurrentProject.Clear();
            if (updateModel != null)
            {
                BravoMex.Infrastructure.Messenger.MessengerService.ApplicationMessenger.Send(new DialogOpenUpdateDbEntriesInProjectMessage<BravoMex.PV.Main.MVVM.Models.UpdateDbEntriesInfProjectModel>(updateModel, true, IntPtr.Zero));
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private BravoMex.PV.Main.MVVM.Models.UpdateDbEntriesInfProjectModel CreateUpdateDbEntriesModel()
    {
        IDbUsers users = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users;
        CheckForNewerDbEntriesService checkForNewerDbEntriesService = new CheckForNewerDbEntriesService(users);
        bool hasOffGrid = ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid;
        // True only when the balancing model's Einspeisekonzept is Einspeisemenge; any other value
        // gives false.
        bool isEinspeisemengeBilanzoesung = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.Einspeisemenge;
        List<(DbEntryMinimal First, DbEntryMinimal Second)> olderDatabaseEntries = checkForNewerDbEntriesService.GetOlderDatabaseEntries(Load.DatabaseEntries, hasOffGrid, isEinspeisemengeBilanzoesung);
        if (!Enumerable.Any(olderDatabaseEntries))
        {
            return null;
        }
        List<DbEntryMinimal> existingDbEntries = Enumerable.ToList(Enumerable.Select(olderDatabaseEntries, entry => entry.First));
        List<DbEntryMinimal> updatedDbEntries = Enumerable.ToList(Enumerable.Select(olderDatabaseEntries, entry => entry.Second));
        bool has3D = ProjectController.ProjectModel.SystemTypeInfo.Has3D;
        return new BravoMex.PV.Main.MVVM.Models.UpdateDbEntriesInfProjectModel(users, updatedDbEntries, existingDbEntries, has3D);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetCursorWaiting()
    {
        cursorHelper.SetCursorWaiting();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetCursorDefault()
    {
        cursorHelper.SetCursorDefault();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FormMain_InitComplete()
    {
        Save.SaveProjectNoZip();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void Translate()
    {
        _WorkflowController.Translate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void GoToNextPage()
    {
        _WorkflowController.GoToNextPage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void GoToPreviousPage()
    {
        _WorkflowController.GoToPreviousPage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void ForceDataBindingWriteForCurrentPage()
    {
        _WorkflowController.ForceDataBindingWriteForCurrentPage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void UpdatePagesReachability()
    {
        _WorkflowController.UpdatePagesReachability();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void GoToPage(string ucproject)
    {
        _WorkflowController.GoToPage(RuntimeSupport.MainHiddenStrings.Get(24576));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowLogFiles()
    {
        try
        {
            Process.Start(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.LogFilePath);
        }
        catch (Exception)
        {
            ShowLogFileCopy();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowLogFileCopy()
    {
        try
        {
            // The copy's path is the log path with one substring replaced.
            string text = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.LogFilePath.Replace(RuntimeSupport.MainHiddenStrings.Get(57036), RuntimeSupport.MainHiddenStrings.Get(57048));
            if (File.Exists(text))
            {
                // File.Copy without the overwrite flag throws if the destination exists, so an old
                // copy is deleted first.
                File.Delete(text);
            }
            File.Copy(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.LogFilePath, text);
            Process.Start(text);
        }
        catch (Exception exception)
        {
            _logger.Error(RuntimeSupport.MainHiddenStrings.Get(57060), exception);
            ShowLogFolder();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowLogFolder()
    {
        try
        {
            Process.Start(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.LogPath);
        }
        catch (Exception exception)
        {
            _logger.Error(RuntimeSupport.MainHiddenStrings.Get(57106), exception);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CreateNewDbUserIdIfNotExist()
    {
        if (Status.DbAccessForcedOfflineDueToMissingWriteAccess)
        {
            return;
        }
        IDbUsers users = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users;
        if (Status.IsOnlineDatabaseAvailable && Status.IsAccessingOnlineDatabase && users.Ids.Count == 0)
        {
            string dbUserId;
            try
            {
                dbUserId = BravoMex.PV.Main.Controller.Database.Controller.GetNewDbUserId();
            }
            catch (DatabaseMissingFeatureException)
            {
                return;
            }
            if (!string.IsNullOrEmpty(dbUserId))
            {
                // The new id is stored together with the current Windows user name.
                users.Add(new DbUserIdEntry(dbUserId, Environment.UserName));
                _logger.Error(RuntimeSupport.MainHiddenStrings.Get(57162) + dbUserId);
                if (!users.Save())
                {
                    Status.DbAccessForcedOfflineDueToMissingWriteAccess = true;
                }
            }
        }
    }
}

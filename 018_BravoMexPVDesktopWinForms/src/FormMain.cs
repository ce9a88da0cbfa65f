/*
 * Main application window: it builds the menus and panel layout, creates the MainPresenter and
 * hands it to the rest of the program through the static Presenter field. The constructor applies
 * stored window and panel sizes and subscribes to system, license and messenger events. Init then
 * adds the navigation, status and error-bar controls, hooks autosave and project load/save events,
 * fills the project submenus and passes control to the presenter. The Shown handler runs the
 * startup checks, and the presenter shows pages through GoToPage, which keeps one page visible in
 * Da_Eingabe and records it in contActiveControl for help, option and reload decisions. Closing
 * asks the presenter to save, writes panel sizes back to the GUI settings and detaches the global
 * handlers.
 */
using Controller = BravoMex.PV.Main.Controller;
using AlsavexCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.WorkflowManager;
using GeoAPI.Geometries;
using Microsoft.Win32;
using BravoMex.Infrastructure.Common.GUI;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Desktop.WinForms.ViewLoader;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.Mantis;
using BravoMex.PV.Main.MVVM.Interfaces;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.Models.PVSolMap;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.Wow6432;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Desktop.WinForms;

public class FormMain : Form, QuareTix.PV.Main.IMainView
{
    /// <summary>
    /// Chooses which File submenu RefreshListOfProjects rebuilds and which source list it reads the
    /// paths from.
    /// </summary>
    private enum ProjectListType
    {
        RecentlyLoaded,
        Examples,
        Autosave
    }

    /// <summary>
    /// Owns bindingSource1, which InitializeComponent creates with this container; Dispose releases
    /// it.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Page last passed to GoToPage. ShowProjectOptionForm, ReloadCurrentPageIfItIsResultPage and
    /// FormMain_HelpRequested read its Name or Tag directly, so a page must have been shown before
    /// those run.
    /// </summary>
    private Control contActiveControl;

    private readonly IAlsavexLogger logger;

    /// <summary>
    /// True only while the constructor runs, so FormMain_SizeChanged does not report 3D window
    /// states for resizes caused by applying the stored window settings.
    /// </summary>
    private bool ctorActive;

    /// <summary>
    /// Window handle read in the constructor; it is the handle passed to ScalingDetection for the
    /// startup DPI query.
    /// </summary>
    private static IntPtr handle3D;

    /// <summary>
    /// Set to true by DisplaySettingsChanged; nothing in this class sets it back to false.
    /// </summary>
    private static bool hasScalingChanged;

    /// <summary>
    /// DPI scale read at startup when the high-DPI setting exists, otherwise 1.
    /// </summary>
    private static float initScalingFactor;

    /// <summary>
    /// Static, so each FormMain constructor replaces it; the last form created owns the presenter
    /// every static caller sees.
    /// </summary>
    public static MainPresenter Presenter;

    /// <summary>
    /// Prevents a second license warning box while one is already open in the same call chain.
    /// </summary>
    private bool isLicenseWarningShown;

    /// <summary>
    /// SpinLock is a struct and is used in place as a field; copying it into a local would create
    /// an independent lock. With the default value a recursive Enter from the owning thread throws
    /// LockRecursionException.
    /// </summary>
    private SpinLock isDatabaseUsersOnlineDialogShownSpinLock;

    /// <summary>
    /// Last map provider reported through the messenger; Handle_OpenMap uses it as the initial
    /// provider.
    /// </summary>
    private MapProviderType ownMapProvider;

    private BindingSource bindingSource1;

    private ToolStripMenuItem moreInternetServicesMenuItem;

    private ToolStripMenuItem quitMenuItem;

    private ToolStripMenuItem onlineShopMenuItem;

    private ToolStripMenuItem orderFormMenuItem;

    private ToolStripMenuItem databasesMenuItem;

    private ToolStripMenuItem fileMenuItem;

    private ToolStripMenuItem userDataMenuItem;

    private ToolStripMenuItem helpMenuItem;

    private ToolStripMenuItem infoMenuItem;

    private ToolStripMenuItem manualMenuItem;

    private TableLayoutPanel tableLayoutPanel1;

    private MenuStrip menu;

    private ToolStripMenuItem newProjectMenuItem;

    private ToolStripMenuItem openProjectMenuItem;

    private ToolStripMenuItem optionsMenuItem;

    /// <summary>
    /// Container for the input area, the message panel, the status panel and the two splitters.
    /// </summary>
    private Panel m_pnContainter2D;

    /// <summary>
    /// Hosts the pages; GoToPage adds them here and Handle_BeforeProjectLoad empties it.
    /// </summary>
    private Panel Da_Eingabe;

    /// <summary>
    /// Holds the status panel; its width toggles between 20 pixels and the stored width.
    /// </summary>
    public Panel Pa_Projektstatus;

    /// <summary>
    /// Holds the navigation button panel added in Init.
    /// </summary>
    public Panel PnNavigation;

    /// <summary>
    /// Holds the error bar; SetMeldungenHeight derives its height from the number of error rows.
    /// </summary>
    public Panel PanelMeldungen;

    private ToolStripMenuItem pvModulesMenuItem;

    private ToolStripMenuItem registrationMenuItem;

    private ToolStripMenuItem saveProjectMenuItem;

    private Splitter splitter1;

    private Splitter splitter2;

    private ToolStripMenuItem languageMenuItem;

    private ToolStripMenuItem checkForUpdatesMenuItem;

    private ToolStripMenuItem helpTopicsMenuItem;

    private ToolStripSeparator fileSeparator4;

    private ToolStripSeparator helpSeparator2;

    private ToolStripSeparator fileSeparator3;

    private ToolStripSeparator helpSeparator1;

    private ToolStripSeparator databaseSeparator2;

    private ToolStripMenuItem programOptionsMenuItem;

    private ToolStripMenuItem companyWebsiteMenuItem;

    private ToolStripMenuItem invertersMenuItem;

    private ToolStripMenuItem batteryInvertersMenuItem;

    private ToolStripMenuItem batteriesMenuItem;

    private ToolStripMenuItem backupGeneratorsMenuItem;

    private ToolStripMenuItem productRangeMenuItem;

    private ToolStripMenuItem demandTariffsMenuItem;

    private ToolStripMenuItem feedInTariffsMenuItem;

    private ToolStripMenuItem resetMenuItem;

    private ToolStripMenuItem saveProjectAsMenuItem;

    private ToolStripSeparator fileSeparator1;

    private ToolStripMenuItem devStartProcessMenuItem;

    private ToolStripMenuItem batterySystemsMenuItem;

    private ToolStripMenuItem forumMenuItem;

    private ToolStripMenuItem netMeteringTariffsMenuItem;

    private ToolStripMenuItem exampleProjectsMenuItem;

    private ToolStripMenuItem recentProjectsMenuItem;

    private ToolStripMenuItem autosaveBackupsMenuItem;

    private ToolStripMenuItem electricVehiclesMenuItem;

    private ToolStripMenuItem devSaveXmlMenuItem;

    /// <summary>
    /// Shown while an autosave runs; SetBackupIndicatorVisible finds it by its Tag.
    /// </summary>
    private ToolStripMenuItem backupIndicatorMenuItem;

    private ToolStripMenuItem powerOptimizersMenuItem;

    private ToolStripMenuItem devResourceStringFinderMenuItem;

    private ToolStripMenuItem forceSimulationMenuItem;

    private ToolStripMenuItem showLogFileMenuItem;

    private ToolStripMenuItem showLogFolderMenuItem;

    /// <summary>
    /// Hidden by the constructor; Handle_Info toggles it when Ctrl, Shift and Alt are held.
    /// </summary>
    private ToolStripMenuItem developerMenuItem;

    /// <summary>
    /// Shows database status and access mode text and carries the two mode items.
    /// </summary>
    private ToolStripMenuItem dbStatusMenuItem;

    private ToolStripMenuItem devChooseDatabaseMenuItem;

    private ToolStripSeparator fileSeparator2;

    private ToolStripMenuItem compareProjectsMenuItem;

    private ToolStripMenuItem companiesMenuItem;

    private ToolStripMenuItem changelogMenuItem;

    private ToolStripMenuItem importOldDatabasesMenuItem;

    private ToolStripSeparator databaseSeparator3;

    private ToolStripMenuItem projectOptionsMenuItem;

    private ToolStripMenuItem devWelcomeWindowMenuItem;

    private ToolStripSeparator databaseSeparator1;

    private ToolStripMenuItem dbModeAutomaticMenuItem;

    private ToolStripMenuItem dbModeOfflineMenuItem;

    private ToolStripMenuItem devMapMenuItem;

    private ToolStripMenuItem devTestMailMenuItem;

    private ToolStripMenuItem devThrowIoExceptionMenuItem;

    private ToolStripMenuItem devBackgroundWorkerTestMenuItem;

    /// <summary>
    /// Exposes the handle captured by the constructor; only this class can set it.
    /// </summary>
    public static IntPtr StaticHandle3D
    {
        get
        {
            return handle3D;
        }
        private set
        {
            handle3D = value;
        }
    }

    /// <summary>
    /// Read by other code to learn whether display settings changed in a way that matters for
    /// scaling.
    /// </summary>
    public static bool HasScalingChanged
    {
        get
        {
            return hasScalingChanged;
        }
        private set
        {
            hasScalingChanged = value;
        }
    }

    /// <summary>
    /// Startup DPI scale; 1 when no high-DPI setting is present.
    /// </summary>
    public static float InitScalingFactor
    {
        get
        {
            return initScalingFactor;
        }
        private set
        {
            initScalingFactor = value;
        }
    }

    public FormMain()
    {
        // Keeps FormMain_SizeChanged from signalling the 3D view while the steps below resize the
        // form.
        ctorActive = true;
        logger = AlsavexLoggingConfiguration.GetLogger<FormMain>();
        // The presenter must exist before ApplyDatabaseMode and the Activated handler below, since
        // both call it.
        Presenter = new MainPresenter(this);
        ProgramManagement.RegisterMainPresenter(Presenter);
        // Message boxes use this form as their owner window.
        AlsavexMessageBox.UIMainWindow = this;
        AlsavexMessageBoxWithHyperLink.UIMainWindow = this;
        InitializeComponent();
        // Runs after InitializeComponent, so the resource texts replace the fixed texts set there
        // for most menu items.
        SetMenuTexts();
        DoubleBuffered = true;
        // Replaced again by UpdateProjectName a few lines below, which builds the same text from
        // product name and help resource.
        helpTopicsMenuItem.Text = string.Format(StringDecryptor.Get(816213278 ^ 816201210), ProgramManagement.AppInfo.ProductName, Resources.RS_Hilfe);
        menu.Renderer = new GardazoRenderer();
        // The backup indicator stays hidden until Autosave raises Begin.
        SetBackupIndicatorVisible(false);
        GuiConfig.Instance.ConfigureControls(this);
        // Must run before InitializePanelMeldungenHeightAndWidth, which reads the status-panel
        // width stored here.
        InitializeMainFormProperties();
        InitializeMenuEvents();
        InitializeLanguageMenu();
        InitializePanelMeldungenHeightAndWidth();
        UpdateProjectName();
        // Reading Handle creates the window handle if it does not exist yet, so the DPI query
        // below gets a real window.
        StaticHandle3D = Handle;
        // Without the high-DPI setting the scale is fixed at 1 instead of being measured.
        if (Visu3DIniAdjuster.HasHighDpiAwareSetting())
        {
            InitScalingFactor = ScalingDetection.GetDpiForHwnd(StaticHandle3D);
        }
        else
        {
            InitScalingFactor = 1f;
        }
        // SystemEvents are static, so these subscriptions keep this form reachable from them.
        SystemEvents.PowerModeChanged += PowerModeChanged;
        SystemEvents.DisplaySettingsChanged += DisplaySettingsChanged;
        // Only the network license raises status changes, so standalone licenses skip the handler.
        if (ProgramManagement.Lm.IsNetworkVersion)
        {
            ProgramManagement.Lm.NetworkLicenseStatusChangedEvent += NetworkLicenseController_NetworkLicenseStatusChangedEvent;
        }
        // Both handlers stay registered for the lifetime of the form; the messenger calls them
        // when matching messages are sent.
        MessengerService.ApplicationMessenger.Register<ModelMessage<PVSolMapModel>>(this, HandleMessenger_PVSolMapToggleXMLOrGoogleMapClick, false);
        MessengerService.ApplicationMessenger.Register<DbStatusModeHasChangedMessage<DatabaseMode>>(this, OnDbStatusModeHasChanged, false);
        // Sets the mode check marks and status text for the mode active at startup.
        ApplyDatabaseMode(Controller.Database.Mode);
        // Each time the window becomes active the presenter may reload the welcome page.
        Activated += (sender, args) => Presenter.WorkflowController.ReloadWelcomePageIfVisible();
        // The developer menu starts hidden regardless of its setting in InitializeComponent.
        developerMenuItem.Visible = false;
        ctorActive = false;
    }

    /// <summary>
    /// Called by the constructor and by Translate after a language change. Two database entries are
    /// built from two resources joined with fixed separators; the company website, help topics,
    /// status and developer items are not set here and keep the texts from elsewhere.
    /// </summary>
    private void SetMenuTexts()
    {
        fileMenuItem.Text = Resources.RS_Datei;
        newProjectMenuItem.Text = Resources.RS_NeuesProjekt;
        openProjectMenuItem.Text = Resources.RS_ProjektOeffnen;
        recentProjectsMenuItem.Text = Resources.RS_LetzteProjekte;
        exampleProjectsMenuItem.Text = Resources.RS_Beispielprojekte;
        autosaveBackupsMenuItem.Text = Resources.AutosaveSicherungen;
        backupIndicatorMenuItem.Text = Resources.RS_Sicherungskopie;
        saveProjectMenuItem.Text = Resources.RS_ProjektSpeichern;
        saveProjectAsMenuItem.Text = Resources.RS_ProjektSpeichernUnter;
        compareProjectsMenuItem.Text = Resources.RS_Projektvergleich;
        quitMenuItem.Text = Resources.RS_Beenden;
        databasesMenuItem.Text = Resources.RS_Datenbanken;
        batteriesMenuItem.Text = Resources.RS_Batterien;
        batteryInvertersMenuItem.Text = Resources.RS_BatterieWRplural + StringDecryptor.Get(unchecked(-68859122 + 273041925) ^ 204195301) + Resources.RS_Netzautark + StringDecryptor.Get(1413496007 ^ 1413481563);
        batterySystemsMenuItem.Text = Resources.RS_Batteriesysteme + StringDecryptor.Get(1473519591 ^ 1473531665) + Resources.RS_Netzgekoppelt + StringDecryptor.Get(unchecked(-(2011225232)) ^ -2011227156);
        electricVehiclesMenuItem.Text = Resources.RS_ElektroAutos;
        backupGeneratorsMenuItem.Text = Resources.RS_Zusatzgeneratoren;
        powerOptimizersMenuItem.Text = Resources.RS_Poweroptimizers;
        invertersMenuItem.Text = Resources.RS_WechselrichterPlural;
        pvModulesMenuItem.Text = Resources.RS_PVModule;
        feedInTariffsMenuItem.Text = Resources.RS_Einspeisetarife;
        demandTariffsMenuItem.Text = Resources.RS_Bezugstarife;
        netMeteringTariffsMenuItem.Text = Resources.RS_NetMeteringTarife;
        companiesMenuItem.Text = Resources.RS_UnternehmenPlural;
        changelogMenuItem.Text = Resources.RS_Changelog;
        importOldDatabasesMenuItem.Text = Resources.RS_AlteDatenbankenImportieren;
        optionsMenuItem.Text = Resources.RS_Optionen;
        userDataMenuItem.Text = Resources.RS_Benutzerdaten;
        programOptionsMenuItem.Text = Resources.RS_Programmoptionen;
        projectOptionsMenuItem.Text = Resources.RS_Projektoptionen;
        resetMenuItem.Text = Resources.RS_Zurücksetzen;
        forceSimulationMenuItem.Text = Resources.RS_SimulationErzwingen;
        languageMenuItem.Text = Resources.RS_Sprache;
        helpMenuItem.Text = Resources.RS_Hilfe;
        manualMenuItem.Text = Resources.RS_Handbuch;
        forumMenuItem.Text = Resources.RS_Forum;
        checkForUpdatesMenuItem.Text = Resources.RS_AufUpdatesPruefen;
        moreInternetServicesMenuItem.Text = Resources.RS_WeitereInternetServices;
        infoMenuItem.Text = Resources.RS_Info;
        onlineShopMenuItem.Text = Resources.RS_Onlineshop;
        orderFormMenuItem.Text = Resources.RS_Bestellschein;
        registrationMenuItem.Text = Resources.RS_Registrierung;
        productRangeMenuItem.Text = Resources.RS_ProduktpalettePhotovoltaik;
        showLogFileMenuItem.Text = Resources.RS_LogDateiAnzeigen;
        showLogFolderMenuItem.Text = Resources.RS_LogVerzeichnisAnzeigen;
        changelogMenuItem.Text = Resources.RS_Changelog;
        importOldDatabasesMenuItem.Text = Resources.RS_AlteDatenbankenImportieren;
        dbModeAutomaticMenuItem.Text = Resources.RS_Automatisch_Standard;
        dbModeOfflineMenuItem.Text = Resources.RS_OfflineDatenbankenVerwenden_dauerhaft;
    }

    /// <summary>
    /// Second setup step after construction; the flag tells Autosave whether this is the first
    /// running instance. The presenter receives the status and button panels only after all
    /// handlers and submenus are in place, then is told that the form has finished initializing.
    /// </summary>
    public void Init(bool bFirstPVSOLInstance)
    {
        UcBtnPanel buttonPanel = new UcBtnPanel(Presenter.WorkflowController);
        // The status panel calls ToggleStatusPanel to collapse or restore its host panel.
        StatusPanel statusPanel = new StatusPanel(Presenter.StatusReporter)
        {
            ToggleStatusPannel = ToggleStatusPanel
        };
        UcErrorBar errorBar = new UcErrorBar();
        // ErrorController writes into this bar, and the bar resizes PanelMeldungen through
        // PanelToResize.
        ErrorController.Instance.ErrorBar = errorBar;
        errorBar.PanelToResize = PanelMeldungen;
        Visual3DViewLoader.RegisterPresenter(Presenter);
        // Begin shows and Complete hides the backup indicator; Complete also rebuilds the autosave
        // submenu.
        Autosave.Begin += _AutoSave_Begin;
        Autosave.Complete += _AutoSave_Complete;
        // Load and save of a project go through these four handlers for cursor, page and title
        // updates.
        Presenter.BeforeProjectLoad += Handle_BeforeProjectLoad;
        Presenter.AfterProjectLoad += Handle_AfterProjectLoad;
        Presenter.BeforeProjectSave += Handle_BeforeProjectSave;
        Presenter.AfterProjectSave += Handle_AfterProjectSave;
        PnNavigation.Controls.Add(buttonPanel);
        PanelMeldungen.Controls.Add(errorBar);
        Pa_Projektstatus.Controls.Add(statusPanel);
        ((Control)buttonPanel).Dock = DockStyle.Fill;
        errorBar.Dock = DockStyle.Fill;
        ((Control)statusPanel).Dock = DockStyle.Fill;
        errorBar.TabStop = false;
        ((Control)buttonPanel).TabStop = false;
        ((Control)statusPanel).TabStop = false;
        // Autosave receives the first-instance flag only after its Begin and Complete handlers are
        // attached.
        Autosave.Init(bFirstPVSOLInstance);
        // All three submenus are filled once here and rebuilt later on load, save, autosave
        // completion and language change.
        RefreshListOfProjects(ProjectListType.RecentlyLoaded);
        RefreshListOfProjects(ProjectListType.Examples);
        RefreshListOfProjects(ProjectListType.Autosave);
        Presenter.InitializeMainPages(statusPanel, buttonPanel);
        Presenter.FormMain_InitComplete();
    }

    /// <summary>
    /// Height rule: with no child controls the panel gets height 0; otherwise height becomes min(5,
    /// rows) * 22 when rows are fewer than 6 or more than 2 were added since the last call, and
    /// exactly 1 row gives 0. Example: 3 rows give 66; 8 rows after 7 leave the height as it was; 8
    /// rows after 4 give 110. The row count is stored for the next call.
    /// </summary>
    public static void SetMeldungenHeight(Panel panelToResize)
    {
        if (panelToResize == null)
        {
            return;
        }
        if (panelToResize.Controls.Count == 0)
        {
            panelToResize.Height = 0;
        }
        foreach (Control control in panelToResize.Controls)
        {
            UcErrorBar errorBar = control as UcErrorBar;
            if (errorBar != null)
            {
                int rowCount = errorBar.DgvFehler.Rows.Count;
                // Leaving the height alone for large tables with small growth keeps a height the
                // user set with the splitter.
                if (rowCount < 6 || rowCount - errorBar.NumberOfMeldungenBefore > 2)
                {
                    panelToResize.Height = Math.Min(5, rowCount) * 22;
                }
                if (rowCount == 1)
                {
                    panelToResize.Height = 0;
                }
                errorBar.NumberOfMeldungenBefore = rowCount;
            }
        }
    }

    /// <summary>
    /// Adds a page once, docks it, moves it to the top of the z-order and hides every other control
    /// in the input panel, so exactly one page is visible. Pages removed by
    /// Handle_BeforeProjectLoad are added again on their next visit.
    /// </summary>
    void QuareTix.PV.Main.IMainView.GoToPage(Page page)
    {
        Control.ControlCollection controls = Da_Eingabe.Controls;
        if (!controls.Contains(page))
        {
            controls.Add(page);
            page.Dock = DockStyle.Fill;
        }
        controls.SetChildIndex(page, 0);
        contActiveControl = page;
        foreach (Control control in controls)
        {
            control.Visible = control.Equals(page);
        }
    }

    /// <summary>
    /// Static handler on a system event; sets the flag when the registry cannot be read or when the
    /// high-DPI setting exists. The flag is not cleared here.
    /// </summary>
    private static void DisplaySettingsChanged(object sender, EventArgs e)
    {
        if (!Visu3DIniAdjuster.ReadAccessForRegistry() || Visu3DIniAdjuster.HasHighDpiAwareSetting())
        {
            HasScalingChanged = true;
        }
    }

    /// <summary>
    /// Only resume and suspend are forwarded to the 3D view; other power modes are ignored. Both
    /// are logged at error level.
    /// </summary>
    private void PowerModeChanged(object sender, PowerModeChangedEventArgs e)
    {
        switch (e.Mode)
        {
            case PowerModes.Resume:
                logger.Error(StringDecryptor.Get(568596445 ^ 568608547));
                Visual3DViewLoader.SetApplState3D(Visual3DViewLoader.ApplicationState3D.PowerModeResume);
                break;
            case PowerModes.Suspend:
                logger.Error(StringDecryptor.Get(unchecked(-(-2089197587)) ^ 2089218319));
                Visual3DViewLoader.SetApplState3D(Visual3DViewLoader.ApplicationState3D.PowerModeSuspend);
                break;
        }
    }

    private void _AutoSave_Begin(object sender, EventArgs e)
    {
        SetBackupIndicatorVisible(true);
    }

    /// <summary>
    /// The list is rebuilt before the indicator disappears, so new backups show up in the submenu.
    /// </summary>
    private void _AutoSave_Complete(object sender, EventArgs e)
    {
        RefreshListOfProjects(ProjectListType.Autosave);
        SetBackupIndicatorVisible(false);
    }

    /// <summary>
    /// Removing every page before loading means the old project's pages cannot stay visible; the
    /// wait cursor set here is reset at the end of Handle_AfterProjectLoad.
    /// </summary>
    private void Handle_BeforeProjectLoad(object sender, EventArgs e)
    {
        Presenter.SetCursorWaiting();
        Da_Eingabe.Controls.Clear();
    }

    /// <summary>
    /// Extra checks run only for a successful load of a non-empty project; title, project list,
    /// page reachability and start page are updated after any successful load. The cursor is reset
    /// whether or not loading succeeded.
    /// </summary>
    private void Handle_AfterProjectLoad(object sender, AfterProjectLoadEventArgs e)
    {
        if (e.LoadProjectSucceeded)
        {
            if (!e.EmptyProject)
            {
                List<DbEntry> oldEntries;
                List<DbEntry> newEntries;
                // When the project refers to database entries that have newer versions, a modal
                // dialog lists old and new entries for the user.
                if (CheckForOldDatabaseEntries(out oldEntries, out newEntries))
                {
                    UpdateDbEntriesInProjectModel model = new UpdateDbEntriesInProjectModel(ProgramManagement.Ini.Db.Users, newEntries, oldEntries, ProjectController.ProjectModel.SystemTypeInfo.Has3D);
                    MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<UpdateDbEntriesInProjectModel>(PublicViewId.UpdateDbEntriesInProject, model, Handle)).ShowDialog();
                }
                // Projects outside Germany saved with file version 17 or lower get a notice about
                // the cashflow period; version 17.0 shows it, 18.0 does not.
                if (!ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsGermany && e.FileVersion <= 17d)
                {
                    AlsavexMessageBox.Show(Resources.RS_BitteBeachtenDerCashflowBeinhaltetNichtMehrEinJahrMehrAlsImBezugszeitraumAngegeben, Resources.RS_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            UpdateProjectName();
            RefreshRecentlyUsed();
            Presenter.UpdatePagesReachability();
            // After loading, the presenter opens the page named by this fixed string.
            Presenter.GoToPage(StringDecryptor.Get(919484279 ^ 919496267));
        }
        Presenter.SetCursorDefault();
    }

    /// <summary>
    /// Returns pairs of older and newer entries split into two lists with matching indexes, so
    /// oldEntries[i] pairs with newEntries[i]. When no pair exists both lists are null and the
    /// result is false. The off-grid and net-metering flags narrow which entries the service
    /// compares.
    /// </summary>
    private bool CheckForOldDatabaseEntries(out List<DbEntry> oldEntries, out List<DbEntry> newEntries)
    {
        CheckForNewerDbEntriesService service = new CheckForNewerDbEntriesService(ProgramManagement.Ini.Db.Users);
        bool isNetMetering = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering;
        List<(DbEntry, DbEntry)> olderEntries = service.GetOlderDatabaseEntries(QuareTix.PV.Main.Serialization.Load.DatabaseEntries, ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid, isNetMetering);
        if (!olderEntries.Any())
        {
            oldEntries = newEntries = null;
            return false;
        }
        oldEntries = olderEntries.Select(x => x.Item1).ToList();
        newEntries = olderEntries.Select(x => x.Item2).ToList();
        return true;
    }

    /// <summary>
    /// Before saving, the current page is asked to write its bound values into the model; the wait
    /// cursor is not reset in Handle_AfterProjectSave.
    /// </summary>
    private void Handle_BeforeProjectSave(object sender, EventArgs e)
    {
        Presenter.SetCursorWaiting();
        Presenter.ForceDataBindingWriteForCurrentPage();
    }

    private void Handle_AfterProjectSave(object sender, EventArgs e)
    {
        UpdateProjectName();
        RefreshRecentlyUsed();
    }

    /// <summary>
    /// A lost network license shows a warning built from two resources and a fixed separator. The
    /// flag is set while the modal box is open, so a nested call on the same thread skips the
    /// second box; the title is refreshed in any case.
    /// </summary>
    private void NetworkLicenseController_NetworkLicenseStatusChangedEvent(object sender, EventArgs e)
    {
        if (!ProgramManagement.Lm.IsValidLisence)
        {
            string message = Resources.RS_NetzwerklizenzNichtVerfuegbar + StringDecryptor.Get(-1793374358 ^ -1793386952);
            message += Environment.NewLine;
            message += Resources.RS_BittePruefenSieDieVerbindungZumLizenzserver;
            if (!isLicenseWarningShown)
            {
                isLicenseWarningShown = true;
                AlsavexMessageBox.Show(message, Resources.RS_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isLicenseWarningShown = false;
            }
        }
        UpdateProjectName();
    }

    /// <summary>
    /// Subscribed in FormMain_Shown and removed in FormMain_FormClosing. A user id is ensured
    /// before the dialog shows the new state.
    /// </summary>
    private void DatabaseController_OnlineDatabaseAvailableChanged(object sender, bool e)
    {
        Presenter.CreateNewDbUserIdIfNotExist();
        ShowDatabaseOnlineStatusDialog(e);
    }

    /// <summary>
    /// Updates the status strip first, then shows the online or offline window if the settings
    /// allow it. Only the holder of the spin lock shows a window; another thread spins until it is
    /// free, and a nested call on the same thread gets LockRecursionException, logs it and shows
    /// nothing.
    /// </summary>
    private void ShowDatabaseOnlineStatusDialog(bool isOnline)
    {
        SetDbStatusTextAndImageInStatusStrip();
        bool lockTaken = false;
        try
        {
            isDatabaseUsersOnlineDialogShownSpinLock.Enter(ref lockTaken);
        }
        catch (LockRecursionException)
        {
            logger.Info(StringDecryptor.Get(~669719519 ^ -669731464));
        }
        catch (Exception exception)
        {
            logger.Error(StringDecryptor.Get(1536152748 ^ 1536132456), exception);
        }
        finally
        {
            if (lockTaken)
            {
                try
                {
                    if (isOnline)
                    {
                        if (ProgramManagement.Ini.GuiProperties.ShowUserIsOnlineWindow)
                        {
                            MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.UserIsOnlineWindow, Handle)).ShowDialog();
                        }
                    }
                    else if (ProgramManagement.Ini.GuiProperties.ShowUserIsOfflineWindow)
                    {
                        MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.UserIsOfflineWindow, Handle)).ShowDialog();
                    }
                }
                catch (Exception exception)
                {
                    logger.Error(StringDecryptor.Get(503505583 ^ 503492789), exception);
                }
                // The lock is released before the recheck so the recursive call below can take it
                // again.
                isDatabaseUsersOnlineDialogShownSpinLock.Exit();
                // If availability changed while the window was open, the method calls itself with
                // the new state. Example: called with false, the user is still reading the offline
                // window when the database comes back; isOnlineNow is true, so the online window
                // follows.
                bool isOnlineNow = Controller.Database.Status.IsOnlineDatabaseAvailable;
                if (isOnline != isOnlineNow)
                {
                    ShowDatabaseOnlineStatusDialog(isOnlineNow);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the recent-projects submenu and reloads the current page when it is the one matched
    /// by ReloadCurrentPageIfItIsResultPage.
    /// </summary>
    private void RefreshRecentlyUsed()
    {
        RefreshListOfProjects(ProjectListType.RecentlyLoaded);
        ReloadCurrentPageIfItIsResultPage();
    }

    /// <summary>
    /// Clears the chosen submenu and adds one item per path that exists on disk and has a project
    /// extension; the item shows the file name, its tooltip shows the full path and its Tag holds
    /// the path for Handle_LoadProject. Example: three recent paths with one file deleted give two
    /// items.
    /// </summary>
    private void RefreshListOfProjects(ProjectListType listType)
    {
        ToolStripMenuItem toolStripMenuItem;
        IEnumerable<string> list;
        switch (listType)
        {
            case ProjectListType.RecentlyLoaded:
                toolStripMenuItem = recentProjectsMenuItem;
                list = ProgramManagement.General.ListOfRecentlyLoadedProjects;
                break;
            case ProjectListType.Examples:
                toolStripMenuItem = exampleProjectsMenuItem;
                list = ProgramManagement.General.ListOfExampleProjects;
                break;
            case ProjectListType.Autosave:
                toolStripMenuItem = autosaveBackupsMenuItem;
                list = Autosave.GetFileList();
                break;
            // Unknown list types leave every submenu untouched.
            default:
                return;
        }
        toolStripMenuItem.DropDownItems.Clear();
        foreach (string file in list)
        {
            if (File.Exists(file) && FileFunctions.FileHasProjectFileExtension(file))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                ToolStripItem item = toolStripMenuItem.DropDownItems.Add(name);
                item.Tag = file;
                item.ToolTipText = file;
                item.Click += Handle_LoadProject;
            }
        }
        // Only the autosave submenu also lists restored files.
        if (listType == ProjectListType.Autosave)
        {
            AddRestoredFilesToAutosaveMenu(toolStripMenuItem);
        }
        // An empty submenu is disabled; for autosave the restored-files section counts as content.
        toolStripMenuItem.Enabled = toolStripMenuItem.DropDownItems.Count > 0;
    }

    /// <summary>
    /// Adds a separator and a restored-files submenu only when abandoned files exist. If the
    /// autosave submenu has no regular entries, a disabled placeholder is added first so the menu
    /// does not begin with a separator. These paths are added without the File.Exists and extension
    /// test used by RefreshListOfProjects.
    /// </summary>
    private void AddRestoredFilesToAutosaveMenu(ToolStripMenuItem toolStripMenuItem)
    {
        List<string> abandonedFiles = Autosave.GetFileListAbandoned();
        if (abandonedFiles.Count > 0)
        {
            if (toolStripMenuItem.DropDownItems.Count == 0)
            {
                toolStripMenuItem.DropDownItems.Add(Resources.RS_KeineAutosaveDateienVorhanden).Enabled = false;
            }
            toolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem restoredFilesItem = new ToolStripMenuItem(Resources.RS_WiederhergestellteDateien);
            foreach (string file in abandonedFiles)
            {
                string name = Path.GetFileNameWithoutExtension(file);
                ToolStripItem item = restoredFilesItem.DropDownItems.Add(name);
                item.Tag = file;
                item.ToolTipText = file;
                item.Click += Handle_LoadProject;
            }
            restoredFilesItem.DropDownItems.Add(new ToolStripSeparator());
            // The delete button calls Handle_ClickOnEmptyAutoSavedProjectsToolbarButton, which
            // removes the abandoned files and rebuilds this submenu.
            ToolStripButton deleteButton = new ToolStripButton(Resources.RS_WiederhergestellteDateienLoeschen);
            deleteButton.Click += Handle_ClickOnEmptyAutoSavedProjectsToolbarButton;
            deleteButton.Alignment = ToolStripItemAlignment.Right;
            restoredFilesItem.DropDownItems.Add(deleteButton);
            restoredFilesItem.DropDownItems.Add(Resources.RS_WiederhergestellteDateienLoeschen).Visible = false;
            toolStripMenuItem.DropDownItems.Add(restoredFilesItem);
        }
    }

    /// <summary>
    /// Shows the info dialog modally with this form as owner and disposes it afterwards. When it
    /// closes, the title and the page matched by ReloadCurrentPageIfItIsResultPage are refreshed,
    /// and the view is recorded with the statistics tracker.
    /// </summary>
    private void ShowAbout()
    {
        FormInfo formInfo = new FormInfo();
        formInfo.SetPresenter(new InfoPresenter(0, formInfo));
        ((Form)formInfo).ShowDialog(this);
        ((Component)formInfo).Dispose();
        UpdateProjectName();
        ReloadCurrentPageIfItIsResultPage();
        new StatisticsTracker().TrackView(StringDecryptor.Get(-1425703079 ^ -1425724119));
    }

    /// <summary>
    /// Stores the current width when the panel is wider than 20 pixels, then sets 20 when the
    /// status panel flag is off, or the stored width otherwise. Example: width 250 and flag off
    /// stores 250 and sets 20; with the flag back on the width returns to 250. The method reads the
    /// flag but does not change it.
    /// </summary>
    private void ToggleStatusPanel()
    {
        if (Pa_Projektstatus.Width > 20)
        {
            ProgramManagement.Ini.GuiProperties.MainForm.PanelProjektStatusWidth = Pa_Projektstatus.Width;
        }
        Pa_Projektstatus.Width = !ProgramManagement.Ini.GuiProperties.MainForm.ShowStatusPanel ? 20 : ProgramManagement.Ini.GuiProperties.MainForm.PanelProjektStatusWidth;
    }

    /// <summary>
    /// Releases the components container when disposing, then lets Form dispose its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Applies stored window settings, then sizes the two side panels. On first use, with both
    /// stored sizes 0, a maximized window gets 20 percent of the primary screen and a normal one
    /// gets 80 and 220 pixels. Example: maximized on a 1920x1080 screen gives height 216, width 384
    /// and maxima of 576 and 432.
    /// </summary>
    private void InitializeMainFormProperties()
    {
        MinimizeBox = true;
        ShowIcon = true;
        ShowInTaskbar = true;
        FormBorderStyle = FormBorderStyle.Sizable;
        StartPosition = FormStartPosition.Manual;
        ((IViewSettings)ProgramManagement.Ini.GuiProperties.MainForm).ApplyPropertiesToForm(this);
        IMainFormProperties properties = ProgramManagement.Ini.GuiProperties.MainForm;
        if (properties.PanelMeldungenHeight == 0 && properties.PanelProjektStatusWidth == 0)
        {
            if (((IViewSettings)properties).WindowState == FormWindowState.Maximized)
            {
                // Math.Ceiling rounds fractional pixels up, so 1080 * 0.2 = 216 exactly, and 1366
                // * 0.2 = 273.2 becomes 274.
                properties.PanelMeldungenHeight = (int)Math.Ceiling(Screen.PrimaryScreen.Bounds.Height * 0.2);
                properties.PanelProjektStatusWidth = (int)Math.Ceiling(Screen.PrimaryScreen.Bounds.Width * 0.2);
            }
            else
            {
                properties.PanelMeldungenHeight = 80;
                properties.PanelProjektStatusWidth = 220;
            }
        }
        if (((IViewSettings)properties).WindowState == FormWindowState.Maximized)
        {
            // A 0 in MaximumSize means no limit in that dimension, so only the status width and
            // the message height are capped.
            Pa_Projektstatus.MaximumSize = new Size((int)Math.Ceiling(Screen.PrimaryScreen.Bounds.Width * 0.3f), 0);
            PanelMeldungen.MaximumSize = new Size(0, (int)Math.Ceiling(Screen.PrimaryScreen.Bounds.Height * 0.4f));
        }
        else
        {
            Pa_Projektstatus.MaximumSize = new Size((int)Math.Ceiling(Width * 0.3f), 0);
            PanelMeldungen.MaximumSize = new Size(0, (int)Math.Ceiling(Height * 0.4f));
        }
        PanelMeldungen.Height = properties.PanelMeldungenHeight;
        // A stored width above the new cap is reduced and written back to the settings.
        if (properties.PanelProjektStatusWidth > Pa_Projektstatus.MaximumSize.Width)
        {
            properties.PanelProjektStatusWidth = Pa_Projektstatus.MaximumSize.Width;
        }
        Pa_Projektstatus.Width = properties.PanelProjektStatusWidth;
        // The error bar is added only in Init, so the panel is still empty here and this call sets
        // its height to 0.
        SetMeldungenHeight(PanelMeldungen);
        BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).SeperatorInMainform;
        splitter1.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).SeperatorInMainform;
        splitter2.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).SeperatorInMainform;
    }

    /// <summary>
    /// Only applies the status-panel width through ToggleStatusPanel; the message height is handled
    /// by SetMeldungenHeight.
    /// </summary>
    private void InitializePanelMeldungenHeightAndWidth()
    {
        ToggleStatusPanel();
    }

    /// <summary>
    /// Opens the option dialog modally; the second argument is true when the active page's Name
    /// equals either of two fixed strings. The current page reloads only when the dialog returns
    /// OK, and the form is disposed either way.
    /// </summary>
    private void ShowProjectOptionForm(Option type)
    {
        FormParameter form = new FormParameter(type, contActiveControl.Name == StringDecryptor.Get(2001364105 ^ 2001352215) || contActiveControl.Name == StringDecryptor.Get(unchecked(-2061623281 - 1185556232) ^ 1047767987));
        if (form.ShowDialog(this) == DialogResult.OK)
        {
            Presenter.ReloadCurrentPage();
        }
        form.Dispose();
    }

    /// <summary>
    /// Reloads the current page only when the active page's Name equals a fixed string; requires a
    /// page to have been shown.
    /// </summary>
    private void ReloadCurrentPageIfItIsResultPage()
    {
        if (contActiveControl.Name == StringDecryptor.Get(1808340491 ^ 1808352479))
        {
            Presenter.ReloadCurrentPage();
        }
    }

    /// <summary>
    /// Builds the window title from the program name, then adds the file name without its folder,
    /// then for network licenses the server and license state, then texts controlled by two feature
    /// toggles, each between fixed separators. It also rewrites the help topics text, so a language
    /// change reaches both.
    /// </summary>
    private void UpdateProjectName()
    {
        string title = ProgramManagement.AppInfo.ProgrammNameVersionRelease;
        if (!string.IsNullOrEmpty(ProjectController.FileName))
        {
            title = title + StringDecryptor.Get(596193604 ^ 596206524) + Path.GetFileName(ProjectController.FileName) + StringDecryptor.Get(unchecked(-808432319 + -894623141) ^ -1703068520);
        }
        if (ProgramManagement.Lm.IsNetworkVersion)
        {
            string licenseState;
            if (!ProgramManagement.Lm.IsValidLisence)
            {
                // A null resource becomes an empty string so the concatenation below still works.
                licenseState = Resources.RS_NetzwerklizenzNichtVerfuegbar ?? "";
            }
            else
            {
                licenseState = StringDecryptor.Get(~533441097 ^ -533461316);
            }
            title = title + StringDecryptor.Get(~-712145523 ^ 712124754) + ProgramManagement.Lm.NetworkLicenseServer + StringDecryptor.Get(742022708 << 2 ^ -1326897114) + licenseState + StringDecryptor.Get(816213278 ^ 816201298);
        }
        if (FeatureToggle.IsOn(StringDecryptor.Get(-1831806690 ^ -1831826874)))
        {
            string testServerUrl = ProgramManagement.General.TestServerUrl;
            title = title + StringDecryptor.Get(-371027260 >> 4 ^ -23168420) + testServerUrl + StringDecryptor.Get(1473519591 ^ 1473530961);
        }
        if (FeatureToggle.IsOn(StringDecryptor.Get(296031604 << 2 ^ 1184106094)))
        {
            title += StringDecryptor.Get(-1596465834 ^ -1596485962);
        }
        Text = title;
        helpTopicsMenuItem.Text = ProgramManagement.AppInfo.ProductName + StringDecryptor.Get(-2125059482 ^ -2125037976) + Resources.RS_Hilfe;
    }

    /// <summary>
    /// Only top-level menu items get the handlers; the menu text turns black while any drop-down is
    /// open and gets the theme color back when it closes.
    /// </summary>
    private void InitializeMenuEvents()
    {
        foreach (ToolStripMenuItem item in menu.Items.OfType<ToolStripMenuItem>())
        {
            item.DropDownClosed += Menu_DropDownClosed;
            item.DropDownOpened += Menu_DropDownOpened;
        }
    }

    /// <summary>
    /// One item per GUI language, with the language tag stored in Tag for Handle_Sprache; then the
    /// current language is checked.
    /// </summary>
    private void InitializeLanguageMenu()
    {
        languageMenuItem.DropDownItems.Clear();
        foreach (ILanguage language in ProgramManagement.Language.GuiLanguages)
        {
            ToolStripItem item = languageMenuItem.DropDownItems.Add(language.LanguageName);
            item.Tag = language.LanguageTag;
            item.Click += Handle_Sprache;
        }
        SetMenuLanguageToSelected();
    }

    /// <summary>
    /// Add(text) on a drop-down creates ToolStripMenuItem instances, so the cast holds for items
    /// built by InitializeLanguageMenu. Exactly the items whose tag string equals the current GUI
    /// language tag are checked.
    /// </summary>
    private void SetMenuLanguageToSelected()
    {
        foreach (ToolStripItem item in languageMenuItem.DropDownItems)
        {
            (item as ToolStripMenuItem).Checked = item.Tag.ToString() == ProgramManagement.Language.CurrentGuiLanguageTag;
        }
    }

    /// <summary>
    /// Reapplies every language-dependent text on the form: menus, database status, collected
    /// errors, title, current page and the language set in PvsolDllController.
    /// </summary>
    private void Translate()
    {
        SetMenuTexts();
        SetDbStatusTextAndImageInStatusStrip();
        ErrorController.Instance.CollectErrorsAndSend();
        UpdateProjectName();
        Presenter.ReloadCurrentPage();
        Wow6432.PvsolDllController.SetLanguage();
    }

    /// <summary>
    /// Changes only the first top-level item whose Tag equals the fixed string;
    /// backupIndicatorMenuItem gets such a Tag in InitializeComponent. Each top-level item is cast
    /// to ToolStripMenuItem, so adding another kind of item to the menu bar would throw here.
    /// </summary>
    private void SetBackupIndicatorVisible(bool visible)
    {
        foreach (ToolStripMenuItem item in menu.Items)
        {
            if (item.Tag != null && item.Tag.Equals(StringDecryptor.Get(76033364 ^ 76052800)))
            {
                item.Visible = visible;
                return;
            }
        }
    }

    /// <summary>
    /// Shows the database status and ensures a database user id before the window first appears.
    /// </summary>
    private void FormMain_Load(object sender, EventArgs e)
    {
        SetDbStatusTextAndImageInStatusStrip();
        Presenter.CreateNewDbUserIdIfNotExist();
    }

    /// <summary>
    /// Startup sequence once the window is visible. The DLL check runs in the background while the
    /// welcome window may block, and the database availability handler is attached only after that
    /// window closes. An offline database shows its dialog at once, then the update check runs, a
    /// project path given on the command line is loaded, settings are saved and startup is marked
    /// complete.
    /// </summary>
    private void FormMain_Shown(object sender, EventArgs e)
    {
        CheckPvsolDll();
        if (ProgramManagement.Ini.GuiProperties.ShowWelcomeWindow)
        {
            MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.WelcomeWindow, Handle)).ShowDialog();
        }
        Controller.Database.Status.OnlineDatabaseAvailableChanged += DatabaseController_OnlineDatabaseAvailableChanged;
        if (!Controller.Database.Status.IsOnlineDatabaseAvailable)
        {
            ShowDatabaseOnlineStatusDialog(false);
        }
        CheckForOnlineDatabaseUpdate();
        string[] args = Environment.GetCommandLineArgs();
        // GetCommandLineArgs puts the program path at index 0, so index 1 is the first user
        // argument; it is loaded only when it names an existing file.
        if (args.Length > 1 && File.Exists(args[1]))
        {
            Presenter.LoadProject(args[1]);
        }
        ProgramManagement.Ini.Save();
        Presenter.IsPvsolStartupComplete = true;
    }

    /// <summary>
    /// Initializes the DLL on a worker thread, and the continuation runs on the UI synchronization
    /// context. On success it sets language and help path; otherwise it logs the error code and
    /// task status, and for FailedThrowError queues an access-denied exception to be thrown later
    /// on the UI thread instead of inside the continuation.
    /// </summary>
    private void CheckPvsolDll()
    {
        // Handle is read here on the UI thread and passed as a value, so the task does not access
        // the control itself.
        IntPtr handle = Handle;
        Task.Run(() => Wow6432.PvsolDllController.Init(handle)).ContinueWith(task =>
        {
            InitPvsolDllErrorCode errorCode = task.Result;
            TaskStatus status = task.Status;
            if (status == TaskStatus.RanToCompletion && errorCode == InitPvsolDllErrorCode.NoError)
            {
                Wow6432.PvsolDllController.SetLanguage();
                Wow6432.PvsolDllController.SetHelpPath(((IPathProperties)ProgramManagement.Paths).HelpPath);
                return;
            }
            // The message combines the error code and the task status in a fixed format string.
            string strError = string.Format(StringDecryptor.Get(959667804 ^ 959576248), errorCode, status);
            logger.Error(strError);
            if (errorCode == InitPvsolDllErrorCode.FailedThrowError)
            {
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => throw new AlsavexAccessDeniedException(strError)), Array.Empty<object>());
            }
        }, CancellationToken.None, TaskContinuationOptions.HideScheduler, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Compares the newest publish metadata with the stored values. With no publish date, or one
    /// equal to the initial database update, nothing happens. With no stored last-update value, the
    /// publish date is stored silently. Only a publish date newer than the stored one stores it,
    /// resets the cache identifier and shows the update window.
    /// </summary>
    private void CheckForOnlineDatabaseUpdate()
    {
        DateTime? publishDate = Controller.Database.Controller.GetLatestPublishMetadataOnlineDb()?.PublishDate;
        if (!publishDate.HasValue)
        {
            return;
        }
        if (publishDate == ProgramManagement.Ini.Db.OnlineDb.InitialDatabaseUpdate)
        {
            return;
        }
        DateTime? lastUpdated = ProgramManagement.Ini.Db.OnlineDb.LastUpdated;
        if (lastUpdated.HasValue)
        {
            if (publishDate > lastUpdated)
            {
                ProgramManagement.Ini.Db.OnlineDb.LastUpdated = publishDate;
                Controller.Database.Controller.ResetUserAgentIdentifierForCacheControlVary();
                MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DateTime>(PublicViewId.OnlineDatabaseUpdatedWindow, publishDate.Value, Handle)).ShowDialog();
            }
        }
        else
        {
            ProgramManagement.Ini.Db.OnlineDb.LastUpdated = publishDate;
        }
    }

    /// <summary>
    /// With KeyPreview set in InitializeComponent the form sees keys first. Ctrl+PageDown or
    /// Ctrl+Tab goes to the next page; Ctrl+PageUp or Ctrl+Shift+Tab goes to the previous one.
    /// </summary>
    private void FormMain_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control)
        {
            if (e.KeyCode == Keys.Next || !e.Shift && e.KeyCode == Keys.Tab)
            {
                Presenter.GoToNextPage();
            }
        }
        if (e.Control)
        {
            if (e.KeyCode == Keys.Prior || e.Shift && e.KeyCode == Keys.Tab)
            {
                Presenter.GoToPreviousPage();
            }
        }
    }

    /// <summary>
    /// Accepts a drop only when the 3D view is closed, every open form carries the fixed name
    /// checked below, and at least one dropped file has a project extension. The effect stays at
    /// its default otherwise, so the drop is refused.
    /// </summary>
    private void FormMain_DragEnter(object sender, DragEventArgs e)
    {
        if (Wow6432.Visual3DController.Is3DOpen)
        {
            return;
        }
        foreach (Form form in Application.OpenForms)
        {
            if (form.Name != StringDecryptor.Get(-1796540691 ^ -1796562235))
            {
                return;
            }
        }
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                if (FileFunctions.FileHasProjectFileExtension(file))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Opens the first dropped file with a project extension and ignores the rest; drops are
    /// ignored while the 3D view is open.
    /// </summary>
    private void FormMain_DragDrop(object sender, DragEventArgs e)
    {
        if (Wow6432.Visual3DController.Is3DOpen)
        {
            return;
        }
        string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
        if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
        {
            foreach (string file in files)
            {
                if (FileFunctions.FileHasProjectFileExtension(file))
                {
                    if (!Focused)
                    {
                        Focus();
                    }
                    Presenter.OpenProject(file);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Minimizing only informs the 3D view. Otherwise the status panel is capped at 30 percent of
    /// the form width and the message panel at 40 percent of its height, the message height is
    /// recomputed, and after construction the 3D view learns the normal or maximized state.
    /// Example: form width 1000 with status width 400 gives 300.
    /// </summary>
    private void FormMain_SizeChanged(object sender, EventArgs e)
    {
        if (!ctorActive && WindowState == FormWindowState.Minimized)
        {
            Visual3DViewLoader.SetApplState3D(Visual3DViewLoader.ApplicationState3D.Minimized);
            return;
        }
        Size maxStatusSize = new Size((int)Math.Ceiling(Width * 0.3f), 0);
        if (Pa_Projektstatus.Width > maxStatusSize.Width)
        {
            Pa_Projektstatus.Width = maxStatusSize.Width;
        }
        Size maxMessagesSize = new Size(0, (int)Math.Ceiling(Height * 0.4f));
        if (PanelMeldungen.Height > maxMessagesSize.Height)
        {
            PanelMeldungen.Height = maxMessagesSize.Height;
        }
        SetMeldungenHeight(PanelMeldungen);
        if (!ctorActive)
        {
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
            {
                Visual3DViewLoader.SetApplState3D(Visual3DViewLoader.ApplicationState3D.Normal_Maximized);
            }
        }
    }

    /// <summary>
    /// A crashed presenter skips everything, including cleanup. After a settings reset no save is
    /// offered and no sizes are stored. Otherwise SaveIfNeeded returning true cancels closing. Only
    /// when closing goes ahead are the program-closing step, unsubscribing and DLL deinit done.
    /// </summary>
    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (MainPresenter.IsCrashed)
        {
            return;
        }
        if (!ProgramManagement.General.ResetIni)
        {
            e.Cancel = Presenter.SaveIfNeeded();
            if (!e.Cancel)
            {
                ((IViewSettings)ProgramManagement.Ini.GuiProperties.MainForm).AdoptPropertiesFromForm(this);
                ProgramManagement.Ini.GuiProperties.MainForm.PanelMeldungenHeight = PanelMeldungen.Height;
                ProgramManagement.Ini.GuiProperties.MainForm.PanelProjektStatusWidth = Pa_Projektstatus.Width;
            }
        }
        if (!e.Cancel)
        {
            ProgramManagement.General.ProgramClosing();
            Autosave.Begin -= _AutoSave_Begin;
            Autosave.Complete -= _AutoSave_Complete;
            Controller.Database.Status.OnlineDatabaseAvailableChanged -= DatabaseController_OnlineDatabaseAvailableChanged;
            Wow6432.PvsolDllController.Deinit(false);
        }
    }

    private void Menu_DropDownClosed(object sender, EventArgs e)
    {
        menu.ForeColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).MainMenuForeColor;
    }

    private void Menu_DropDownOpened(object sender, EventArgs e)
    {
        menu.ForeColor = Color.Black;
    }

    private void Handle_NewProject(object sender, EventArgs e)
    {
        Presenter.NeuesProjekt();
    }

    private void Handle_OpenProject(object sender, EventArgs e)
    {
        Presenter.OpenProject();
    }

    /// <summary>
    /// Deletes the abandoned autosave files and rebuilds the autosave submenu under a wait cursor;
    /// errors collected meanwhile are sent to the error bar.
    /// </summary>
    private void Handle_ClickOnEmptyAutoSavedProjectsToolbarButton(object sender, EventArgs e)
    {
        Presenter.SetCursorWaiting();
        Autosave.DeleteFilesAbandoned();
        RefreshListOfProjects(ProjectListType.Autosave);
        ErrorController.Instance.CollectErrorsAndSend();
        Presenter.SetCursorDefault();
    }

    /// <summary>
    /// Tag holds the full path set by RefreshListOfProjects or AddRestoredFilesToAutosaveMenu.
    /// </summary>
    private void Handle_LoadProject(object sender, EventArgs e)
    {
        string fileName = (sender as ToolStripItem).Tag.ToString();
        Presenter.OpenProject(fileName);
    }

    private void Handle_SaveProject(object sender, EventArgs e)
    {
        Presenter.ProjectSave();
    }

    private void Handle_SaveAsProject(object sender, EventArgs e)
    {
        Presenter.ProjectSaveAs();
    }

    private void Handle_Quit(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Comparison needs a saved project. For an unsaved new project the user chooses: Cancel stops,
    /// Yes saves and stops if saving fails, No goes on without saving. For a project with a file
    /// name, pending changes must be saved after an OK prompt. The compare dialog is then shown
    /// modally and disposed by using.
    /// </summary>
    private void Handle_CompareProject(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(ProjectController.FileName))
        {
            DialogResult result = MessageBox.Show(Resources.SollenIhreAenderungenGespeichertWerden + Environment.NewLine + Environment.NewLine + Resources.RS_WennSieNichtSpeichernWirdDasAktuelleProjektVerworfen, Resources.RS_ProjektSpeichern, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            if (result == DialogResult.Yes)
            {
                Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
                bool saved = Presenter.ProjectSave();
                Cursor.Current = Cursors.Default;
                if (!saved)
                {
                    return;
                }
            }
        }
        else
        {
            Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
            if (Save.SaveNeeded())
            {
                if (MessageBox.Show(Resources.RS_FuerDenProjektvergleichMuessenSieDasAktuelleProjektSpeichern, Resources.RS_ProjektSpeichern, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                if (!Presenter.ProjectSave())
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            Cursor.Current = Cursors.Default;
        }
        using (FormProjektvergleich form = new FormProjektvergleich(Presenter))
        {
            form.ShowDialog(this);
        }
    }

    private void Handle_ResetOptions(object sender, EventArgs e)
    {
        ShowProjectOptionForm(OptionsGroup.Inst.Reset);
    }

    private void Handle_ProgramOptions(object sender, EventArgs e)
    {
        ShowProjectOptionForm(OptionsGroup.Inst.ProgramConfig);
    }

    private void Handle_UserData(object sender, EventArgs e)
    {
        ShowProjectOptionForm(OptionsGroup.Inst.Benutzer);
    }

    private void Handle_SimulationModuleEnhanced(object sender, EventArgs e)
    {
        ShowProjectOptionForm(OptionsGroup.Inst.SimulationEnhanced);
    }

    /// <summary>
    /// Both messenger handlers are registered only while the modal product list is open, so saving,
    /// deleting or changing favorites there refreshes matching visible pages; ShowDialog blocks
    /// until the window closes, then both are removed. The product type name is appended to the
    /// tracked view name.
    /// </summary>
    private void ShowProductList(ProductType productType)
    {
        MessengerService.ApplicationMessenger.Register<DbEntrySavedOrDeletedMessage>(this, true, OnDbEntrySavedOrDeleted, false);
        MessengerService.ApplicationMessenger.Register<DbFavoritesChangedMessage<ProductType>>(this, Handle_FavoritesChanged, false);
        new StatisticsTracker().TrackView(StringDecryptor.Get(1339560774 ^ 1339574138) + productType.ToString());
        DbProductListWindowModel model = new DbProductListWindowModel(productType);
        MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, model, Handle)).ShowDialog();
        MessengerService.ApplicationMessenger.Unregister<DbFavoritesChangedMessage<ProductType>>(this, Handle_FavoritesChanged);
        MessengerService.ApplicationMessenger.Unregister<DbEntrySavedOrDeletedMessage>(this, OnDbEntrySavedOrDeleted);
    }

    private void Handle_MenuBatteries(object sender, EventArgs e)
    {
        ShowProductList(ProductType.Batteries);
    }

    private void Handle_MenuBatterySystems(object sender, EventArgs e)
    {
        ShowProductList(ProductType.BatterySystemsGridConnected);
    }

    private void Handle_MenuBatteryInverters(object sender, EventArgs e)
    {
        ShowProductList(ProductType.BatteryInverterStandAlone);
    }

    private void Handle_MenuElectricVehicles(object sender, EventArgs e)
    {
        ShowProductList(ProductType.ElectricVehicles);
    }

    private void Handle_MenuPvModules(object sender, EventArgs e)
    {
        ShowProductList(ProductType.PvModules);
    }

    private void Handle_MenuInverters(object sender, EventArgs e)
    {
        ShowProductList(ProductType.Inverter);
    }

    private void Handle_MenuBackupGenerators(object sender, EventArgs e)
    {
        ShowProductList(ProductType.Generators);
    }

    private void Handle_MenuPowerOptimizers(object sender, EventArgs e)
    {
        ShowProductList(ProductType.PowerOptimizer);
    }

    /// <summary>
    /// Opens the demand tariff list preselected with the project's current tariff id and version.
    /// </summary>
    private void Handle_ClickOnDemandTariffsToolbarButton(object sender, EventArgs e)
    {
        Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
        PVDBViewLoader viewLoader = new PVDBViewLoader();
        DemandTariffModel demandTariffModel = ProjectController.ProjectModel.EconomyModel.Data.DemandTariffModel;
        viewLoader.LoadListViewDemandTariffs(demandTariffModel.Data.ID, demandTariffModel.Data.Version, false, this);
    }

    /// <summary>
    /// Preselects the project's first feed-in tariff; with an empty list the default German tariff
    /// id and version -1 are used instead.
    /// </summary>
    private void Handle_ClickOnProductionTariffsToolbarButton(object sender, EventArgs e)
    {
        Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
        PVDBViewLoader viewLoader = new PVDBViewLoader();
        Guid id;
        int version;
        List<ProductionTariffModel> productionTariffModels = ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels;
        if (productionTariffModels.Any())
        {
            id = productionTariffModels[0].Data.ID;
            version = productionTariffModels[0].Data.Version;
        }
        else
        {
            id = DefaultGuids.ProductionTariff_DEU;
            version = -1;
        }
        viewLoader.LoadListViewProductionTariffs(id, version, false, this);
    }

    /// <summary>
    /// The net-metering tariff model is cast to DemandTariffModel to read its id and version for
    /// preselection.
    /// </summary>
    private void Handle_ClickOnNetMeteringTariffsToolbarButton(object sender, EventArgs e)
    {
        Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
        PVDBViewLoader viewLoader = new PVDBViewLoader();
        Guid id = ((DemandTariffModel)ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel).Data.ID;
        int version = ((DemandTariffModel)ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel).Data.Version;
        viewLoader.LoadListViewNetMeteringTariffs(id, version, false, this);
    }

    /// <summary>
    /// Opens the company list in normal access mode with no preselected company.
    /// </summary>
    private void Handle_Companies(object sender, EventArgs e)
    {
        new StatisticsTracker().TrackView(StringDecryptor.Get(1257637047 ^ 1257656529));
        DbCompanyListModel model = new DbCompanyListModel(null, DbProductListAccessMode.Normal, ProgramManagement.Ini.Db.Users);
        MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbCompanyListModel>(PublicViewId.DbCompanyListWindow, model, Handle)).ShowDialog();
    }

    private void Handle_AlteDatenbankenImportieren(object sender, EventArgs e)
    {
        new StatisticsTracker().TrackView(StringDecryptor.Get(1536152748 ^ 1536131086));
        MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.ChooseOldSdfDatabaseForImport, Handle)).ShowDialog();
    }

    private void Handle_Changelog(object sender, EventArgs e)
    {
        new StatisticsTracker().TrackView(StringDecryptor.Get(-1418999846 ^ -1419013314));
        MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.DatabaseChangelogWindow, Handle)).ShowDialog();
    }

    /// <summary>
    /// Applies the language, stores its tag in the settings, translates the presenter and then this
    /// form, moves the check mark and rebuilds all three project submenus, whose autosave section
    /// contains resource texts.
    /// </summary>
    private void Handle_Sprache(object sender, EventArgs e)
    {
        Cursor = AlsavexCursors.GardazoCursors.WaitCursor;
        string languageTag = ((ToolStripMenuItem)sender).Tag.ToString();
        ProgramManagement.Language.ApplyNewLanguage(languageTag);
        ProgramManagement.Ini.LanguageTag = languageTag;
        Presenter.Translate();
        Translate();
        SetMenuLanguageToSelected();
        RefreshListOfProjects(ProjectListType.RecentlyLoaded);
        RefreshListOfProjects(ProjectListType.Examples);
        RefreshListOfProjects(ProjectListType.Autosave);
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// F1 raises this event; the active page's Tag, converted with ToInt, selects the help topic,
    /// and any other value opens the default topic. Example: a page tagged 5000 opens the inverter
    /// help. A page must have been shown before F1 is handled.
    /// </summary>
    private void FormMain_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        string helpId = string.Empty;
        switch (contActiveControl.Tag.ToInt())
        {
            case 37:
                helpId = HelpIDs.PvModules_Shading;
                break;
            case 72:
                helpId = HelpIDs.PvModules_Degradation;
                break;
            case 130:
                helpId = HelpIDs.Presentation;
                break;
            case 500:
                helpId = HelpIDs.SystemType;
                break;
            case 501:
                helpId = HelpIDs.Design3d;
                break;
            case 550:
                helpId = HelpIDs.SystemType_MeteoSyn;
                break;
            case 560:
                helpId = HelpIDs.SystemType_MeteoSyn_List;
                break;
            case 570:
                helpId = HelpIDs.SystemType_MeteoSyn_Options;
                break;
            case 4030:
                helpId = HelpIDs.SystemType_MeteoSyn_NewLocation;
                break;
            case 640:
                helpId = HelpIDs.BatterySystemOnGrid;
                break;
            case 700:
                helpId = HelpIDs.ElectricVehicle;
                break;
            case 2010:
                helpId = HelpIDs.Welcome;
                break;
            case 3000:
                helpId = HelpIDs.ProjectData;
                break;
            case 3500:
                helpId = HelpIDs.Consumption;
                break;
            case 3800:
                helpId = HelpIDs.ThermalSystem;
                break;
            case 4000:
                helpId = HelpIDs.PvModules;
                break;
            case 5000:
                helpId = HelpIDs.Inverter;
                break;
            case 6000:
                helpId = HelpIDs.Cables;
                break;
            case 6200:
                helpId = HelpIDs.BackupGenerator;
                break;
            case 6500:
                helpId = HelpIDs.BatterySystemOffGrid;
                break;
            case 6800:
                helpId = HelpIDs.Plans;
                break;
            case 6810:
                helpId = HelpIDs.Plans_CircutDiagram;
                break;
            case 6820:
                helpId = HelpIDs.Plans_DimensioningPlan;
                break;
            case 6830:
                helpId = HelpIDs.Plans_StringPlan;
                break;
            case 6840:
                helpId = HelpIDs.Plans_Stueckliste;
                break;
            case 8000:
                helpId = HelpIDs.FinancialAnalysis;
                break;
            case 8020:
                helpId = HelpIDs.FinancialAnalysis_OffGrid;
                break;
            case 9000:
                helpId = HelpIDs.Results;
                break;
            case 9010:
                helpId = HelpIDs.Results_DiagramEditor_SelectDataSeries;
                break;
            default:
                helpId = HelpIDs.Default;
                break;
        }
        new HelpController().ShowHelp(helpId);
    }

    private void Menu_Help_Start(object sender, EventArgs e)
    {
        new HelpController().ShowHelp(HelpIDs.Start);
    }

    /// <summary>
    /// Starts the presenter's update check and records the view with the statistics tracker.
    /// </summary>
    private void Handle_MenuHelpCheckForUpdate(object sender, EventArgs e)
    {
        Presenter.TestForUpdate();
        new StatisticsTracker().TrackView(StringDecryptor.Get(-1140321740 ^ -1140308204));
    }

    /// <summary>
    /// Opens a fixed address in the browser and records the view.
    /// </summary>
    private void Handle_Forum(object sender, EventArgs e)
    {
        WebFunctions.OpenUrl(StringDecryptor.Get(64179681 ^ 64166063));
        new StatisticsTracker().TrackView(StringDecryptor.Get(-2125059482 ^ -2125037572));
    }

    private void Handle_OnlineHandbuch(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// After registration the title and the page matched by ReloadCurrentPageIfItIsResultPage are
    /// refreshed.
    /// </summary>
    private void Handle_Register(object sender, EventArgs e)
    {
        Presenter.Register();
        ReloadCurrentPageIfItIsResultPage();
        UpdateProjectName();
    }

    private void Handle_MenuProduktpalettePhotovoltaik(object sender, EventArgs e)
    {
        WebFunctions.OpenUrl(Resources.RS_PagePhotovol);
    }

    /// <summary>
    /// Holding Ctrl, Shift and Alt while choosing Info toggles the developer menu instead of
    /// opening the info dialog.
    /// </summary>
    private void Handle_Info(object sender, EventArgs e)
    {
        if ((ModifierKeys & Keys.Control) != 0 && (ModifierKeys & Keys.Shift) != 0 && (ModifierKeys & Keys.Alt) != 0)
        {
            developerMenuItem.Visible = !developerMenuItem.Visible;
            return;
        }
        ShowAbout();
    }

    private void Handle_MenuHelpBestellschein(object sender, EventArgs e)
    {
        WebFunctions.OpenUrl(Resources.RS_BestellscheinUrl);
    }

    private void Handle_MenuHelpOnlineShop(object sender, EventArgs e)
    {
        WebFunctions.OpenUrl(Resources.RS_OnlineshopUrl);
    }

    private void Handle_OnlineBravoMex(object sender, EventArgs e)
    {
        WebFunctions.OpenUrl(Resources.RS_Gardazo);
    }

    private void Handle_StartProcess(object sender, EventArgs e)
    {
        try
        {
            Process.Start(StringDecryptor.Get(-450372308 ^ -450393958));
        }
        catch (Exception)
        {
        }
    }

    private void Handle_SaveXmlForDevelopers(object sender, EventArgs e)
    {
        Presenter.SaveXmlForDevelopers();
    }

    private void Handle_ResourceStringUsageFinder(object sender, EventArgs e)
    {
        try
        {
            ResourceStringUsageFinder.FormResourceStringUsageFinder form = new ResourceStringUsageFinder.FormResourceStringUsageFinder();
            form.ShowDialog();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shows the database chooser modally, then refreshes the status text for the chosen database.
    /// </summary>
    private void Handle_ChooseDatabase(object sender, EventArgs e)
    {
        ChooseDatabase chooseDatabase = new ChooseDatabase();
        chooseDatabase.ShowDialog();
        SetDbStatusTextAndImageInStatusStrip();
    }

    private void Handle_ShowWelcomeWindow(object sender, EventArgs e)
    {
        MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.WelcomeWindow, Handle)).ShowDialog();
    }

    private void ThrowIoException(object sender, EventArgs e)
    {
        throw new IOException(StringDecryptor.Get(582973769 ^ 582954763), -2147023080);
    }

    private void Handle_FromBackgroundWorkerTest(object sender, EventArgs e)
    {
        FromBackgroundWorkerTest form = new FromBackgroundWorkerTest();
        form.ShowDialog();
        form.Dispose();
    }

    /// <summary>
    /// Sets the mode in the controller and stores it in the settings; the check marks are not
    /// changed here, only by ApplyDatabaseMode when a DbStatusModeHasChangedMessage arrives.
    /// </summary>
    private void Handle_SetDatabaseModeToAutomatic(object sender, EventArgs e)
    {
        Controller.Database.Mode = DatabaseMode.Automatic;
        ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Automatic;
    }

    private void Handle_SetDatabaseModeOffline(object sender, EventArgs e)
    {
        Controller.Database.Mode = DatabaseMode.Offline;
        ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Offline;
    }

    /// <summary>
    /// Empties both stored model strings of the simulation results before going to the results
    /// page. Bound to Ctrl+F5 in InitializeComponent.
    /// </summary>
    private void Handle_ForceSimulation(object sender, EventArgs e)
    {
        ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
        ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = "";
        Presenter.GoToResultsPage();
    }

    private void Handle_OpenLogFiles(object sender, EventArgs e)
    {
        Presenter.ShowLogFiles();
    }

    private void Handle_OpenLogFolder(object sender, EventArgs e)
    {
        Presenter.ShowLogFolder();
    }

    /// <summary>
    /// Builds the status text from availability and access mode joined by fixed separators, and
    /// shows a warning image only while offline. A mode other than the three handled throws.
    /// </summary>
    private void SetDbStatusTextAndImageInStatusStrip()
    {
        bool isOnline = Controller.Database.Status.IsOnlineDatabaseAvailable;
        string status = isOnline ? Resources.RS_Online : Resources.RS_Offline;
        string access;
        switch (Controller.Database.Mode)
        {
            case DatabaseMode.Automatic:
                access = Resources.RS_Automatisch;
                break;
            case DatabaseMode.Offline:
                access = Resources.RS_Offline;
                break;
            case DatabaseMode.Online:
                access = Resources.RS_Online;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        dbStatusMenuItem.Text = Resources.RS_DbStatus + StringDecryptor.Get(903008853 ^ 902988947) + status + StringDecryptor.Get(596193604 ^ 596207498) + Resources.RS_Zugriff + StringDecryptor.Get(unchecked(-935059480 + -473102983) ^ -1408142425) + access;
        dbStatusMenuItem.Image = isOnline ? null : Images.meldungen_warnung;
    }

    /// <summary>
    /// Automatic and Online both check the automatic item, so only two check states exist. Also
    /// refreshes the status text and ensures a database user id.
    /// </summary>
    private void ApplyDatabaseMode(DatabaseMode mode)
    {
        switch (mode)
        {
            case DatabaseMode.Automatic:
            case DatabaseMode.Online:
                dbModeAutomaticMenuItem.Checked = true;
                dbModeOfflineMenuItem.Checked = false;
                break;
            case DatabaseMode.Offline:
                dbModeAutomaticMenuItem.Checked = false;
                dbModeOfflineMenuItem.Checked = true;
                break;
            default:
                throw new ArgumentOutOfRangeException(StringDecryptor.Get(959667804 ^ 959645828), mode, null);
        }
        SetDbStatusTextAndImageInStatusStrip();
        Presenter.CreateNewDbUserIdIfNotExist();
    }

    /// <summary>
    /// Finds pages by fixed names anywhere in the control tree for four product types; the others
    /// only pick an entry type and notify no page. Only visible pages receive the favorites change,
    /// and any exception is logged instead of being passed to the messenger.
    /// </summary>
    private void Handle_FavoritesChanged(DbFavoritesChangedMessage<ProductType> msg)
    {
        try
        {
            List<Page> pages = new List<Page>();
            DbEntryType entryType;
            switch (msg.Type)
            {
                case ProductType.Batteries:
                    entryType = DbEntryType.Battery;
                    break;
                case ProductType.BatterySystemsGridConnected:
                    pages.AddRange(Controls.Find(StringDecryptor.Get(-954395552 ^ -954383724), true).OfType<Page>());
                    entryType = DbEntryType.BatterySystemGridConnected;
                    break;
                case ProductType.BatteryInverterStandAlone:
                    entryType = DbEntryType.BatteryInverterStandAlone;
                    break;
                case ProductType.ElectricVehicles:
                    pages.AddRange(Controls.Find(StringDecryptor.Get(945465980 ^ 945487210), true).OfType<Page>());
                    entryType = DbEntryType.ElectricVehicle;
                    break;
                case ProductType.Generators:
                    entryType = DbEntryType.Generator;
                    break;
                case ProductType.Inverter:
                    pages.AddRange(Controls.Find(StringDecryptor.Get(-990257020 ^ 2145752008 ^ -1155783560), true).OfType<Page>());
                    entryType = DbEntryType.Inverter;
                    break;
                case ProductType.PowerOptimizer:
                    entryType = DbEntryType.PowerOptimizer;
                    break;
                case ProductType.PvModules:
                    pages.AddRange(Controls.Find(StringDecryptor.Get(185703548 >> 6 ^ 2887999), true).OfType<Page>());
                    entryType = DbEntryType.PvModule;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            foreach (Page page in pages.Where(p => ((Control)p).Visible))
            {
                page.OnFavoritesChanged(entryType);
            }
        }
        catch (Exception exception)
        {
            logger.Error(StringDecryptor.Get(unchecked(1458173639 - -447358304) ^ 1905544003), exception);
        }
    }

    /// <summary>
    /// Opens the map with the last reported provider and empty envelopes, coordinate and texts.
    /// </summary>
    private void Handle_OpenMap(object sender, EventArgs e)
    {
        PVSolMapModel model = new PVSolMapModel(ownMapProvider, 0, new Envelope(), new Envelope(), "", new Coordinate(), "", 0f);
        GetViewFromViewProviderMessage<PVSolMapModel> message = new GetViewFromViewProviderMessage<PVSolMapModel>(PublicViewId.PVSolMapWindow, model, Handle);
        MessengerService.ApplicationMessenger.SendAndGetResponse(message).ShowDialog();
    }

    /// <summary>
    /// Remembers the provider so the next Handle_OpenMap starts with it.
    /// </summary>
    private void HandleMessenger_PVSolMapToggleXMLOrGoogleMapClick(ModelMessage<PVSolMapModel> msg)
    {
        ownMapProvider = msg.Model.InitialMapProvider;
    }

    /// <summary>
    /// Reloads visible pages affected by a saved or deleted database entry; batteries reload two
    /// pages. Tariffs and companies reload nothing, a message whose object is not a DbEntry is
    /// ignored, and exceptions are logged.
    /// </summary>
    private void OnDbEntrySavedOrDeleted(DbEntrySavedOrDeletedMessage msg)
    {
        try
        {
            DbEntry entry = msg.DbEntryObject as DbEntry;
            if ((object)entry != null)
            {
                List<Page> pages = new List<Page>();
                switch (entry.DbEntryType)
                {
                    case DbEntryType.Battery:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(unchecked(-1082035678 - -1762821881) ^ 680767159), true).OfType<Page>());
                        pages.AddRange(Controls.Find(StringDecryptor.Get(unchecked(-(-2089197587)) ^ 2089219815), true).OfType<Page>());
                        break;
                    case DbEntryType.BatterySystemGridConnected:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(unchecked(381219678 + -1389968401) ^ -1008737863), true).OfType<Page>());
                        break;
                    case DbEntryType.BatteryInverterStandAlone:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(-537227184 ^ -537212932), true).OfType<Page>());
                        break;
                    case DbEntryType.ElectricVehicle:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(~5962238 ^ -5943017), true).OfType<Page>());
                        break;
                    case DbEntryType.Generator:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(1413496007 ^ 1413507843), true).OfType<Page>());
                        break;
                    case DbEntryType.Inverter:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(-1242356543 ^ -1242336267), true).OfType<Page>());
                        break;
                    case DbEntryType.PowerOptimizer:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(~-1038574621 ^ 1038562088), true).OfType<Page>());
                        break;
                    case DbEntryType.PvModule:
                        pages.AddRange(Controls.Find(StringDecryptor.Get(1339560774 ^ 1339573256), true).OfType<Page>());
                        break;
                    case DbEntryType.ProductionTariff:
                    case DbEntryType.DemandTariff:
                    case DbEntryType.NetMeteringTariff:
                    case DbEntryType.Company:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                foreach (Page page in pages.Where(p => ((Control)p).Visible))
                {
                    page.LoadPage();
                }
            }
        }
        catch (Exception exception)
        {
            logger.Error(StringDecryptor.Get(unchecked(-(167237342)) ^ -167215416), exception);
        }
    }

    /// <summary>
    /// Sends a test mail to a fixed recipient only after OK; Cancel is the default button.
    /// </summary>
    private void Handle_SendTestMail(object sender, EventArgs e)
    {
        string recipient = StringDecryptor.Get(-1185853347 ^ -267229018 ^ 1229152441);
        if (MessageBox.Show(StringDecryptor.Get(unchecked(1346152316 + -537953296) ^ 808221466) + recipient + StringDecryptor.Get(1260009406 >> 1 ^ 630014721), StringDecryptor.Get(-1069598974 ^ -1069584894), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
        {
            return;
        }
        new MantisEmail().SendMailToUser(recipient, 123456);
    }

    /// <summary>
    /// Builds all controls, menus and event hookups of the window. Inside m_pnContainter2D, docking
    /// is laid out from the last added control to the first: the status panel takes the right edge,
    /// then its splitter, then the message panel takes the bottom, its splitter sits above it and
    /// Da_Eingabe fills the rest. Most menu texts set here are replaced by SetMenuTexts.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        tableLayoutPanel1 = new TableLayoutPanel();
        m_pnContainter2D = new Panel();
        Da_Eingabe = new Panel();
        splitter2 = new Splitter();
        PanelMeldungen = new Panel();
        splitter1 = new Splitter();
        Pa_Projektstatus = new Panel();
        PnNavigation = new Panel();
        menu = new MenuStrip();
        fileMenuItem = new ToolStripMenuItem();
        newProjectMenuItem = new ToolStripMenuItem();
        fileSeparator1 = new ToolStripSeparator();
        openProjectMenuItem = new ToolStripMenuItem();
        recentProjectsMenuItem = new ToolStripMenuItem();
        autosaveBackupsMenuItem = new ToolStripMenuItem();
        exampleProjectsMenuItem = new ToolStripMenuItem();
        fileSeparator2 = new ToolStripSeparator();
        compareProjectsMenuItem = new ToolStripMenuItem();
        fileSeparator3 = new ToolStripSeparator();
        saveProjectMenuItem = new ToolStripMenuItem();
        saveProjectAsMenuItem = new ToolStripMenuItem();
        fileSeparator4 = new ToolStripSeparator();
        quitMenuItem = new ToolStripMenuItem();
        databasesMenuItem = new ToolStripMenuItem();
        batteriesMenuItem = new ToolStripMenuItem();
        batterySystemsMenuItem = new ToolStripMenuItem();
        batteryInvertersMenuItem = new ToolStripMenuItem();
        electricVehiclesMenuItem = new ToolStripMenuItem();
        powerOptimizersMenuItem = new ToolStripMenuItem();
        pvModulesMenuItem = new ToolStripMenuItem();
        invertersMenuItem = new ToolStripMenuItem();
        backupGeneratorsMenuItem = new ToolStripMenuItem();
        databaseSeparator1 = new ToolStripSeparator();
        demandTariffsMenuItem = new ToolStripMenuItem();
        feedInTariffsMenuItem = new ToolStripMenuItem();
        netMeteringTariffsMenuItem = new ToolStripMenuItem();
        databaseSeparator2 = new ToolStripSeparator();
        companiesMenuItem = new ToolStripMenuItem();
        databaseSeparator3 = new ToolStripSeparator();
        changelogMenuItem = new ToolStripMenuItem();
        importOldDatabasesMenuItem = new ToolStripMenuItem();
        optionsMenuItem = new ToolStripMenuItem();
        userDataMenuItem = new ToolStripMenuItem();
        programOptionsMenuItem = new ToolStripMenuItem();
        projectOptionsMenuItem = new ToolStripMenuItem();
        resetMenuItem = new ToolStripMenuItem();
        forceSimulationMenuItem = new ToolStripMenuItem();
        languageMenuItem = new ToolStripMenuItem();
        helpMenuItem = new ToolStripMenuItem();
        helpTopicsMenuItem = new ToolStripMenuItem();
        forumMenuItem = new ToolStripMenuItem();
        manualMenuItem = new ToolStripMenuItem();
        helpSeparator1 = new ToolStripSeparator();
        checkForUpdatesMenuItem = new ToolStripMenuItem();
        productRangeMenuItem = new ToolStripMenuItem();
        moreInternetServicesMenuItem = new ToolStripMenuItem();
        onlineShopMenuItem = new ToolStripMenuItem();
        orderFormMenuItem = new ToolStripMenuItem();
        companyWebsiteMenuItem = new ToolStripMenuItem();
        helpSeparator2 = new ToolStripSeparator();
        registrationMenuItem = new ToolStripMenuItem();
        infoMenuItem = new ToolStripMenuItem();
        showLogFileMenuItem = new ToolStripMenuItem();
        showLogFolderMenuItem = new ToolStripMenuItem();
        dbStatusMenuItem = new ToolStripMenuItem();
        dbModeAutomaticMenuItem = new ToolStripMenuItem();
        dbModeOfflineMenuItem = new ToolStripMenuItem();
        backupIndicatorMenuItem = new ToolStripMenuItem();
        developerMenuItem = new ToolStripMenuItem();
        devStartProcessMenuItem = new ToolStripMenuItem();
        devResourceStringFinderMenuItem = new ToolStripMenuItem();
        devSaveXmlMenuItem = new ToolStripMenuItem();
        devChooseDatabaseMenuItem = new ToolStripMenuItem();
        devWelcomeWindowMenuItem = new ToolStripMenuItem();
        devMapMenuItem = new ToolStripMenuItem();
        devTestMailMenuItem = new ToolStripMenuItem();
        devThrowIoExceptionMenuItem = new ToolStripMenuItem();
        devBackgroundWorkerTestMenuItem = new ToolStripMenuItem();
        bindingSource1 = new BindingSource(components);
        tableLayoutPanel1.SuspendLayout();
        m_pnContainter2D.SuspendLayout();
        menu.SuspendLayout();
        ((ISupportInitialize)bindingSource1).BeginInit();
        SuspendLayout();
        tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.1f));
        tableLayoutPanel1.Controls.Add(m_pnContainter2D, 0, 1);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 24);
        tableLayoutPanel1.Margin = new Padding(0);
        tableLayoutPanel1.Name = StringDecryptor.Get(-712698281 ^ -712683657);
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 73f));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutPanel1.Size = new Size(992, 608);
        tableLayoutPanel1.TabIndex = 2;
        tableLayoutPanel1.SetColumnSpan(m_pnContainter2D, 2);
        m_pnContainter2D.Controls.Add(Da_Eingabe);
        m_pnContainter2D.Controls.Add(splitter2);
        m_pnContainter2D.Controls.Add(PanelMeldungen);
        m_pnContainter2D.Controls.Add(splitter1);
        m_pnContainter2D.Controls.Add(Pa_Projektstatus);
        m_pnContainter2D.Dock = DockStyle.Fill;
        m_pnContainter2D.Location = new Point(3, 76);
        m_pnContainter2D.Name = StringDecryptor.Get(8429603 >> 4 ^ 545612);
        m_pnContainter2D.Size = new Size(986, 529);
        m_pnContainter2D.TabIndex = 0;
        Da_Eingabe.Dock = DockStyle.Fill;
        Da_Eingabe.Location = new Point(0, 0);
        Da_Eingabe.Name = StringDecryptor.Get(395642432 >> 2 ^ 98900208);
        Da_Eingabe.Size = new Size(762, 445);
        Da_Eingabe.TabIndex = 0;
        Da_Eingabe.TabStop = true;
        splitter2.Dock = DockStyle.Bottom;
        splitter2.ImeMode = ImeMode.NoControl;
        splitter2.Location = new Point(0, 445);
        splitter2.MinExtra = 44;
        splitter2.MinSize = 44;
        splitter2.Name = StringDecryptor.Get(503505583 ^ 503495639);
        splitter2.Size = new Size(762, 4);
        splitter2.TabIndex = 1;
        splitter2.TabStop = false;
        PanelMeldungen.Dock = DockStyle.Bottom;
        PanelMeldungen.Location = new Point(0, 449);
        PanelMeldungen.Name = StringDecryptor.Get(596193604 ^ 596207818);
        PanelMeldungen.Size = new Size(762, 80);
        PanelMeldungen.TabIndex = 3;
        splitter1.Dock = DockStyle.Right;
        splitter1.ImeMode = ImeMode.NoControl;
        splitter1.Location = new Point(762, 0);
        splitter1.Name = StringDecryptor.Get(~-712145523 ^ 712123356);
        splitter1.Size = new Size(4, 529);
        splitter1.TabIndex = 0;
        splitter1.TabStop = false;
        Pa_Projektstatus.Dock = DockStyle.Right;
        Pa_Projektstatus.Location = new Point(766, 0);
        Pa_Projektstatus.MinimumSize = new Size(20, 0);
        Pa_Projektstatus.Name = StringDecryptor.Get(unchecked(-(-2089197587)) ^ 2089220567);
        Pa_Projektstatus.Size = new Size(220, 529);
        Pa_Projektstatus.TabIndex = 4;
        PnNavigation.Dock = DockStyle.Top;
        PnNavigation.Location = new Point(0, 24);
        PnNavigation.Name = StringDecryptor.Get(-1242356543 ^ -1242333911);
        PnNavigation.Size = new Size(992, 76);
        PnNavigation.TabIndex = 1;
        menu.BackColor = SystemColors.ActiveBorder;
        menu.Font = new Font(StringDecryptor.Get(-1418999846 ^ -1418987800), 8f);
        menu.Items.AddRange(new ToolStripItem[] { fileMenuItem, databasesMenuItem, optionsMenuItem, languageMenuItem, helpMenuItem, dbStatusMenuItem, backupIndicatorMenuItem, developerMenuItem });
        menu.Location = new Point(0, 0);
        menu.Name = StringDecryptor.Get(-1831806690 ^ -1831824184);
        menu.Size = new Size(992, 24);
        menu.TabIndex = 0;
        menu.Text = StringDecryptor.Get(850478413 ^ 850462875);
        fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newProjectMenuItem, fileSeparator1, openProjectMenuItem, recentProjectsMenuItem, autosaveBackupsMenuItem, exampleProjectsMenuItem, fileSeparator2, compareProjectsMenuItem, fileSeparator3, saveProjectMenuItem, saveProjectAsMenuItem, fileSeparator4, quitMenuItem });
        fileMenuItem.Font = new Font(StringDecryptor.Get(742022708 << 2 ^ -1326888478), 8f);
        fileMenuItem.Name = StringDecryptor.Get(unchecked(-808432319 + -894623141) ^ -1703070312);
        fileMenuItem.Size = new Size(44, 20);
        fileMenuItem.Text = StringDecryptor.Get(-1831806690 ^ -1831810512);
        newProjectMenuItem.Image = Images.neu;
        newProjectMenuItem.Name = StringDecryptor.Get(591688021 ^ 591670113);
        newProjectMenuItem.ShortcutKeys = Keys.N | Keys.Control;
        newProjectMenuItem.Size = new Size(266, 22);
        newProjectMenuItem.Text = StringDecryptor.Get(1775798225 ^ 1775820209);
        newProjectMenuItem.Click += Handle_NewProject;
        fileSeparator1.Name = StringDecryptor.Get(unchecked(-(1928631434)) ^ -1928646392);
        fileSeparator1.Size = new Size(263, 6);
        openProjectMenuItem.Image = Images.projekt_oeffnen;
        openProjectMenuItem.Name = StringDecryptor.Get(-1169300207 ^ 1853371096 ^ -734687903);
        openProjectMenuItem.ShortcutKeys = Keys.O | Keys.Control;
        openProjectMenuItem.Size = new Size(266, 22);
        openProjectMenuItem.Text = StringDecryptor.Get(303274934 ^ 705218827 ^ 941295719);
        openProjectMenuItem.Click += Handle_OpenProject;
        recentProjectsMenuItem.Name = StringDecryptor.Get(-1140321740 ^ -1140307762);
        recentProjectsMenuItem.Size = new Size(266, 22);
        recentProjectsMenuItem.Text = StringDecryptor.Get(64179681 ^ 64165629);
        autosaveBackupsMenuItem.Name = StringDecryptor.Get(-1046410978 ^ -1046392288);
        autosaveBackupsMenuItem.Size = new Size(266, 22);
        autosaveBackupsMenuItem.Text = StringDecryptor.Get(~533441097 ^ -533459396);
        exampleProjectsMenuItem.Name = StringDecryptor.Get(~669719519 ^ -669728882);
        exampleProjectsMenuItem.Size = new Size(266, 22);
        exampleProjectsMenuItem.Text = StringDecryptor.Get(-1185853347 ^ -267229018 ^ 1229153029);
        fileSeparator2.Name = StringDecryptor.Get(unchecked(-(1903328478)) ^ -1903304960);
        fileSeparator2.Size = new Size(263, 6);
        compareProjectsMenuItem.Name = StringDecryptor.Get(unchecked(1346152316 + -537953296) ^ 808222496);
        compareProjectsMenuItem.Size = new Size(266, 22);
        compareProjectsMenuItem.Text = StringDecryptor.Get(-1140321740 ^ -1140306266);
        compareProjectsMenuItem.Click += Handle_CompareProject;
        fileSeparator3.Name = StringDecryptor.Get(76033364 ^ 76023862);
        fileSeparator3.Size = new Size(263, 6);
        saveProjectMenuItem.Image = Images.speichern;
        saveProjectMenuItem.Name = StringDecryptor.Get(-274792410 ^ -274768752);
        saveProjectMenuItem.ShortcutKeys = Keys.S | Keys.Control;
        saveProjectMenuItem.Size = new Size(266, 22);
        saveProjectMenuItem.Text = StringDecryptor.Get(-450372308 ^ -450395710);
        saveProjectMenuItem.Click += Handle_SaveProject;
        saveProjectAsMenuItem.Name = StringDecryptor.Get(-225565882 ^ -225542574);
        saveProjectAsMenuItem.ShortcutKeys = Keys.S | Keys.Shift | Keys.Control;
        saveProjectAsMenuItem.Size = new Size(266, 22);
        saveProjectAsMenuItem.Text = StringDecryptor.Get(unchecked(-(2011225232)) ^ -2011202026);
        saveProjectAsMenuItem.Click += Handle_SaveAsProject;
        fileSeparator4.Name = StringDecryptor.Get(-1023278512 ^ -1023269174);
        fileSeparator4.Size = new Size(263, 6);
        quitMenuItem.Name = StringDecryptor.Get(503505583 ^ 503496497);
        quitMenuItem.ShortcutKeys = Keys.F4 | Keys.Alt;
        quitMenuItem.Size = new Size(266, 22);
        quitMenuItem.Text = StringDecryptor.Get(303274934 ^ 705218827 ^ 941297519);
        quitMenuItem.Click += Handle_Quit;
        databasesMenuItem.DropDownItems.AddRange(new ToolStripItem[] { batteriesMenuItem, batterySystemsMenuItem, batteryInvertersMenuItem, electricVehiclesMenuItem, powerOptimizersMenuItem, pvModulesMenuItem, invertersMenuItem, backupGeneratorsMenuItem, databaseSeparator1, demandTariffsMenuItem, feedInTariffsMenuItem, netMeteringTariffsMenuItem, databaseSeparator2, companiesMenuItem, databaseSeparator3, changelogMenuItem, importOldDatabasesMenuItem });
        databasesMenuItem.Font = new Font(StringDecryptor.Get(unchecked(-(5394227)) ^ -5406209), 8f);
        databasesMenuItem.Name = StringDecryptor.Get(4899064 ^ 4889884);
        databasesMenuItem.Size = new Size(83, 20);
        databasesMenuItem.Text = StringDecryptor.Get(unchecked(-(-1903105369)) ^ 1903119227);
        batteriesMenuItem.Name = StringDecryptor.Get(unchecked(-1082035678 - -1762821881) ^ 680765223);
        batteriesMenuItem.Size = new Size(245, 22);
        batteriesMenuItem.Text = StringDecryptor.Get(1257637047 ^ 1257659087);
        batteriesMenuItem.Click += Handle_MenuBatteries;
        batterySystemsMenuItem.Name = StringDecryptor.Get(959667804 ^ 959643858);
        batterySystemsMenuItem.Size = new Size(245, 22);
        batterySystemsMenuItem.Text = StringDecryptor.Get(unchecked(-(1178856108)) ^ -1178842240);
        batterySystemsMenuItem.Click += Handle_MenuBatterySystems;
        batteryInvertersMenuItem.Name = StringDecryptor.Get(395642432 >> 2 ^ 98901638);
        batteryInvertersMenuItem.Size = new Size(245, 22);
        batteryInvertersMenuItem.Text = StringDecryptor.Get(unchecked(-2029510388 + -991443145) ^ 1274001181);
        batteryInvertersMenuItem.Click += Handle_MenuBatteryInverters;
        electricVehiclesMenuItem.Name = StringDecryptor.Get(1744574624 ^ 1665632807 ^ 79416623);
        electricVehiclesMenuItem.Size = new Size(245, 22);
        electricVehiclesMenuItem.Text = StringDecryptor.Get(-2125059482 ^ -2125040242);
        electricVehiclesMenuItem.Click += Handle_MenuElectricVehicles;
        powerOptimizersMenuItem.Name = StringDecryptor.Get(1026658889 ^ -361678341 ^ -683619396);
        powerOptimizersMenuItem.Size = new Size(245, 22);
        powerOptimizersMenuItem.Text = StringDecryptor.Get(1744574624 ^ 1665632807 ^ 79426263);
        powerOptimizersMenuItem.Click += Handle_MenuPowerOptimizers;
        pvModulesMenuItem.Name = StringDecryptor.Get(-385705508 ^ -385680986);
        pvModulesMenuItem.Size = new Size(245, 22);
        pvModulesMenuItem.Text = StringDecryptor.Get(unchecked(-(5394227)) ^ -5386113);
        pvModulesMenuItem.Click += Handle_MenuPvModules;
        invertersMenuItem.Name = StringDecryptor.Get(-1425703079 ^ -1425727599);
        invertersMenuItem.Size = new Size(245, 22);
        invertersMenuItem.Text = StringDecryptor.Get(unchecked(-2032933463 - 1756486756) ^ 505571399);
        invertersMenuItem.Click += Handle_MenuInverters;
        backupGeneratorsMenuItem.Name = StringDecryptor.Get(unchecked(1187606825 - -14042283) ^ 1201657078);
        backupGeneratorsMenuItem.Size = new Size(245, 22);
        backupGeneratorsMenuItem.Text = StringDecryptor.Get(-2018814157 ^ -2018822573);
        backupGeneratorsMenuItem.Click += Handle_MenuBackupGenerators;
        databaseSeparator1.Name = StringDecryptor.Get(unchecked(1348901691 - -2129337726) ^ -816719553);
        databaseSeparator1.Size = new Size(242, 6);
        demandTariffsMenuItem.Name = StringDecryptor.Get(-1958928538 ^ -1958904106);
        demandTariffsMenuItem.Size = new Size(245, 22);
        demandTariffsMenuItem.Text = StringDecryptor.Get(-1305445596 ^ -1305470254);
        demandTariffsMenuItem.Click += Handle_ClickOnDemandTariffsToolbarButton;
        feedInTariffsMenuItem.Name = StringDecryptor.Get(2111146647 << 5 ^ -1162792718);
        feedInTariffsMenuItem.Size = new Size(245, 22);
        feedInTariffsMenuItem.Text = StringDecryptor.Get(1893411750 ^ 1893419506);
        feedInTariffsMenuItem.Click += Handle_ClickOnProductionTariffsToolbarButton;
        netMeteringTariffsMenuItem.Name = StringDecryptor.Get(unchecked(370730447 + 1177626305) ^ 1548381926);
        netMeteringTariffsMenuItem.Size = new Size(245, 22);
        netMeteringTariffsMenuItem.Text = StringDecryptor.Get(395642432 >> 2 ^ 98902868);
        netMeteringTariffsMenuItem.Click += Handle_ClickOnNetMeteringTariffsToolbarButton;
        databaseSeparator2.Name = StringDecryptor.Get(164805219 ^ 164797503);
        databaseSeparator2.Size = new Size(242, 6);
        companiesMenuItem.Name = StringDecryptor.Get(-2125059482 ^ -2125051768);
        companiesMenuItem.Size = new Size(245, 22);
        companiesMenuItem.Text = StringDecryptor.Get(~669719519 ^ -669743352);
        companiesMenuItem.Click += Handle_Companies;
        databaseSeparator3.Name = StringDecryptor.Get(959667804 ^ 959659272);
        databaseSeparator3.Size = new Size(242, 6);
        changelogMenuItem.Name = StringDecryptor.Get(-450372308 ^ -450380206);
        changelogMenuItem.Size = new Size(245, 22);
        changelogMenuItem.Text = StringDecryptor.Get(-1169300207 ^ 1853371096 ^ -734677889);
        changelogMenuItem.Click += Handle_Changelog;
        importOldDatabasesMenuItem.Name = StringDecryptor.Get(-1447024209 ^ -1447015811);
        importOldDatabasesMenuItem.Size = new Size(245, 22);
        importOldDatabasesMenuItem.Text = StringDecryptor.Get(unchecked(-(225539615)) ^ -225514039);
        importOldDatabasesMenuItem.Click += Handle_AlteDatenbankenImportieren;
        optionsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { userDataMenuItem, programOptionsMenuItem, projectOptionsMenuItem, resetMenuItem, forceSimulationMenuItem });
        optionsMenuItem.Font = new Font(StringDecryptor.Get(unchecked(-(2011225232)) ^ -2011229630), 8f);
        optionsMenuItem.Name = StringDecryptor.Get(-2012716582 ^ -1633059158 ^ 379681562);
        optionsMenuItem.Size = new Size(63, 20);
        optionsMenuItem.Text = StringDecryptor.Get(2111146647 << 5 ^ -1162791360);
        userDataMenuItem.Name = StringDecryptor.Get(-1447024209 ^ -1447015141);
        userDataMenuItem.ShortcutKeys = Keys.U | Keys.Control;
        userDataMenuItem.Size = new Size(218, 22);
        userDataMenuItem.Text = StringDecryptor.Get(-1387705598 ^ -1387712522);
        userDataMenuItem.Click += Handle_UserData;
        programOptionsMenuItem.Name = StringDecryptor.Get(521273143 ^ 521247269);
        programOptionsMenuItem.ShortcutKeys = Keys.P | Keys.Control;
        programOptionsMenuItem.Size = new Size(218, 22);
        programOptionsMenuItem.Text = StringDecryptor.Get(816213278 ^ 816187518);
        programOptionsMenuItem.Click += Handle_ProgramOptions;
        projectOptionsMenuItem.Name = StringDecryptor.Get(unchecked(-1082035678 - -1762821881) ^ 680762527);
        projectOptionsMenuItem.Size = new Size(218, 22);
        projectOptionsMenuItem.Text = StringDecryptor.Get(1339560774 ^ 1339586190);
        projectOptionsMenuItem.Click += Handle_SimulationModuleEnhanced;
        resetMenuItem.Name = StringDecryptor.Get(-1513888040 ^ -1513913560);
        resetMenuItem.Size = new Size(218, 22);
        resetMenuItem.Text = StringDecryptor.Get(~-608649503 ^ 608642864);
        resetMenuItem.Click += Handle_ResetOptions;
        forceSimulationMenuItem.Name = StringDecryptor.Get(-62473106 ^ -62465500);
        forceSimulationMenuItem.ShortcutKeys = Keys.F5 | Keys.Control;
        forceSimulationMenuItem.Size = new Size(218, 22);
        forceSimulationMenuItem.Text = StringDecryptor.Get(unchecked(1325125997 + 1836743531) ^ -1133106610);
        forceSimulationMenuItem.Click += Handle_ForceSimulation;
        languageMenuItem.Font = new Font(StringDecryptor.Get(959667804 ^ 959672174), 8f);
        languageMenuItem.Name = StringDecryptor.Get(1260009406 >> 1 ^ 630029597);
        languageMenuItem.Size = new Size(58, 20);
        languageMenuItem.Text = StringDecryptor.Get(198399529 ^ 198389983);
        helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { helpTopicsMenuItem, forumMenuItem, manualMenuItem, helpSeparator1, checkForUpdatesMenuItem, productRangeMenuItem, moreInternetServicesMenuItem, helpSeparator2, registrationMenuItem, infoMenuItem, showLogFileMenuItem, showLogFolderMenuItem });
        helpMenuItem.Font = new Font(StringDecryptor.Get(-1242356543 ^ -1242360333), 8.25f);
        helpMenuItem.Name = StringDecryptor.Get(~36582152 ^ -36590593);
        helpMenuItem.Size = new Size(40, 20);
        helpMenuItem.Text = StringDecryptor.Get(945465980 ^ 945474884);
        helpTopicsMenuItem.Name = StringDecryptor.Get(-954395552 ^ -954371290);
        helpTopicsMenuItem.Size = new Size(238, 22);
        helpTopicsMenuItem.Click += Menu_Help_Start;
        forumMenuItem.Name = StringDecryptor.Get(unchecked(-2029510388 + -991443145) ^ 1273990943);
        forumMenuItem.Size = new Size(238, 22);
        forumMenuItem.Text = StringDecryptor.Get(164805219 ^ 164814331);
        forumMenuItem.Click += Handle_Forum;
        manualMenuItem.Name = StringDecryptor.Get(-1140321740 ^ -1140296302);
        manualMenuItem.Size = new Size(238, 22);
        manualMenuItem.Text = StringDecryptor.Get(850478413 ^ 850469527);
        manualMenuItem.Visible = false;
        manualMenuItem.Click += Handle_OnlineHandbuch;
        helpSeparator1.Name = StringDecryptor.Get(185703548 >> 6 ^ 2909103);
        helpSeparator1.Size = new Size(235, 6);
        checkForUpdatesMenuItem.Name = StringDecryptor.Get(unchecked(1458173639 - -447358304) ^ 1905556425);
        checkForUpdatesMenuItem.Size = new Size(238, 22);
        checkForUpdatesMenuItem.Text = StringDecryptor.Get(unchecked(-(2011225232)) ^ -2011215002);
        checkForUpdatesMenuItem.Click += Handle_MenuHelpCheckForUpdate;
        productRangeMenuItem.Name = StringDecryptor.Get(-712698281 ^ -712671639);
        productRangeMenuItem.Size = new Size(238, 22);
        productRangeMenuItem.Text = StringDecryptor.Get(-1305445596 ^ -1305472092);
        productRangeMenuItem.Click += Handle_MenuProduktpalettePhotovoltaik;
        moreInternetServicesMenuItem.DropDownItems.AddRange(new ToolStripItem[] { onlineShopMenuItem, orderFormMenuItem, companyWebsiteMenuItem });
        moreInternetServicesMenuItem.Name = StringDecryptor.Get(~5962238 ^ -5935429);
        moreInternetServicesMenuItem.Size = new Size(238, 22);
        moreInternetServicesMenuItem.Text = StringDecryptor.Get(-1596465834 ^ -1596476330);
        onlineShopMenuItem.Name = StringDecryptor.Get(unchecked(-1082035678 - -1762821881) ^ 680759341);
        onlineShopMenuItem.Size = new Size(159, 22);
        onlineShopMenuItem.Text = StringDecryptor.Get(unchecked(-(991333682)) ^ -991355976);
        onlineShopMenuItem.Click += Handle_MenuHelpOnlineShop;
        orderFormMenuItem.Name = StringDecryptor.Get(~669719519 ^ -669741650);
        orderFormMenuItem.Size = new Size(159, 22);
        orderFormMenuItem.Text = StringDecryptor.Get(503505583 ^ 503483263);
        orderFormMenuItem.Click += Handle_MenuHelpBestellschein;
        companyWebsiteMenuItem.Name = StringDecryptor.Get(1339560774 ^ 1339587240);
        companyWebsiteMenuItem.Size = new Size(159, 22);
        companyWebsiteMenuItem.Text = StringDecryptor.Get(-1793374358 ^ -1793381032);
        companyWebsiteMenuItem.Click += Handle_OnlineBravoMex;
        helpSeparator2.Name = StringDecryptor.Get(1744574624 ^ 1665632807 ^ 79410789);
        helpSeparator2.Size = new Size(235, 6);
        registrationMenuItem.Name = StringDecryptor.Get(~5962238 ^ -5936039);
        registrationMenuItem.Size = new Size(238, 22);
        registrationMenuItem.Text = StringDecryptor.Get(-274792410 ^ -274765122);
        registrationMenuItem.Click += Handle_Register;
        infoMenuItem.Name = StringDecryptor.Get(unchecked(-1719550806 + 1967858912) ^ 248286012);
        infoMenuItem.Size = new Size(238, 22);
        infoMenuItem.Text = StringDecryptor.Get(-2133579381 ^ -2133572753);
        infoMenuItem.Click += Handle_Info;
        showLogFileMenuItem.Name = StringDecryptor.Get(2001364105 ^ 2001342079);
        showLogFileMenuItem.ShortcutKeys = Keys.L | Keys.Control;
        showLogFileMenuItem.Size = new Size(238, 22);
        showLogFileMenuItem.Text = StringDecryptor.Get(-1023278512 ^ -1023252126);
        showLogFileMenuItem.Click += Handle_OpenLogFiles;
        showLogFolderMenuItem.Name = StringDecryptor.Get(298503505 << 4 ^ 481082950);
        showLogFolderMenuItem.ShortcutKeys = Keys.L | Keys.Shift | Keys.Control;
        showLogFolderMenuItem.Size = new Size(238, 22);
        showLogFolderMenuItem.Text = StringDecryptor.Get(unchecked(-808432319 + -894623141) ^ -1703083006);
        showLogFolderMenuItem.Click += Handle_OpenLogFolder;
        dbStatusMenuItem.Alignment = ToolStripItemAlignment.Right;
        dbStatusMenuItem.DropDownItems.AddRange(new ToolStripItem[] { dbModeAutomaticMenuItem, dbModeOfflineMenuItem });
        dbStatusMenuItem.Name = StringDecryptor.Get(1413496007 ^ 1413502721);
        dbStatusMenuItem.Size = new Size(95, 20);
        dbStatusMenuItem.Text = StringDecryptor.Get(568596445 ^ 568622037);
        dbModeAutomaticMenuItem.Name = StringDecryptor.Get(unchecked(-(1502174748)) ^ -1502163508);
        dbModeAutomaticMenuItem.Size = new Size(151, 22);
        dbModeAutomaticMenuItem.Text = StringDecryptor.Get(965731973 ^ -1767489696 ^ -1356221045);
        dbModeAutomaticMenuItem.Click += Handle_SetDatabaseModeToAutomatic;
        dbModeOfflineMenuItem.Name = StringDecryptor.Get(unchecked(-(1928631434)) ^ -1928656904);
        dbModeOfflineMenuItem.Size = new Size(151, 22);
        dbModeOfflineMenuItem.Text = StringDecryptor.Get(-676333662 ^ -676357256);
        dbModeOfflineMenuItem.Click += Handle_SetDatabaseModeOffline;
        backupIndicatorMenuItem.Alignment = ToolStripItemAlignment.Right;
        backupIndicatorMenuItem.Image = Images.meldungen_info;
        backupIndicatorMenuItem.Name = StringDecryptor.Get(296031604 << 2 ^ 1184119076);
        backupIndicatorMenuItem.Size = new Size(127, 20);
        backupIndicatorMenuItem.Tag = StringDecryptor.Get(1129022596 >> 5 ^ 35260464);
        backupIndicatorMenuItem.Text = StringDecryptor.Get(-212295186 << 3 ^ -1698340280);
        developerMenuItem.DropDownItems.AddRange(new ToolStripItem[] { devStartProcessMenuItem, devResourceStringFinderMenuItem, devSaveXmlMenuItem, devChooseDatabaseMenuItem, devWelcomeWindowMenuItem, devMapMenuItem, devTestMailMenuItem, devThrowIoExceptionMenuItem, devBackgroundWorkerTestMenuItem });
        developerMenuItem.Name = StringDecryptor.Get(unchecked(370730447 + 1177626305) ^ 1548378610);
        developerMenuItem.Size = new Size(48, 20);
        developerMenuItem.Text = StringDecryptor.Get(-1395755970 ^ -1395779156);
        devStartProcessMenuItem.Name = StringDecryptor.Get(unchecked(-(-2089197587)) ^ 2089209267);
        devStartProcessMenuItem.ShortcutKeys = Keys.M | Keys.Control;
        devStartProcessMenuItem.Size = new Size(203, 22);
        devStartProcessMenuItem.Text = StringDecryptor.Get(-1395755970 ^ -1395779100);
        devStartProcessMenuItem.Click += Handle_StartProcess;
        devResourceStringFinderMenuItem.Name = StringDecryptor.Get(-1069598974 ^ -1069589770);
        devResourceStringFinderMenuItem.Size = new Size(203, 22);
        devResourceStringFinderMenuItem.Text = StringDecryptor.Get(~533441097 ^ -533447696);
        devResourceStringFinderMenuItem.Click += Handle_ResourceStringUsageFinder;
        devSaveXmlMenuItem.Name = StringDecryptor.Get(-1519767990 ^ -1519763402);
        devSaveXmlMenuItem.ShortcutKeys = Keys.W | Keys.Control;
        devSaveXmlMenuItem.Size = new Size(203, 22);
        devSaveXmlMenuItem.Text = StringDecryptor.Get(-537227184 ^ -537198868);
        devSaveXmlMenuItem.Click += Handle_SaveXmlForDevelopers;
        devChooseDatabaseMenuItem.Name = StringDecryptor.Get(~1380072094 ^ -1380078657);
        devChooseDatabaseMenuItem.Size = new Size(203, 22);
        devChooseDatabaseMenuItem.Text = StringDecryptor.Get(unchecked(-1082035678 - -1762821881) ^ 680760891);
        devChooseDatabaseMenuItem.Click += Handle_ChooseDatabase;
        devWelcomeWindowMenuItem.Name = StringDecryptor.Get(1413496007 ^ 1413501829);
        devWelcomeWindowMenuItem.Size = new Size(203, 22);
        devWelcomeWindowMenuItem.Text = StringDecryptor.Get(-963302478 ^ -963296208);
        devWelcomeWindowMenuItem.Click += Handle_ShowWelcomeWindow;
        devMapMenuItem.Name = StringDecryptor.Get(1413496007 ^ 1413501799);
        devMapMenuItem.Size = new Size(203, 22);
        devMapMenuItem.Text = StringDecryptor.Get(1408972433 ^ -1881929033 ^ -600878082);
        devMapMenuItem.Click += Handle_OpenMap;
        devTestMailMenuItem.Name = StringDecryptor.Get(unchecked(370730447 + 1177626305) ^ 1548379006);
        devTestMailMenuItem.Size = new Size(203, 22);
        devTestMailMenuItem.Text = StringDecryptor.Get(591688021 ^ 591659361);
        devTestMailMenuItem.Click += Handle_SendTestMail;
        devThrowIoExceptionMenuItem.Name = StringDecryptor.Get(1808340491 ^ 1808361043);
        devThrowIoExceptionMenuItem.Size = new Size(203, 22);
        devThrowIoExceptionMenuItem.Text = StringDecryptor.Get(-450372308 ^ -450384458);
        devThrowIoExceptionMenuItem.Click += ThrowIoException;
        devBackgroundWorkerTestMenuItem.Name = StringDecryptor.Get(76033364 ^ 76045806);
        devBackgroundWorkerTestMenuItem.Size = new Size(203, 22);
        devBackgroundWorkerTestMenuItem.Text = StringDecryptor.Get(unchecked(1348901691 - -2129337726) ^ -816723531);
        devBackgroundWorkerTestMenuItem.Click += Handle_FromBackgroundWorkerTest;
        AllowDrop = true;
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(992, 632);
        Controls.Add(PnNavigation);
        Controls.Add(tableLayoutPanel1);
        Controls.Add(menu);
        Font = new Font(StringDecryptor.Get(220468269 ^ 220472607), 8f);
        ForeColor = SystemColors.ControlText;
        KeyPreview = true;
        MinimumSize = new Size(925, 500);
        Name = StringDecryptor.Get(-1387705598 ^ -1387716822);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringDecryptor.Get(-890771365 ^ -890777581);
        TransparencyKey = Color.FromArgb(64, 64, 0);
        FormClosing += FormMain_FormClosing;
        Load += FormMain_Load;
        Shown += FormMain_Shown;
        SizeChanged += FormMain_SizeChanged;
        DragDrop += FormMain_DragDrop;
        DragEnter += FormMain_DragEnter;
        HelpRequested += FormMain_HelpRequested;
        KeyDown += FormMain_KeyDown;
        tableLayoutPanel1.ResumeLayout(false);
        m_pnContainter2D.ResumeLayout(false);
        menu.ResumeLayout(false);
        menu.PerformLayout();
        ((ISupportInitialize)bindingSource1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Updates check marks and status when the messenger reports a changed database mode.
    /// </summary>
    private void OnDbStatusModeHasChanged(DbStatusModeHasChangedMessage<DatabaseMode> msg)
    {
        ApplyDatabaseMode(msg.Model);
    }

    /// <summary>
    /// Paints the menu bar in theme colors. Unselected top-level items get theme colors, pressed or
    /// drop-down items dark grey text, and then the default background. A selected top-level item
    /// is filled with a color 40 lighter per channel, capped at 255, except the item whose Tag
    /// matches a fixed string; selected drop-down items get the theme selection color.
    /// </summary>
    public class GardazoRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Color menuBar = ((IAlsavexColors)ProgramManagement.Gui.Colors).MenuBar;
            // Example: a menu bar of (30, 60, 240) gives a highlight of (70, 100, 255).
            Color highlight = Color.FromArgb(Math.Min(menuBar.R + 40, 255), Math.Min(menuBar.G + 40, 255), Math.Min(menuBar.B + 40, 255));
            if (!e.Item.Selected)
            {
                if (e.Item.OwnerItem == null && !e.Item.Pressed)
                {
                    e.Item.ForeColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).MainMenuForeColor;
                    e.Item.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).MenuBar;
                }
                if (e.Item.OwnerItem == null && e.Item.Pressed)
                {
                    e.Item.ForeColor = Color.FromArgb(55, 55, 55);
                }
                if (e.Item.OwnerItem != null)
                {
                    e.Item.ForeColor = Color.FromArgb(55, 55, 55);
                }
                base.OnRenderMenuItemBackground(e);
                return;
            }
            if (e.Item.OwnerItem == null)
            {
                // The top-level item with this Tag gets no highlight and keeps its current look
                // when selected.
                if (e.Item.Tag != null && e.Item.Tag.Equals(StringDecryptor.Get(unchecked(-2032933463 - 1756486756) ^ 505568593)))
                {
                    return;
                }
                Rectangle topLevelBounds = new Rectangle(Point.Empty, e.Item.Size);
                e.Graphics.FillRectangle(new SolidBrush(highlight), topLevelBounds);
                e.Item.ForeColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).MainMenuForeColor;
                return;
            }
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
            e.Graphics.FillRectangle(new SolidBrush(((IAlsavexColors)ProgramManagement.Gui.Colors).Selection), bounds);
        }
    }
}

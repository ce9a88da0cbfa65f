/*
 * Implements the application's main window: a WinForms form that holds the navigation bar, the
 * page area, the message panel and the project status panel, and builds the main menu. Menu clicks
 * go to the static MainPresenter, to the application messenger as dialog-open messages, or to
 * database, help and web helpers. The constructor creates the presenter, translates the menu,
 * restores window geometry from the ini settings and subscribes to power, network-license and
 * database-mode notifications. Init, called afterwards, creates the child panels, hooks autosave
 * and project load/save events and fills the recent, example and autosave menus. Pages are shown
 * through IMainView.GoToPage, which records the current page that help, the options dialog and the
 * simulation refresh later read, and window geometry and panel sizes are written back to the ini
 * settings when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Logger;
using QuareTix.GlobalResources;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.WorkflowManager;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.DialogMessages;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.GUI.DB;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using Database = BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Serves as the view for MainPresenter through IMainView; the presenter drives page changes,
    /// and this class turns menu, keyboard, drag-and-drop and window events into presenter calls or
    /// messenger messages.
    /// </summary>
    public class FormMain : Form, IMainView
    {
        /// <summary>
        /// Set in the constructor from this form's Handle so that code without a reference to the
        /// form can read the main window handle; the private setter leaves that assignment as the
        /// only one in this class.
        /// </summary>
        public static IntPtr StaticHandle3D { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set; }


        #region Attributes

        /// <summary>
        /// Tag of the autosave indicator in the menu bar; SetAutosaveMenuVisible and the renderer
        /// find that item by comparing its Tag with this value, so the designer Tag and this
        /// constant have to stay equal.
        /// </summary>
        private const string AutosaveMenuTag = "AutosaveRunning";

        /// <summary>
        /// Tag of the language menu; SetSubMenuItemsVisibility shows every child of the item
        /// carrying it, whatever the feature settings say.
        /// </summary>
        private const string LanguageMenuTag = "Languages";

        /// <summary>
        /// Compared with Path.GetExtension results; drag and drop lower-cases the extension before
        /// comparing, while the reopen menus compare it as it is, so a file ending in ".PVSOL" can
        /// be dropped but is not listed.
        /// </summary>
        private const string ProjectFileExtension = ".pvsol";

        /// <summary>
        /// Picks which of the three File submenus UpdateMenuReOpenExamplesRecentlyLoad rebuilds and
        /// which file list it reads from.
        /// </summary>
        private enum MenuROEnum
        {
            Recent,
            Examples,
            Autosave
        }

        /// <summary>
        /// Page last shown by IMainView.GoToPage; help lookup, ShowParameterForm and
        /// UpdateSimulationEnabled read its Tag or Name, so they rely on a page having been shown
        /// before they run.
        /// </summary>
        Control aktPage;

        /// <summary>
        /// Static so that other code can reach the presenter without a form reference; each
        /// FormMain constructor replaces it with a new MainPresenter bound to that form.
        /// </summary>
        static public MainPresenter Presenter;

        /// <summary>
        /// Logger for this class, used for suspend/resume notes, online-status failures and a
        /// failed attempt to open the manual.
        /// </summary>
        readonly IAlsavexLogger logger;

        /// <summary>
        /// Container owned by the form; bindingSource is registered in it, and Dispose releases it
        /// together with the form.
        /// </summary>
        private IContainer components;
        private BindingSource bindingSource;
        private ToolStripMenuItem moreInternetServicesToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem onlineShopToolStripMenuItem;
        private ToolStripMenuItem orderFormToolStripMenuItem;
        private ToolStripMenuItem databasesToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem userDataToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanelMain;
        private MenuStrip menu;
        private ToolStripMenuItem newProjectToolStripMenuItem;
        private ToolStripMenuItem openProjectToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private Panel pnlMain;
        private Panel pnlPages;
        /// <summary>
        /// Public panel hosting the StatusPanel added in Init; its width is clamped to 30 % of the
        /// form, toggled down to 20 pixels and saved to the ini settings on closing.
        /// </summary>
        public Panel Pa_Projektstatus;
        /// <summary>
        /// Public panel docked at the top that receives the navigation button bar in Init.
        /// </summary>
        public Panel PnNavigation;
        /// <summary>
        /// Public panel docked at the bottom that receives the error bar in Init;
        /// SetMeldungenHeight and FormMain_SizeChanged control its height.
        /// </summary>
        public Panel PanelMeldungen;
        private ToolStripMenuItem pvModulesToolStripMenuItem;
        private ToolStripMenuItem registrationToolStripMenuItem;
        private ToolStripMenuItem saveProjectToolStripMenuItem;
        private Splitter splitterStatus;
        private Splitter splitterMeldungen;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripMenuItem programHelpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem programOptionsToolStripMenuItem;
        private ToolStripMenuItem homepageToolStripMenuItem;
        private ToolStripMenuItem invertersToolStripMenuItem;
        private ToolStripMenuItem batteryInvertersToolStripMenuItem;
        private ToolStripMenuItem batteriesToolStripMenuItem;
        private ToolStripMenuItem backupGeneratorsToolStripMenuItem;
        private ToolStripMenuItem productRangeToolStripMenuItem;
        private ToolStripMenuItem importTariffsToolStripMenuItem;
        private ToolStripMenuItem feedInTariffsToolStripMenuItem;
        private ToolStripMenuItem resetToolStripMenuItem;
        private ToolStripMenuItem saveProjectAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem startToolToolStripMenuItem;
        private ToolStripMenuItem batterySystemsToolStripMenuItem;
        private ToolStripMenuItem forumToolStripMenuItem;
        private ToolStripMenuItem netMeteringTariffsToolStripMenuItem;
        private ToolStripMenuItem exampleProjectsToolStripMenuItem;
        private ToolStripMenuItem recentProjectsToolStripMenuItem;
        private ToolStripMenuItem autosaveBackupsToolStripMenuItem;
        private ToolStripMenuItem electricVehiclesToolStripMenuItem;
        private ToolStripMenuItem saveXmlToolStripMenuItem;
        /// <summary>
        /// Right-aligned indicator in the menu bar without a drop-down or Click handler;
        /// Autosave_Begin shows it and Autosave_Complete hides it again.
        /// </summary>
        private ToolStripMenuItem autosaveRunningToolStripMenuItem;
        private ToolStripMenuItem powerOptimizersToolStripMenuItem;
        private ToolStripMenuItem resourceStringUsageToolStripMenuItem;
        private ToolStripMenuItem enforceSimulationToolStripMenuItem;
        private ToolStripMenuItem showLogFileToolStripMenuItem;
        private ToolStripMenuItem showLogFolderToolStripMenuItem;
        /// <summary>
        /// Developer entries (tool start, resource usage, XML save, database choice, WPF example,
        /// welcome window); the constructor hides this whole top-level item.
        /// </summary>
        private ToolStripMenuItem debugToolStripMenuItem;
        /// <summary>
        /// Right-aligned item whose caption and warning icon are rewritten by
        /// EstablishInventoryAndUpdateSimulationForButtonDBStatus; its two children switch the
        /// database mode.
        /// </summary>
        private ToolStripMenuItem dbStatusToolStripMenuItem;
        private ToolStripMenuItem chooseDatabaseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem projectComparisonToolStripMenuItem;
        private ToolStripMenuItem wpfExampleToolStripMenuItem;
        private ToolStripMenuItem companiesToolStripMenuItem;
        private ToolStripMenuItem changelogToolStripMenuItem;
        private ToolStripMenuItem importOldDatabasesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem projectOptionsToolStripMenuItem;
        private ToolStripMenuItem welcomeWindowToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Checked when the database mode is Automatic or Online; SetOnlineDbDatabaseModeMenu keeps
        /// it and the offline item mutually exclusive.
        /// </summary>
        private ToolStripMenuItem dbModeAutomaticToolStripMenuItem;
        private ToolStripMenuItem dbModeOfflineToolStripMenuItem;

        #endregion

        #region (Not) generated code

        /// <summary>
        /// Order matters here: the presenter exists before any control, the designer layout exists
        /// before translations and tags are applied, and the saved geometry is restored before the
        /// menus are filtered and the window handle is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FormMain()
        {
            // Fetches the logger first so every later step can log.
            logger = AlsavexLoggingConfiguration.GetLogger<FormMain>();
            // Creates the presenter with this form as its view and stores it in the static field
            // that the rest of the class uses.
            Presenter = new MainPresenter(this);

            // Registers this form as the main window for AlsavexMessageBox before any message box
            // can appear.
            AlsavexMessageBox.UIMainWindow = this;

            InitializeComponent();
            // Replaces the German designer captions with the texts of the current UI language.
            PerformMenuTranslations();

            DoubleBuffered = true;

            // These Tags act as feature keys: SubscribeMenuEvents passes them to
            // ProgramManagement.Features.MenuItemVisible, so changing a string here changes which
            // feature decides the item's visibility.
            moreInternetServicesToolStripMenuItem.Tag = "OnlinePublication";
            productRangeToolStripMenuItem.Tag = "ProductionPVplus";
            batteryInvertersToolStripMenuItem.Tag = "Battery1";
            batteriesToolStripMenuItem.Tag = "Battery2";
            backupGeneratorsToolStripMenuItem.Tag = "Generators";
            batterySystemsToolStripMenuItem.Tag = "Battery3";
            importTariffsToolStripMenuItem.Tag = "ImportTariff";
            feedInTariffsToolStripMenuItem.Tag = "FeedInTariff";
            // Marks the language menu so its entries escape the feature filter in
            // SetSubMenuItemsVisibility.
            languageToolStripMenuItem.Tag = LanguageMenuTag;

            // The help entry's caption is the product name followed by the translated word for
            // help; UpdateTextInFormMain sets it again the same way.
            programHelpToolStripMenuItem.Text = string.Format("{0} {1}", ProgramManagement.AppInfo.ProductName, Resources.RS_Hilfe);

            // Custom renderer that paints the menu bar in the configured GUI colours.
            menu.Renderer = new GardazoRenderer();

            // Hides the autosave indicator until Autosave_Begin reports a running save.
            SetAutosaveMenuVisible(false);

            // Applies the global GUI configuration to this form and its controls before the form's
            // own colours are set in InitForm.
            GuiConfig.Instance.ConfigureControls(this);
            MinimizeBox = true;

            // Restores size, position, maximised state and panel sizes from the ini settings.
            InitForm();
            ShowIcon = true;
            ShowInTaskbar = true;

            // Hooks drop-down open and close events for the menu colour switch.
            InitPatternsAndAddTags();
            // The language entries must exist before SubscribeMenuEvents runs, because only their
            // parent's Tag keeps them visible during the feature filtering.
            InitLanguageMenu();
            // Applies feature-based visibility to the menu and sets the status panel width once.
            SubscribeMenuEvents();
            // Builds the initial window caption; no project file is known yet, so it carries only
            // program and license information.
            UpdateTextInFormMain();

            // Need to be equal before loading anything
            StaticHandle3D = Handle;

            // Listens for the system's suspend and resume notifications so the 3D view can be
            // handled in StandbyModeChanged.
            SystemEvents.PowerModeChanged += StandbyModeChanged;

            // Only network licenses report status changes; a single-seat license never triggers
            // NetworkLicenseStatusChanged.
            if (ProgramManagement.Lm.IsNetworkVersion)
            {
                ProgramManagement.Lm.NetworkLicenseStatusChangedEvent += NetworkLicenseStatusChanged;
            }

            // Database mode changes arrive as messenger messages and are reflected in the DB
            // status menu by DbProductListDbModeStatusHasChanged.
            MessengerService.ApplicationMessenger.Register<DbStatusModeHasChangedMessage<DatabaseMode>>(this, DbProductListDbModeStatusHasChanged);
            // Puts the check mark on the database mode that is active at startup and fills the DB
            // status caption.
            SetOnlineDbDatabaseModeMenu(Database.Mode);

            // The debug menu is built by the designer but never shown to users.
            debugToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Assigns every menu caption from Resources; the constructor calls it and
        /// RefreshAfterLanguageChange calls it again, so captions follow the current UI language.
        /// Items created at runtime (language list, reopen lists, DB status caption) get their
        /// texts elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PerformMenuTranslations()
        {
            fileToolStripMenuItem.Text = Resources.RS_Datei;

            newProjectToolStripMenuItem.Text = Resources.RS_NeuesProjekt;
            openProjectToolStripMenuItem.Text = Resources.RS_ProjektOeffnen;
            recentProjectsToolStripMenuItem.Text = Resources.RS_LetzteProjekte;
            exampleProjectsToolStripMenuItem.Text = Resources.RS_Beispielprojekte;
            autosaveBackupsToolStripMenuItem.Text = Resources.AutosaveSicherungen;
            autosaveRunningToolStripMenuItem.Text = Resources.RS_Sicherungskopie;
            saveProjectToolStripMenuItem.Text = Resources.RS_ProjektSpeichern;
            saveProjectAsToolStripMenuItem.Text = Resources.RS_ProjektSpeichernUnter;
            projectComparisonToolStripMenuItem.Text = Resources.RS_Projektvergleich;
            exitToolStripMenuItem.Text = Resources.RS_Beenden;

            databasesToolStripMenuItem.Text = Resources.RS_Datenbanken;

            batteriesToolStripMenuItem.Text = Resources.RS_Batterien;
            // Combines two resource strings with a space; the same pattern is used for the battery
            // systems entry below.
            batteryInvertersToolStripMenuItem.Text = Resources.RS_BatterieWRplural + " " + Resources.RS_Netzautark;
            batterySystemsToolStripMenuItem.Text = Resources.RS_Batteriesysteme + " " + Resources.RS_Netzgekoppelt;
            electricVehiclesToolStripMenuItem.Text = Resources.RS_ElektroAutos;
            backupGeneratorsToolStripMenuItem.Text = Resources.RS_Zusatzgeneratoren;
            powerOptimizersToolStripMenuItem.Text = Resources.RS_Poweroptimizer;
            invertersToolStripMenuItem.Text = Resources.RS_WechselrichterPlural;
            pvModulesToolStripMenuItem.Text = Resources.RS_PVModule;
            feedInTariffsToolStripMenuItem.Text = Resources.RS_Einspeisetarife;
            importTariffsToolStripMenuItem.Text = Resources.RS_Bezugstarife;
            netMeteringTariffsToolStripMenuItem.Text = Resources.RS_NetMeteringTarife;
            companiesToolStripMenuItem.Text = Resources.RS_UnternehmenPlural;
            changelogToolStripMenuItem.Text = Resources.RS_Changelog;
            importOldDatabasesToolStripMenuItem.Text = Resources.RS_AlteDatenbankenImportieren;

            optionsToolStripMenuItem.Text = Resources.RS_Optionen;
            userDataToolStripMenuItem.Text = Resources.RS_Benutzerdaten;
            programOptionsToolStripMenuItem.Text = Resources.RS_Programmoptionen;
            projectOptionsToolStripMenuItem.Text = Resources.RS_Projektoptionen;
            resetToolStripMenuItem.Text = Resources.RS_Zurücksetzen;
            enforceSimulationToolStripMenuItem.Text = Resources.RS_SimulationErzwingen;

            languageToolStripMenuItem.Text = Resources.RS_Sprache;

            helpToolStripMenuItem.Text = Resources.RS_Hilfe;
            manualToolStripMenuItem.Text = Resources.RS_Handbuch;
            forumToolStripMenuItem.Text = Resources.RS_Forum;
            checkForUpdatesToolStripMenuItem.Text = Resources.RS_AufUpdatesPruefen;
            moreInternetServicesToolStripMenuItem.Text = Resources.RS_WeitereInternetServices;
            infoToolStripMenuItem.Text = Resources.RS_Info;

            onlineShopToolStripMenuItem.Text = Resources.RS_Onlineshop;
            orderFormToolStripMenuItem.Text = Resources.RS_Bestellschein;
            registrationToolStripMenuItem.Text = Resources.RS_Registrierung;

            productRangeToolStripMenuItem.Text = Resources.RS_ProduktpalettePhotovoltaik;
            showLogFileToolStripMenuItem.Text = Resources.RS_LogDateiAnzeigen;
            showLogFolderToolStripMenuItem.Text = Resources.RS_LogVerzeichnisAnzeigen;

            changelogToolStripMenuItem.Text = Resources.RS_Changelog;
            importOldDatabasesToolStripMenuItem.Text = Resources.RS_AlteDatenbankenImportieren;

            dbModeAutomaticToolStripMenuItem.Text = Resources.RS_Automatisch_Standard;
            dbModeOfflineToolStripMenuItem.Text = Resources.RS_OfflineDatenbankenVerwenden_dauerhaft;
        }

        /// <summary>
        /// Designer layout: a two-row table (73-pixel top row, rest filling) holds pnlMain, in
        /// which the page area fills the centre, the message panel docks at the bottom behind a
        /// splitter and the status panel docks on the right behind another splitter. The navigation
        /// panel docks at the top under the menu. KeyPreview lets FormMain_KeyDown see keys before
        /// child controls, and AllowDrop enables the project drag and drop handlers. The German
        /// captions set here are overwritten by PerformMenuTranslations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.pnlMain = new Panel();
            this.pnlPages = new Panel();
            this.splitterMeldungen = new Splitter();
            this.PanelMeldungen = new Panel();
            this.splitterStatus = new Splitter();
            this.Pa_Projektstatus = new Panel();
            this.PnNavigation = new Panel();
            this.menu = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.openProjectToolStripMenuItem = new ToolStripMenuItem();
            this.recentProjectsToolStripMenuItem = new ToolStripMenuItem();
            this.autosaveBackupsToolStripMenuItem = new ToolStripMenuItem();
            this.exampleProjectsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.projectComparisonToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.saveProjectToolStripMenuItem = new ToolStripMenuItem();
            this.saveProjectAsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.databasesToolStripMenuItem = new ToolStripMenuItem();
            this.batteriesToolStripMenuItem = new ToolStripMenuItem();
            this.batterySystemsToolStripMenuItem = new ToolStripMenuItem();
            this.batteryInvertersToolStripMenuItem = new ToolStripMenuItem();
            this.electricVehiclesToolStripMenuItem = new ToolStripMenuItem();
            this.powerOptimizersToolStripMenuItem = new ToolStripMenuItem();
            this.pvModulesToolStripMenuItem = new ToolStripMenuItem();
            this.invertersToolStripMenuItem = new ToolStripMenuItem();
            this.backupGeneratorsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.importTariffsToolStripMenuItem = new ToolStripMenuItem();
            this.feedInTariffsToolStripMenuItem = new ToolStripMenuItem();
            this.netMeteringTariffsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.companiesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.changelogToolStripMenuItem = new ToolStripMenuItem();
            this.importOldDatabasesToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.userDataToolStripMenuItem = new ToolStripMenuItem();
            this.programOptionsToolStripMenuItem = new ToolStripMenuItem();
            this.projectOptionsToolStripMenuItem = new ToolStripMenuItem();
            this.resetToolStripMenuItem = new ToolStripMenuItem();
            this.enforceSimulationToolStripMenuItem = new ToolStripMenuItem();
            this.languageToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.programHelpToolStripMenuItem = new ToolStripMenuItem();
            this.forumToolStripMenuItem = new ToolStripMenuItem();
            this.manualToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new ToolStripMenuItem();
            this.productRangeToolStripMenuItem = new ToolStripMenuItem();
            this.moreInternetServicesToolStripMenuItem = new ToolStripMenuItem();
            this.onlineShopToolStripMenuItem = new ToolStripMenuItem();
            this.orderFormToolStripMenuItem = new ToolStripMenuItem();
            this.homepageToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.registrationToolStripMenuItem = new ToolStripMenuItem();
            this.infoToolStripMenuItem = new ToolStripMenuItem();
            this.showLogFileToolStripMenuItem = new ToolStripMenuItem();
            this.showLogFolderToolStripMenuItem = new ToolStripMenuItem();
            this.dbStatusToolStripMenuItem = new ToolStripMenuItem();
            this.dbModeAutomaticToolStripMenuItem = new ToolStripMenuItem();
            this.dbModeOfflineToolStripMenuItem = new ToolStripMenuItem();
            this.autosaveRunningToolStripMenuItem = new ToolStripMenuItem();
            this.debugToolStripMenuItem = new ToolStripMenuItem();
            this.startToolToolStripMenuItem = new ToolStripMenuItem();
            this.resourceStringUsageToolStripMenuItem = new ToolStripMenuItem();
            this.saveXmlToolStripMenuItem = new ToolStripMenuItem();
            this.chooseDatabaseToolStripMenuItem = new ToolStripMenuItem();
            this.wpfExampleToolStripMenuItem = new ToolStripMenuItem();
            this.welcomeWindowToolStripMenuItem = new ToolStripMenuItem();
            this.bindingSource = new BindingSource(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.menu.SuspendLayout();
            ((ISupportInitialize)this.bindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.1F));
            this.tableLayoutPanelMain.Controls.Add(this.pnlMain, 0, 1);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 24);
            this.tableLayoutPanelMain.Margin = new Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 73F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new Size(992, 608);
            this.tableLayoutPanelMain.TabIndex = 2;
            this.tableLayoutPanelMain.SetColumnSpan(this.pnlMain, 2);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlPages);
            this.pnlMain.Controls.Add(this.splitterMeldungen);
            this.pnlMain.Controls.Add(this.PanelMeldungen);
            this.pnlMain.Controls.Add(this.splitterStatus);
            this.pnlMain.Controls.Add(this.Pa_Projektstatus);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(3, 76);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(986, 529);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlPages
            // 
            this.pnlPages.Dock = DockStyle.Fill;
            this.pnlPages.Location = new Point(0, 0);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new Size(762, 445);
            this.pnlPages.TabIndex = 0;
            this.pnlPages.TabStop = true;
            // 
            // splitterMeldungen
            // 
            this.splitterMeldungen.Dock = DockStyle.Bottom;
            this.splitterMeldungen.ImeMode = ImeMode.NoControl;
            this.splitterMeldungen.Location = new Point(0, 445);
            this.splitterMeldungen.MinExtra = 44;
            this.splitterMeldungen.MinSize = 44;
            this.splitterMeldungen.Name = "splitterMeldungen";
            this.splitterMeldungen.Size = new Size(762, 4);
            this.splitterMeldungen.TabIndex = 1;
            this.splitterMeldungen.TabStop = false;
            // 
            // PanelMeldungen
            // 
            this.PanelMeldungen.Dock = DockStyle.Bottom;
            this.PanelMeldungen.Location = new Point(0, 449);
            this.PanelMeldungen.Name = "PanelMeldungen";
            this.PanelMeldungen.Size = new Size(762, 80);
            this.PanelMeldungen.TabIndex = 3;
            // 
            // splitterStatus
            // 
            this.splitterStatus.Dock = DockStyle.Right;
            this.splitterStatus.ImeMode = ImeMode.NoControl;
            this.splitterStatus.Location = new Point(762, 0);
            this.splitterStatus.Name = "splitterStatus";
            this.splitterStatus.Size = new Size(4, 529);
            this.splitterStatus.TabIndex = 0;
            this.splitterStatus.TabStop = false;
            // 
            // Pa_Projektstatus
            // 
            this.Pa_Projektstatus.Dock = DockStyle.Right;
            this.Pa_Projektstatus.Location = new Point(766, 0);
            this.Pa_Projektstatus.MinimumSize = new Size(20, 0);
            this.Pa_Projektstatus.Name = "Pa_Projektstatus";
            this.Pa_Projektstatus.Size = new Size(220, 529);
            this.Pa_Projektstatus.TabIndex = 4;
            // 
            // PnNavigation
            // 
            this.PnNavigation.Dock = DockStyle.Top;
            this.PnNavigation.Location = new Point(0, 24);
            this.PnNavigation.Name = "PnNavigation";
            this.PnNavigation.Size = new Size(992, 76);
            this.PnNavigation.TabIndex = 1;
            // 
            // menu
            // 
            this.menu.BackColor = SystemColors.ActiveBorder;
            this.menu.Font = new Font("Segoe UI", 8F);
            this.menu.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.databasesToolStripMenuItem,
                this.optionsToolStripMenuItem,
                this.languageToolStripMenuItem,
                this.helpToolStripMenuItem,
                this.dbStatusToolStripMenuItem,
                this.autosaveRunningToolStripMenuItem,
                this.debugToolStripMenuItem});
            this.menu.Location = new Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new Size(992, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.newProjectToolStripMenuItem,
                this.toolStripSeparator6,
                this.openProjectToolStripMenuItem,
                this.recentProjectsToolStripMenuItem,
                this.autosaveBackupsToolStripMenuItem,
                this.exampleProjectsToolStripMenuItem,
                this.toolStripSeparator7,
                this.projectComparisonToolStripMenuItem,
                this.toolStripSeparator3,
                this.saveProjectToolStripMenuItem,
                this.saveProjectAsToolStripMenuItem,
                this.toolStripSeparator1,
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new Font("Segoe UI", 8F);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(44, 20);
            this.fileToolStripMenuItem.Text = "Datei";
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Image = Images.neu;
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.newProjectToolStripMenuItem.Size = new Size(266, 22);
            this.newProjectToolStripMenuItem.Text = "Neues Projekt";
            this.newProjectToolStripMenuItem.Click += new EventHandler(this.NewProject_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(263, 6);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Image = Images.projekt_oeffnen;
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openProjectToolStripMenuItem.Size = new Size(266, 22);
            this.openProjectToolStripMenuItem.Text = "Projekt öffnen";
            this.openProjectToolStripMenuItem.Click += new EventHandler(this.OpenProject_Click);
            // 
            // recentProjectsToolStripMenuItem
            // 
            this.recentProjectsToolStripMenuItem.Name = "recentProjectsToolStripMenuItem";
            this.recentProjectsToolStripMenuItem.Size = new Size(266, 22);
            this.recentProjectsToolStripMenuItem.Text = "Letzte Projekte";
            // 
            // autosaveBackupsToolStripMenuItem
            // 
            this.autosaveBackupsToolStripMenuItem.Name = "autosaveBackupsToolStripMenuItem";
            this.autosaveBackupsToolStripMenuItem.Size = new Size(266, 22);
            this.autosaveBackupsToolStripMenuItem.Text = "Autosave-Sicherungen";
            // 
            // exampleProjectsToolStripMenuItem
            // 
            this.exampleProjectsToolStripMenuItem.Name = "exampleProjectsToolStripMenuItem";
            this.exampleProjectsToolStripMenuItem.Size = new Size(266, 22);
            this.exampleProjectsToolStripMenuItem.Text = "Beispielprojekte";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(263, 6);
            // 
            // projectComparisonToolStripMenuItem
            // 
            this.projectComparisonToolStripMenuItem.Name = "projectComparisonToolStripMenuItem";
            this.projectComparisonToolStripMenuItem.Size = new Size(266, 22);
            this.projectComparisonToolStripMenuItem.Text = "Projektvergleich";
            this.projectComparisonToolStripMenuItem.Click += new EventHandler(this.ProjectComparison_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(263, 6);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.Image = Images.speichern;
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveProjectToolStripMenuItem.Size = new Size(266, 22);
            this.saveProjectToolStripMenuItem.Text = "Projekt speichern";
            this.saveProjectToolStripMenuItem.Click += new EventHandler(this.SaveProject_Click);
            // 
            // saveProjectAsToolStripMenuItem
            // 
            this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
            this.saveProjectAsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
            this.saveProjectAsToolStripMenuItem.Size = new Size(266, 22);
            this.saveProjectAsToolStripMenuItem.Text = "Projekt speichern unter...";
            this.saveProjectAsToolStripMenuItem.Click += new EventHandler(this.SaveProjectAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(263, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.F4;
            this.exitToolStripMenuItem.Size = new Size(266, 22);
            this.exitToolStripMenuItem.Text = "Beenden";
            this.exitToolStripMenuItem.Click += new EventHandler(this.Exit_Click);
            // 
            // databasesToolStripMenuItem
            // 
            this.databasesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.batteriesToolStripMenuItem,
                this.batterySystemsToolStripMenuItem,
                this.batteryInvertersToolStripMenuItem,
                this.electricVehiclesToolStripMenuItem,
                this.powerOptimizersToolStripMenuItem,
                this.pvModulesToolStripMenuItem,
                this.invertersToolStripMenuItem,
                this.backupGeneratorsToolStripMenuItem,
                this.toolStripSeparator9,
                this.importTariffsToolStripMenuItem,
                this.feedInTariffsToolStripMenuItem,
                this.netMeteringTariffsToolStripMenuItem,
                this.toolStripSeparator5,
                this.companiesToolStripMenuItem,
                this.toolStripSeparator8,
                this.changelogToolStripMenuItem,
                this.importOldDatabasesToolStripMenuItem});
            this.databasesToolStripMenuItem.Font = new Font("Segoe UI", 8F);
            this.databasesToolStripMenuItem.Name = "databasesToolStripMenuItem";
            this.databasesToolStripMenuItem.Size = new Size(83, 20);
            this.databasesToolStripMenuItem.Text = "Datenbanken";
            // 
            // batteriesToolStripMenuItem
            // 
            this.batteriesToolStripMenuItem.Name = "batteriesToolStripMenuItem";
            this.batteriesToolStripMenuItem.Size = new Size(245, 22);
            this.batteriesToolStripMenuItem.Text = "Batterien";
            this.batteriesToolStripMenuItem.Click += new EventHandler(this.Batteries_Click);
            // 
            // batterySystemsToolStripMenuItem
            // 
            this.batterySystemsToolStripMenuItem.Name = "batterySystemsToolStripMenuItem";
            this.batterySystemsToolStripMenuItem.Size = new Size(245, 22);
            this.batterySystemsToolStripMenuItem.Text = "Batteriesysteme";
            this.batterySystemsToolStripMenuItem.Click += new EventHandler(this.BatterySystems_Click);
            // 
            // batteryInvertersToolStripMenuItem
            // 
            this.batteryInvertersToolStripMenuItem.Name = "batteryInvertersToolStripMenuItem";
            this.batteryInvertersToolStripMenuItem.Size = new Size(245, 22);
            this.batteryInvertersToolStripMenuItem.Text = "Batteriewechselrichter";
            this.batteryInvertersToolStripMenuItem.Click += new EventHandler(this.BatteryInverters_Click);
            // 
            // electricVehiclesToolStripMenuItem
            // 
            this.electricVehiclesToolStripMenuItem.Name = "electricVehiclesToolStripMenuItem";
            this.electricVehiclesToolStripMenuItem.Size = new Size(245, 22);
            this.electricVehiclesToolStripMenuItem.Text = "Elektroautos";
            this.electricVehiclesToolStripMenuItem.Click += new EventHandler(this.ElectricVehicles_Click);
            // 
            // powerOptimizersToolStripMenuItem
            // 
            this.powerOptimizersToolStripMenuItem.Name = "powerOptimizersToolStripMenuItem";
            this.powerOptimizersToolStripMenuItem.Size = new Size(245, 22);
            this.powerOptimizersToolStripMenuItem.Text = "Leistungsoptimierer";
            this.powerOptimizersToolStripMenuItem.Click += new EventHandler(this.PowerOptimizers_Click);
            // 
            // pvModulesToolStripMenuItem
            // 
            this.pvModulesToolStripMenuItem.Name = "pvModulesToolStripMenuItem";
            this.pvModulesToolStripMenuItem.Size = new Size(245, 22);
            this.pvModulesToolStripMenuItem.Text = "PV-Module";
            this.pvModulesToolStripMenuItem.Click += new EventHandler(this.PvModules_Click);
            // 
            // invertersToolStripMenuItem
            // 
            this.invertersToolStripMenuItem.Name = "invertersToolStripMenuItem";
            this.invertersToolStripMenuItem.Size = new Size(245, 22);
            this.invertersToolStripMenuItem.Text = "Wechselrichter";
            this.invertersToolStripMenuItem.Click += new EventHandler(this.Inverters_Click);
            // 
            // backupGeneratorsToolStripMenuItem
            // 
            this.backupGeneratorsToolStripMenuItem.Name = "backupGeneratorsToolStripMenuItem";
            this.backupGeneratorsToolStripMenuItem.Size = new Size(245, 22);
            this.backupGeneratorsToolStripMenuItem.Text = "Zusatzgeneratoren";
            this.backupGeneratorsToolStripMenuItem.Click += new EventHandler(this.BackupGenerators_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(242, 6);
            // 
            // importTariffsToolStripMenuItem
            // 
            this.importTariffsToolStripMenuItem.Name = "importTariffsToolStripMenuItem";
            this.importTariffsToolStripMenuItem.Size = new Size(245, 22);
            this.importTariffsToolStripMenuItem.Text = "Bezugstarife";
            this.importTariffsToolStripMenuItem.Click += new EventHandler(this.ImportTariffs_Click);
            // 
            // feedInTariffsToolStripMenuItem
            // 
            this.feedInTariffsToolStripMenuItem.Name = "feedInTariffsToolStripMenuItem";
            this.feedInTariffsToolStripMenuItem.Size = new Size(245, 22);
            this.feedInTariffsToolStripMenuItem.Text = "Einspeisetarife";
            this.feedInTariffsToolStripMenuItem.Click += new EventHandler(this.FeedInTariffs_Click);
            // 
            // netMeteringTariffsToolStripMenuItem
            // 
            this.netMeteringTariffsToolStripMenuItem.Name = "netMeteringTariffsToolStripMenuItem";
            this.netMeteringTariffsToolStripMenuItem.Size = new Size(245, 22);
            this.netMeteringTariffsToolStripMenuItem.Text = "Net-Metering-Tarife";
            this.netMeteringTariffsToolStripMenuItem.Click += new EventHandler(this.NetMeteringTariffs_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(242, 6);
            // 
            // companiesToolStripMenuItem
            // 
            this.companiesToolStripMenuItem.Name = "companiesToolStripMenuItem";
            this.companiesToolStripMenuItem.Size = new Size(245, 22);
            this.companiesToolStripMenuItem.Text = "Unternehmen";
            this.companiesToolStripMenuItem.Click += new EventHandler(this.Companies_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(242, 6);
            // 
            // changelogToolStripMenuItem
            // 
            this.changelogToolStripMenuItem.Name = "changelogToolStripMenuItem";
            this.changelogToolStripMenuItem.Size = new Size(245, 22);
            this.changelogToolStripMenuItem.Text = "Changelog";
            this.changelogToolStripMenuItem.Click += new EventHandler(this.Changelog_Click);
            // 
            // importOldDatabasesToolStripMenuItem
            // 
            this.importOldDatabasesToolStripMenuItem.Name = "importOldDatabasesToolStripMenuItem";
            this.importOldDatabasesToolStripMenuItem.Size = new Size(245, 22);
            this.importOldDatabasesToolStripMenuItem.Text = "Alte Datenbanken importieren";
            this.importOldDatabasesToolStripMenuItem.Click += new EventHandler(this.ImportOldDatabases_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.userDataToolStripMenuItem,
                this.programOptionsToolStripMenuItem,
                this.projectOptionsToolStripMenuItem,
                this.resetToolStripMenuItem,
                this.enforceSimulationToolStripMenuItem});
            this.optionsToolStripMenuItem.Font = new Font("Segoe UI", 8F);
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new Size(63, 20);
            this.optionsToolStripMenuItem.Text = "Optionen";
            // 
            // userDataToolStripMenuItem
            // 
            this.userDataToolStripMenuItem.Name = "userDataToolStripMenuItem";
            this.userDataToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.U;
            this.userDataToolStripMenuItem.Size = new Size(218, 22);
            this.userDataToolStripMenuItem.Text = "Benutzerdaten";
            this.userDataToolStripMenuItem.Click += new EventHandler(this.UserData_Click);
            // 
            // programOptionsToolStripMenuItem
            // 
            this.programOptionsToolStripMenuItem.Name = "programOptionsToolStripMenuItem";
            this.programOptionsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            this.programOptionsToolStripMenuItem.Size = new Size(218, 22);
            this.programOptionsToolStripMenuItem.Text = "Programmoptionen";
            this.programOptionsToolStripMenuItem.Click += new EventHandler(this.ProgramOptions_Click);
            // 
            // projectOptionsToolStripMenuItem
            // 
            this.projectOptionsToolStripMenuItem.Name = "projectOptionsToolStripMenuItem";
            this.projectOptionsToolStripMenuItem.Size = new Size(218, 22);
            this.projectOptionsToolStripMenuItem.Text = "Projektoptionen";
            this.projectOptionsToolStripMenuItem.Click += new EventHandler(this.ProjectOptions_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new Size(218, 22);
            this.resetToolStripMenuItem.Text = "Zurücksetzen";
            this.resetToolStripMenuItem.Click += new EventHandler(this.Reset_Click);
            // 
            // enforceSimulationToolStripMenuItem
            // 
            this.enforceSimulationToolStripMenuItem.Name = "enforceSimulationToolStripMenuItem";
            this.enforceSimulationToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F5;
            this.enforceSimulationToolStripMenuItem.Size = new Size(218, 22);
            this.enforceSimulationToolStripMenuItem.Text = "Simulation erzwingen";
            this.enforceSimulationToolStripMenuItem.Click += new EventHandler(this.EnforceSimulation_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Font = new Font("Segoe UI", 8F);
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new Size(58, 20);
            this.languageToolStripMenuItem.Text = "Sprache";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.programHelpToolStripMenuItem,
                this.forumToolStripMenuItem,
                this.manualToolStripMenuItem,
                this.toolStripSeparator4,
                this.checkForUpdatesToolStripMenuItem,
                this.productRangeToolStripMenuItem,
                this.moreInternetServicesToolStripMenuItem,
                this.toolStripSeparator2,
                this.registrationToolStripMenuItem,
                this.infoToolStripMenuItem,
                this.showLogFileToolStripMenuItem,
                this.showLogFolderToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new Font("Segoe UI", 8.25F);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(40, 20);
            this.helpToolStripMenuItem.Text = "Hilfe";
            // 
            // programHelpToolStripMenuItem
            // 
            this.programHelpToolStripMenuItem.Name = "programHelpToolStripMenuItem";
            this.programHelpToolStripMenuItem.Size = new Size(238, 22);
            this.programHelpToolStripMenuItem.Click += new EventHandler(this.ProgramHelp_Click);
            // 
            // forumToolStripMenuItem
            // 
            this.forumToolStripMenuItem.Name = "forumToolStripMenuItem";
            this.forumToolStripMenuItem.Size = new Size(238, 22);
            this.forumToolStripMenuItem.Text = "Forum";
            this.forumToolStripMenuItem.Click += new EventHandler(this.Forum_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new Size(238, 22);
            this.manualToolStripMenuItem.Text = "Handbuch";
            this.manualToolStripMenuItem.Visible = false;
            this.manualToolStripMenuItem.Click += new EventHandler(this.Manual_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(235, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new Size(238, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Auf Updates prüfen";
            this.checkForUpdatesToolStripMenuItem.Click += new EventHandler(this.CheckForUpdates_Click);
            // 
            // productRangeToolStripMenuItem
            // 
            this.productRangeToolStripMenuItem.Name = "productRangeToolStripMenuItem";
            this.productRangeToolStripMenuItem.Size = new Size(238, 22);
            this.productRangeToolStripMenuItem.Text = "Produktpalette Photovoltaik";
            this.productRangeToolStripMenuItem.Click += new EventHandler(this.ProductRange_Click);
            // 
            // moreInternetServicesToolStripMenuItem
            // 
            this.moreInternetServicesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.onlineShopToolStripMenuItem,
                this.orderFormToolStripMenuItem,
                this.homepageToolStripMenuItem});
            this.moreInternetServicesToolStripMenuItem.Name = "moreInternetServicesToolStripMenuItem";
            this.moreInternetServicesToolStripMenuItem.Size = new Size(238, 22);
            this.moreInternetServicesToolStripMenuItem.Text = "Weitere Internet-Services";
            // 
            // onlineShopToolStripMenuItem
            // 
            this.onlineShopToolStripMenuItem.Name = "onlineShopToolStripMenuItem";
            this.onlineShopToolStripMenuItem.Size = new Size(159, 22);
            this.onlineShopToolStripMenuItem.Text = "Onlineshop";
            this.onlineShopToolStripMenuItem.Click += new EventHandler(this.OnlineShop_Click);
            // 
            // orderFormToolStripMenuItem
            // 
            this.orderFormToolStripMenuItem.Name = "orderFormToolStripMenuItem";
            this.orderFormToolStripMenuItem.Size = new Size(159, 22);
            this.orderFormToolStripMenuItem.Text = "Bestellschein";
            this.orderFormToolStripMenuItem.Click += new EventHandler(this.OrderForm_Click);
            // 
            // homepageToolStripMenuItem
            // 
            this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
            this.homepageToolStripMenuItem.Size = new Size(159, 22);
            this.homepageToolStripMenuItem.Text = "Homepage";
            this.homepageToolStripMenuItem.Click += new EventHandler(this.Homepage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(235, 6);
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new Size(238, 22);
            this.registrationToolStripMenuItem.Text = "Registrierung";
            this.registrationToolStripMenuItem.Click += new EventHandler(this.Registration_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new Size(238, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new EventHandler(this.Info_Click);
            // 
            // showLogFileToolStripMenuItem
            // 
            this.showLogFileToolStripMenuItem.Name = "showLogFileToolStripMenuItem";
            this.showLogFileToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.L;
            this.showLogFileToolStripMenuItem.Size = new Size(238, 22);
            this.showLogFileToolStripMenuItem.Text = "Log-Datei anzeigen";
            this.showLogFileToolStripMenuItem.Click += new EventHandler(this.ShowLogFile_Click);
            // 
            // showLogFolderToolStripMenuItem
            // 
            this.showLogFolderToolStripMenuItem.Name = "showLogFolderToolStripMenuItem";
            this.showLogFolderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.L;
            this.showLogFolderToolStripMenuItem.Size = new Size(238, 22);
            this.showLogFolderToolStripMenuItem.Text = "Log-Verzeichnis anzeigen";
            this.showLogFolderToolStripMenuItem.Click += new EventHandler(this.ShowLogFolder_Click);
            // 
            // dbStatusToolStripMenuItem
            // 
            this.dbStatusToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            this.dbStatusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.dbModeAutomaticToolStripMenuItem,
                this.dbModeOfflineToolStripMenuItem});
            this.dbStatusToolStripMenuItem.Name = "dbStatusToolStripMenuItem";
            this.dbStatusToolStripMenuItem.Size = new Size(95, 20);
            this.dbStatusToolStripMenuItem.Text = "DB-Status";
            // 
            // dbModeAutomaticToolStripMenuItem
            // 
            this.dbModeAutomaticToolStripMenuItem.Name = "dbModeAutomaticToolStripMenuItem";
            this.dbModeAutomaticToolStripMenuItem.Size = new Size(180, 22);
            this.dbModeAutomaticToolStripMenuItem.Text = "Automatisch (Standard)";
            this.dbModeAutomaticToolStripMenuItem.Click += new EventHandler(this.DbModeAutomatic_Click);
            // 
            // dbModeOfflineToolStripMenuItem
            // 
            this.dbModeOfflineToolStripMenuItem.Name = "dbModeOfflineToolStripMenuItem";
            this.dbModeOfflineToolStripMenuItem.Size = new Size(180, 22);
            this.dbModeOfflineToolStripMenuItem.Text = "Offline-Datenbanken verwenden";
            this.dbModeOfflineToolStripMenuItem.Click += new EventHandler(this.DbModeOffline_Click);
            // 
            // autosaveRunningToolStripMenuItem
            // 
            this.autosaveRunningToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            this.autosaveRunningToolStripMenuItem.Image = Images.meldungen_info;
            this.autosaveRunningToolStripMenuItem.Name = "autosaveRunningToolStripMenuItem";
            this.autosaveRunningToolStripMenuItem.Size = new Size(127, 20);
            this.autosaveRunningToolStripMenuItem.Tag = AutosaveMenuTag;
            this.autosaveRunningToolStripMenuItem.Text = "Sicherungskopie";
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.startToolToolStripMenuItem,
                this.resourceStringUsageToolStripMenuItem,
                this.saveXmlToolStripMenuItem,
                this.chooseDatabaseToolStripMenuItem,
                this.wpfExampleToolStripMenuItem,
                this.welcomeWindowToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new Size(48, 20);
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // startToolToolStripMenuItem
            // 
            this.startToolToolStripMenuItem.Name = "startToolToolStripMenuItem";
            this.startToolToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.M;
            this.startToolToolStripMenuItem.Size = new Size(207, 22);
            this.startToolToolStripMenuItem.Text = "Start tool";
            this.startToolToolStripMenuItem.Click += new EventHandler(this.StartTool_Click);
            // 
            // resourceStringUsageToolStripMenuItem
            // 
            this.resourceStringUsageToolStripMenuItem.Name = "resourceStringUsageToolStripMenuItem";
            this.resourceStringUsageToolStripMenuItem.Size = new Size(207, 22);
            this.resourceStringUsageToolStripMenuItem.Text = "Resource string usage";
            this.resourceStringUsageToolStripMenuItem.Click += new EventHandler(this.ResourceStringUsage_Click);
            // 
            // saveXmlToolStripMenuItem
            // 
            this.saveXmlToolStripMenuItem.Name = "saveXmlToolStripMenuItem";
            this.saveXmlToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.W;
            this.saveXmlToolStripMenuItem.Size = new Size(207, 22);
            this.saveXmlToolStripMenuItem.Text = "Save XML";
            this.saveXmlToolStripMenuItem.Click += new EventHandler(this.SaveXml_Click);
            // 
            // chooseDatabaseToolStripMenuItem
            // 
            this.chooseDatabaseToolStripMenuItem.Name = "chooseDatabaseToolStripMenuItem";
            this.chooseDatabaseToolStripMenuItem.Size = new Size(207, 22);
            this.chooseDatabaseToolStripMenuItem.Text = "Choose database";
            this.chooseDatabaseToolStripMenuItem.Click += new EventHandler(this.ChooseDatabase_Click);
            // 
            // wpfExampleToolStripMenuItem
            // 
            this.wpfExampleToolStripMenuItem.Name = "wpfExampleToolStripMenuItem";
            this.wpfExampleToolStripMenuItem.Size = new Size(207, 22);
            this.wpfExampleToolStripMenuItem.Text = "WPF example";
            this.wpfExampleToolStripMenuItem.Click += new EventHandler(this.WpfExample_Click);
            // 
            // welcomeWindowToolStripMenuItem
            // 
            this.welcomeWindowToolStripMenuItem.Name = "welcomeWindowToolStripMenuItem";
            this.welcomeWindowToolStripMenuItem.Size = new Size(207, 22);
            this.welcomeWindowToolStripMenuItem.Text = "Welcome window";
            this.welcomeWindowToolStripMenuItem.Click += new EventHandler(this.WelcomeWindow_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(992, 632);
            this.Controls.Add(this.PnNavigation);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.menu);
            this.Font = new Font("Segoe UI", 8F);
            this.ForeColor = SystemColors.ControlText;
            this.KeyPreview = true;
            this.MinimumSize = new Size(925, 500);
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormMain";
            this.TransparencyKey = Color.FromArgb(64, 64, 0);
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new EventHandler(this.FormMain_Load);
            this.Shown += new EventHandler(this.FormMain_Shown);
            this.SizeChanged += new EventHandler(this.FormMain_SizeChanged);
            this.DragDrop += new DragEventHandler(this.FormMain_DragDrop);
            this.DragEnter += new DragEventHandler(this.FormMain_DragEnter);
            this.HelpRequested += new HelpEventHandler(this.FormMain_HelpRequested);
            this.KeyDown += new KeyEventHandler(this.FormMain_KeyDown);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            ((ISupportInitialize)this.bindingSource).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Generated Code

        #region Init - Form

        /// <summary>
        /// Second stage of startup, called after construction: creates the navigation bar, status
        /// panel and error bar, wires them to the presenter and panels, and ends with
        /// FormMain_InitComplete; the flag is handed only to Autosave.Init.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Init(bool bFirstPVSOLInstance)
        {
            // The navigation bar is driven by the presenter's workflow controller.
            UcBtnPanel btnLeiste = new UcBtnPanel(Presenter.WorkflowController);

            // The status panel calls back into ToggleFormMainStatusPanelWidth when the user
            // collapses or expands it.
            StatusPanel projektStatus = new StatusPanel(Presenter.StatusReporter)
            {
                ToggleStatusPannel = ToggleFormMainStatusPanelWidth,
            };

            UcErrorBar ePanel = new UcErrorBar();
            // Registers the error bar with the error controller so collected messages have a place
            // to appear.
            ErrorController.Instance.ErrorBar = ePanel;
            // Tells the error bar which panel holds it, so the bar can have that panel resized
            // when the message count changes.
            ePanel.PanelToResize = PanelMeldungen;

            // Unload the 3D Viewer, when we are unloading the program
            Visual3DViewLoader.RegisterPresenter(Presenter);

            // Autosave start and end toggle the menu-bar indicator and refresh the backup list;
            // FormMain_FormClosing removes both handlers again.
            Autosave.Begin += Autosave_Begin;
            Autosave.Complete += Autosave_Complete;

            // Project load and save events drive the wait cursor, page clearing, caption and
            // recent-list updates.
            Presenter.BeforeProjectLoad += Presenter_BeforeProjectLoad;
            Presenter.AfterProjectLoad += Presenter_AfterProjectLoad;
            Presenter.BeforeProjectSave += Presenter_BeforeProjectSave;
            Presenter.AfterProjectSave += Presenter_AfterProjectSave;

            // Each new control fills its host panel and is skipped by tab navigation.
            PnNavigation.Controls.Add(btnLeiste);
            PanelMeldungen.Controls.Add(ePanel);
            Pa_Projektstatus.Controls.Add(projektStatus);
            btnLeiste.Dock = DockStyle.Fill;
            ePanel.Dock = DockStyle.Fill;
            projektStatus.Dock = DockStyle.Fill;
            ePanel.TabStop = false;
            btnLeiste.TabStop = false;
            projektStatus.TabStop = false;

            // Wird nur beim Programmstart gemacht
            Autosave.Init(bFirstPVSOLInstance);
            // All three reopen menus are filled here once; later updates happen after saves,
            // loads, autosaves and language changes.
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Recent);
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Examples);
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Autosave);

            // Hands the status panel and navigation bar to the presenter so it can create the main
            // pages.
            Presenter.InitializeMainPages(projektStatus, btnLeiste);

            // A failing DLL initialisation is only reported in a message box; Init carries on and
            // still reaches FormMain_InitComplete.
            try
            {
                new PvsolWrapper().InitializeDll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Needs to be called for various reasons when the destinted number of Forms (PVSOL, 3DView, etc. ) are ready to be displayed
            Presenter.FormMain_InitComplete();
        }

        #endregion

        #region Style SetMeldungenHeight

        /// <summary>
        /// Sizes the message panel from the number of rows in its error bar: 22 pixels per row, at
        /// most 5 rows (110 pixels), and 0 when the panel is empty or holds a single row. Example:
        /// rows 3 gives 66 pixels; going from 8 to 9 rows keeps the old height, while going from 5
        /// to 9 rows gives 110.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetMeldungenHeight(Panel panelToResize)
        {
            // A null panel is ignored rather than raising an exception.
            if (panelToResize == null)
            {
                return;
            }

            // An empty panel collapses to 0; the loop below then has nothing to visit.
            if (panelToResize.Controls.Count == 0)
            {
                panelToResize.Height = 0;
            }

            foreach (object objectControl in panelToResize.Controls)
            {
                if (objectControl is UcErrorBar ePanel)
                {
                    // The row count of the error bar's grid is what the height is computed from.
                    int numberOfRows = ePanel.DgvFehler.Rows.Count;
                    // Resizes when fewer than 6 rows are shown, or when more than 2 rows were
                    // added since the last call; with 6 or more rows and little growth, the user's
                    // current height is kept.
                    if (numberOfRows < 6 || numberOfRows - ePanel.NumberOfMeldungenBefore > 2) // 2 = Hack damit die Höhe verändert wird, auch wenn gleichzeitig eine alte Meldung raus und eine neue Meldung reinkommt (zB. bei 3D-Elementverschieben
                    {
                        // Höhe der ersten 5 Meldungen
                        panelToResize.Height = Math.Min(5, numberOfRows) * 22;
                    }

                    // Checked after the sizing above, so a single row always ends with a collapsed
                    // panel.
                    if (numberOfRows == 1)
                    {
                        // Keine Meldungen vorhanden 
                        panelToResize.Height = 0;
                    }

                    // Remembers this count so the next call can measure how many rows were added.
                    ePanel.NumberOfMeldungenBefore = numberOfRows;
                }
            }
        }

        #endregion

        #region IMainView delegate

        /// <summary>
        /// Adds a page to the page panel the first time it is shown, moves it to the front, records
        /// it as the current page and hides every other page, so exactly one page in the panel
        /// stays visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IMainView.GoToPage(Page page)
        {
            Control.ControlCollection collection = pnlPages.Controls;

            // Pages are kept in the panel once added; Presenter_BeforeProjectLoad clears them when
            // a project is loaded.
            if (!collection.Contains(page))
            {
                collection.Add(page);
                page.Dock = DockStyle.Fill;
            }

            // Index 0 puts the page at the front of the z-order inside the panel.
            collection.SetChildIndex(page, 0);
            aktPage = page;

            // Visibility is set for every child, so any page left over from earlier calls becomes
            // hidden.
            foreach (Control pageControl in collection)
            {
                pageControl.Visible = pageControl.Equals(page);
            }

        }

        #endregion
        
        #region Event Handlers

        /// <summary>
        /// Logs suspend and resume at error level and passes a different state code to
        /// Visual3DViewLoader for each; other power modes are ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StandbyModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            switch (e.Mode)
            {
                // ReSharper disable StringLiteralTypo
                case PowerModes.Resume:
                    // ReSharper restore StringLiteralTypo
                    logger.Error("Workstation was resumed from standby");
                    // Einen Fake-Resize Event feuern, damit der 3D-View geladen wird
                    Visual3DViewLoader.SetApplState3D(3);
                    break;
                // ReSharper disable StringLiteralTypo
                case PowerModes.Suspend:
                    // ReSharper restore StringLiteralTypo
                    logger.Error("Workstation has been suspended (put into standby)");
                    // Einen Fake-Resize Event feuern, damit der 3D-View entladen wird
                    Visual3DViewLoader.SetApplState3D(4);
                    break;
            }
        }

        /// <summary>
        /// Shows the menu-bar indicator while an autosave is running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Autosave_Begin(object sender, EventArgs e)
        {
            SetAutosaveMenuVisible(true);
        }

        /// <summary>
        /// Rebuilds the autosave submenu first, so the new backup is listed, and then hides the
        /// indicator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Autosave_Complete(object sender, EventArgs e)
        {
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Autosave);
            SetAutosaveMenuVisible(false);
        }

        /// <summary>
        /// Sets the wait cursor and drops all pages, so no page of the previous project stays in
        /// the panel; Presenter_AfterProjectLoad restores the default cursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Presenter_BeforeProjectLoad(object sender, EventArgs e)
        {
            Presenter.SetCursorWaiting();
            pnlPages.Controls.Clear();
        }

        /// <summary>
        /// After loading, the caption shows the new file name, the recent list includes it, page
        /// reachability is recomputed and the welcome page is shown before the cursor goes back to
        /// normal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Presenter_AfterProjectLoad(object sender, EventArgs e)
        {
            UpdateTextInFormMain();
            UpdateMenuForSavingAsested();
            Presenter.UpdatePagesReachability();
            Presenter.GoToPage("PageName_Welcome");
            Presenter.SetCursorDefault();
        }

        /// <summary>
        /// Pushes pending data-binding values of the current page into the model, so edits not yet
        /// committed by the page are part of the save.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Presenter_BeforeProjectSave(object sender, EventArgs e)
        {
            Presenter.SetCursorWaiting();
            Presenter.ForceDataBindingWriteForCurrentPage();
        }

        /// <summary>
        /// Refreshes the caption (the file name may have changed through Save As), the recent list
        /// and the simulation page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Presenter_AfterProjectSave(object sender, EventArgs e)
        {
            UpdateTextInFormMain();
            UpdateMenuForSavingAsested();
        }


        /// <summary>
        /// Shows a warning when the network license is no longer valid and then refreshes the
        /// caption, which shows the license server and status; the caption is updated whether or
        /// not a warning was shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NetworkLicenseStatusChanged(object sender, EventArgs e)
        {
            if (!ProgramManagement.Lm.IsValidLisence)
            {
                string text = Resources.RS_NetzwerklizenzNichtVerfuegbar + ".";
                text += Environment.NewLine;
                text += Resources.RS_BittePruefenSieDieVerbindungZumLizenzserver;

                // Guards against stacking warnings: while one license message box is open, further
                // status changes skip the box but still update the caption.
                if (!IamInAMessageBox)
                {
                    IamInAMessageBox = true;

                    AlsavexMessageBox.Show(text, Resources.RS_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    IamInAMessageBox = false;
                }
            }

            UpdateTextInFormMain();
        }

        /// <summary>
        /// True only while the license warning box is open in NetworkLicenseStatusChanged.
        /// </summary>
        bool IamInAMessageBox;

        /// <summary>
        /// Handler for online-database availability changes, subscribed in FormMain_Shown; makes
        /// sure a database user id exists before showing the online or offline dialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnlineStatusChanged(object sender, bool isOnline)
        {
            Presenter.CreateNewDbUserIdIfNotExist();

            ShowOnlineStatusMessage(isOnline);
        }

        /// <summary>
        /// Not readonly, so Enter and Exit act on this field itself rather than on a copy of the
        /// struct; the default value keeps thread-owner tracking enabled, which is what makes a
        /// reentrant Enter throw LockRecursionException.
        /// </summary>
        private SpinLock lockObj = new SpinLock();

        /// <summary>
        /// Updates the DB status caption, then sends the dialog message matching the availability
        /// under the spin lock. After releasing the lock it reads the availability again and, if it
        /// flipped while the dialog was being handled, calls itself with the new value, repeating
        /// until the shown state matches the current one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowOnlineStatusMessage(bool isOnline)
        {
            // The caption is refreshed before locking, so it updates even when the dialog part is
            // skipped.
            EstablishInventoryAndUpdateSimulationForButtonDBStatus();

            bool lockTaken = false;
            try
            {
                // lockTaken tells the finally block whether this call actually owns the lock.
                lockObj.Enter(ref lockTaken);

                if (isOnline)
                {
                    MessengerService.ApplicationMessenger.Send(new DialogOpenUserIsOnlineMessage(true, Handle));
                }
                else
                {
                    MessengerService.ApplicationMessenger.Send(new DialogOpenUserIsOfflineMessage(true, Handle));
                }
            }
            catch (LockRecursionException)
            {
                // A nested call on the same thread while the lock is held ends here; lockTaken
                // stays false, so the finally block neither exits the lock nor re-checks the
                // status.
                logger.Info("OnlineStatusChanged reentered - exit save - nothing to do");
            }
            catch (Exception ex)
            {
                logger.Error("Could not show online status", ex);
            }
            finally
            {
                // Only the call that entered the lock releases it and performs the follow-up
                // check.
                if (lockTaken)
                {
                    lockObj.Exit();
                    // Example: called with true, the database goes offline during the dialog, so
                    // isOnlineAfter is false and a second call shows the offline dialog.
                    bool isOnlineAfter = Database.Status.IsOnlineDatabaseAvailable;
                    if (isOnline != isOnlineAfter)
                    {
                        ShowOnlineStatusMessage(isOnlineAfter);
                    }
                }
                
            }
        }

        /// <summary>
        /// Runs before the form is first shown: the DB status caption gets its text and a database
        /// user id is created if none exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_Load(object sender, EventArgs e)
        {
            EstablishInventoryAndUpdateSimulationForButtonDBStatus();
            Presenter.CreateNewDbUserIdIfNotExist();
        }

        /// <summary>
        /// Runs once after the form first appears: shows the welcome dialog, starts listening for
        /// availability changes, reports an offline start, checks for a newer online database and
        /// opens a project passed on the command line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_Shown(object sender, EventArgs e)
        {
            MessengerService.ApplicationMessenger.Send(new DialogOpenWelcomeWindowMessage(true, Handle));
            // Subscribed only now, so availability changes before the form was shown raise no
            // dialog; FormMain_FormClosing unsubscribes.
            Database.Status.OnlineDatabaseAvailableChanged += OnlineStatusChanged;

            // The availability handler fires only on changes, so an offline start has to be
            // reported here explicitly.
            if (!Database.Status.IsOnlineDatabaseAvailable)
            {
                ShowOnlineStatusMessage(false);
            }

            CheckForOnlineDatabaseUpdate();

            // Projekt aus der Kommandozeile laden
            string[] args = Environment.GetCommandLineArgs();
            // The first argument is the program path; the second, if it names an existing file, is
            // loaded as a project. Further arguments are ignored.
            if (args.Length > 1 && File.Exists(args[1]))
            {
                Presenter.LoadProject(args[1]);
            }

            // Persists the ini settings once startup has finished, including any values written
            // during the steps above.
            ProgramManagement.Ini.Save();
        }

        /// <summary>
        /// Compares the online database's latest publish date with the stored dates. Example:
        /// stored LastUpdated is 1 March and the server reports 5 March, so LastUpdated becomes 5
        /// March, the user-agent identifier is reset and the updated-database dialog is shown; with
        /// no LastUpdated stored, the date is only recorded, without a dialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckForOnlineDatabaseUpdate()
        {
            // A missing metadata object or a missing publish date both end the check.
            DateTime? publishDate = Database.Controller.GetLatestPublishMetadataOnlineDb()?.PublishDate;
            if (!publishDate.HasValue)
            {
                return;
            }

            // A publish date equal to the initial database update is not treated as new.
            if (publishDate == ProgramManagement.Ini.Db.OnlineDb.InitialDatabaseUpdate)
            {
                return;
            }

            DateTime? lastUpdated = ProgramManagement.Ini.Db.OnlineDb.LastUpdated;
            if (lastUpdated.HasValue)
            {
                // An equal or older publish date leaves everything unchanged.
                if (publishDate > lastUpdated)
                {
                    ProgramManagement.Ini.Db.OnlineDb.LastUpdated = publishDate;
                    // Resets the identifier used for cache variation, so later requests are not
                    // answered from caches holding the old data.
                    Database.Controller.ResetUserAgentIdentifierForCacheControlVary();
                    MessengerService.ApplicationMessenger.Send(new DialogOpenOnlineDatabaseUpdatedMessage<DateTime>(publishDate.Value, true, Handle));
                }
            }
            else
            {
                // First run with online data: records the date as the baseline for later
                // comparisons.
                ProgramManagement.Ini.Db.OnlineDb.LastUpdated = publishDate;
            }
        }

        /// <summary>
        /// Ctrl+PageDown or Ctrl+Tab moves to the next page, Ctrl+PageUp or Ctrl+Shift+Tab to the
        /// previous one; KeyPreview makes these work whichever child has focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // The Shift check separates Ctrl+Tab (next) from Ctrl+Shift+Tab, which the second
                // block handles.
                if (e.KeyCode == Keys.PageDown || !e.Shift && e.KeyCode == Keys.Tab)
                {
                    Presenter.GoToNextPage();
                }
            }

            if (e.Control)
            {
                if (e.KeyCode == Keys.PageUp || e.Shift && e.KeyCode == Keys.Tab)
                {
                    Presenter.GoToPreviousPage();
                }
            }
        }

        /// <summary>
        /// Accepts a drag only when at least one dragged file has the project extension; otherwise
        /// Effect keeps its default and the drop is refused.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            // One matching file among several is enough to accept the whole drag.
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                // The extension is lower-cased, so "House.PVSOL" matches; a null extension becomes
                // an empty string.
                if ((Path.GetExtension(file) ?? "").ToLower().Equals(ProjectFileExtension))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the first dropped file with the project extension and ignores any others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                return;
            }

            foreach (string file in files)
            {
                if ((Path.GetExtension(file) ?? "").ToLower().Equals(ProjectFileExtension))
                {
                    // Brings focus back to the main window before the presenter opens the project.
                    if (!Focused)
                    {
                        Focus();
                    }

                    // Only the first matching file is opened; return ends the loop.
                    Presenter.OpenProject(file);
                    return;
                }
            }
        }

        /// <summary>
        /// Clamps the status panel to 30 % of the form width and the message panel to 40 % of its
        /// height, recomputes the message height and tells the 3D view loader about the window
        /// state. Example: width 1000 and height 632 give limits of 300 and 253 pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            // When minimised, only the 3D loader is informed; no panel sizes are touched.
            if (WindowState == FormWindowState.Minimized)
            {
                Visual3DViewLoader.SetApplState3D(2);
                return;
            }

            // Math.Ceiling rounds up, e.g. 0.3 × 997 = 299.1 becomes 300.
            Size maxStatusSize = new Size((int)Math.Ceiling(Width * 0.3f), 0); // 30% of the width
            if (Pa_Projektstatus.Width > maxStatusSize.Width)
            {
                Pa_Projektstatus.Width = maxStatusSize.Width;
            }

            Size maxMeldungenSize = new Size(0, (int)Math.Ceiling(Height * 0.4f)); // 40% of the height
            if (PanelMeldungen.Height > maxMeldungenSize.Height)
            {
                PanelMeldungen.Height = maxMeldungenSize.Height;
            }

            // Re-applies the row-based height, which may undo the 40 % clamp when fewer rows are
            // shown.
            SetMeldungenHeight(PanelMeldungen);

            // Reached for Normal and Maximized only, because Minimized returned above.
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
            {
                Visual3DViewLoader.SetApplState3D(1);
            }
        }

        /// <summary>
        /// Asks the presenter to save if needed, lets that cancel the close, then stores window
        /// state, bounds and panel sizes, runs program closing and detaches the event handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a crash, nothing is saved or persisted and the close proceeds.
            if (MainPresenter.IsCrashed)
            {
                return;
            }

            // SaveIfNeeded returning true cancels the close, for example when the user aborts the
            // save prompt.
            e.Cancel = Presenter.SaveIfNeeded();
            if (e.Cancel)
            {
                return;
            }

            IMainFormProperties mainFormProperties = ProgramManagement.Ini.GuiProperties.MainForm;

            mainFormProperties.Maximized = WindowState == FormWindowState.Maximized;
            // RestoreBounds supplies the normal-state position and size, so reopening a maximised
            // window restores a sensible non-maximised size.
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized)
            {
                mainFormProperties.Location = RestoreBounds.Location;
                mainFormProperties.Size = RestoreBounds.Size;
            }
            else
            {
                mainFormProperties.Size = Size;
                mainFormProperties.Location = Location;
            }

            // These values are read back by InitForm on the next start.
            mainFormProperties.PanelMeldungenHeight = PanelMeldungen.Height;
            mainFormProperties.PanelProjektStatusWidth = Pa_Projektstatus.Width;

            // Runs program-level closing after the window settings are written into the ini
            // properties.
            ProgramManagement.General.ProgramClosing();

            // Detaches the static event sources, so they no longer call into this closing form.
            Autosave.Begin -= Autosave_Begin;
            Autosave.Complete -= Autosave_Complete;
            Database.Status.OnlineDatabaseAvailableChanged -= OnlineStatusChanged;
        }

        /// <summary>
        /// Restores the configured menu-bar text colour once a drop-down closes;
        /// Menu_DropDownOpened sets black while it is open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Menu_DropDownClosed(object sender, EventArgs e)
        {
            menu.ForeColor = ProgramManagement.Gui.Colors.MainMenuForeColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Menu_DropDownOpened(object sender, EventArgs e)
        {
            menu.ForeColor = Color.Black;
        }

        /// <summary>
        /// Messenger callback registered in the constructor; forwards the new mode to the menu
        /// check marks and status caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DbProductListDbModeStatusHasChanged(DbStatusModeHasChangedMessage<DatabaseMode> message)
        {
            SetOnlineDbDatabaseModeMenu(message.Model);
        }

        #endregion

        #region Menu Events

        /// <summary>
        /// Refreshes the recent-projects menu and, if the simulation page is current, reloads it;
        /// runs after each load and save.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateMenuForSavingAsested()
        {
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Recent);
            UpdateSimulationEnabled();
        }

        /// <summary>
        /// Clears the chosen submenu and adds one entry per existing project file, captioned with
        /// the file name without extension and tagged with the full path, so
        /// OpenProjectFromMenu_Click can open it. Example: entries "C:\p\a.pvsol" and "C:\p\b.txt"
        /// produce a single item "a". The submenu is disabled when it ends up empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum menuTopic)
        {
            ToolStripMenuItem currentMenu;
            List<string> currentMenuRO_list = new List<string>();

            switch (menuTopic)
            {
                case MenuROEnum.Recent:
                    currentMenu = recentProjectsToolStripMenuItem;
                    currentMenuRO_list = ProgramManagement.General.ListOfRecentlyLoadedProjects;
                    break;
                case MenuROEnum.Examples:
                    currentMenu = exampleProjectsToolStripMenuItem;
                    currentMenuRO_list = ProgramManagement.General.ListOfExampleProjects;
                    break;
                case MenuROEnum.Autosave:
                    currentMenu = autosaveBackupsToolStripMenuItem;
                    currentMenuRO_list = Autosave.GetFileList();
                    break;
                default:
                    return;
            }

            // Old items are removed first, so repeated calls never duplicate entries.
            currentMenu.DropDownItems.Clear();

            foreach (string file in currentMenuRO_list)
            {
                // only PV*SOL projects, will only be loaded when file exists
                if (File.Exists(file)
                         && Path.GetExtension(file) == ProjectFileExtension)
                {
                    string fileName = Path.GetFileNameWithoutExtension(file);
                    ToolStripItem item = currentMenu.DropDownItems.Add(fileName);
                    item.Tag = file;
                    item.ToolTipText = file;
                    item.Click += OpenProjectFromMenu_Click;
                }
            }

            // The autosave menu also gets the abandoned-files submenu; it is added before the
            // Enabled check, so abandoned files alone keep the menu enabled.
            if (menuTopic == MenuROEnum.Autosave)
            {
                AddAbandonedFilesMenu(currentMenu);
            }

            // An empty list leaves the submenu disabled instead of opening an empty drop-down.
            currentMenu.Enabled = currentMenu.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Appends a submenu listing abandoned autosave files plus a button that deletes them; with
        /// no abandoned files nothing is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddAbandonedFilesMenu(ToolStripMenuItem menuToAddonMenu)
        {
            List<string> files = Autosave.GetFileListAbandoned();
            if (files.Count <= 0)
            {
                return;
            }

            // When the regular autosave list is empty, a disabled placeholder line comes before
            // the separator, so the drop-down does not start with a separator.
            if (menuToAddonMenu.DropDownItems.Count == 0)
            {
                ToolStripItem item0 = menuToAddonMenu.DropDownItems.Add(Resources.RS_KeineAutosaveDateienVorhanden);
                item0.Enabled = false;
            }

            // The abandoned entries open through the same click handler as regular entries, using
            // the full path in Tag.
            menuToAddonMenu.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem menu = new ToolStripMenuItem(Resources.RS_WiederhergestellteDateien);
            foreach (string file in files)
            {
                string fileName = Path.GetFileNameWithoutExtension(file);
                ToolStripItem item = menu.DropDownItems.Add(fileName);
                item.Tag = file;
                item.ToolTipText = file;
                item.Click += OpenProjectFromMenu_Click;
            }

            menu.DropDownItems.Add(new ToolStripSeparator());

            // Right-aligned button that deletes the abandoned files and rebuilds this menu through
            // DeleteAbandonedFiles_Click.
            ToolStripButton toolStripButton = new ToolStripButton(Resources.RS_WiederhergestellteDateienLoeschen);
            toolStripButton.Click += DeleteAbandonedFiles_Click;
            toolStripButton.Alignment = ToolStripItemAlignment.Right;
            menu.DropDownItems.Add(toolStripButton);

            ToolStripItem item2 = menu.DropDownItems.Add(Resources.RS_WiederhergestellteDateienLoeschen);
            item2.Visible = false;

            menuToAddonMenu.DropDownItems.Add(menu);
        }

        /// <summary>
        /// Shows the info dialog modally, disposes it, then refreshes the caption and the
        /// simulation page, and records a statistics view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowInfo()
        {
            FormInfo infoWindow = new FormInfo();
            infoWindow.SetPresenter(new InfoPresenter(0, infoWindow));

            infoWindow.ShowDialog();
            infoWindow.Dispose();

            UpdateTextInFormMain();
            UpdateSimulationEnabled();
            new StatisticsTracker().TrackView("PVSol-Premium Info");

        }

        /// <summary>
        /// Remembers the current width when the panel is expanded (wider than 20 pixels) and then
        /// sets either the remembered width or the 20-pixel minimum, depending on ShowStatusPanel.
        /// Example: width 250 and ShowStatusPanel false store 250 and collapse to 20; later, with
        /// ShowStatusPanel true, the panel returns to 250.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleFormMainStatusPanelWidth()
        {
            // A collapsed panel's 20 pixels are never stored, so the last expanded width survives
            // repeated toggles.
            if (Pa_Projektstatus.Width > 20)
            {
                ProgramManagement.Ini.GuiProperties.MainForm.PanelProjektStatusWidth =
                    Pa_Projektstatus.Width;
            }

            // 20 matches the panel's MinimumSize set in InitializeComponent.
            Pa_Projektstatus.Width = ProgramManagement.Ini.GuiProperties.MainForm.ShowStatusPanel
                ? ProgramManagement.Ini.GuiProperties.MainForm.PanelProjektStatusWidth
                : 20;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NewProject_Click(object sender, EventArgs e)
        {
            Presenter.NeuesProjekt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenProject_Click(object sender, EventArgs e)
        {
            Presenter.OpenProject();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteAbandonedFiles_Click(object sender, EventArgs e)
        {
            Presenter.SetCursorWaiting();
            Autosave.DeleteFilesAbandoned();
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Autosave);
            ErrorController.Instance.CollectErrorsAndSend();
            Presenter.SetCursorDefault();
        }

        /// <summary>
        /// The sender is a reopen-menu entry whose Tag holds the full path assigned when the menu
        /// was built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenProjectFromMenu_Click(object sender, EventArgs e)
        {
            string file = (sender as ToolStripItem).Tag.ToString();
            Presenter.OpenProject(file);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveProject_Click(object sender, EventArgs e)
        {
            Presenter.ProjectSave();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveProjectAs_Click(object sender, EventArgs e)
        {
            Presenter.ProjectSaveAs();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the project comparison only after the current project is in a saved state. An
        /// unsaved new project offers Yes/No/Cancel: Cancel aborts, Yes saves and aborts if saving
        /// fails, No continues without saving. A project that already has a file must be saved if
        /// it has changes, or the comparison is not opened.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProjectComparison_Click(object sender, EventArgs e)
        {
            // An empty file name means the project has never been saved to a file.
            if (string.IsNullOrEmpty(ProjectController.FileName))
            {
                DialogResult result = MessageBox.Show(
                    Resources.SollenIhreAenderungenGespeichertWerden + Environment.NewLine + Environment.NewLine + Resources.RS_WennSieNichtSpeichernWirdDasAktuelleProjektVerworfen,
                    Resources.RS_ProjektSpeichern,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    return;
                }

                // The wait cursor is shown only while the save runs.
                if (result == DialogResult.Yes)
                {
                    Cursor.Current = GardazoCursors.WaitCursor;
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
                Cursor.Current = GardazoCursors.WaitCursor;
                // No prompt appears when the saved file already matches the current project.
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

            // The comparison dialog is modal and is disposed by the using block when it closes.
            using (Projektvergleich projectComparison = new Projektvergleich(Presenter))
            {
                projectComparison.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reset, program options, user data and project options all open FormParameter, each with
        /// a different option group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Reset_Click(object sender, EventArgs e)
        {
            ShowParameterForm(OptionsGroup.Inst.Reset);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProgramOptions_Click(object sender, EventArgs e)
        {
            ShowParameterForm(OptionsGroup.Inst.ProgramConfig);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UserData_Click(object sender, EventArgs e)
        {
            ShowParameterForm(OptionsGroup.Inst.Benutzer);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProjectOptions_Click(object sender, EventArgs e)
        {
            ShowParameterForm(OptionsGroup.Inst.SimulationEnhanced);
        }

        /// <summary>
        /// Every product database menu entry funnels into this method with its own ProductType; the
        /// messenger opens the product list dialog owned by this window's handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowProductList(ProductType productType)
        {
            MessengerService.ApplicationMessenger.Send(new DialogOpenDbProductListMessage<DbProductListWindowModel>(new DbProductListWindowModel(productType), true, Handle));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Batteries_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.Battery);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BatterySystems_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.BatterySystem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BatteryInverters_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.BatteryInverter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ElectricVehicles_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.ElectricVehicle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PvModules_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.PVModule);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Inverters_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.Inverter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BackupGenerators_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.Generator);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PowerOptimizers_Click(object sender, EventArgs e)
        {
            ShowProductList(ProductType.PowerOptimizer);
        }

        /// <summary>
        /// Opens the demand tariff list preselected with the project's current demand tariff id and
        /// version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportTariffs_Click(object sender, EventArgs e)
        {
            Cursor.Current = GardazoCursors.WaitCursor;
            PVDBViewLoader loader = new PVDBViewLoader();
            DemandTariffModel demandTariff = ProjectController.ProjectModel.EconomyModel.Data.DemandTariffModel;
            loader.LoadListViewDemandTariffs(demandTariff.Data.ID, demandTariff.Data.Version, false, this);
        }

        /// <summary>
        /// Opens the feed-in tariff list preselected with the project's first production tariff, or
        /// with the default production tariff id and version -1 when the project has none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FeedInTariffs_Click(object sender, EventArgs e)
        {
            Cursor.Current = GardazoCursors.WaitCursor;
            PVDBViewLoader loader = new PVDBViewLoader();
            Guid id;
            int version;
            List<ProductionTariffModel> tariffs = ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels;
            if (tariffs.Any())
            {
                id = tariffs[0].Data.ID;
                version = tariffs[0].Data.Version;
            }
            else
            {
                id = DefaultGuids.ProductionTariff;
                version = -1;
            }

            loader.LoadListViewProductionTariffs(id, version, false, this);
        }

        /// <summary>
        /// Opens the net-metering tariff list preselected with the project's net-metering tariff id
        /// and version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NetMeteringTariffs_Click(object sender, EventArgs e)
        {
            Cursor.Current = GardazoCursors.WaitCursor;
            PVDBViewLoader loader = new PVDBViewLoader();
            DemandTariffModel netMeteringTariff = ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel;
            Guid id = netMeteringTariff.Data.ID;
            int version = netMeteringTariff.Data.Version;
            loader.LoadListViewNetMeteringTariffs(id, version, false, this);
        }

        /// <summary>
        /// Opens the company list with no preselection, the default access mode and the users
        /// stored in the ini database settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Companies_Click(object sender, EventArgs e)
        {
            MessengerService.ApplicationMessenger.Send(new DialogOpenDbCompanyListMessage<DbCompanyListModel>(new DbCompanyListModel(null, default(DbProductListAccessMode), ProgramManagement.Ini.Db.Users), true, Handle));
        }

        /// <summary>
        /// The import dialog for older databases and the changelog dialog below are both opened
        /// purely through messenger messages.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportOldDatabases_Click(object sender, EventArgs e)
        {
            DialogOpenChooseOldSdfDatabaseForImportMessage message = new DialogOpenChooseOldSdfDatabaseForImportMessage(true, Handle);
            MessengerService.ApplicationMessenger.Send(message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Changelog_Click(object sender, EventArgs e)
        {
            DialogOpenDatabaseChangelogMessage message = new DialogOpenDatabaseChangelogMessage(true, Handle);
            MessengerService.ApplicationMessenger.Send(message);
        }

        /// <summary>
        /// Maps the numeric Tag of the current page to a help topic and opens it; a tag not listed
        /// falls back to the default topic. Example: a page tagged 6820 opens the dimensioning plan
        /// topic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMain_HelpRequested(object sender, EventArgs e)
        {
            string helpId = string.Empty;
            switch (aktPage.Tag.ToInt())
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

        /// <summary>
        /// Opens the start topic of the help regardless of the current page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProgramHelp_Click(object sender, EventArgs e)
        {
            new HelpController().ShowHelp(HelpIDs.Start);
        }

        /// <summary>
        /// Lets the presenter run the update check and records a statistics view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckForUpdates_Click(object sender, EventArgs e)
        {
            Presenter.TestForUpdate();
            new StatisticsTracker().TrackView("Check for updates");
        }

        /// <summary>
        /// Opens the forum address in the browser and records a statistics view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Forum_Click(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl("https://forum.example/");
            new StatisticsTracker().TrackView("Forum");
        }

        /// <summary>
        /// Starts the manual through the shell from its configured path; any failure is logged and
        /// no statistics view is recorded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Manual_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(ProgramManagement.Paths.HandbuchPath);
                new StatisticsTracker().TrackView("Manual");
            }
            catch (Exception ex)
            {
                logger.Error("Could not open manual", ex);
            }
        }

        /// <summary>
        /// Runs registration through the presenter, then refreshes the simulation page and the
        /// caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Registration_Click(object sender, EventArgs e)
        {
            Presenter.Register();
            UpdateSimulationEnabled();
            UpdateTextInFormMain();
        }

        /// <summary>
        /// Product range, order form, online shop and homepage all open addresses stored in
        /// Resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProductRange_Click(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl(Resources.RS_PagePhotovol);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Info_Click(object sender, EventArgs e)
        {
            ShowInfo();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OrderForm_Click(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl(Resources.RS_BestellscheinUrl);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnlineShop_Click(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl(Resources.RS_OnlineshopUrl);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Homepage_Click(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl(Resources.RS_Gardazo);
        }

        /// <summary>
        /// Starts a process from the literal path shown; any exception is caught and discarded, so
        /// a failure produces no message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartTool_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("DEBUG_TOOL_PATH");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Debug entry: lets the presenter write the project XML.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveXml_Click(object sender, EventArgs e)
        {
            Presenter.SaveXmlForDevelopers();
        }

        /// <summary>
        /// Debug entry: shows the resource string usage finder modally; exceptions are caught and
        /// discarded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResourceStringUsage_Click(object sender, EventArgs e)
        {
            try
            {
                FormResourceStringUsageFinder finder = new FormResourceStringUsageFinder();
                finder.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Debug entry: after the database choice dialog closes, the DB status caption is
        /// refreshed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ChooseDatabase_Click(object sender, EventArgs e)
        {
            ChooseDatabase chooseDatabase = new ChooseDatabase();
            chooseDatabase.ShowDialog();
            EstablishInventoryAndUpdateSimulationForButtonDBStatus();
        }

        /// <summary>
        /// Debug entry: fills an example window model with a default inverter and a default module
        /// and opens it through the messenger.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WpfExample_Click(object sender, EventArgs e)
        {
            ExampleWindowModel model = new ExampleWindowModel();

            ProductsPVInverter inverter = new ProductsPVInverter();
            inverter.InitDefaultValues();
            inverter.Name = "Example inverter";

            ProductsPVModule module = new ProductsPVModule();
            module.InitDefaultValues();
            module.Name = "Example module";

            model.Inverter = inverter;
            model.PVModule = module;

            MessengerService.ApplicationMessenger.Send(new DialogOpenWpfExampleMessage<ExampleWindowModel>(model, true, Handle));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WelcomeWindow_Click(object sender, EventArgs e)
        {
            DialogOpenWelcomeWindowMessage message = new DialogOpenWelcomeWindowMessage(true, Handle);
            MessengerService.ApplicationMessenger.Send(message);
        }

        /// <summary>
        /// Sets the live database mode and stores it in the ini settings, so the choice persists
        /// across restarts; the offline handler below does the same for Offline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DbModeAutomatic_Click(object sender, EventArgs e)
        {
            Database.Mode = DatabaseMode.Automatic;
            ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Automatic;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DbModeOffline_Click(object sender, EventArgs e)
        {
            Database.Mode = DatabaseMode.Offline;
            ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Offline;
        }

        /// <summary>
        /// Empties both stored simulation model strings of the project results and then goes to the
        /// results page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EnforceSimulation_Click(object sender, EventArgs e)
        {
            ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
            ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = "";
            Presenter.GoToResultsPage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowLogFile_Click(object sender, EventArgs e)
        {
            Presenter.ShowLogFiles();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowLogFolder_Click(object sender, EventArgs e)
        {
            Presenter.ShowLogFolder();
        }

        #endregion

        #region Set and Update Menu

        /// <summary>
        /// Releases the designer container when disposing and then lets the base form dispose
        /// itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Restores form geometry and panel sizes from the ini properties, correcting far
        /// off-screen positions, filling in default panel sizes and capping the panels relative to
        /// the screen or the window; it then applies the separator colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitForm()
        {
            FormBorderStyle = FormBorderStyle.Sizable;

            IMainFormProperties mainFormProperties = ProgramManagement.Ini.GuiProperties.MainForm;

            // The stored size is applied first, because the non-maximised limits below use Width
            // and Height.
            Size = mainFormProperties.Size;
            // Only the X coordinate is reset to 10, e.g. (-800, 120) becomes (10, 120); the Y
            // check below works the same way.
            if (mainFormProperties.Location.X < -700) // falls die exakte Monitoraufloesungen
            {
                // -700 (zB -800)  nicht oder nicht mehr zur Verfügung steht, wieder auf Default setzen
                mainFormProperties.Location = new Point(10,
                    ProgramManagement.Ini.GuiProperties.MainForm.Location.Y);
            }

            if (mainFormProperties.Location.Y < -700) // falls die exakte Monitoraufloesungen
            {
                // -700 (zB -800)  nicht oder nicht mehr zur Verfügung steht, wieder auf Default setzen
                mainFormProperties.Location = new Point(ProgramManagement.Ini.GuiProperties.MainForm.Location.X,
                    10);
            }

            // A stored (0,0) keeps the CenterScreen start position set in InitializeComponent.
            if (mainFormProperties.Location.X != 0 ||
                mainFormProperties.Location.Y != 0) // Wenn == 0,0 -> Manual um WM_MDIACTIVE Fehler zu beheben
            {
                Location = mainFormProperties.Location;
                StartPosition = FormStartPosition.Manual;
            }

            // Maximising happens before the panel limits are computed, but the limits use the
            // stored flag rather than the window state.
            if (mainFormProperties.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }

            if (WindowState == FormWindowState.Minimized)
            {
                // If the saved maximized props are messed up in the ini-file
                WindowState = FormWindowState.Normal;
            }

            // Both values 0 means nothing usable was saved, so defaults are chosen.
            if (mainFormProperties.PanelMeldungenHeight == 0 && mainFormProperties.PanelProjektStatusWidth == 0)
            {
                // Maximised defaults are 20 % of the primary screen's working area, e.g. 1920×1040
                // gives a status width of 384 and a message height of 208.
                if (mainFormProperties.Maximized)
                {
                    mainFormProperties.PanelMeldungenHeight = (int)Math.Ceiling(Screen.PrimaryScreen.WorkingArea.Height * 0.2); // 20% of Height
                    mainFormProperties.PanelProjektStatusWidth = (int)Math.Ceiling(Screen.PrimaryScreen.WorkingArea.Width * 0.2); // 20% of Width
                }
                else
                {
                    mainFormProperties.PanelMeldungenHeight = 80;
                    mainFormProperties.PanelProjektStatusWidth = 220;
                }
            }

            // Minimum - Maximum Size for large Monitors
            if (mainFormProperties.Maximized)
            {
                // A 0 in MaximumSize leaves that dimension unlimited, so only the status width and
                // the message height are capped; e.g. a 1920-pixel working area caps the status
                // panel at 576.
                Pa_Projektstatus.MaximumSize =
                    new Size((int)Math.Ceiling(Screen.PrimaryScreen.WorkingArea.Width * 0.3f), 0); // 30% of the width
                PanelMeldungen.MaximumSize =
                    new Size(0, (int)Math.Ceiling(Screen.PrimaryScreen.WorkingArea.Height * 0.4f)); // 40% of the height
            }
            else
            {
                // Not maximised: limits come from the restored window size, e.g. 1200×800 caps the
                // status panel at 360 and the message panel at 320.
                Pa_Projektstatus.MaximumSize = new Size((int)Math.Ceiling(Width * 0.3f), 0); // 30% of the width
                PanelMeldungen.MaximumSize = new Size(0, (int)Math.Ceiling(Height * 0.4f)); // 40% of the height
            }

            // Panelbereiche einstellen
            PanelMeldungen.Height = mainFormProperties.PanelMeldungenHeight;

            // Keeps the stored width within the cap, so the value saved later is already clamped.
            if (mainFormProperties.PanelProjektStatusWidth > Pa_Projektstatus.MaximumSize.Width)
            {
                mainFormProperties.PanelProjektStatusWidth = Pa_Projektstatus.MaximumSize.Width;
            }

            Pa_Projektstatus.Width = mainFormProperties.PanelProjektStatusWidth;

            // The message panel has no child yet (Init adds the error bar later), so this call
            // sets its height to 0.
            SetMeldungenHeight(PanelMeldungen);

            // The form background shows between the docked panels, so it gets the same colour as
            // the splitters.
            BackColor = ProgramManagement.Gui.Colors.SeperatorInMainform;
            splitterStatus.BackColor = ProgramManagement.Gui.Colors.SeperatorInMainform;
            splitterMeldungen.BackColor = ProgramManagement.Gui.Colors.SeperatorInMainform;
        }

        /// <summary>
        /// Applies feature-based visibility to the whole menu tree: each top-level item with a Tag
        /// is shown or hidden by ProgramManagement.Features, its children are handled recursively,
        /// and the registration entry is then forced visible. It also sets the status panel width
        /// once at startup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SubscribeMenuEvents()
        {
            ToggleFormMainStatusPanelWidth();

            // Top-level items without a Tag keep their designer visibility but still have their
            // children filtered.
            foreach (object objectControl in menu.Items)
            {
                if (objectControl is ToolStripMenuItem)
                {
                    ToolStripMenuItem menuItem = objectControl as ToolStripMenuItem;

                    if (menuItem.Tag != null)
                    {
                        menuItem.Visible =
                            ProgramManagement.Features.MenuItemVisible(menuItem.Tag.ToString());
                    }
                }

                // Every drop-down item is recursed into, including ones hidden just above.
                if (objectControl is ToolStripDropDownItem)
                {
                    SetSubMenuItemsVisibility(objectControl as ToolStripDropDownItem);
                }
            }

            // Set after filtering, so no feature setting can hide registration.
            registrationToolStripMenuItem.Visible = true; // Always visible
        }

        /// <summary>
        /// Recursively shows or hides each drop-down child that has a Tag according to the feature
        /// settings and clears the caption of any child that ends up unavailable. Separators and
        /// other items that are not drop-down items are skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetSubMenuItemsVisibility(ToolStripDropDownItem menuItem)
        {
            // Holds only for the language menu's direct children; deeper levels are checked
            // against the features again.
            bool alwaysDisplay = LanguageMenuTag.Equals(menuItem.Tag); // Language entries are always displayed
            foreach (ToolStripDropDownItem currentMenuItem in menuItem.DropDownItems.OfType<ToolStripDropDownItem>())
            {
                if (currentMenuItem.Tag != null)
                {
                    currentMenuItem.Visible = alwaysDisplay ||
                                              ProgramManagement.Features.MenuItemVisible(currentMenuItem.Tag.ToString());
                }

                // Available reflects the item's own visibility setting, so children hidden above,
                // or earlier, lose their caption.
                if (!currentMenuItem.Available)
                {
                    currentMenuItem.Text = string.Empty;
                    menuItem.AutoSize = true;
                }

                // Recurses into the child's own drop-down; leaf items have none, so the recursion
                // stops there.
                SetSubMenuItemsVisibility(currentMenuItem); // Recursie über die Subitems des Subs
            }
        }

        /// <summary>
        /// Finds the top-level item tagged with AutosaveMenuTag and sets its visibility; all
        /// top-level items created in InitializeComponent are ToolStripMenuItem, so the typed loop
        /// holds for them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetAutosaveMenuVisible(bool visible)
        {
            foreach (ToolStripMenuItem item in menu.Items)
            {
                if (item.Tag != null && item.Tag.Equals(AutosaveMenuTag))
                {
                    item.Visible = visible;
                    return;
                }
            }
        }

        #endregion

        #region Lizenzbehandlung

        /// <summary>
        /// Opens the options dialog for one option group, telling it whether a 3D project page is
        /// current; the current page is reloaded only when the dialog ends with OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowParameterForm(Option opt)
        {
            // The flag is true only for the pages named "Page3DProject" and
            // "Page3DProjectTextual".
            FormParameter fp = new FormParameter(opt, aktPage.Name == "Page3DProject" || aktPage.Name == "Page3DProjectTextual");
            if (fp.ShowDialog(this) == DialogResult.OK)
            {
                Presenter.ReloadCurrentPage();
            }

            fp.Dispose();
        }

        #endregion

        #region Form basics

        /// <summary>
        /// Reloads the current page only when it is the simulation page, so the page reflects
        /// changes made elsewhere, such as by registration or info.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateSimulationEnabled()
        {
            if (aktPage.Name == "PageSimulation3")
            {
                Presenter.ReloadCurrentPage();
            }
        }

        #endregion

        #region TitelBar Update

        /// <summary>
        /// Builds the window caption from the program name and version, then appends the project
        /// file name, the network license server and status, the test server address and a debug
        /// note as each condition applies. Example: with file "C:\p\house.pvsol" and no other
        /// condition, the caption is the program text followed by " - house.pvsol".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateTextInFormMain()
        {
            string caption = ProgramManagement.AppInfo.ProgrammNameVersionRelease;

            // Only the file name is shown, not its folder.
            if (!string.IsNullOrEmpty(ProjectController.FileName))
            {
                caption += " - " + Path.GetFileName(ProjectController.FileName);
            }

            // Network versions show the license server; the status text is added only when the
            // license is invalid, otherwise an empty string leaves extra spaces.
            if (ProgramManagement.Lm.IsNetworkVersion)
            {
                string licenseStatus = !ProgramManagement.Lm.IsValidLisence ? Resources.RS_NetzwerklizenzNichtVerfuegbar : "";

                caption += " - " + ProgramManagement.Lm.NetworkLicenseServer +
                           " " + licenseStatus + " ";
            }

            // Feature toggles add developer information to the caption.
            if (FeatureToggle.IsOn("MeteoSyn"))
            {
                string url = ProgramManagement.General.TestServerUrl;

                caption += " - " + url;
            }

            if (FeatureToggle.IsOn("ShowInformationAboutSimulationDatabase"))
            {
                caption += " - DEBUG!: Welche Datenbank gerade aktiv ist";
            }

            Text = caption;
            // Keeps the help entry caption in the current language after a language change.
            programHelpToolStripMenuItem.Text = ProgramManagement.AppInfo.ProductName + " " + Resources.RS_Hilfe;
        }

        #endregion

        #region Sprachumstellung

        /// <summary>
        /// Despite its name, only hooks every top-level item's drop-down open and close events to
        /// switch the menu text colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitPatternsAndAddTags()
        {
            foreach (ToolStripMenuItem item in menu.Items.OfType<ToolStripMenuItem>())
            {
                item.DropDownClosed += Menu_DropDownClosed;
                item.DropDownOpened += Menu_DropDownOpened;
            }
        }

        /// <summary>
        /// Rebuilds the language menu with one entry per GUI language, tagged with its language
        /// tag, and marks the current one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitLanguageMenu()
        {
            languageToolStripMenuItem.DropDownItems.Clear();

            foreach (ILanguage language in ProgramManagement.Language.GuiLanguages)
            {
                ToolStripItem item = languageToolStripMenuItem.DropDownItems.Add(language.LanguageName);
                item.Tag = language.LanguageTag;
                item.Click += Language_Click;
            }

            UpdateLanguageMenuChecks();
        }

        /// <summary>
        /// Checks the entry whose Tag equals the current GUI language tag and clears all others, so
        /// at most one entry is checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateLanguageMenuChecks()
        {
            foreach (ToolStripItem item in languageToolStripMenuItem.DropDownItems)
            {
                (item as ToolStripMenuItem).Checked = item.Tag.ToString() == ProgramManagement.Language.CurrentGuiLanguageTag;
            }
        }

        /// <summary>
        /// Re-translates the menu, rebuilds the DB status caption, resends collected errors,
        /// refreshes the caption, reloads the current page and initialises the DLL again, so each
        /// part picks up the new language.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshAfterLanguageChange()
        {
            PerformMenuTranslations();
            EstablishInventoryAndUpdateSimulationForButtonDBStatus();
            ErrorController.Instance.CollectErrorsAndSend();
            UpdateTextInFormMain();
            Presenter.ReloadCurrentPage();
            new PvsolWrapper().InitializeDll();
        }

        /// <summary>
        /// Applies the chosen language, stores it in the ini settings, translates the presenter and
        /// refreshes the form, then rebuilds the reopen menus, whose placeholder and deletion texts
        /// come from Resources. The wait cursor covers the whole switch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Language_Click(object sender, EventArgs e)
        {
            Cursor = GardazoCursors.WaitCursor;

            string languageTag = ((ToolStripMenuItem)sender).Tag.ToString();
            // The language is applied before anything reads Resources again;
            // PerformMenuTranslations depends on it.
            ProgramManagement.Language.ApplyNewLanguage(languageTag);
            ProgramManagement.Ini.LanguageTag = languageTag;

            // The presenter is translated before the current page is reloaded in
            // RefreshAfterLanguageChange.
            Presenter.Translate();
            RefreshAfterLanguageChange();
            UpdateLanguageMenuChecks();

            // These menus are rebuilt because their fixed entries carry translated texts.
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Recent);
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Examples);
            UpdateMenuReOpenExamplesRecentlyLoad(MenuROEnum.Autosave);

            Cursor = Cursors.Default;
        }

        #endregion

        #region GUI
        #region MenuStyle
        /// <summary>
        /// Renders the menu in the configured GUI colours: the bar uses the menu bar colour, a
        /// hovered bar item a lighter shade, hovered drop-down entries the selection colour, and
        /// the autosave indicator never gets a highlight.
        /// </summary>
        public class GardazoRenderer : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// Selected items are painted here without calling the base renderer; unselected ones
            /// only get their colours adjusted before the base renderer paints them.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                // Each channel is raised by 40 and capped at 255, e.g. (30, 100, 240) becomes (70,
                // 140, 255).
                Color colorMenuHighlight = ProgramManagement.Gui.Colors.MenuBar;
                Color colorSelected = Color.FromArgb(
                    Math.Min(colorMenuHighlight.R + 40, 255),
                    Math.Min(colorMenuHighlight.G + 40, 255),
                    Math.Min(colorMenuHighlight.B + 40, 255));


                // Unselected items: set colours by position, then let the base renderer draw.
                if (!e.Item.Selected)
                {
                    // OwnerItem is null only for items directly on the menu bar.
                    if (e.Item.OwnerItem == null && !e.Item.Pressed) // MenuBar
                    {
                        e.Item.ForeColor = ProgramManagement.Gui.Colors.MainMenuForeColor;
                        e.Item.BackColor = ProgramManagement.Gui.Colors.MenuBar;
                    }


                    // An open bar item uses the same dark grey text as drop-down entries.
                    if (e.Item.OwnerItem == null && e.Item.Pressed) // MenuBar
                    {
                        e.Item.ForeColor = Color.FromArgb(55, 55, 55);// Farbe von DropDown-MenüItems
                    }

                    if (e.Item.OwnerItem != null) // DropDown-MenüItems
                    {
                        e.Item.ForeColor = Color.FromArgb(55, 55, 55);// Farbe von DropDown-MenüItems
                    }

                    base.OnRenderMenuItemBackground(e);
                    return;
                }

                Rectangle fullItemSize;

                if (e.Item.OwnerItem == null) // MenuBars
                {
                    // The autosave indicator is a status display, so hovering it draws nothing.
                    if (e.Item.Tag != null && e.Item.Tag.Equals(AutosaveMenuTag)) // Sicherungskopie-Anzeige ausnehmen
                    {
                        return;
                    }
                    fullItemSize = new Rectangle(Point.Empty, e.Item.Size);
                    // Hovered bar items get the lighter shade while keeping the configured text
                    // colour.
                    e.Graphics.FillRectangle(new SolidBrush(colorSelected), fullItemSize);
                    e.Item.ForeColor = ProgramManagement.Gui.Colors.MainMenuForeColor;
                    return;
                }

                // Hovered drop-down entries are filled with the selection colour.
                fullItemSize = new Rectangle(Point.Empty, e.Item.Size);
                e.Graphics.FillRectangle(new SolidBrush(ProgramManagement.Gui.Colors.Selection), fullItemSize);
                
            }
        }

        #endregion

        #endregion

        #region DBMode

        /// <summary>
        /// Writes the DB status caption as availability and access mode, e.g. status online with
        /// automatic access, and shows a warning icon only while the online database is
        /// unavailable. A mode outside the three handled values throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EstablishInventoryAndUpdateSimulationForButtonDBStatus()
        {
            // Availability is read once, so caption and icon always agree.
            bool isOnline = Database.Status.IsOnlineDatabaseAvailable;

            string available = isOnline
                ? Resources.RS_Online
                : Resources.RS_Offline;

            string currently;
            switch (Database.Mode)
            {
                case DatabaseMode.Automatic:
                    currently = Resources.RS_Automatisch;
                    break;
                case DatabaseMode.Offline:
                    currently = Resources.RS_Offline;
                    break;
                case DatabaseMode.Online:
                    currently = Resources.RS_Online;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Caption format: status label, availability, " / ", access label and mode, all taken
            // from Resources.
            dbStatusToolStripMenuItem.Text = Resources.RS_DbStatus + ": " + available
                                                     + " / " + Resources.RS_Zugriff + ": " + currently;

            // A null image removes the warning icon when the database is online.
            dbStatusToolStripMenuItem.Image = isOnline
                ? null
                : Images.meldungen_warnung;
        }

        /// <summary>
        /// Moves the check mark to the item matching the new mode, refreshes the DB status caption
        /// and makes sure a database user id exists; an unknown mode throws before any of that
        /// runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetOnlineDbDatabaseModeMenu(DatabaseMode newMode)
        {
            switch (newMode)
            {
                // There is no separate menu entry for Online, so Online shows as the automatic
                // entry checked.
                case DatabaseMode.Automatic:
                case DatabaseMode.Online:
                    dbModeAutomaticToolStripMenuItem.Checked = true;
                    dbModeOfflineToolStripMenuItem.Checked = false;
                    break;
                case DatabaseMode.Offline:
                    dbModeAutomaticToolStripMenuItem.Checked = false;
                    dbModeOfflineToolStripMenuItem.Checked = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(newMode), newMode, null);
            }

            // Refreshes the caption, since the access part of it depends on the mode.
            EstablishInventoryAndUpdateSimulationForButtonDBStatus();

            Presenter.CreateNewDbUserIdIfNotExist();
        }

        #endregion
    }
}

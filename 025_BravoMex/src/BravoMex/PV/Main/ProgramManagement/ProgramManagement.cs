namespace BravoMex.PV.Main.ProgramManagement
{
    using System;
    using System.Windows;
    using BravoMex.Infrastructure.Messenger;
    using BravoMex.PV.Main.MVVM.Models;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Main.ProgramManagement.Internal;
    using BravoMex.PV.Main.ProgramManagement.Internal.Gui;
    using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
    using BravoMex.PV.Main.ProgramManagement.Internal.Language;
    using BravoMex.PV.Main.ProgramManagement.Internal.Lm;
    using BravoMex.PV.Main.ProgramManagement.Internal.Paths;
    using BravoMex.PV.Main.ProgramManagement.Internal.ProgramInfo;

    /// <summary>
    /// Manages the global program.
    /// </summary>
    public class ProgramManagement
    {
        /// <summary>
        /// Set only through RegisterMainPresenter; null until a presenter is registered, and then
        /// passed as null to the error window.
        /// </summary>
        private static QuareTix.PV.Main.IMainPresenter _MainPresenter;

        /// <summary>
        /// Warms up slow initialize processes and classTypes which should be created during start up before real initialize.
        /// </summary>
        public static void WarmUp(System.Type typeImplementedInExeAssembly)
        {
            // Can run before Init; controllers and logging are created only once, so a later Init
            // reuses them.
            ProgramManagementInternal.WarmUp(typeImplementedInExeAssembly);
        }

        /// <summary>
        /// Initializes the project.
        /// Sets the technical control centre (log paths etc.)
        /// </summary>
        public static void Init(System.Type typeImplementedInExeAssembly)
        {
            // Must run before any of the static accessors below are read; until then they return
            // null.
            ProgramManagementInternal.Init(typeImplementedInExeAssembly);
        }

        /// <summary>
        /// Initializes the project for tests.
        /// </summary>
        internal static void InitForTests(System.Type typeImplementedInExeAssembly, string logDirPath = null)
        {
            ProgramManagementInternal.InitForTests(typeImplementedInExeAssembly, logDirPath);
        }

        /// <summary>
        /// Deinitializes the project.
        /// Cleans up resources.
        /// </summary>
        public static void Deinit()
        {
            ProgramManagementInternal.Deinit();
        }

        /// <summary>
        /// Deinitializes the project for tests.
        /// Cleans up resources.
        /// </summary>
        internal static void DeinitForTests()
        {
            ProgramManagementInternal.DeinitForTests();
        }

        /// <summary>
        /// Shows the error window.
        /// </summary>
        public static void ShowErrorWithMantisReporting(string errorMsg, System.Exception e)
        {
            // Uses whatever presenter is registered at call time, which may be null during early
            // startup.
            ProgramManagementInternal.ShowErrorWithMantisReporting(errorMsg, e, MainPresenter);
        }

        /// <summary>
        /// Gets the info about current application.
        /// </summary>
        public static IProgramInfo AppInfo => ProgramManagementInternal.AppInfoController;
        
        /// <summary>
        /// Gets relevant paths.
        /// </summary>
        public static IProgramPaths Paths => ProgramManagementInternal.PathsController;

        /// <summary>
        /// Gets the used programme language.
        /// </summary>
        public static BravoMex.Infrastructure.Common.Interfaces.IProgramLanguage Language => ProgramManagementInternal.LanguageController;

        /// <summary>
        /// Gets the general stuff of the project.
        /// </summary>
        public static IProgramManagementGeneral General => ProgramManagementInternal.General;

        /// <summary>
        /// Gets the GUI stuff of the project.
        /// </summary>
        public static IGui Gui => ProgramManagementInternal.GuiController;

        /// <summary>
        /// Gets the ini-Einstellungen.
        /// </summary>
        public static IIniSettings Ini => ProgramManagementInternal.IniController;

        /// <summary>
        /// Gets the configuration of license mode.
        /// </summary>
        public static ILm Lm => ProgramManagementInternal.LmController;

        /// <summary>
        /// Gets the feature set of the program.
        /// </summary>
        public static IFeatures Features { get; } = new Features();

        /// <summary>
        /// Gets the program's version as it is told to the servers.
        /// </summary>
        public static VersionInfo VersionInfo { get; } = new VersionInfo();

        /// <summary>
        /// Registers and holds the reference of the MainPresenter.
        /// </summary>
        /// <param name="mainPresenter">The MainPresenter to register.</param>
        public static void RegisterMainPresenter(QuareTix.PV.Main.IMainPresenter mainPresenter)
        {
            // Each call replaces the previous presenter; there is no check for null.
            MainPresenter = mainPresenter;
        }

        /// <summary>
        /// Holds the reference of the IMainPresenter
        /// </summary>
        public static QuareTix.PV.Main.IMainPresenter MainPresenter
        {
            get { return _MainPresenter; }
            private set { _MainPresenter = value; }
        }
    }
}

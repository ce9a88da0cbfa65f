/*
 * Keeps the program's controllers in static fields and runs the start-up and shut-down sequences
 * over them. CreateControllers builds the controllers once and TryToInitLogging configures logging
 * once, so WarmUp and Init can both be called in either order without repeating that work. Init
 * then loads ini settings, language and Lm, prepares temp folders and cursors, and sets how
 * validation messages name members. InitForTests sets up logging, units and test values instead.
 * Error reporting shows a message box whose hyperlink opens a report window.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal
{
    using System;
    using System.Reflection;
    using BravoMex.Infrastructure.Common.GUI;
    using AlsavexCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main.MVVM.Models;
    using BravoMex.PV.Main.ProgramManagement.Internal.General;
    using BravoMex.PV.Main.ProgramManagement.Internal.Gui;
    using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
    using BravoMex.PV.Main.ProgramManagement.Internal.Language;
    using BravoMex.PV.Main.ProgramManagement.Internal.Lm;
    using BravoMex.PV.Main.ProgramManagement.Internal.Paths;
    using BravoMex.PV.Main.ProgramManagement.Internal.ProgramInfo;

    /// <summary>
    /// Internal class for managing the global program.
    /// </summary>
    internal class ProgramManagementInternal 
    {
        #region Members

        /// <summary>
        /// These stay null until CreateControllers runs, and every method below reads them, so
        /// WarmUp, Init or InitForTests must be called before Deinit, DeinitForTests or the error
        /// methods.
        /// </summary>
        internal static ProgramInfoController AppInfoController;
        internal static ProgramPathsController PathsController;
        internal static IniSettingsController IniController;
        internal static LanguageController LanguageController;
        internal static GuiController GuiController;
        internal static LmController LmController;
        internal static ProgramManagementGeneral General;

        /// <summary>
        /// Each flag is set only after its work is done, so any later call reuses the instances and
        /// logging setup from the first call.
        /// </summary>
        private static bool HasBeenWarmedUp;
        private static bool HasLoggingInitialized;

        #endregion Members

        #region Methods - Internal

        private static void CreateControllers(Type typeImplementedInExeAssembly)
        {
            if (!HasBeenWarmedUp)
            {
                AppInfoController = new ProgramInfoController(typeImplementedInExeAssembly);
                PathsController = new ProgramPathsController();
                IniController = new IniSettingsController();
                LanguageController = new LanguageController();
                GuiController = new GuiController();
                LmController = new LmController();
                General = new ProgramManagementGeneral();
                
                HasBeenWarmedUp = true;
            }
        }

        private static void TryToInitLogging()
        {
            if (!HasLoggingInitialized)
            {
                // Reads LogDirPath from the paths controller, so CreateControllers must run before
                // this. Logging is set to Debug level.
                QuareTix.Common.Logger.AlsavexLoggingConfiguration.Configure(QuareTix.Common.Logger.AlsavexLoggingConfigType.Default,
                                                               PathsController.LogDirPath,
                                                               "",
                                                               QuareTix.Common.Logger.AlsavexLogLevel.Debug);
                // Copies the log file path chosen by the logging configuration back into the paths
                // controller, so that Paths.LogFilePath reports the file that is actually in use.
                PathsController.LogFilePath = QuareTix.Common.Logger.AlsavexLoggingConfiguration.LogFilePath;

                HasLoggingInitialized = true;
            }
        }

        /// <summary>
        /// Warms up the controllers and the logging.
        /// </summary>
        internal static void WarmUp(Type typeImplementedInExeAssembly)
        {
            CreateControllers(typeImplementedInExeAssembly);
            TryToInitLogging();
        }
        
        /// <summary>
        /// Initializes the project.
        /// Sets the help paths, logging etc.
        /// </summary>
        internal static void Init(Type typeImplementedInExeAssembly)
        {
            // Repeats the warm-up steps so Init works whether or not WarmUp ran first. If it did,
            // the flags turn both calls into no-ops.
            CreateControllers(typeImplementedInExeAssembly);
            TryToInitLogging();
            
            IniController.Load();
            LanguageController.Init();
            LmController.Init();

            // The temp directory and cursor file come from the paths controller created above.
            PathsController.CreateNewTempDir();
            AlsavexCursors.GardazoCursors.Init(PathsController.AnimatedMousePath);
            General.EnumerateAbandonedTempDirs();
            General.EnsureValidUserDbs();
            // When a validator needs a member's display name, this returns the name from its
            // DisplayAttribute. A member without the attribute yields null through the ?.
            // operator, and a null memberInfo yields an empty string.
            FluentValidation.ValidatorOptions.Global.DisplayNameResolver = (type, memberInfo, expression) => memberInfo != null ? memberInfo.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>()?.GetName() : string.Empty;
        }

        /// <summary>
        /// Initializes the project for tests.
        /// </summary>
        internal static void InitForTests(Type typeImplementedInExeAssembly, string logDirPath)
        {
            CreateControllers(typeImplementedInExeAssembly);
            // A null or empty argument falls back to the default log directory from the paths
            // controller.
            if (string.IsNullOrEmpty(logDirPath))
            {
                logDirPath = PathsController.LogDirPath;
            }

            // Logging is configured directly here, not through TryToInitLogging.
            // HasLoggingInitialized therefore stays false, and PathsController.LogFilePath is not
            // updated by this call.
            QuareTix.Common.Logger.AlsavexLoggingConfiguration.Configure(QuareTix.Common.Logger.AlsavexLoggingConfigType.Default,
                                                               logDirPath,
                                                               "",
                                                               QuareTix.Common.Logger.AlsavexLogLevel.Debug);

            // The unit repository is rooted at the current working directory, and the first entry
            // of Systems becomes the current unit system. This indexing throws if Systems is
            // empty.
            BravoMex.Common.UnitConversion.UnitConvert.Repository = new BravoMex.Common.UnitConversion.Internal.UnitConverterRepository(@".\");
            QuareTix.PV.Main.Units.UnitSystems.CurrentSystemId = QuareTix.PV.Main.Units.UnitSystems.Systems[0].ID;

            // The test values overwrite the data the controllers were built with, before the
            // language controller is initialised.
            AppInfoController.SetTestValues();
            PathsController.SetTestValues();
            LanguageController.Init();
            
            // We don't want to save any changed values in our ini
            IniController.SkipSaveForTests = true;
        }

        /// <summary>
        /// Deinitializes the project.
        /// Cleans up resources.
        /// </summary>
        internal static void Deinit()
        {
            // General is used here, so this throws if no initialisation method ever ran.
            General.CleanUpTempFolder();
            LmController.Deinit();
        }

        /// <summary>
        /// Deinitializes the project for tests.
        /// Cleans up resources.
        /// </summary>
        internal static void DeinitForTests()
        {
            General.CleanUpTempFolderForTests();
        }

        /// <summary>
        /// Show Fehlerfenster
        /// </summary>
        /// <param name="errorMsg">Fehlermeldung</param>
        internal static void ShowErrorWithMantisReporting(string errorMsg, Exception e, QuareTix.PV.Main.IMainPresenter mainPresenter)
        {
            // Clicking the hyperlink opens the report window for the same exception and presenter,
            // and AfterClickBehaviour.CloseWindow closes the message box.
            MessageBoxHyperLink hyperlink = new MessageBoxHyperLink(Resources.RS_FehlerberichtSenden,
                                                                    () => ShowErrorWindow(e, mainPresenter),
                                                                    Resources.RS_HelfenSieUnsDiesesProblemZuBehebenIndemSieUnsDenFehlerMelden,
                                                                    MessageBoxHyperLink.AfterClickBehaviour.CloseWindow);

            AlsavexMessageBoxWithHyperLink.Show(errorMsg,
                                            Resources.RS_Fehler, 
                                            System.Windows.MessageBoxButton.OK, 
                                            System.Windows.MessageBoxImage.Hand, 
                                            hyperlink);
        }

        private static void ShowErrorWindow(Exception e, QuareTix.PV.Main.IMainPresenter mainPresenter)
        {
            ErrorWithMantisReportWindowModel modelAreaReportWindow = new ErrorWithMantisReportWindowModel(false, e, mainPresenter);

            // The view is obtained through the application messenger, which sends a view-provider
            // request carrying the report window id and the model.
            var view = BravoMex.Infrastructure.Messenger.MessageExtension.SendAndGetResponse(BravoMex.Infrastructure.Messenger.MessengerService.ApplicationMessenger,
                                                                                        new BravoMex.Infrastructure.Messenger.Messages.DialogMessages.GetViewFromViewProviderMessage<ErrorWithMantisReportWindowModel>(BravoMex.Infrastructure.Messenger.Tokens.PublicViewId.ErrorWithMantisReportWindow,
                                                                                                                                                                                modelAreaReportWindow,
                                                                                                                                                                                IntPtr.Zero));
            // ShowDialog is modal, so the call returns only after the report window is closed.
            view.ShowDialog();
        }

        #endregion Methods - Internal
    }
}

/*
 * Lets the desktop host respond to an external 3D viewer process by showing host dialogs on top of
 * it and by syncing project data with it. The static constructor registers callbacks and process
 * events with Visual3DController, so the viewer can request inverter, horizon, map, module and
 * plan dialogs, database lookups, saves and file unpacking. Each dialog request goes through
 * ShowDialogOverVisu3D. It covers the viewer window with a semi-transparent form, which then owns
 * the real dialog, and the dialog runs on the captured dispatcher. Start3D runs a whole viewer
 * session, and a backup copy of the Visu3D directory lets a session result of -1 roll back.
 */
using QuareTix.PV.Contracts;
using QuareTix.Common.DirectoryMethods;
using QuareTix.Common.FileMethods;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.Common;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.PvField;
using static QuareTix.PV.Main.Serialization.Load;
using QuareTix.PV.Main.Visual3D;
using QuareTix.PV.Plantbuilder;
using QuareTix.PV.Serialization1;
using GeoAPI.Geometries;
using BravoMex.Common;
using BravoMex.Infrastructure.Common.GUI.Forms;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models.PVSolMap;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.Wow6432;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.Models;
using static QuareTix.PV.Main.Visual3D.Visu3DXmlWriter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using static BravoMex.PV.Main.Wow6432.Wow6432;

namespace BravoMex.PV.Desktop.WinForms.ViewLoader
{
    /// <summary>
    /// All state is static, so the cached map settings, the selected module, the process id and the
    /// presenter are shared by every callback for the life of the process.
    /// </summary>
    public static class Visual3DViewLoader
    {
        /// <summary>
        /// The 32-bit entry point, used only through the SetWindowLong wrapper when pointers are 4
        /// bytes.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong32(nint hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The 64-bit entry point, used by the SetWindowLong wrapper when IntPtr.Size is 8.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern nint SetWindowLongPtr64(nint hWnd, int nIndex, nint dwNewLong);

        /// <summary>
        /// SetApplState3D forwards these values to Visual3DController as their short value, so the
        /// numbers must stay in step with what the viewer sends and expects.
        /// </summary>
        public enum ApplicationState3D : short
        {
            Undefined = -1,
            Normal_Maximized = 1,
            Minimized = 2,
            PowerModeResume = 3,
            PowerModeSuspend = 4,

        }

        /// <summary>
        /// Start3D resets this to false at the start of each session.
        /// </summary>
        public static bool IsSaved;
        /// <summary>
        /// The module last chosen in the module dialog. It is preselected in the next FastSelection
        /// call and filled lazily from the default database entry in Start3D.
        /// </summary>
        private static ProductsPVModule sModule3D;
        /// <summary>
        /// An empty type that only serves as the category argument for the generic logger lookups.
        /// </summary>
        private class LoggerCategory
        {
        }
        /// <summary>
        /// Set by RegisterPresenter. The save callbacks return false while it is null, and the
        /// inverter dialog passes it to its user control.
        /// </summary>
        private static IMainPresenter mPresenter;
        private static IAlsavexLogger m3DLogger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<LoggerCategory>();
        /// <summary>
        /// Captured from the thread that first touches this class. Every dialog delegate and the
        /// progress-window activation are invoked on it.
        /// </summary>
        private static readonly Dispatcher mDispatcher = Dispatcher.CurrentDispatcher;

        /// <summary>
        /// Visu3D.exe sends this windowState when it is minimized , maximized or deactivated
        /// </summary>
        private static ApplicationState3D sState3D = ApplicationState3D.Undefined;
        /// <summary>
        /// sInitBoundingBox and the fields below it cache the map dialog's start values between
        /// calls. A null bounding box makes the next map dialog recompute location name, WBV name
        /// and center from the project. OnResetPVSolMap clears it.
        /// </summary>
        private static Envelope sInitBoundingBox;
        private static Coordinate sInitCenterCoordinate;
        private static string sInitLocName;
        private static string sInitLocWbv;
        private static MapProviderType sInitMapProvider = MapProviderType.Unknown;
        private static int sInitRotAngle;
        private static Envelope sNonRotatedRefPointToNonRotatedViewport;
        /// <summary>
        /// Set by OnVisual3DProcessStarted and zeroed by OnVisual3DProcessEnded. Visu3DWindow
        /// builds its window info from this id.
        /// </summary>
        private static int sVisu3DProcessId;
        private static Visual3DWindowInfo sVisu3DWindow;

        /// <summary>
        /// The map dialog returns the map model. The other three delegates return bool. Every
        /// delegate ends with an IWin32Window owner, because ShowDialogOverVisu3D appends the cover
        /// form as the last argument.
        /// </summary>
        private delegate
            BravoMex.Infrastructure.Common.Wow6432Models.Visual3DMapModel
            ShowMapDialogDelegate(IWin32Window owner);

        private delegate bool ShowDialogDelegate(IWin32Window owner);
        private delegate
            bool
            ShowOverviewPlanDialogDelegate(string path, IWin32Window owner);
        private delegate
            bool ShowPlanDialogDelegate(string path, IWin32Window owner);

        /// <summary>
        /// While no window info is stored, each read builds a new Visual3DWindowInfo from the
        /// current process id. Handle, location and size therefore reflect the viewer process as it
        /// is at that moment.
        /// </summary>
        private static Visual3DWindowInfo Visu3DWindow
        {
            get { return sVisu3DWindow ?? new Visual3DWindowInfo(sVisu3DProcessId); }
            set { sVisu3DWindow = value; }
        }

        /// <summary>
        /// Calls iShowDlgDel with args plus the cover form appended. For example, StartMassPlanDlg
        /// passes [path], the delegate receives (path, cover form), and the cover form becomes the
        /// dialog owner. The delegate runs through mDispatcher.Invoke inside
        /// UIBackgroundWorker.DoWork, and its result is cast to T. The argument count and types
        /// must match the delegate signature, or Invoke fails.
        /// </summary>
        private static
            T ShowDialogOverVisu3D<T>(Delegate iShowDlgDel, params object[] args)
        {
            using var div =
                        new FormUIBackgroundWorkerInvisible() { Opacity = 0.2 };

            //make the visu3d window the owner of the dialog host and cover it
            div.Load += (sender, eventArgs) =>
            {
                // The handler runs before the cover is shown, so it takes the viewer handle,
                // position and size at that moment.
                var form = (Form)sender!;

                // Passes index -8 and the viewer handle through the pointer-size wrapper, so the
                // same call works in 32-bit and 64-bit processes.
                SetWindowLong(form.Handle, -8, Visu3DWindow.Handle);
                form.Location = Visu3DWindow.Location;
                form.Size = Visu3DWindow.Size;
            };

            var alsavexBkgndWorkerSettings =
                new UIBackgroundWorkerSettings(div, null, null);

            // Brings the viewer's loading progress window forward before the cover and dialog
            // appear.
            ActivateProgressWindow();

            // The caller's array is copied to a list so the cover can be appended without changing
            // args.
            var newArgs = args.ToList();
            newArgs.Add(div);
            return UIBackgroundWorker.DoWork(alsavexBkgndWorkerSettings, () =>
                //execute dialog in UI-Context
                (T)mDispatcher.Invoke(iShowDlgDel, newArgs.ToArray())
            );

        }

        /// <summary>
        /// Pushes a nested dispatcher frame so the calling thread keeps processing dispatcher work
        /// while a pool task searches the open forms. This lets the task's mDispatcher.Invoke of
        /// Activate run, even when the caller is the dispatcher thread.
        /// </summary>
        private static void ActivateProgressWindow()
        {
            var frame = new DispatcherFrame();
            Task.Run(() =>
            {
                try
                {
                    // Only the first form that is a progress window and carries the 3D loading
                    // title is activated. If none matches, the frame just ends.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is IUIBackgroundWorkerProgressWindow && form.Text.Equals(Resources.RS_PVSOL3DViewerLoadingProgress))
                        {
                            mDispatcher.Invoke(new Action(form.Activate));
                            break;
                        }
                    }
                }
                finally
                {
                    // This is in finally so that the pushed frame always exits, even if
                    // enumerating OpenForms throws. Otherwise PushFrame would never return.
                    frame.Continue = false;
                }
            });
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Builds a help callback that captures helpId. It gives the dialog hosts below their help
        /// button behaviour without each one writing its own lambda.
        /// </summary>
        private static
            AlsavexShowHelp
            CreateShowHelpAction(string helpId)
        {
            return sender =>
            {
                new HelpController().ShowHelp(helpId);
            };
        }

        /// <summary>
        /// Clearing the bounding box makes the next map dialog recompute its start location. The
        /// provider goes back to Unknown, while the rotation angle and viewport keep their last
        /// values.
        /// </summary>
        private static void OnResetPVSolMap(object? sender, EventArgs e)
        {
            sInitBoundingBox = null;
            sInitMapProvider = MapProviderType.Unknown;
        }

        /// <summary>
        /// Runs once, on first use of the class, and from then on routes every viewer request to
        /// the static methods below. Subscribing to the process events here is what keeps
        /// sVisu3DProcessId current for the dialog cover.
        /// </summary>
        static Visual3DViewLoader()
        {
            ProjectController.ResetPVSolMap += OnResetPVSolMap;
            Visual3DController.Visual3DCallbacks.OnOpenHorizonDialog = StartHorizonDlg;
            Visual3DController.Visual3DCallbacks.OnNew3dProject = New3DVisuProject;
            Visual3DController.Visual3DCallbacks.OnStartPVSolMap = StartPVSolMapService;
            Visual3DController.Visual3DCallbacks.OnShowPvModuleDialog = StartPvModuleDlg;
            Visual3DController.Visual3DCallbacks.OnShowInverterConfiguration = ShowInvVerschaltung;
            Visual3DController.Visual3DCallbacks.OnCheckPvModuleInDb = StartCheckPvModuleInDb;
            Visual3DController.Visual3DCallbacks.OnGetWrAnzPhasen = StartAnzPhasenWR;
            Visual3DController.Visual3DCallbacks.OnGetWrACNennLeistung = StartACNennLeistungWR;
            Visual3DController.Visual3DCallbacks.OnShowMassPlan = StartMassPlanDlg;
            Visual3DController.Visual3DCallbacks.OnShowStrangPlan = StartStrangPlanDlg;
            Visual3DController.Visual3DCallbacks.OnShow3DHelp = StartShow3DHelp;
            Visual3DController.Visual3DCallbacks.OnShowSystemCheck = ShowSystemCheck;
            Visual3DController.Visual3DCallbacks.OnProjectSave = PremiumProjectSave;
            Visual3DController.Visual3DCallbacks.OnProjectSaveAs = PremiumProjectSaveAs;
            Visual3DController.Visual3DCallbacks.OnProjectAutosave = PremiumProjectSaveAuto;

            Visual3DController.Visual3DCallbacks.OnTakeHorizonScreenShot = TakeHorzScreenShot;

            Visual3DController.Visual3DCallbacks.OnMinimizeHost = StartMinimizeHost;

            Visual3DController.Visual3DCallbacks.OnUnzipK2BaseFiles = UnzipK2BaseFiles;

            Visual3DController.Visual3DProcessStarted += OnVisual3DProcessStarted;
            Visual3DController.Visual3DProcessEnded += OnVisual3DProcessEnded;


        }

        /// <summary>
        /// Must be called before the save callbacks or the inverter dialog can use the presenter. A
        /// later call replaces the earlier presenter.
        /// </summary>
        public static void RegisterPresenter(IMainPresenter iPresenter)
        {
            mPresenter = iPresenter;
        }


        /// <summary>
        /// Clears the project file name and empties the Visu3D directory. If deletion throws, the
        /// error is logged and the path is adjusted. The directory is then created at whatever path
        /// is current, and that path is returned to the viewer.
        /// </summary>
        public static string New3DVisuProject()
        {
            ProjectController.FileName = null;
            try
            {
                AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.Visu3dDirPath, true, 5000);
            }
            catch (Exception ex)
            {
                m3DLogger.Error("Exception: Visual3DViewLoader.New3DVisuProject" + ex?.ToString());
                ProgramManagement.Paths.AdjustVisu3DDirPath();
            }

            Directory.CreateDirectory(ProgramManagement.Paths.Visu3dDirPath);

            return ProgramManagement.Paths.Visu3dDirPath;
        }

        /// <summary>
        /// Returns false without saving when no presenter is registered. Otherwise the presenter
        /// runs BeforeProjectSave and AfterProjectSave around its own save.
        /// </summary>
        public static bool PremiumProjectSave()
        {
            return mPresenter != null && mPresenter.ProjectSave(BeforeProjectSave, AfterProjectSave);
        }

        /// <summary>
        /// Counts as success only when the presenter returns a non-empty string from save-as.
        /// </summary>
        public static bool PremiumProjectSaveAs()
        {
            return mPresenter != null && mPresenter.ProjectSaveAs(BeforeProjectSave, AfterProjectSave) != String.Empty;
        }


        /// <summary>
        /// The viewer's before-save callback runs first, and a false result aborts the save. The
        /// Visu3D directory is then snapshotted to the backup directory before the viewer data is
        /// imported and checked. Any exception, including a failed backup, is logged with its inner
        /// message and turns into false.
        /// </summary>
        private static bool BeforeProjectSave()
        {
            try
            {
                if (!Visual3DController.BeforeSaveCallback())
                {
                    m3DLogger.Error("Visual3DController.BeforeSaveCallback(): Fehler");
                    return false;
                }

                StoreVisu3dDirToBackupDir();
                Visual3DXmlReader iReader = new Visual3DXmlReader();
                // Der eigentliche Import nach PVSOL sowie Plausibilitätsprüfung der Daten + Aufruf Warnungsdialog erfolgt jetzt in einer Methode
                iReader.Read3DAndImportToPVSOLAndThenCheck();
            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException != null ? ex.InnerException.Message : "";
                string vErrText = ex.Message + "   # InnerException: " + innerEx;
                AlsavexLoggingConfiguration.GetLogger<LoggerCategory>().Error(vErrText);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reports the project file name to the viewer once the presenter's save has finished.
        /// </summary>
        private static void AfterProjectSave()
        {
            Visual3DController.SaveCompleteCallback(ProjectController.FileName);
        }

        /// <summary>
        /// Only schedules one forced autosave and always reports true; the result of the save is
        /// not waited for.
        /// </summary>
        public static bool PremiumProjectSaveAuto()
        {
            Autosave.ForceOnce();
            return true;
        }


        /// <summary>
        /// Restores the progress window only on the change from Minimized to Normal_Maximized. The
        /// owner and state it restores are the tuple that Start3D's Shown handler stored in Tag,
        /// which StartMinimizeHost changes while minimizing.
        /// </summary>
        public static void SetApplState3D(ApplicationState3D applState)
        {
            if (sState3D == ApplicationState3D.Minimized && applState == ApplicationState3D.Normal_Maximized)
            {
                foreach (Form item in Application.OpenForms)
                {
                    if (item is IUIBackgroundWorkerProgressWindow && item.Text.Equals(Resources.RS_PVSOL3DViewerLoadingProgress))
                    {
                        (var oldOwner, var oldWindowState) = ((Form, FormWindowState))item.Tag;
                        item.Owner = oldOwner;
                        item.WindowState = oldWindowState;
                        break;
                    }
                }
            }

            //inform visu3d
            Visual3DController.UpdateApplicationState((short)applState);
            // Records the new state after the viewer has been informed, so the next call compares
            // against it.
            sState3D = applState;
        }

        /// <summary>
        /// Runs the inverter configuration dialog over the viewer and returns whether the result
        /// was accepted and written back.
        /// </summary>
        public static bool ShowInvVerschaltung()
        {
            return ShowDialogOverVisu3D<bool>(new ShowDialogDelegate(ShowInverterConfigurationDialog));
        }

        /// <summary>
        /// Saves the current error bar and restores it, with OkEnabled cleared, on OK, on cancel
        /// and on exceptions, which are rethrown. This keeps the global ErrorController from
        /// pointing at this dialog's controls after it closes.
        /// </summary>
        private static bool ShowInverterConfigurationDialog(IWin32Window owner)
        {
            var iPrevErrorBar = ErrorController.Instance.ErrorBar;
            try {
                FormUcHost formHost = new FormUcHost() { Text = Resources.RS_Wechselrichter, OnShowHelp = CreateShowHelpAction( HelpIDs.Inverter ) };
                UcErrorBar iErrorHandling = new UcErrorBar();

                // While the dialog is open, error state comes from this host's bar and controls
                // the host's OK button.
                ErrorController.Instance.OkEnabled = formHost;
                ErrorController.Instance.ErrorBar = iErrorHandling;

                Visual3DXmlReader iReader = new Visual3DXmlReader();
                // Only the first item of the tuple returned by the wiring import is used here.
                InputToVerschaltungDTO inputToVs = iReader.Read3DAndImportToWiring().Item1;

                // Every inverter model in every wiring is linked to every module area in the
                // import. The Contains check keeps an ID from being added twice.
                foreach (WRVerschaltung iVS in inputToVs.vsListe) {
                    foreach (WrModel iWrModel in iVS) {
                        foreach (ModuleAreaModel area in inputToVs.areaList) {
                            if (!iWrModel.ConnectedModulAreaIDs.Contains(area.Data.Id)) {
                                iWrModel.AddConnectedModulAreaID(area.Data.Id);
                            }
                        }
                    }

                }
                // The wiring and areas are published to the grid check through these static fields
                // before the page loads.
                OnGridUeberpruefung.Tmp3dListOfVerschaltungen = inputToVs.vsListe;
                OnGridUeberpruefung.Tmp3dListOfModulAreas = inputToVs.areaList;

                bool iInvOk = false;
                ucInverters iUc = new ucInverters(Resources.RS_Wechselrichter);
                iUc.RegisterInterfaces(null, mPresenter);
                formHost.AddUserControl(iUc);
                iUc.LoadPage(inputToVs.areaList, inputToVs.vsListe);
                formHost.AddUserControl(iErrorHandling);
                formHost.WindowState = FormWindowState.Maximized;
                if (formHost.ShowDialog(owner) == DialogResult.OK) {
                    ErrorController.Instance.OkEnabled = null;
                    ErrorController.Instance.ErrorBar = iPrevErrorBar;


                    // Collects each power optimizer and each inverter used by the accepted wiring
                    // into the 3D entry lists. Entries are keyed on Id and Version, so an item
                    // already listed with both values the same is not added again.
                    foreach (WRVerschaltung v in inputToVs.vsListe) {
                        foreach (var iWr in v) {
                            var powerOptimizers = iWr.GetUsedPowerOptimizerWithCount().Keys.Select(x => x);

                            var pvInverter = iWr.Data.Inverter.Data.DbInverter;
                            foreach (var p in powerOptimizers) {
                                if (!DatabaseEntries.PowerOptimizersFrom3D.Any((i) => i.Id == p.Id && i.Version == p.Version)) {
                                    DatabaseEntries.PowerOptimizersFrom3D.Add(p);
                                }
                            }

                            if (!DatabaseEntries.PVInvertersFrom3D.Any((i) => i.Id == pvInverter.Id && i.Version == pvInverter.Version)) {
                                DatabaseEntries.PVInvertersFrom3D.Add(pvInverter);
                            }
                        }
                    }
                    // Only the OK path writes the wiring back to the viewer, and its result
                    // becomes the return value.
                    iInvOk = VerschaltungToVisu3D(inputToVs);

                } else {
                    ErrorController.Instance.OkEnabled = null;
                    ErrorController.Instance.ErrorBar = iPrevErrorBar;
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                formHost.Dispose();

                return iInvOk;
            }
            catch (Exception) {
                ErrorController.Instance.OkEnabled = null;
                ErrorController.Instance.ErrorBar = iPrevErrorBar;
                throw;
            }
        }

        public static bool ShowSystemCheck()
        {
            return ShowDialogOverVisu3D<bool>(new ShowDialogDelegate(ShowSystemCheckDialog));
        }

        /// <summary>
        /// Returns true without a dialog when the import has no wiring. Otherwise the check dialog
        /// opens on the first wiring's first connected module area. The cursor is reset before
        /// either return, and the dialog reports true in both cases.
        /// </summary>
        private static bool ShowSystemCheckDialog(IWin32Window owner)
        {
            Cursor.Current = GardazoCursors.WaitCursor;
            Visual3DXmlReader iReader = new Visual3DXmlReader();
            var (iInputToVs, _) = iReader.Read3DAndImportToWiring();
            if (iInputToVs.vsListe.Count == 0)
            {
                Cursor.Current = Cursors.Default;
                return true;
            }
            WRVerschaltung iVS = iInputToVs.vsListe[0];
            Guid iFirstModuleAreaID = iVS.ConnectedModulAreaIDs[0];
            FormVSUeberpruefung iDialog = new FormVSUeberpruefung(iInputToVs.vsListe, iFirstModuleAreaID, iInputToVs.areaList);

            Cursor.Current = Cursors.Default;
            iDialog.ShowDialog(owner);
            iDialog.Dispose();
            return true;
        }

        /// <summary>
        /// Returns -2 when initialization fails, otherwise the value from OpenView. Project data
        /// and the default module are pushed to the viewer before initialization. The directory is
        /// snapshotted before the session runs inside the progress form. After Deinitialize, a
        /// result of -1 copies the snapshot back over the Visu3D directory. The shadow dictionaries
        /// are reset before and after the session.
        /// </summary>
        public static int Start3D(bool resultLogger, IntPtr handle)
        {
            int retVal = -2;
            sModule3D ??= ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            Visu3DXmlWriter.ProjectDataToVisu3D();

            MainPlantBuilder.ResetShadowDictionaries();
            if (!Visual3DController.Initialize(resultLogger, handle))
            {
                m3DLogger.Error("Visual3DController.Initialize failed");
                return retVal;
            }

            ProjectController.ProjectModel.PvGeneratorModel.CopyListe(ProgramManagement.Paths.RoofTempPath);

            IsSaved = false;

            StoreVisu3dDirToBackupDir();
            // The progress form's title is what ActivateProgressWindow, SetApplState3D and
            // StartMinimizeHost search for, so changing it breaks those lookups.
            using (var vForm = new FormUIBackgroundWorkerInvisible() { Text = Resources.RS_PVSOL3DViewerLoadingProgress })
            {
                //remember owner and window state to restore them later
                vForm.Shown += (sender, eventArgs) =>
                {
                    var form = (Form)sender!;
                    // Stores the owner and window state as a (Form, FormWindowState) tuple, which
                    // SetApplState3D casts back when restoring.
                    form.Tag = (form.Owner, form.WindowState);
                };
                var vUIBackgroundWY3Settings = new UIBackgroundWorkerSettings(vForm, null /*owner*/, null /*presenter*/);
                UIBackgroundWorker.DoWork(vUIBackgroundWY3Settings, () => {
                    retVal = Visual3DController.OpenView();
                });
            }

            // Runs on every path after initialization succeeded, before the -1 check triggers the
            // restore.
            Visual3DController.Deinitialize();
            if (retVal == -1)
            {
                RestoreBackupDirToVisu3dDir();
            }
            MainPlantBuilder.ResetShadowDictionaries();
            return retVal;
        }

        /// <summary>
        /// Logs the not-found message and returns false when the module and version are missing
        /// from the database.
        /// </summary>
        public static bool StartCheckPvModuleInDb(string modulGUID, int moduleVersion)
        {
            ProductsPVModule? iPVIN = new GetDbEntriesService().GetDbEntry<ProductsPVModule>(modulGUID, moduleVersion.ToString());
            if (iPVIN is null)
                m3DLogger.Error(string.Format(Resources.RS_PVModulNichtGefundenErr, modulGUID, moduleVersion));

            return iPVIN != null;
        }

        public static bool StartHorizonDlg()
        {
            return ShowDialogOverVisu3D<bool>(new ShowDialogDelegate(ShowHorizonDialog));
        }

        /// <summary>
        /// Imports the viewer horizon, then shows the editor. Cancel returns false. After OK, if
        /// the horizon object read before the import has no points, a zero point is added for the
        /// site's hemisphere.
        /// </summary>
        private static bool ShowHorizonDialog(IWin32Window owner)
        {
            var vsOldValues = ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D;
            Visual3DXmlReader.HorizonFromVisu3D();

            Cursor.Current = GardazoCursors.WaitCursor;

            if (!Show3DHorizonDialog(owner))
                return false;

            if (vsOldValues.Data.HorizonPoints.Count == 0)
                vsOldValues.AddZeroPoint(ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel
                    .IsNorthernHemisphere);

            return true;
        }

        /// <summary>
        /// Cancel restores a copy of the point dictionary taken before the dialog. OK writes every
        /// point to the horizon data file, one "angle value" line per point in ascending angle
        /// order with invariant culture. For example, 90 → 12.5 is written as "90 12.5". The
        /// 384×288 horizon image is then saved for the viewer.
        /// </summary>
        private static bool Show3DHorizonDialog(IWin32Window owner)
        {
            FormUcHost formHost = new FormUcHost() { Text = Resources.RS_Horizontlinie, OnShowHelp = CreateShowHelpAction( HelpIDs.PvModules_Shading ) };
            var oldHorizonPoints = new Dictionary<int, double>(ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints);
            HorizonPresenter horizonPresenter = new HorizonPresenter(ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data, ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel);
            Horizon horizon = new Horizon(horizonPresenter) { Dock = DockStyle.Fill, Margin = new Padding(3, 10, 3, 3) };
            formHost.AddUserControl(horizon);

            bool result = false;
            if (formHost.ShowDialog(owner) == DialogResult.OK)
            {
                List<int> angles = ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints.Keys.ToList();
                angles.Sort();
                using (StreamWriter writer = new StreamWriter(ProgramManagement.Paths.Visu3DTempHorizonDataPath, false))
                {
                    foreach (int angle in angles)
                    {
                        writer.WriteLine("{0} {1}",
                            Convert.ToString(angle, CultureInfo.InvariantCulture),
                            Convert.ToString(ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints[angle], CultureInfo.InvariantCulture));
                    }
                }

                Bitmap vBitmap = horizonPresenter.DrawHorizon(384, 288);
                if (vBitmap != null)
                {
                    vBitmap.Save(ProgramManagement.Paths.Visu3DTempHorzScrShotPath);
                    vBitmap.Dispose();
                }
                result = true;
            }
            else
            {
                ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints = oldHorizonPoints;
            }

            formHost.Dispose();
            return result;
        }

        /// <summary>
        /// Runs the map dialog over the viewer and returns its map model.
        /// </summary>
        public static Visual3DMapModel StartPVSolMapService()
        {
            return ShowDialogOverVisu3D<Visual3DMapModel>(new ShowMapDialogDelegate(ShowPVSolMapDialog));
        }

        /// <summary>
        /// Returns an empty model when scaling has changed. The map values are taken only when the
        /// view's ShowDialog returns false and the model has AdaptModelValues set. In that case the
        /// picture path, scale and negated rotation are filled in, and the start values are cached
        /// for the next call. Any other outcome returns the empty model.
        /// </summary>
        private static Visual3DMapModel ShowPVSolMapDialog(IWin32Window owner)
        {
            var alsavexLogger = AlsavexLoggingConfiguration.GetLogger<PVSolMapModel>();
            var alsavexArgs = new Visual3DMapModel();
                
            //scale has changed, do not import map
            if (FormMain.HasScalingChanged) {
                AlsavexMessageBox.Show(Resources.RS_DieSkalierungWurdeGeaendert + 
                                   Environment.NewLine + 
                                   Resources.RS_DerKartenimportKannNichtVerwendetWerden);
                return alsavexArgs;
            }

            // The location name, WBV name and center are recomputed only while no bounding box is
            // cached. The name drops " (kWp)" and turns line breaks into underscores, for example
            // "Site A (kWp)" + newline + "Roof" becomes "Site A_Roof".
            if (sInitBoundingBox is null)
            {
                if (!String.IsNullOrEmpty(ProjectController.ProjectModel.ProjectInfoModel.Data.AnlagenStandort.Value))
                {
                    sInitLocName = ProjectController.ProjectModel.ProjectInfoModel.Data.AnlagenStandort.Value
                        .Replace(" (kWp)", "")
                        .Replace(Environment.NewLine, "_");
                }
                WbvHeader header = WbvHeaderReader.GetHeader(ProjectController.ProjectModel.MeteoModel.GetMeteoFile);
                sInitLocWbv = header.Name.IsEmpty() ? WbvLocationMapper.WbvToLocation(header).ToString() : header.Name;
                // The center's x is the negated header longitude, so a header Lon of 10 becomes x
                // = -10, while y is the latitude unchanged.
                sInitCenterCoordinate = new Coordinate(-header.Lon, header.Lat); // x = LongitudeFine;  y = LatitudeFine;
            }

            PVSolMapModel mapModel = new PVSolMapModel(sInitMapProvider, sInitRotAngle, sInitBoundingBox, sNonRotatedRefPointToNonRotatedViewport, sInitLocName, sInitCenterCoordinate, sInitLocWbv, QuareTix.Common.Forms.Splash.InitScalingFactor);

            // The view is obtained through the application messenger, with the dialog owner's
            // handle, or zero when there is no owner.
            GetViewFromViewProviderMessage<PVSolMapModel?> getView = new GetViewFromViewProviderMessage<PVSolMapModel?>(PublicViewId.PVSolMapWindow, mapModel, owner?.Handle ?? IntPtr.Zero);
            var pvSolMapView = MessageExtension.SendAndGetResponse(MessengerService.ApplicationMessenger, getView);
            try {
                bool? retVal = pvSolMapView.ShowDialog();
                if (!retVal.Value) {
                    if (!mapModel.AdaptModelValues) {
                        return alsavexArgs;
                    } else {
                        // The rotation sent to the viewer is the negative of the map's start
                        // rotation. For example, 15 degrees becomes -15.
                        alsavexArgs.Rotation = -mapModel.InitRotationAngle;
                        alsavexArgs.PicturePath = ProgramManagement.Paths.Visu3DMapExtractCopyPng;
                        alsavexArgs.Scale = mapModel.InitScale;
                        alsavexArgs.Success = true;
                        sNonRotatedRefPointToNonRotatedViewport = mapModel.NonRotatedViewport;
                        sInitBoundingBox = mapModel.InitMapEnvelope;
                        sInitMapProvider = mapModel.InitialMapProvider;
                        sInitRotAngle = mapModel.InitRotationAngle;
                        if (Visu3DIniAdjuster.MoreThanOneMonitorAndNoReadAccessForRegistryOrHighDpiAwareSetting()) {
                            AlsavexMessageBox.Show(Resources.RS_ZweiMonitoreScalingUnklar);
                        }
                        return alsavexArgs;
                    }
                }
            }
            catch (Exception ex) {
                // Errors from the map view are logged and shown with the error report dialog. The
                // view is then closed, and the empty model is returned.
                alsavexLogger.Error("StartPVSolMapService.", ex);
                ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_EsTratEinNichtbehandelterFehlerImKartentoolAuf, ex);
                pvSolMapView.Close();
            }

            return alsavexArgs;
        }

        /// <summary>
        /// Finds the 3D progress window and captures its owner before clearing it. The window is
        /// minimized on its own, and the former owner is minimized too. SetApplState3D later puts
        /// both back from the tuple in Tag.
        /// </summary>
        public static bool StartMinimizeHost()
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is IUIBackgroundWorkerProgressWindow && item.Text.Equals(Resources.RS_PVSOL3DViewerLoadingProgress))
                {
                    var visu3dwindoww = item.Owner;
                    item.Owner = null;
                    item.WindowState = FormWindowState.Minimized;
                    visu3dwindoww.WindowState = FormWindowState.Minimized;
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the dimensioning plan dialog for path over the viewer.
        /// </summary>
        public static bool StartMassPlanDlg(string path)
        {
            return ShowDialogOverVisu3D<bool>(new ShowPlanDialogDelegate(ShowMassPlanDialog), path);
        }

        /// <summary>
        /// An empty path returns false. A file name that starts with the overview prefix, compared
        /// case-insensitively, is passed to the overview dialog, which puts up its own cover over
        /// the viewer. Any other file opens as a dimensioning plan in a host enlarged by 300 in
        /// width and 100 in height.
        /// </summary>
        private static bool ShowMassPlanDialog(string path, IWin32Window owner)
        {
            if (String.IsNullOrEmpty(path)) {
                return false;
            }

            string filename = System.IO.Path.GetFileName(path);
            if (filename.ToLowerInvariant().StartsWith(Resources.PlanFilePrefixOverview.ToLowerInvariant())) {
                return StartUebersichtsPlanDlg(path);
            } else {
                FormUcHost iFormHost = new FormUcHost() { Text = Resources.RS_Plan, OnShowHelp = CreateShowHelpAction( HelpIDs.Plans_DimensioningPlan )};
                iFormHost.CloseButton();
                ucPlanContent iUc = new ucPlanContent();
                PlanPresenter planPresenter = new PlanPresenter();
                planPresenter.Bemassungsplaene.Add(path, string.Empty);
                CircuitDiagramController iPlaView = new CircuitDiagramController();
                iUc.LoadPage(false, true, false, false, false, planPresenter, iPlaView);
                iFormHost.AddUserControl(iUc);
                iUc.Dock = DockStyle.Fill;
                iFormHost.Width = iFormHost.Width + 300;
                iFormHost.Height = iFormHost.Height + 100;
                iFormHost.ShowDialog(owner);
                iFormHost.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Runs the overview plan dialog for path over the viewer.
        /// </summary>
        public static bool StartUebersichtsPlanDlg(string path)
        {
            return ShowDialogOverVisu3D<bool>(new ShowOverviewPlanDialogDelegate(StartUebersichtsPlanDlg), path);
        }

        /// <summary>
        /// Loads path as the only overview plan in a host enlarged by 300 in width and 100 in
        /// height, then always returns true after the dialog closes.
        /// </summary>
        public static bool StartUebersichtsPlanDlg(string path, IWin32Window owner)
        {
            FormUcHost iFormHost = new FormUcHost() { Text = Resources.RS_Plan, OnShowHelp = CreateShowHelpAction( HelpIDs.Plans_DimensioningPlan )};
            iFormHost.CloseButton();
            ucPlanContent iUc = new ucPlanContent();
            PlanPresenter planPresenter = new PlanPresenter();
            planPresenter.Uebersichtsplaene.Add(path, string.Empty);
            CircuitDiagramController iPlaView = new CircuitDiagramController();
            iUc.LoadPage(false, false, false, false, true, planPresenter, iPlaView);
            iFormHost.AddUserControl(iUc);
            iUc.Dock = DockStyle.Fill;
            iFormHost.Width = iFormHost.Width + 300;
            iFormHost.Height = iFormHost.Height + 100;
            iFormHost.ShowDialog(owner);
            iFormHost.Dispose();

            return true;
        }

        public static bool StartStrangPlanDlg(string path)
        {
            return ShowDialogOverVisu3D<bool>(new ShowPlanDialogDelegate(ShowStrangPlanDialog), path);
        }

        /// <summary>
        /// Reads the project XML at str. If it lists string plans, the shared
        /// StandardVektoren.Strangplaene map is rebuilt from them, each file placed under the
        /// Visu3D directory and labelled with its description. Otherwise the map from an earlier
        /// call is shown again. Because Dictionary.Add is used, two plans with the same file name
        /// throw.
        /// </summary>
        private static bool ShowStrangPlanDialog(string str, IWin32Window owner)
        {
            FormUcHost iFormHost = new FormUcHost() { Text = Resources.RS_Plan, OnShowHelp = CreateShowHelpAction( HelpIDs.Plans_StringPlan )};
            iFormHost.CloseButton();
            ucPlanContent iUc = new ucPlanContent();
            PlanPresenter planPresenter = new PlanPresenter() { PlanAusfuehrung = QuareTix.PV.Main.Plan.PlanZeichenStil.Graustufen };
            CircuitDiagramController iPlaView = new CircuitDiagramController();
            var projDaten = Visual3DXmlReader.ReadXml<ProjektDaten_XML>(str);
            if (projDaten.StrangPlaene != null)
            {
                var iStringplaene = new Dictionary<string, string>(projDaten.StrangPlaene.Count());
                foreach (var i in projDaten.StrangPlaene)
                    iStringplaene.Add(System.IO.Path.Combine(ProgramManagement.Paths.Visu3dDirPath, i.DateiName),
                        i.BezeichnungBelegFL);
                StandardVektoren.Strangplaene = iStringplaene;
            }

            foreach (var item in StandardVektoren.Strangplaene)
                planPresenter.Strangplaene.Add(item.Key, item.Value);

            iUc.LoadPage(false, false, true, false, false, planPresenter, iPlaView);
            iFormHost.AddUserControl(iUc);
            iUc.Dock = DockStyle.Fill;
            iFormHost.Width = iFormHost.Width + 300;
            iFormHost.Height = iFormHost.Height + 100;
            iFormHost.ShowDialog(owner);
            iFormHost.Dispose();

            return true;
        }


        /// <summary>
        /// Runs the PV module selection dialog over the viewer.
        /// </summary>
        public static bool StartPvModuleDlg()
        {
            return ShowDialogOverVisu3D<bool>(new ShowDialogDelegate(ShowPvModuleDialog));
        }

        /// <summary>
        /// Returns false when the selection is cancelled. A chosen module is added to the 3D module
        /// list unless one with the same Id and Version is already there. It then becomes the next
        /// preselection and is written to the viewer.
        /// </summary>
        private static bool ShowPvModuleDialog(IWin32Window owner)
        {
            Cursor.Current = GardazoCursors.WaitCursor;

            ProductsPVModule? iPMDB = new PVDBViewLoader().FastSelection(sModule3D, Resources.RS_PVModule, owner);
            if (iPMDB is null) return false;

            if(!DatabaseEntries.PVModulesFrom3D.Any((p) => p.Id == iPMDB.Id && p.Version == iPMDB.Version)) {
                DatabaseEntries.PVModulesFrom3D.Add(iPMDB);
            }
            
            sModule3D = iPMDB;
            Visu3DXmlWriter.ModuleToVisu3D(sModule3D);

            return true;
        }

        /// <summary>
        /// Returns 1 and logs the error when the inverter is not in the database, so the viewer
        /// always gets a phase count.
        /// </summary>
        public static int StartAnzPhasenWR(string wrProductID, int wrProductVersion)
        {
            ProductsPVInverter? iPVWR = new GetDbEntriesService().GetDbEntry<ProductsPVInverter>(wrProductID, wrProductVersion.ToString());
            if (iPVWR == null)
            {
                m3DLogger.Error(string.Format(Resources.RS_WRNichtGefundenErr, wrProductID, wrProductVersion));
                return 1;
            }

            return iPVWR.NumberOfPhases;
        }

        /// <summary>
        /// Returns 1 as the AC power, after logging, when the inverter is missing. The version is
        /// turned into a string with ToInvString, whereas StartAnzPhasenWR uses ToString.
        /// </summary>
        public static double StartACNennLeistungWR(string wrProductID, int wrProductVersion)
        {
            ProductsPVInverter? iPVWR = new GetDbEntriesService().GetDbEntry<ProductsPVInverter>(wrProductID, wrProductVersion.ToInvString());
            if (iPVWR == null)
            {
                m3DLogger.Error(string.Format(Resources.RS_WRNichtGefundenErr, wrProductID, wrProductVersion));
                return 1;
            }

            return iPVWR.MaxAC_Power;
        }

        /// <summary>
        /// Passes the viewer's numeric help id on as a string and always reports true.
        /// </summary>
        public static bool StartShow3DHelp(int helpId)
        {
            new HelpController().ShowHelp(Convert.ToString(helpId));
            return true;
        }

        /// <summary>
        /// Re-imports the viewer horizon and renders it at 384×288 to the screenshot path, without
        /// opening any dialog. Returns false only when no image is drawn.
        /// </summary>
        public static bool TakeHorzScreenShot()
        {
            Visual3DXmlReader.HorizonFromVisu3D();

            Bitmap vBitmap = new HorizonPresenter(ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data, ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel).DrawHorizon(384, 288);
            if (vBitmap != null)
            {
                vBitmap.Save(ProgramManagement.Paths.Visu3DTempHorzScrShotPath);
                vBitmap.Dispose();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Extracts the archive into the project temp directory. A null or non-empty output list
        /// from UnzipFiles counts as failure. Each archived file is then renamed in place by
        /// inserting ".tmp" before its extension, for example "data/base.xml" becomes
        /// "data/base.tmp.xml". The first failure returns false, and files renamed before it stay
        /// renamed.
        /// </summary>
        public static bool UnzipK2BaseFiles(string pathToZipFile)
        {
            try
            {
                int debugLine = 2;
                if (!System.IO.File.Exists(pathToZipFile))
                {
                    return false;
                }

                string iTempDir = ProgramManagement.Paths.PrjTempDir;

                Zipper iZipper = new Zipper();
                var iException = new Zipper.AvoidPathTooLongException(debugLine);
                var iZipOutputList = iZipper.UnzipFiles(pathToZipFile, iTempDir, false, iException);
                if (iZipOutputList == null || iZipOutputList.Count > 0)
                {
                    m3DLogger.Error("UnzipK2BaseFiles: Due to following problems, Visual3D can't be started: " + pathToZipFile);
                    return false;
                }

                var zipFilesInCurrentZipArchive = iZipper.GetListOfFilesInZip(pathToZipFile);
                foreach (var zipFile in zipFilesInCurrentZipArchive)
                {
                    string fileNameBakToCheck = Path.Combine(iTempDir, zipFile);
                    string tmpfileName = Path.GetFileNameWithoutExtension(fileNameBakToCheck);
                    // Only the file name is changed; the folder part of the path stays as it is.
                    string fileNameBakToSuccess = Path.Combine(Path.GetDirectoryName(fileNameBakToCheck) ?? string.Empty, tmpfileName + ".tmp" + Path.GetExtension(fileNameBakToCheck));

                    // An existing target is deleted first, because File.Move does not overwrite.
                    // The retry passes a 200 ms interval and a count of 3.
                    if (System.IO.File.Exists(fileNameBakToSuccess))
                    {
                        try
                        {
                            //delete to overwrite it in next statement
                            Retry.Do(() => System.IO.File.Delete(fileNameBakToSuccess), TimeSpan.FromMilliseconds(200),
                                3);
                        }
                        catch (Exception e)
                        {
                            m3DLogger.Error("UnzipK2BaseFiles: can't delete " + fileNameBakToSuccess, e);
                            return false;
                        }
                    }

                    // Checks again, because the delete can report success while the file still
                    // exists.
                    if (System.IO.File.Exists(fileNameBakToSuccess))
                    {
                        m3DLogger.Error("UnzipK2BaseFiles: Delete of file not possible" + fileNameBakToSuccess);
                        return false;
                    }


                    if (!System.IO.File.Exists(fileNameBakToCheck))
                    {
                        m3DLogger.Error("UnzipK2BaseFiles: Can't find file " + fileNameBakToCheck);
                        return false;
                    }

                    try
                    {
                        //move and overwrite it
                        Retry.Do(() => System.IO.File.Move(fileNameBakToCheck, fileNameBakToSuccess), TimeSpan.FromMilliseconds(200),
                            3);
                    }
                    catch (Exception e)
                    {
                        m3DLogger.Error("UnzipK2BaseFiles: can't move to " + fileNameBakToSuccess, e);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                m3DLogger.Error("UnzipK2BaseFiles: " + pathToZipFile + " failed", e);
            }

            return false;
        }

        /// <summary>
        /// Deletes the backup directory, then copies the Visu3D directory into it. Both copies are
        /// compared by attributes and file size, and any difference throws
        /// AlsavexAccessDeniedException. A failed delete only logs and adjusts the backup path,
        /// whereas a failed copy is rethrown. BeforeProjectSave and Start3D rely on the exception
        /// to stop.
        /// </summary>
        internal static void StoreVisu3dDirToBackupDir()
        {
            try
            {
                AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.Visu3dBackupDirPath, true, 5000);
            }
            catch (Exception ex)
            {
                m3DLogger.Error("Exception: StoreVisu3dDirToBackupDir" + ex?.ToString());
                ProgramManagement.Paths.AdjustVisu3DBackupDirPath();
            }

            try
            {
                CopyDir.Copy(ProgramManagement.Paths.Visu3dDirPath, ProgramManagement.Paths.Visu3dBackupDirPath);
            }
            catch (Exception ex)
            {
                m3DLogger.Error("StoreVisu3dDirToBackupDir: Copying " + ex);
                throw;
            }

            bool areEqual = AlsavexDirectory.AreEqual(ProgramManagement.Paths.Visu3dBackupDirPath,
                ProgramManagement.Paths.Visu3dDirPath,
                AlsavexDirectory.CompareMode.AttributeFileSize);


            if (!areEqual)
            {
                throw new AlsavexAccessDeniedException("The Visual3D folder or the corresponding backup folder are not accessible. Accesses will be denied.");
            }
        }

        /// <summary>
        /// The reverse of StoreVisu3dDirToBackupDir: the Visu3D directory is replaced by the
        /// backup. Failures are handled the same way, so a mismatch after copying throws.
        /// </summary>
        internal static void RestoreBackupDirToVisu3dDir()
        {
            try
            {
                AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.Visu3dDirPath, true, 5000);
            }
            catch (Exception ex)
            {
                m3DLogger.Error("Exception: RestoreBackupDirToVisu3dDir" + ex?.ToString());
                ProgramManagement.Paths.AdjustVisu3DDirPath();
            }

            try
            {
                CopyDir.Copy(ProgramManagement.Paths.Visu3dBackupDirPath, ProgramManagement.Paths.Visu3dDirPath);
            }
            catch (Exception ex)
            {
                m3DLogger.Error("RestoreBackupDirToVisu3dDir: Copying " + ex);
                throw;
            }

            bool areEqual = AlsavexDirectory.AreEqual(ProgramManagement.Paths.Visu3dDirPath,
                ProgramManagement.Paths.Visu3dBackupDirPath,
                AlsavexDirectory.CompareMode.AttributeFileSize);

            if (!areEqual)
            {
                throw new AlsavexAccessDeniedException("The Visual3D folder or the corresponding backup folder are not accessible. Accesses will be denied.");
            }
        }

        private static void OnVisual3DProcessStarted(object sender, int processId)
        {
            sVisu3DProcessId = processId;
        }

        /// <summary>
        /// Setting null discards any stored window info, and a zeroed id makes later Visu3DWindow
        /// reads refer to process 0.
        /// </summary>
        private static void
            OnVisual3DProcessEnded(
            object sender, EventArgs e)
        {
            Visu3DWindow = null;
            sVisu3DProcessId = 0;
        }

        /// <summary>
        /// With 8-byte pointers the full value goes to SetWindowLongPtr. Otherwise it is narrowed
        /// with ToInt32, and the 32-bit result is widened back to nint.
        /// </summary>
        private static nint SetWindowLong(nint hWnd, int nIndex, nint dwNewLong)
        {
            if (IntPtr.Size == 8)
                return SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
            return new IntPtr(SetWindowLong32(hWnd, nIndex, ((IntPtr)dwNewLong).ToInt32()));
        }
    }
}

/*
 * Starts an external native 3D module in-process, passes it function pointers to the managed
 * dialog, save, database and logging methods, and tears it down when the 3D session ends. Start3D
 * drives the session: LoadAndStart3D loads the native DLL, writes project data into the temporary
 * 3D directory, and blocks in the native start call while the native side calls back into the
 * static methods here. After that call returns, the generator list is copied, the 3D directory is
 * snapshotted to a backup, and the native save state is queried. The native DLL is then always
 * unloaded, and the backup is copied back when that state is -1. Most callbacks reset the
 * floating-point control word first. Many of them read or write files in the shared 3D directory,
 * which is how data passes between the two sides.
 */
using QuareTix.Common;
using QuareTix.Common.DirectoryMethods;
using QuareTix.Common.FileMethods;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.Plan;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.Serialization.Load;
using QuareTix.PV.Main.Visual3D;
using QuareTix.PV.Serialization1;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.GUI.DB;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using AlsavexCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors;

namespace BravoMex.PV.GUI
{
/// <summary>
/// Static bridge between the host application and the native 3D DLL. Every member is static, so all
/// of its state lasts across 3D sessions for the life of the process.
/// </summary>
public static class Visual3DViewLoader
{
	/// <summary>
	/// Public flag that Start3D clears after each 3D session returns.
	/// </summary>
	public static bool IsSaved;

	/// <summary>
	/// Each callback delegate is kept in a static field so it stays reachable while the native
	/// module holds the function pointer made from it. If only a local referred to the delegate,
	/// the garbage collector could reclaim it and the native side would call a dangling pointer.
	/// </summary>
	private static BoolCallback pvModuleDlgCallback;

	private static BoolCallback horizonDlgCallback;

	private static BoolCallback takeHorzScreenShotCallback;

	private static BoolCallback invVerschaltungCallback;

	private static BoolCallback systemCheckCallback;

	private static StringCallback newProjectCallback;

	private static BoolCallback saveProjectCallback;

	private static BoolCallback saveProjectAsCallback;

	private static BoolCallback saveProjectAutoCallback;

	private static BoolCallback minimizeHostCallback;

	private static StringIntBoolCallback checkPvModuleInDbCallback;

	private static StringBoolCallback massPlanDlgCallback;

	private static StringBoolCallback strangPlanDlgCallback;

	private static StringIntIntCallback anzPhasenWRCallback;

	private static StringIntDoubleCallback acNennLeistungWRCallback;

	private static IntBoolCallback show3DHelpCallback;

	private static MapServiceCallback mapServiceCallback;

	private static ConvertModelFileCallback convert3DModelFileCallback;

	private static StringCallback getLastErrorCallback;

	private static LogMessageCallback logMessageCallback;

    /// <summary>
    /// Module that is preselected in the module selection dialog. It is seeded with the default
    /// product on the first load and replaced by each confirmed selection.
    /// </summary>
    private static ProductsPVModule lastPvModule;

	/// <summary>
	/// Set by RegisterPresenter. While it is null, both save callbacks return false without saving.
	/// </summary>
	private static IMainPresenter mainPresenter;

	/// <summary>
	/// One wrapper instance loads the DLL, resolves its exported functions by name and unloads it
	/// again. SetApplState3D checks IsDllLoaded on it before calling out.
	/// </summary>
	private static readonly ExternalDllWrapper dllWrapper;

	private static IAlsavexLogger loaderLogger;

	/// <summary>
	/// Last map position, provider and zoom, kept between StartMapService calls so the map reopens
	/// where the user left it. The location stays null until the first map call derives it from the
	/// weather file header.
	/// </summary>
	private static Location mapLocation;

	private static int mapProvider;

	private static int mapZoom;

	/// <summary>
	/// Receives the messages that the native module reports through the LogMessage callback. It is
	/// kept apart from loaderLogger by its own category type.
	/// </summary>
	private static readonly IAlsavexLogger externalLogger;

	/// <summary>
	/// C runtime function that sets the floating-point control word under a mask. It is used only
	/// by ResetFloatingPointControl.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	public static extern int _controlfp(int n, int mask);

	[MethodImpl(MethodImplOptions.NoInlining)]
	static Visual3DViewLoader()
	{
		// The two loggers get separate categories through the private marker classes Visual3DLog
		// and Visual3DExternalLog. The map defaults set here (provider 2, zoom 17) apply until the
		// map dialog is first confirmed.
		loaderLogger = AlsavexLoggingConfiguration.GetLogger<Visual3DLog>();
		mapProvider = 2;
		mapZoom = 17;
		externalLogger = AlsavexLoggingConfiguration.GetLogger<Visual3DExternalLog>();
		ExternalDllWrapper externalDllWrapper = new ExternalDllWrapper();
		dllWrapper = externalDllWrapper;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void RegisterPresenter(IMainPresenter iPresenter)
	{
		mainPresenter = iPresenter;
	}

	/// <summary>
	/// Returns true only after the native start function has returned normally. It returns false
	/// when the DLL cannot be loaded (error logged and shown) or when any step throws (message
	/// shown). Callback fields are assigned before any function pointer is taken from them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool LoadAndStart3D(bool resultLogger, IntPtr mainFormHandle)
	{
		try
		{
			string path = Path.Combine(FileHelper.AssemblyDirectory, "PvsolPremium3D.dll");
			if (!dllWrapper.LoadDll(path))
			{
				loaderLogger.Error("Dll konnte nicht geladen werden: " + path + "   Fehler: " + AlsavexLastError.Get(false));
				AlsavexMessageBox.Show(string.Format(Resources.RS_DieDatei_KonnteNichtGeladenWerden, Path.GetFileName(path)) + Environment.NewLine + Resources.RS_EinNeustartVonPVSOLKoennteDasProblemBeheben, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			// On the first session lastPvModule is still null, so the default module product
			// becomes the preselection for StartPvModuleDlg.
			if (lastPvModule == null)
			{
				lastPvModule = ProjectController.GetDefaultProduct<ProductsPVModule>();
			}
			pvModuleDlgCallback = StartPvModuleDlg;
			horizonDlgCallback = StartHorizonDlg;
			takeHorzScreenShotCallback = TakeHorzScreenShot;
			invVerschaltungCallback = ShowInvVerschaltung;
			systemCheckCallback = ShowSystemCheck;
			newProjectCallback = New3DVisuProject;
			saveProjectCallback = PremiumProjectSave;
			saveProjectAsCallback = PremiumProjectSaveAs;
			saveProjectAutoCallback = PremiumProjectSaveAuto;
			minimizeHostCallback = StartMinimizeHost;
			checkPvModuleInDbCallback = StartCheckPvModuleInDb;
			massPlanDlgCallback = StartMassPlanDlg;
			strangPlanDlgCallback = StartStrangPlanDlg;
			anzPhasenWRCallback = StartAnzPhasenWR;
			acNennLeistungWRCallback = StartACNennLeistungWR;
			show3DHelpCallback = StartShow3DHelp;
			mapServiceCallback = StartMapService;
			convert3DModelFileCallback = Convert3DModelFile;
			getLastErrorCallback = GetLastError;
			logMessageCallback = LogMessage;
			// Project data must be written into the 3D directory before the native side starts,
			// because the native side reads it from there.
			Visu3DXmlWriter.ProjectDataToVisu3D();
			// Always false here; it fills the positional slot that the delegate declares as
			// istDemo.
			bool isPremium3DViewer = false;
			// True when StartupMeteo.wbv is present in the startup directory. It fills the slot
			// that the delegate declares as quality.
			bool existsStartupMeteoFile = File.Exists(Path.Combine(ProgramManagement.Paths.StartUpDir, "StartupMeteo.wbv"));
			// The interval is sent only when autosave is on. For example, enabled with interval 10
			// sends 10, while disabled sends -1 whatever the interval setting is.
			int autoSaveInterval = ProgramManagement.Ini.Autosave.AutoSaveEnabled ? ProgramManagement.Ini.Autosave.AutoSaveIntervall : -1;
			// Synchronous call into the native module. During the call the native side invokes the
			// callbacks through the pointers passed here, and this method continues only after the
			// function returns. The order and types of the arguments must match
			// Start3DExternalFunction exactly, because they are marshalled by position.
			dllWrapper.GetFunction<Start3DExternalFunction>("Start3DExternal").Invoke(mainFormHandle, Marshal.GetFunctionPointerForDelegate<BoolCallback>(pvModuleDlgCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(horizonDlgCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(takeHorzScreenShotCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(invVerschaltungCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(systemCheckCallback), Marshal.GetFunctionPointerForDelegate<StringCallback>(newProjectCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(saveProjectCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(saveProjectAsCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(saveProjectAutoCallback), Marshal.GetFunctionPointerForDelegate<BoolCallback>(minimizeHostCallback), Marshal.GetFunctionPointerForDelegate<StringIntBoolCallback>(checkPvModuleInDbCallback), Marshal.GetFunctionPointerForDelegate<StringBoolCallback>(massPlanDlgCallback), Marshal.GetFunctionPointerForDelegate<StringBoolCallback>(strangPlanDlgCallback), Marshal.GetFunctionPointerForDelegate<StringIntIntCallback>(anzPhasenWRCallback), Marshal.GetFunctionPointerForDelegate<StringIntDoubleCallback>(acNennLeistungWRCallback), Marshal.GetFunctionPointerForDelegate<IntBoolCallback>(show3DHelpCallback), Marshal.GetFunctionPointerForDelegate<MapServiceCallback>(mapServiceCallback), Marshal.GetFunctionPointerForDelegate<ConvertModelFileCallback>(convert3DModelFileCallback), Marshal.GetFunctionPointerForDelegate<StringCallback>(getLastErrorCallback), Marshal.GetFunctionPointerForDelegate<LogMessageCallback>(logMessageCallback), Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName, ProgramManagement.Paths.IniPath, ProgramManagement.Paths.Visu3dDirPath, ProgramManagement.Paths.TempDir, ProjectController.FileName, ProgramManagement.AppInfo.Major, ProgramManagement.AppInfo.Minor, isPremium3DViewer, resultLogger, existsStartupMeteoFile, autoSaveInterval);
			return true;
		}
		catch (Exception ex)
		{
			AlsavexMessageBox.Show(ex.Message);
		}
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void Unload3D()
	{
		// Unloading can leave the floating-point control word changed, so it is reset after the
		// DLL is released.
		dllWrapper.UnloadDll();
		ResetFloatingPointControl();
	}

	/// <summary>
	/// Callback for a new 3D project. It clears the current project file name and empties the 3D
	/// directory, then returns the directory path to the native side.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string New3DVisuProject()
	{
		ResetFloatingPointControl();
		ProjectController.FileName = null;
		try
		{
			// Deletes the whole directory recursively, waiting up to 5000 ms. If deletion fails,
			// the path is adjusted instead, so the directory created below may be a different one
			// from the one that could not be deleted.
			AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.Visu3dDirPath, true, 5000);
		}
		catch (Exception ex)
		{
			AlsavexLoggingConfiguration.GetLogger<Visual3DLog>().Error("Fehler beim Löschen des Visu3d-Unterordners:" + ex);
			ProgramManagement.Paths.AdjustVisu3DDirPath();
		}
		Directory.CreateDirectory(ProgramManagement.Paths.Visu3dDirPath);
		return ProgramManagement.Paths.Visu3dDirPath;
	}

	/// <summary>
	/// The presenter runs the save flow, with SaveProjectFrom3D as the step that pulls data out of
	/// 3D and SetProjectNameIn3D to pass the resulting file name back.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool PremiumProjectSave()
	{
		return mainPresenter != null && mainPresenter.ProjectSave(SaveProjectFrom3D, SetProjectNameIn3D);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool PremiumProjectSaveAs()
	{
		// An empty string from ProjectSaveAs counts as not saved, so false is returned.
		return mainPresenter != null && mainPresenter.ProjectSaveAs(SaveProjectFrom3D, SetProjectNameIn3D) != string.Empty;
	}

	/// <summary>
	/// Order matters here. The native side first writes its project state, that state is then
	/// snapshotted to the backup directory, and only then is it read and imported. Any exception is
	/// logged with its inner message and turned into false.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool SaveProjectFrom3D()
	{
		try
		{
			ResetFloatingPointControl();
			dllWrapper.GetFunction<VoidFunction>("Projekt3DNeuNachPV3DPrem").Invoke();
			StoreVisu3dDirToBackupDir();
			new Visual3DXmlReader().Read3DAndImportToPVSOLAndThenCheck();
		}
		catch (Exception ex)
		{
			string arg = ((ex.InnerException != null) ? ex.InnerException.Message : "");
			string text = ex.Message + "\r\n" + arg;
			AlsavexLoggingConfiguration.GetLogger<Visual3DLog>().Error(text);
			return false;
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void SetProjectNameIn3D()
	{
		// Sends the current project file name to the native module through its exported function.
		dllWrapper.GetFunction<SetProjectNameFunction>("SetProjNameMitDlg").Invoke(ProjectController.FileName);
	}

	/// <summary>
	/// Forces one autosave run and always reports success to the native side.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool PremiumProjectSaveAuto()
	{
		ResetFloatingPointControl();
		Autosave.ForceOnce();
		return true;
	}

	/// <summary>
	/// Does nothing while the DLL is not loaded, so it can be called outside a 3D session.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetApplState3D(short applState)
	{
		if (dllWrapper.IsDllLoaded)
		{
			dllWrapper.GetFunction<SetApplStateFunction>("PV3DPremSetApplState").Invoke(applState);
		}
	}

	/// <summary>
	/// Inverter wiring dialog for data exported from 3D. ErrorController's OK target and error bar
	/// are switched to this dialog and are restored on every path: OK, cancel and a rethrown
	/// exception. It returns the result of writing the wiring back to 3D on OK, and false on
	/// cancel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool ShowInvVerschaltung()
	{
		// The previous error bar is kept so it can be put back when the dialog closes.
		IErrorBar errorBar = ErrorController.Instance.ErrorBar;
		try
		{
			ResetFloatingPointControl();
			FormUcHost formUcHost = new FormUcHost();
			formUcHost.Text = Resources.RS_Wechselrichter;
			formUcHost.OnShowHelp = CreateShowHelp(HelpIDs.Inverter);
			UcErrorBar ucErrorBar = new UcErrorBar();
			ErrorController.Instance.OkEnabled = formUcHost;
			ErrorController.Instance.ErrorBar = ucErrorBar;
			InputToVerschaltungDTO inputToVerschaltungDTO = new Visual3DXmlReader().Read3DAndImportToWiring().Item1;
			// Every inverter of every wiring gets every module area as a connected area, with
			// duplicates skipped. With two areas A and B, each inverter ends up listing both A and
			// B.
			foreach (WRVerschaltung item in inputToVerschaltungDTO.vsListe)
			{
				foreach (WrModel item2 in item)
				{
					foreach (ModuleAreaModel area in inputToVerschaltungDTO.areaList)
					{
						if (!item2.ConnectedModulAreaIDs.Contains(area.Data.Id))
						{
							item2.AddConnectedModulAreaID(area.Data.Id);
						}
					}
				}
			}
			// The grid check reads these static lists while the dialog is open.
			OnGridUeberpruefung.Tmp3dListOfVerschaltungen = inputToVerschaltungDTO.vsListe;
			OnGridUeberpruefung.Tmp3dListOfModulAreas = inputToVerschaltungDTO.areaList;
			bool flag = false;
			ucInverters ucInverters = new ucInverters(Resources.RS_Wechselrichter);
			ucInverters.RegisterInterfaces((IStatusPanel)null, mainPresenter);
			formUcHost.AddUserControl(ucInverters);
			ucInverters.LoadPage(inputToVerschaltungDTO.areaList, inputToVerschaltungDTO.vsListe);
			formUcHost.AddUserControl(ucErrorBar);
			formUcHost.WindowState = FormWindowState.Maximized;
			if (formUcHost.ShowDialog() == DialogResult.OK)
			{
				ErrorController.Instance.OkEnabled = null;
				ErrorController.Instance.ErrorBar = errorBar;
				foreach (WRVerschaltung item3 in inputToVerschaltungDTO.vsListe)
				{
					foreach (WrModel item4 in item3)
					{
						ProductsPVInverter dbInverter = item4.Data.Inverter.Data.DbInverter;
						IEnumerable<ProductsPowerOptimizer> usedPowerOptimizers = item4.GetUsedPowerOptimizerWithCount().Keys;
						// Used power optimizers and inverters are added to the From3D lists only
						// when no entry with the same Id and Version is already there, so repeated
						// dialogs do not add duplicates.
						foreach (ProductsPowerOptimizer item5 in usedPowerOptimizers.Select((ProductsPowerOptimizer c) => c))
						{
							if (!DatabaseEntries.PowerOptimizersFrom3D.Any((ProductsPowerOptimizer c) => c.Id == item5.Id && c.Version == item5.Version))
							{
								DatabaseEntries.PowerOptimizersFrom3D.Add(item5);
							}
						}
						if (!DatabaseEntries.PVInvertersFrom3D.Any((ProductsPVInverter c) => c.Id == dbInverter.Id && c.Version == dbInverter.Version))
						{
							DatabaseEntries.PVInvertersFrom3D.Add(dbInverter);
						}
					}
				}
				flag = Visu3DXmlWriter.VerschaltungToVisu3D(inputToVerschaltungDTO);
			}
			else
			{
				ErrorController.Instance.OkEnabled = null;
				ErrorController.Instance.ErrorBar = errorBar;
			}
			formUcHost.Dispose();
			return flag;
		}
		catch (Exception)
		{
			ErrorController.Instance.OkEnabled = null;
			ErrorController.Instance.ErrorBar = errorBar;
			throw;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool ShowSystemCheck()
	{
		Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
		ResetFloatingPointControl();
		// Reads the wiring exported by 3D. With no wiring at all, the check dialog is skipped and
		// success is still reported.
		InputToVerschaltungDTO inputToVerschaltungDTO = new Visual3DXmlReader().Read3DAndImportToWiring().Item1;
		if (inputToVerschaltungDTO.vsListe.Count == 0)
		{
			Cursor.Current = Cursors.Default;
			return true;
		}
		// The first connected area of the first wiring is the dialog's starting area, so that
		// wiring must have at least one connected area ID.
		FormVSUeberpruefung formVSUeberpruefung = new FormVSUeberpruefung(inputToVerschaltungDTO.vsListe, inputToVerschaltungDTO.vsListe[0].ConnectedModulAreaIDs[0], inputToVerschaltungDTO.areaList);
		Cursor.Current = Cursors.Default;
		formVSUeberpruefung.ShowDialog();
		formVSUeberpruefung.Dispose();
		return true;
	}

	/// <summary>
	/// Returns -2 when loading or starting fails, or when post-session work throws. Otherwise it
	/// returns the native CheckIsSaved result. The finally block always unloads the DLL, and only a
	/// result of -1 restores the backup directory over the 3D directory.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int Start3D(bool resultLogger, IntPtr handle)
	{
		IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<Visual3DLog>();
		int num = -2;
		try
		{
			Console.WriteLine("Start3D()");
			if (!LoadAndStart3D(resultLogger, handle))
			{
				logger.Error("Start Visu3d ging schief");
				return num;
			}
			Console.WriteLine("  Rückkehr von 3D.");
			try
			{
				// Copies the generator list to the roof temp path once the native session has
				// returned.
				ProjectController.ProjectModel.PvGeneratorModel.CopyListe(ProgramManagement.Paths.RoofTempPath);
				IsSaved = false;
				// This snapshot is what the finally block copies back when CheckIsSaved returns
				// -1.
				StoreVisu3dDirToBackupDir();
				logger.Error("  Rufe CheckIsSaved() auf");
				num = CheckIsSaved();
				logger.Error("  Rückkehr von CheckIsSaved()");
				return num;
			}
			catch (Exception ex)
			{
				Console.WriteLine("    Exception aufgetreten: " + ex.Message);
				logger.Error("    Exception aufgetreten: ", ex);
				return num;
			}
		}
		finally
		{
			Unload3D();
			if (num == -1)
			{
				RestoreBackupDirToVisu3dDir();
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartCheckPvModuleInDb(string modulGUID, int moduleVersion)
	{
		// The version number is converted to a string for the lookup. A missing entry is logged
		// and reported as false, and the native side only sees the boolean.
		ProductsPVModule dbEntry = new GetDbEntriesService().GetDbEntry<ProductsPVModule>(modulGUID, moduleVersion.ToString());
		if (dbEntry == null)
		{
			loaderLogger.Error($"3D PV-Modul ist in der Datenbank nicht enthalten: {modulGUID}; {moduleVersion}");
		}
		return dbEntry != null;
	}

	/// <summary>
	/// Reads the horizon from the 3D directory into the project, then shows the editing dialog.
	/// Cancel returns false. After OK, a horizon with no points gets a single zero point chosen by
	/// the climate location's hemisphere.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartHorizonDlg()
	{
		ResetFloatingPointControl();
		ShadingModel horizonShading3D = ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D;
		Visual3DXmlReader.HorizonFromVisu3D();
		Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
		if (!ShowHorizonDialog())
		{
			return false;
		}
		if (horizonShading3D.Data.HorizonPoints.Count == 0)
		{
			horizonShading3D.AddZeroPoint(ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);
		}
		return true;
	}

	/// <summary>
	/// picturePath is always set to the map extract image path. scale, rotation and the remembered
	/// map state change only when the dialog is confirmed with OK, and the return value tells the
	/// native side which case happened. Later calls start from the last confirmed coordinates,
	/// provider and zoom.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartMapService(ref string picturePath, ref double scale, ref double rotation)
	{
		WbvHeader header = WbvHeaderReader.GetHeader(ProjectController.ProjectModel.MeteoModel.GetMeteoFile);
		if (mapLocation == null)
		{
			mapLocation = WbvLocationMapper.WbvToLocation(header);
		}
		string location = ProjectController.ProjectModel.ProjectInfoModel.Data.AnlagenStandort.Value.Replace("Ö", "O").Replace("\r\n", "O");
		picturePath = ProgramManagement.Paths.Visu3DMapExtractCopyPng;
		using (FormMap formMap = new FormMap(picturePath, location, mapLocation, mapZoom, mapProvider))
		{
			if (formMap.ShowDialog().Equals(DialogResult.OK))
			{
				scale = formMap.MeterPerPixel;
				rotation = formMap.Rotation;
				Location location2 = new Location();
				((GeoPoint)location2).Lat = formMap.Coordinates.Lat;
				((GeoPoint)location2).Lon = formMap.Coordinates.Lng;
				mapLocation = location2;
				mapProvider = formMap.MapProvider;
				mapZoom = formMap.Zoom;
				return true;
			}
			return false;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool Convert3DModelFile(string importFilePath, string exportFilePath, int flags)
	{
		// Empty paths are recorded through AlsavexLastError and false is returned. The native side can
		// then read the message through the GetLastError callback.
		if (string.IsNullOrEmpty(importFilePath))
		{
			AlsavexLastError.Set("ConvertModelFile():" + importFilePath, "ConvertModelFile()", "Visual3D.Visual3D_2.cs", 630);
			return false;
		}
		if (string.IsNullOrEmpty(exportFilePath))
		{
			AlsavexLastError.Set("ConvertModelFile():" + exportFilePath, "ConvertModelFile()", "Visual3D.Visual3D_2.cs", 635);
			return false;
		}
		bool result = false;
		// When Init fails, the wrapper is still disposed and false is returned.
		using (AssImpWrapper assImpWrapper = new AssImpWrapper())
		{
			if (assImpWrapper.Init())
			{
				// The post-processing flags are OR-ed together: the real-time maximum-quality
				// preset plus smooth normals, tangent space, degenerate and invalid-data removal,
				// infacing-normal fixing, cache locality and vertex joining.
				AssImpWrapper.Flags postFlags = 0;
				postFlags |= AssImpWrapper.FlagPreset.TargetRealTimeMaximumQuality;
				postFlags |= AssImpWrapper.Flags.GenSmoothNormals;
				postFlags |= AssImpWrapper.Flags.CalcTangentSpace;
				postFlags |= AssImpWrapper.Flags.FindDegenerates;
				postFlags |= AssImpWrapper.Flags.FindInvalidData;
				postFlags |= AssImpWrapper.Flags.FixInfacingNormals;
				postFlags |= AssImpWrapper.Flags.ImproveCacheLocality;
				postFlags |= AssImpWrapper.Flags.JoinIdenticalVertices;
				// Flags in this set are passed as the ones to remove. Only PreTransformVertices is
				// in it.
				AssImpWrapper.Flags remove = 0;
				remove |= AssImpWrapper.Flags.PreTransformVertices;
				result = assImpWrapper.ConvertModelFile(importFilePath, exportFilePath, postFlags, remove);
				// Deinit is called explicitly before the using block disposes the wrapper.
				assImpWrapper.Deinit();
			}
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetLastError()
	{
		// Passes the last error recorded through AlsavexLastError to the native module, for example
		// the message set by Convert3DModelFile.
		return AlsavexLastError.Get(true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartMinimizeHost()
	{
		// Minimizes the host only when the first open form is the main form. At least one form
		// must be open, because index 0 is read without a check.
		if (Application.OpenForms[0] is FormMain formMain)
		{
			formMain.WindowState = FormWindowState.Minimized;
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool LogMessage(string msg, int logLevel)
	{
		// Maps the native level to a logger method: 0 to Error, 1 to Warn, 2 to Info. Any other
		// value, for example 5, also goes to Error. The method always returns true.
		switch (logLevel)
		{
		case 0:
			externalLogger.Error(msg);
			break;
		case 1:
			externalLogger.Warn(msg);
			break;
		case 2:
			externalLogger.Info(msg);
			break;
		default:
			externalLogger.Error(msg);
			break;
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartMassPlanDlg(string path)
	{
		// Shows the single dimensioning plan at path, with an empty label, restricted to
		// dimensioning plans. The window is widened by 300 and heightened by 100 after the control
		// is added.
		FormUcHost formUcHost = new FormUcHost();
		formUcHost.Text = Resources.RS_Plan;
		formUcHost.OnShowHelp = CreateShowHelp(HelpIDs.Plans_DimensioningPlan);
		formUcHost.CloseButton();
		ucPlanContent ucPlanContent = new ucPlanContent();
		PlanPresenter planPresenter = new PlanPresenter();
		planPresenter.Bemassungsplaene.Add(path, string.Empty);
		CircuitDiagramController circuitDiagramController = new CircuitDiagramController();
		ucPlanContent.LoadPage(usesAltrenativePlanGeneration: false, onlyShowBemass: true, onlyShowStrang: false, takeLaenderfilter: false, planPresenter, circuitDiagramController);
		formUcHost.AddUserControl(ucPlanContent);
		ucPlanContent.Dock = DockStyle.Fill;
		formUcHost.Width += 300;
		formUcHost.Height += 100;
		formUcHost.ShowDialog();
		formUcHost.Dispose();
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartStrangPlanDlg(string path)
	{
		FormUcHost formUcHost = new FormUcHost();
		formUcHost.Text = Resources.RS_Plan;
		formUcHost.OnShowHelp = CreateShowHelp(HelpIDs.Plans_StringPlan);
		formUcHost.CloseButton();
		ucPlanContent ucPlanContent = new ucPlanContent();
		// String plans are drawn in the Sondereinspeisung style.
		PlanPresenter planPresenter = new PlanPresenter
		{
			PlanAusfuehrung = PlanZeichenStil.Sondereinspeisung
		};
		CircuitDiagramController circuitDiagramController = new CircuitDiagramController();
		// Reads the project XML written by 3D. When it lists string plans, the shared
		// StandardVektoren.Strangplaene dictionary is rebuilt from it. When it lists none, the
		// plans from the previous call are shown again.
		ProjektDaten_XML projektDaten_XML = Visual3DXmlReader.ReadXml<ProjektDaten_XML>(path);
		if (projektDaten_XML.StrangPlaene != null)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>(projektDaten_XML.StrangPlaene.Count());
			foreach (ProjektDaten_XMLStrangPlaene item in projektDaten_XML.StrangPlaene)
			{
				// Each file name is resolved inside the 3D directory; for example DateiName
				// "s1.png" becomes the 3D directory path plus "s1.png". Two entries with the same
				// file name make Add throw.
				dictionary.Add(Path.Combine(ProgramManagement.Paths.Visu3dDirPath, item.DateiName), item.BezeichnungBelegFL);
			}
			StandardVektoren.Strangplaene = dictionary;
		}
		foreach (KeyValuePair<string, string> strangplaene in StandardVektoren.Strangplaene)
		{
			planPresenter.Strangplaene.Add(strangplaene.Key, strangplaene.Value);
		}
		ucPlanContent.LoadPage(usesAltrenativePlanGeneration: false, onlyShowBemass: false, onlyShowStrang: true, takeLaenderfilter: false, planPresenter, circuitDiagramController);
		formUcHost.AddUserControl(ucPlanContent);
		ucPlanContent.Dock = DockStyle.Fill;
		formUcHost.Width += 300;
		formUcHost.Height += 100;
		formUcHost.ShowDialog();
		formUcHost.Dispose();
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartPvModuleDlg()
	{
		// Cancelling the selection returns false and leaves lastPvModule unchanged. Otherwise the
		// module is recorded once by Id and Version, becomes the new preselection and is written
		// to the 3D directory.
		ResetFloatingPointControl();
		Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
		ProductsPVModule selectedModule = new PVDBViewLoader().FastSelection(lastPvModule, Resources.RS_PVModule);
		if (selectedModule == null)
		{
			return false;
		}
		if (!DatabaseEntries.PVModulesFrom3D.Any((ProductsPVModule c) => c.Id == selectedModule.Id && c.Version == selectedModule.Version))
		{
			DatabaseEntries.PVModulesFrom3D.Add(selectedModule);
		}
		lastPvModule = selectedModule;
		Visu3DXmlWriter.ModuleToVisu3D(lastPvModule);
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int StartAnzPhasenWR(string wrProductID, int wrProductVersion)
	{
		// A product missing from the database is logged and reported as 1 phase, so the native
		// side always gets a number.
		ProductsPVInverter dbEntry = new GetDbEntriesService().GetDbEntry<ProductsPVInverter>(wrProductID, wrProductVersion.ToString());
		if (dbEntry == null)
		{
			loaderLogger.Error($"WR ist in der Datenbank nicht enthalten: {wrProductID}; {wrProductVersion}");
			return 1;
		}
		return dbEntry.NumberOfPhases;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static double StartACNennLeistungWR(string wrProductID, int wrProductVersion)
	{
		// A product missing from the database is logged and reported as 1.0 instead of its maximum
		// AC power.
		ProductsPVInverter dbEntry = new GetDbEntriesService().GetDbEntry<ProductsPVInverter>(wrProductID, wrProductVersion.ToInvString());
		if (dbEntry == null)
		{
			loaderLogger.Error($"WR ist in der Datenbank nicht enthalten: {wrProductID}; {wrProductVersion}");
			return 1.0;
		}
		return dbEntry.MaxAC_Power;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool StartShow3DHelp(int helpId)
	{
		// The numeric help ID from the native side is converted to its string form for the help
		// controller.
		new HelpController().ShowHelp(Convert.ToString(helpId));
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static int CheckIsSaved()
	{
		// Asks the native module for its save state. Start3D restores the backup directory when
		// this returns -1.
		return dllWrapper.GetFunction<CheckIsSavedFunction>("CheckIsSaved").Invoke();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool TakeHorzScreenShot()
	{
		ResetFloatingPointControl();
		Visual3DXmlReader.HorizonFromVisu3D();
		// Draws the horizon at 384 by 288 pixels into the temp screenshot path. A null bitmap
		// leaves the file untouched and returns false.
		Bitmap bitmap = new HorizonPresenter(ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints, ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel).DrawHorizon(384, 288);
		if (bitmap != null)
		{
			bitmap.Save(ProgramManagement.Paths.Visu3DTempHorzScrShotPath);
			bitmap.Dispose();
			return true;
		}
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static AlsavexShowHelp CreateShowHelp(string helpId)
	{
		// The lambda captures helpId, so each host window opens its own help topic.
		return new AlsavexShowHelp(sender => new HelpController().ShowHelp(helpId));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ResetFloatingPointControl()
	{
		// Writes a fixed control word under a fixed mask through the C runtime. The callbacks call
		// this before doing managed work, and Unload3D calls it after unloading.
		_controlfp(589855, 1048575);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool ShowHorizonDialog()
	{
		FormUcHost formUcHost = new FormUcHost();
		formUcHost.Text = Resources.RS_Horizontlinie;
		formUcHost.OnShowHelp = CreateShowHelp(HelpIDs.PvModules_Shading);
		// The dialog edits a copy of the horizon points. The project keeps its points unless the
		// dialog is confirmed with OK.
		Dictionary<int, double> dictionary = new Dictionary<int, double>(ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints);
		HorizonPresenter horizonPresenter = new HorizonPresenter(dictionary, ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel);
		Horizon control = new Horizon(horizonPresenter)
		{
			Dock = DockStyle.Fill,
			Margin = new Padding(3, 10, 3, 3)
		};
		formUcHost.AddUserControl(control);
		bool result = false;
		if (formUcHost.ShowDialog() == DialogResult.OK)
		{
			// On OK, the edited points are copied back into the project. They are then written as
			// text sorted by key, one key and value per line in invariant culture, so key 90 with
			// value 12.5 becomes "90 12.5". The screenshot is saved alongside them.
			ProjectController.ProjectModel.PvGeneratorModel.Data.HorizonShading3D.Data.HorizonPoints = new Dictionary<int, double>(dictionary);
			List<int> list = dictionary.Keys.ToList();
			list.Sort();
			using (StreamWriter streamWriter = new StreamWriter(ProgramManagement.Paths.Visu3DTempHorizonDataPath, false))
			{
				foreach (int item in list)
				{
					streamWriter.WriteLine("{0} {1}", Convert.ToString(item, CultureInfo.InvariantCulture), Convert.ToString(dictionary[item], CultureInfo.InvariantCulture));
				}
			}
			Bitmap bitmap = horizonPresenter.DrawHorizon(384, 288);
			if (bitmap != null)
			{
				bitmap.Save(ProgramManagement.Paths.Visu3DTempHorzScrShotPath);
				bitmap.Dispose();
			}
			result = true;
		}
		formUcHost.Dispose();
		return result;
	}

	/// <summary>
	/// Replaces the backup directory with a copy of the 3D directory. A failed delete is logged and
	/// handled by adjusting the backup path. A failed copy is logged and rethrown. If the two
	/// directories differ after copying, an access-denied exception is thrown.
	/// </summary>
	internal static void StoreVisu3dDirToBackupDir()
	{
		try
		{
			AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.Visu3dBackupDirPath, true, 5000);
		}
		catch (Exception ex)
		{
			AlsavexLoggingConfiguration.GetLogger<Visual3DLog>().Error("Backup-Ordner konnte nicht gelöscht werden (1. Versuch):" + ex);
			ProgramManagement.Paths.AdjustVisu3DBackupDirPath();
		}
		try
		{
			CopyDir.Copy(ProgramManagement.Paths.Visu3dDirPath, ProgramManagement.Paths.Visu3dBackupDirPath);
		}
		catch (Exception ex2)
		{
			AlsavexLoggingConfiguration.GetLogger<Visual3DLog>().Error("Backup-Ordner konnte nicht erstellt werden (1. Versuch): " + ex2);
			throw;
		}
		if (!AlsavexDirectory.AreEqual(ProgramManagement.Paths.Visu3dBackupDirPath, ProgramManagement.Paths.Visu3dDirPath))
		{
			throw new AlsavexAccessDeniedException("Konnte 3d-Projektdaten nicht erzeugen. Prüfen Sie die Rechte für das Ablageverzeichnis.");
		}
	}

	/// <summary>
	/// Mirror of StoreVisu3dDirToBackupDir in the opposite direction: the 3D directory is deleted
	/// or its path adjusted, refilled from the backup, and checked for equality, with the same
	/// logging and exceptions.
	/// </summary>
	internal static void RestoreBackupDirToVisu3dDir()
	{
		try
		{
			AlsavexDirectory.DeleteSynchronously(ProgramManagement.Paths.Visu3dDirPath, true, 5000);
		}
		catch (Exception ex)
		{
			AlsavexLoggingConfiguration.GetLogger<Visual3DLog>().Error("3d-Ordner konnte nicht gelöscht werden (1. Versuch): " + ex);
			ProgramManagement.Paths.AdjustVisu3DDirPath();
		}
		try
		{
			CopyDir.Copy(ProgramManagement.Paths.Visu3dBackupDirPath, ProgramManagement.Paths.Visu3dDirPath);
		}
		catch (Exception ex2)
		{
			AlsavexLoggingConfiguration.GetLogger<Visual3DLog>().Error("3d-Ordner konnte nicht erstellt werden (1. Versuch): " + ex2);
			throw;
		}
		if (!AlsavexDirectory.AreEqual(ProgramManagement.Paths.Visu3dDirPath, ProgramManagement.Paths.Visu3dBackupDirPath))
		{
			throw new AlsavexAccessDeniedException("Konnte 3d-Projektdaten nicht erzeugen. Prüfen Sie die Rechte für das Ablageverzeichnis.");
		}
	}

	/// <summary>
	/// Empty marker types that give the two loggers their separate categories.
	/// </summary>
	private class Visual3DLog
	{
	}

	private class Visual3DExternalLog
	{
	}

	/// <summary>
	/// Signatures of the native exports and callbacks. All use StdCall, and strings are marshalled
	/// as ANSI, so each one must match the native declaration exactly.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate string StringCallback();

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate void SetApplStateFunction([MarshalAs(UnmanagedType.I2)] short applState);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	private delegate bool IntBoolCallback(int i32);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate bool StringIntBoolCallback([MarshalAs(UnmanagedType.LPStr)] string sz, int number);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate bool ConvertModelFileCallback([MarshalAs(UnmanagedType.LPStr)] string importFilePath, [MarshalAs(UnmanagedType.LPStr)] string exportFilePath, int flags);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate double StringIntDoubleCallback([MarshalAs(UnmanagedType.LPStr)] string sz, int number);

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	private delegate bool BoolCallback();

	/// <summary>
	/// Parameter order of the native start export. LoadAndStart3D supplies the 21 function pointers
	/// and then the strings, flags and interval in exactly this sequence.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate void Start3DExternalFunction(IntPtr mainFormHandle, IntPtr pvModuleDlg, IntPtr horizonDlg, IntPtr takeHorzScrShot, IntPtr vSchaltDlg, IntPtr systemCheckDlg, IntPtr getNewProj, IntPtr saveProj, IntPtr saveProjAs, IntPtr saveProjAuto, IntPtr minimizeHost, IntPtr checkPvModuleInDb, IntPtr bemassPlanDlg, IntPtr strangPlanDlg, IntPtr anzPhasenWR, IntPtr acNennLeistungWR, IntPtr show3dHelp, IntPtr startMapService, IntPtr convert3DModelFile, IntPtr getLastError, IntPtr logMessage, [MarshalAs(UnmanagedType.LPStr)] string culture, [MarshalAs(UnmanagedType.LPStr)] string pfadIni, [MarshalAs(UnmanagedType.LPStr)] string pfadTempProjDir, [MarshalAs(UnmanagedType.LPStr)] string pfadTempDir, [MarshalAs(UnmanagedType.LPStr)] string projFileName, [MarshalAs(UnmanagedType.LPStr)] string majorVersion, [MarshalAs(UnmanagedType.LPStr)] string minorVersion, bool istDemo, bool istResultLogger, bool quality, int autoSaveInterval);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate int StringIntFunction([MarshalAs(UnmanagedType.LPStr)] string sz);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate int CheckIsSavedFunction();

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate void SetProjectNameFunction([MarshalAs(UnmanagedType.LPStr)] string projFileName);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate void VoidFunction();

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate bool LogMessageCallback([MarshalAs(UnmanagedType.LPStr)] string logMsg, int logLevel);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate bool StringBoolCallback([MarshalAs(UnmanagedType.LPStr)] string sz);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate int StringIntIntCallback([MarshalAs(UnmanagedType.LPStr)] string sz, int number);

	/// <summary>
	/// The native side passes in and receives back the picture path, scale and rotation by
	/// reference, so StartMapService can return all three through the same call.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate bool MapServiceCallback([MarshalAs(UnmanagedType.LPStr)] ref string picturePath, ref double scale, ref double rotation);

	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	private delegate double StringDoubleFunction([MarshalAs(UnmanagedType.LPStr)] string sz);
}
}

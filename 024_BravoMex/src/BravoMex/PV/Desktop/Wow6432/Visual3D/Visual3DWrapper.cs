/*
 * Runs the native 3D view inside the helper process and connects it to the main program over IPC.
 * Initialize loads the library, builds twenty callback delegates that forward the view's questions
 * as IPC requests, and passes their function pointers with the start data. Open3DMainWindow and
 * UpdateApplicationState only work while the library is loaded, and DeInitialize ends the view and
 * unloads it. The callbacks array is the shared state that keeps the delegates reachable between
 * Initialize and DeInitialize.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using BravoMex.Infrastructure.Common.Logger;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc.Interfaces;
using BravoMex.Infrastructure.Logger;
using Newtonsoft.Json;
using QuareTix.Common.Helper;

namespace BravoMex.PV.Desktop.Wow6432.Visual3D
{
    /// <summary>
    /// Hosts the native 3D view in the helper process: loads it, hands it callbacks that ask the
    /// program over IPC, and opens, updates and closes it.
    /// </summary>
    public class Visual3DWrapper
    {
        /// <summary>
        /// The file is looked up in the application's base directory, not on the search path.
        /// </summary>
        private const string Visual3DDllFileName = "PvsolPremium3D.dll";

        /// <summary>
        /// These delegate types fix the native signatures of the callbacks: stdcall, with ANSI
        /// strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate string StringCallback();

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate bool StringBoolCallback([MarshalAs(UnmanagedType.LPStr)] string sz);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate bool StringIntBoolCallback([MarshalAs(UnmanagedType.LPStr)] string sz, int number);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate int StringIntIntCallback([MarshalAs(UnmanagedType.LPStr)] string sz, int number);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate double StringIntDoubleCallback([MarshalAs(UnmanagedType.LPStr)] string sz, int number);

        /// <summary>
        /// The view passes its values in and reads back the ones written to the ref parameters.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate bool MapServiceCallback([MarshalAs(UnmanagedType.LPStr)] ref string picturePath, ref double scale, ref double rotation);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate bool ConvertModelFileCallback([MarshalAs(UnmanagedType.LPStr)] string importFilePath, [MarshalAs(UnmanagedType.LPStr)] string exportFilePath, int flags);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private delegate bool LogMessageCallback([MarshalAs(UnmanagedType.LPStr)] string logMsg, int logLevel);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int IntFunction();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void VoidFunction();

        /// <summary>
        /// The state is passed as a 16-bit integer, matching the short the program sends.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void SetApplStateFunction([MarshalAs(UnmanagedType.I2)] short applState);

        private readonly IIpcClient ipcClient;
        private readonly IAlsavexLogger logger = AlsavexLoggerProvider.GetLogger<Visual3DWrapper>();
        /// <summary>
        /// One loaded library per wrapper; its IsDllLoaded gates every later call.
        /// </summary>
        private readonly ExternalDllWrapper dllWrapper = new ExternalDllWrapper();

        // The native view keeps only the raw pointers, so the delegates stay referenced here for as
        // long as it may call them.
        private Delegate[] callbacks;

        public Visual3DWrapper(IIpcClient ipcClient)
        {
            this.ipcClient = ipcClient;
        }

        /// <summary>
        /// Loads the 3D view and starts it with the program's data; a missing library or export is
        /// answered with Result false and the last error.
        /// </summary>
        public Visual3DInitDoneModel Initialize(IntPtr ownerWindowHandle, Visual3DInitModel hostInitModel)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Visual3DDllFileName);
            // With no start data the library is never loaded: the last error is set here and the
            // branch below returns failure.
            if (hostInitModel == null)
            {
                AlsavexLastError.Set("No start data for the 3D view");
            }

            // LoadDll runs only when start data exists. The export is found by the delegate type's
            // name, so that name must equal the export's name.
            var initVisu3D = hostInitModel != null && dllWrapper.LoadDll(path) ? dllWrapper.GetFunction<InitVisu3D>(nameof(InitVisu3D)) : null;
            if (initVisu3D == null)
            {
                var lastError = AlsavexLastError.Get(false);
                logger.Error("Initialize 3D view failed: " + lastError);
                return new Visual3DInitDoneModel { Result = false, LastError = lastError };
            }

            // The array's order is the order of InitVisu3D's callback parameters, indexes 0 to 19.
            // The field is assigned before the pointers are taken so the collector cannot free a
            // delegate the view still calls. Boolean callbacks give false when IPC fails or gets
            // no answer. Phase count and AC power are parsed invariantly and fall back to 0: "3"
            // gives 3, and "4.6" gives 4.6, but "4,6" gives 0 because Float style allows no
            // thousands separator.
            callbacks = new Delegate[]
            {
                new Callback(() => AskBool(Visual3DContract.CommandNames.ShowPvModuleDialog, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.OpenHorizonDialog, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.TakeHorizontScreenShot, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.ShowInverterConfiguration, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.ShowSystemCheck, "")),
                new StringCallback(() => Ask(Visual3DContract.CommandNames.NewProject, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.ProjectSave, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.ProjectSaveAs, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.ProjectAutosave, "")),
                new Callback(() => AskBool(Visual3DContract.CommandNames.MinimizeHost, "")),
                new StringIntBoolCallback((guid, version) => AskBool(Visual3DContract.CommandNames.CheckPvModuleInDb,
                    JsonConvert.SerializeObject(new Visual3DCheckPvModuleModel { ModuleGuid = guid, ModuleVersion = version }))),
                new StringBoolCallback(planPath => AskBool(Visual3DContract.CommandNames.ShowMassPlan, planPath)),
                new StringBoolCallback(planPath => AskBool(Visual3DContract.CommandNames.ShowStrangPlan, planPath)),
                new StringIntIntCallback((guid, version) => int.TryParse(Ask(Visual3DContract.CommandNames.GetWrAnzPhasen, InverterInfo(guid, version)),
                    NumberStyles.Integer, CultureInfo.InvariantCulture, out var anzPhasen) ? anzPhasen : 0),
                new StringIntDoubleCallback((guid, version) => double.TryParse(Ask(Visual3DContract.CommandNames.GetWrACNennLeistung, InverterInfo(guid, version)),
                    NumberStyles.Float, CultureInfo.InvariantCulture, out var acLeistung) ? acLeistung : 0),
                // The program answers no help request.
                new CallbackWithInt32Param(helpId => ipcClient.Send(Visual3DContract.CommandNames.Show3DHelp, helpId.ToString(CultureInfo.InvariantCulture))),
                new MapServiceCallback(StartMapService),
                new ConvertModelFileCallback(Convert3DModelFile),
                new StringCallback(() => AlsavexLastError.Get(true)),
                new LogMessageCallback(LogMessage),
            };

            // A function pointer from a delegate stays valid only while that delegate is
            // reachable, which the field ensures.
            var pointers = Array.ConvertAll(callbacks, callback => Marshal.GetFunctionPointerForDelegate(callback));
            // Start data is passed by position, so the order must match the export. Result is true
            // as soon as this call returns.
            initVisu3D(ownerWindowHandle, pointers[0], pointers[1], pointers[2], pointers[3], pointers[4], pointers[5], pointers[6], pointers[7],
                pointers[8], pointers[9], pointers[10], pointers[11], pointers[12], pointers[13], pointers[14], pointers[15], pointers[16],
                pointers[17], pointers[18], pointers[19], hostInitModel.Culture, hostInitModel.IniPath, hostInitModel.TempProjDir,
                hostInitModel.TempDir, hostInitModel.ProjFileName, hostInitModel.MajorVersion, hostInitModel.MinorVersion, hostInitModel.IsDemo,
                hostInitModel.IsResultLogger, hostInitModel.Quality, hostInitModel.AutoSaveInterval);

            return new Visual3DInitDoneModel { Result = true, LastError = string.Empty };
        }

        /// <summary>
        /// Runs the 3D main window until the user closes it and returns the view's result; throws
        /// when the view is not loaded.
        /// </summary>
        public int Open3DMainWindow()
        {
            // The export is looked up by this method's own name, so renaming the method breaks the
            // lookup.
            var open3DMainWindow = dllWrapper.IsDllLoaded ? dllWrapper.GetFunction<IntFunction>(nameof(Open3DMainWindow)) : null;
            if (open3DMainWindow == null)
            {
                throw new InvalidOperationException("3D view not loaded: " + AlsavexLastError.Get(false));
            }

            return open3DMainWindow();
        }

        /// <summary>
        /// Does nothing when the library is not loaded or the export is missing.
        /// </summary>
        public void UpdateApplicationState(short applicationState)
        {
            if (dllWrapper.IsDllLoaded)
            {
                dllWrapper.GetFunction<SetApplStateFunction>("PV3DPremSetApplState")?.Invoke(applicationState);
            }
        }

        /// <summary>
        /// Ends the view and unloads it; the callbacks are released only afterwards.
        /// </summary>
        public void DeInitialize()
        {
            // DeInitVisu3D runs while the code is still mapped, and the callbacks are kept until
            // then so the view can still call them while ending. A second call only clears the
            // field again.
            if (dllWrapper.IsDllLoaded)
            {
                dllWrapper.GetFunction<VoidFunction>("DeInitVisu3D")?.Invoke();
                dllWrapper.UnloadDll();
            }

            callbacks = null;
        }

        /// <summary>
        /// Sends a request to the program and waits for its answer under the same command name.
        /// </summary>
        private string Ask(string command, string data)
        {
            // Waits for a reply under the command's own name and gives null when none arrives,
            // which the callers treat as failure or zero.
            return ipcClient.SendAndWaitForResponse(command, command, data, out var answer) ? answer : null;
        }

        private bool AskBool(string command, string data)
        {
            // Parsing ignores case, so "True" gives true; null or any other text gives false.
            return bool.TryParse(Ask(command, data), out var isOk) && isOk;
        }

        private static string InverterInfo(string wrGuid, int wrVersion)
        {
            return JsonConvert.SerializeObject(new Visual3DGetInverterInfoModel { WrGuid = wrGuid, WrVersion = wrVersion });
        }

        private bool StartMapService(ref string picturePath, ref double scale, ref double rotation)
        {
            // Rotation is truncated for the request, so 12.7 is sent as 12.
            var request = new Visual3DMapModel { PicturePath = picturePath, Scale = scale, Rotation = (int)rotation };
            var answer = Ask(Visual3DContract.CommandNames.ShowMap, JsonConvert.SerializeObject(request));
            var mapModel = answer == null ? null : JsonConvert.DeserializeObject<Visual3DMapModel>(answer);
            // On failure the view's values are left untouched, and a JSON null answer counts as
            // failure too.
            if (mapModel == null || !mapModel.Success)
            {
                return false;
            }

            picturePath = mapModel.PicturePath;
            scale = mapModel.Scale;
            rotation = mapModel.Rotation;
            return true;
        }

        /// <summary>
        /// Converts in this process with the same steps as the conversion mode; the view reads a
        /// failure's reason through the last error callback.
        /// </summary>
        private static bool Convert3DModelFile(string importFilePath, string exportFilePath, int flags)
        {
            // A null or empty path stops the conversion before the converter is created.
            if (string.IsNullOrEmpty(importFilePath) || string.IsNullOrEmpty(exportFilePath))
            {
                AlsavexLastError.Set($"Invalid parameter {nameof(importFilePath)}={importFilePath}, {nameof(exportFilePath)}={exportFilePath}");
                return false;
            }

            // The using block disposes the converter even when the conversion throws.
            using (var assImpWrapper = new AssImpWrapper())
            {
                if (!assImpWrapper.Init())
                {
                    return false;
                }

                // The post-processing flags are combined into one mask; PreTransformVertices is
                // passed as a separate argument.
                var modelFlags = AssImpWrapper.FlagPreset.TargetRealTimeMaximumQuality | AssImpWrapper.Flags.GenerateSmoothNormals
                    | AssImpWrapper.Flags.CalculateTangentSpace | AssImpWrapper.Flags.FindDegenerates | AssImpWrapper.Flags.FindInvalidData
                    | AssImpWrapper.Flags.FixInFacingNormals | AssImpWrapper.Flags.ImproveCacheLocality | AssImpWrapper.Flags.JoinIdenticalVertices;
                var result = assImpWrapper.ConvertModelFile(importFilePath, exportFilePath, modelFlags, AssImpWrapper.Flags.PreTransformVertices);
                // Deinit runs only after a conversion that returns; if ConvertModelFile throws,
                // only Dispose runs.
                assImpWrapper.Deinit();
                return result;
            }
        }

        /// <summary>
        /// The view's levels: 0 error, 1 warning, 2 info; any other is logged as an error.
        /// </summary>
        private bool LogMessage(string logMsg, int logLevel)
        {
            // Level 0, and any unknown level such as 5, reach the default branch; the return is
            // always true.
            switch (logLevel)
            {
                case 1:
                    logger.Warn(logMsg);
                    break;
                case 2:
                    logger.Info(logMsg);
                    break;
                default:
                    logger.Error(logMsg);
                    break;
            }
            return true;
        }
    }
}

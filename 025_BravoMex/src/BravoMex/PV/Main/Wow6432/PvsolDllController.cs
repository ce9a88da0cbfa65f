/*
 * Drives the native roof and economy library through the 32-bit helper process that the
 * Wow6432Controller base starts in PvsolDll mode. Init must succeed first, and Deinit stops the
 * helper. Every other call checks that the helper is running, then sends a request command with a
 * string payload (plain text or JSON) and blocks until the matching done command arrives.
 * SendAndWait discards the reply, while SendAndGetResult turns it into a typed value or falls back
 * to a per-call failure value. The override hooks only pass process-end and IPC log messages on to
 * the logger.
 */
namespace BravoMex.PV.Main.Wow6432
{
    using System;
    using System.Windows.Forms;
    using BravoMex.Infrastructure.Common.Wow6432Models;
    using BravoMex.Infrastructure.Ipc;
    using Newtonsoft.Json;

    /// <summary>
    /// Runs the native roof and economy library in the 32-bit helper process and talks to it over
    /// IPC. Without a running helper every call does nothing and returns its default; the
    /// economy calls then return -1, an error code.
    /// </summary>
    internal class PvsolDllController : Wow6432Controller, IPvsolDllController
    {
        public PvsolDllController()
            : base(QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<PvsolDllController>())
        {
        }

        /// <summary>
        /// False both before any server exists and when the server reports its partner process is
        /// not running; both send helpers test it before every request.
        /// </summary>
        private bool IsRunning => IpcServer != null && IpcServer.PartnerProcessRunning;

        /// <summary>
        /// Maps the start result onto three outcomes: NoError, FailedDoNotThrowError for
        /// ClientAlreadyRunning, and FailedThrowError for every other code.
        /// </summary>
        public InitPvsolDllErrorCode Init(IntPtr formMainHandle)
        {
            var errorCode = StartWow6432Process(formMainHandle, Wow6432Mode.PvsolDll);
            if (errorCode == IpcServerErrorCode.NoError)
            {
                return InitPvsolDllErrorCode.NoError;
            }

            Logger.Error("PvsolDllController.Init - starting the helper process failed: " + errorCode);
            // Stops whatever the failed start left behind before the outcome is reported.
            StopWow6432Process();
            // A helper that is already running is reported without an error message.
            return errorCode == IpcServerErrorCode.ClientAlreadyRunning ? InitPvsolDllErrorCode.FailedDoNotThrowError : InitPvsolDllErrorCode.FailedThrowError;
        }

        public void Deinit(bool detailedLogging = false)
        {
            StopWow6432Process(detailedLogging);
        }

        public void SetLanguage()
        {
            // Sends the UI culture's three-letter ISO name, for example "deu" under a German UI
            // culture.
            SendAndWait(PvsolDllCommands.PvsolDllSetLanguage, PvsolDllCommands.PvsolDllSetLanguageDone, System.Threading.Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName);
        }

        public void SetHelpPath(string helpPath)
        {
            SendAndWait(PvsolDllCommands.PvsolDllSetHelpPath, PvsolDllCommands.PvsolDllSetHelpPathDone, helpPath);
        }

        public int OpenEconomyWindow()
        {
            var paths = ProgramManagement.ProgramManagement.Paths;
            // The payload is a JSON array of three strings in a fixed order: zip path, project XML
            // path, additional user folder. The result is -1 when the helper is not running or
            // gives no result.
            return SendAndGetResult(PvsolDllCommands.EconomyOpenView, PvsolDllCommands.EconomyViewDone, JsonConvert.SerializeObject(new[] { paths.EconomyZipPath, paths.ProjectXmlFilePath, paths.AdditionalUserDir }), -1);
        }

        public int CalculateEconomy()
        {
            // Unlike OpenEconomyWindow, only the zip path is sent, as plain text rather than JSON.
            return SendAndGetResult(PvsolDllCommands.EconomyCalculate, PvsolDllCommands.EconomyCalculateDone, ProgramManagement.ProgramManagement.Paths.EconomyZipPath, -1);
        }

        public void Export2dRoofAsBmp(string imageFilename)
        {
            var roofExportModel = new RoofExportModel
            {
                RoofTempPath = ProgramManagement.ProgramManagement.Paths.RoofTempPath,
                ImageFilePath = imageFilename
            };
            SendAndWait(PvsolDllCommands.RoofExportAsBmp, PvsolDllCommands.RoofExportAsBmpDone, JsonConvert.SerializeObject(roofExportModel));
        }

        public void SetMaxCountPVModules(int maxCount)
        {
            SendAndWait(PvsolDllCommands.RoofSetMaxCountPvModules, PvsolDllCommands.RoofSetMaxCountPvModulesDone, maxCount.ToString());
        }

        public void SetPhysUnitsSet(int system)
        {
            SendAndWait(PvsolDllCommands.RoofSetPhysUnitsSet, PvsolDllCommands.RoofSetPhysUnitsSetDone, system.ToString());
        }

        public bool ShowRoofDialog()
        {
            // False when the helper is not running or returns no result, since false is the
            // default failure value.
            return SendAndGetResult<bool>(PvsolDllCommands.RoofOpenView, PvsolDllCommands.RoofViewDone, ProgramManagement.ProgramManagement.Paths.RoofTempPath);
        }

        /// <summary>
        /// The helper's next window belongs to the form, which is brought to the front.
        /// </summary>
        public void SetOwnerOfUpcomingWindowAndBringItToForeGround(Form ownerForm)
        {
            // Both calls are skipped for a null form, and nothing is sent to the helper here.
            ownerForm?.BringToFront();
            ownerForm?.Activate();
        }

        private void SendAndWait(string requestCommand, string responseCommand, string data)
        {
            if (!IsRunning)
            {
                Logger.Error("PvsolDllController - helper process not running, " + requestCommand + " not sent.");
                return;
            }
            // The reply text is thrown away; the call only blocks until the done command arrives.
            IpcServer.SendAndWaitForResponse(requestCommand, responseCommand, data, out string _, -1);
        }

        private T SendAndGetResult<T>(string requestCommand, string responseCommand, string data, T failed = default) where T : struct
        {
            if (!IsRunning)
            {
                Logger.Error("PvsolDllController - helper process not running, " + requestCommand + " not sent.");
                return failed;
            }
            // The same failure value stands for a helper that is not running and for a failed
            // exchange, so callers cannot tell the two apart.
            return SendIpcCommandAndWaitForResult(requestCommand, responseCommand, data, out T result) ? result : failed;
        }

        protected override void OnClientProcessEnded(object sender, IpcClientProcessExitedEvtArgs e)
        {
            Logger.Info("PvsolDllController - helper process ended.");
        }

        /// <summary>
        /// The IPC log hooks forward each message at the same level; only errors pass on the
        /// exception.
        /// </summary>
        protected override void OnIpcLogError(IpcLogArgs e)
        {
            Logger.Error(e.Message, e.Exception);
        }

        protected override void OnIpcLogWarning(IpcLogArgs e)
        {
            Logger.Warn(e.Message);
        }

        protected override void OnIpcLogInfo(IpcLogArgs e)
        {
            Logger.Info(e.Message);
        }
    }
}

namespace BravoMex.PV.Main.Wow6432
{
    using System;
    

    /// <summary>
    /// Base class for controlling Wow64 processes and message communications via IPC.
    /// </summary>
    internal abstract class Wow6432Controller
    {
        #region Properties

        /// <summary>
        /// Provides default logger class.
        /// </summary>
        protected readonly QuareTix.Common.Logger.IAlsavexLogger Logger;

        /// <summary>
        /// Instance of an base pipe server and main window handle listener.
        /// </summary>
        protected BravoMex.Infrastructure.Ipc.IpcServer IpcServer;

        /// <summary>
        /// Stores the default timeout value in ms in which the exchange of application IDs take place.
        /// </summary>
        protected const int DefaultSyncTimeOutInMs = 5000;

        /// <summary>
        /// Stores the default maximum wait time in ms for a process in an event-driven state.
        /// </summary>
        protected const int DefaultWaitForInputIdleTimeoutInMs = 20000;

        #endregion Properties

        #region Constructor + Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logger"></param>
        protected Wow6432Controller(QuareTix.Common.Logger.IAlsavexLogger logger)
        {
            Logger = logger;
        }

        #endregion Constructor + Destructor

        #region Methods

        /// <summary>
        /// Start process, handshake IPC, send handle.
        /// </summary>
        /// <param name="formMainHandle"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        protected BravoMex.Infrastructure.Ipc.IpcServerErrorCode StartWow6432Process(System.IntPtr formMainHandle,
                                                                                             BravoMex.Infrastructure.Common.Wow6432Models.Wow6432Mode mode)
        {
            // A fresh server is created on every start; the previous instance is not disposed
            // here, so call StopWow6432Process before starting again.
            this.IpcServer = new BravoMex.Infrastructure.Ipc.IpcServer();
            // Events are hooked before the client process starts so that an early exit or log
            // message from the client is not missed.
            this.RegisterIpcServerEvents();
            BravoMex.Infrastructure.Common.Wow6432Models.Wow6432StartParameters startParameters = new BravoMex.Infrastructure.Common.Wow6432Models.Wow6432StartParameters
            {
                Mode = mode,
                LogFilePath = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.LogFilePath,
                TwoLetterIsoLanguageName = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName,
                LogLevel = QuareTix.Common.Logger.AlsavexLoggingConfiguration.ReadLogLevelFromCommandLineArgs(),
            };
            // The helper receives its mode, log file, UI language and log level as one JSON
            // string, so it writes to the same log file and uses the same language as this
            // process.
            string startParametersAsJson = Newtonsoft.Json.JsonConvert.SerializeObject(startParameters);
            // Waits up to 5000 ms for the ID exchange and up to 20000 ms for the process to become
            // idle; the returned error code tells the caller whether the handshake succeeded.
            return this.IpcServer.StartClientProcessAndSyncWithIpcClient(BravoMex.PV.Main.Wow6432Commands.TargetProcess,
                                                                  DefaultSyncTimeOutInMs,
                                                                  formMainHandle,
                                                                  startParametersAsJson,
                                                                  null,
                                                                  DefaultWaitForInputIdleTimeoutInMs);
        }

        /// <summary>
        /// Stop process.
        /// </summary>
        /// <param name="detailedLogging"></param>
        protected void StopWow6432Process(bool detailedLogging = false)
        {
            // Safe to call repeatedly: after the first call the server is null and nothing
            // happens.
            if (this.IpcServer != null)
            {
                if (detailedLogging)
                {
                    // Detailed logging uses the Error level so the shutdown steps appear even when
                    // the configured log level filters lower levels.
                    this.Logger.Error("StopWow6432Process - attempting to shut down client needed for Wow6432.");
                }
                // The client gets 2000 ms to shut down before the server is torn down.
                this.IpcServer.ShutdownClient(2000);

                if (detailedLogging)
                {
                    this.Logger.Error("StopWow6432Process - de-registering events needed for Wow6432.");
                }
                // Events are removed before disposal so that the client's exit during teardown
                // does not reach OnClientProcessEnded on a half-disposed server.
                this.UnregisterIpcServerEvents();

                if (detailedLogging)
                {
                    this.Logger.Error("StopWow6432Process - cleaning up object needed for Wow6432.");
                }

                this.IpcServer.Dispose();
                if (detailedLogging)
                {
                    this.Logger.Error("StopWow6432Process - IpcServer disposed.");
                }
                // Clearing the field marks the process as stopped for later calls.
                this.IpcServer = null;
                if (detailedLogging)
                {
                    this.Logger.Error("StopWow6432Process - process terminated.");
                }
            }
        }

        /// <summary>
        /// Sends an IPC request and tries to parse the response into the expected type. 
        /// </summary>
        /// <param name="requestCommand"></param>
        /// <param name="responseCommand"></param>
        /// <param name="data"></param>
        /// <param name="result"></param>
        /// <param name="timeoutInMs"></param>
        /// <returns></returns>
        protected bool SendIpcCommandAndWaitForResult<T>(string requestCommand,
                                                        string responseCommand,
                                                        string data,
                                                        out T result,
                                                        int timeoutInMs = -1) where T : struct
        {
            string resultAsString;
            // Requires a started server; IpcServer is null before StartWow6432Process and after
            // StopWow6432Process. A timeout of -1 is passed through unchanged.
            if (!this.IpcServer.SendAndWaitForResponse(requestCommand,
                                                       responseCommand,
                                                       data,
                                                       out resultAsString,
                                                       timeoutInMs))
            {
                result = default;
                return false;
            }

            try
            {
                // Uses the current culture, so a value such as "1,5" or "1.5" parses differently
                // as a double depending on the UI culture; a null response gives 0 for numeric
                // types.
                result = (T)Convert.ChangeType(resultAsString, typeof(T));
                return true;
            }
            catch (Exception e)
            {
                // Parse failures are logged and reported as false, never thrown, so callers cannot
                // tell a timeout from a malformed answer.
                this.Logger.Error("SendIpcCommandAndWaitForResult - Unable to parse result as " + typeof(T).Name + ".", e);
                result = default;
                return false;
            }
        }

        /// <summary>
        /// Registers events of the IpcServer.
        /// </summary>
        private void RegisterIpcServerEvents()
        {
            this.IpcServer.ClientProcessExited += this.OnClientProcessEnded;
            this.IpcServer.IpcLog.LogError += this.HandleIpcLogError;
            this.IpcServer.IpcLog.LogWarning += this.HandleIpcLogWarning;
            this.IpcServer.IpcLog.LogInformation += this.HandleIpcLogInfo;
        }

        /// <summary>
        /// Unregisters events of the IpcServer.
        /// </summary>
        private void UnregisterIpcServerEvents()
        {
            this.IpcServer.IpcLog.LogError -= this.HandleIpcLogError;
            this.IpcServer.IpcLog.LogWarning -= this.HandleIpcLogWarning;
            this.IpcServer.IpcLog.LogInformation -= this.HandleIpcLogInfo;
            // Mirrors RegisterIpcServerEvents; each handler added there must be removed here, or
            // the controller stays referenced by the server.
            this.IpcServer.ClientProcessExited -= this.OnClientProcessEnded;
        }

        /// <summary>
        /// Forwards an error logged by the IPC client.
        /// </summary>
        private void HandleIpcLogError(object sender, BravoMex.Infrastructure.Ipc.IpcLogArgs e)
        {
            this.OnIpcLogError(e);
        }

        /// <summary>
        /// Forwards a warning logged by the IPC client.
        /// </summary>
        private void HandleIpcLogWarning(object sender, BravoMex.Infrastructure.Ipc.IpcLogArgs e)
        {
            this.OnIpcLogWarning(e);
        }

        /// <summary>
        /// Forwards an information logged by the IPC client.
        /// </summary>
        private void HandleIpcLogInfo(object sender, BravoMex.Infrastructure.Ipc.IpcLogArgs e)
        {
            this.OnIpcLogInfo(e);
        }

        /// <summary>
        /// Occurs when the IPC client process has exited.
        /// </summary>
        protected abstract void OnClientProcessEnded(object sender, BravoMex.Infrastructure.Ipc.IpcClientProcessExitedEvtArgs e);
        
        /// <summary>
        /// Occurs when the IPC client has logged an error.
        /// </summary>
        protected abstract void OnIpcLogError(BravoMex.Infrastructure.Ipc.IpcLogArgs e);

        /// <summary>
        /// Occurs when the IPC client has logged a warning.
        /// </summary>
        protected abstract void OnIpcLogWarning(BravoMex.Infrastructure.Ipc.IpcLogArgs e);

        /// <summary>
        /// Occurs when the IPC client has logged an information.
        /// </summary>
        protected abstract void OnIpcLogInfo(BravoMex.Infrastructure.Ipc.IpcLogArgs e);

        #endregion Methods
    }
}

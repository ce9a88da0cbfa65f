/*
 * Starts the 32-bit helper process in one of two 3D modes and keeps a command handler on its IPC
 * server, so that commands coming from the helper are answered through the shared
 * Visual3DCallbacks. Initialize must come first. The other calls check that the helper is running
 * and otherwise return a neutral value or do nothing. Deinitialize undoes Initialize in reverse
 * order, and the process-end hook tells a requested shutdown from a crash through two separate
 * events.
 */
namespace BravoMex.PV.Main.Wow6432
{
    using System;
    using BravoMex.Infrastructure.Common.Wow6432Models;
    using BravoMex.Infrastructure.Ipc;

    /// <summary>
    /// Runs the 3D view in the 32-bit helper process: starts it, answers its commands through
    /// the Visual3DCallbacks and reports its start, end and crash.
    /// </summary>
    internal class Visual3DController : Wow6432Controller, IVisual3DController
    {
        /// <summary>
        /// Created by each successful Initialize and released by Deinitialize.
        /// </summary>
        private IpcServerVisual3DCommandHandler _commandHandler;

        public Visual3DController()
            : base(QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<Visual3DController>())
        {
        }

        /// <summary>
        /// A single instance for the controller's whole life, handed to every new command handler,
        /// so callback subscribers stay attached across helper restarts.
        /// </summary>
        public Visual3DCallbacks Visual3DCallbacks { get; } = new Visual3DCallbacks();

        /// <summary>
        /// True only while OpenView is blocked waiting for the view; it is reset on Deinitialize
        /// and whenever the helper ends.
        /// </summary>
        public bool Is3DOpen { get; private set; }

        /// <summary>
        /// The int argument is the helper's process id.
        /// </summary>
        public event EventHandler<int> Visual3DProcessStarted;
        public event EventHandler Visual3DProcessEnded;
        public event EventHandler Visual3DCrashed;

        private bool IsRunning => IpcServer != null && IpcServer.PartnerProcessRunning;

        /// <summary>
        /// A failed start is logged, cleaned up and reported as false, and Visual3DProcessStarted
        /// is not raised.
        /// </summary>
        public bool Initialize(bool isResultLogger, IntPtr formMainHandle)
        {
            var mode = isResultLogger ? Wow6432Mode.Visual3D_ResultLogger : Wow6432Mode.Visual3D;
            var errorCode = StartWow6432Process(formMainHandle, mode);
            if (errorCode != IpcServerErrorCode.NoError)
            {
                Logger.Error("Visual3DController.Initialize - starting the helper process failed: " + errorCode);
                StopWow6432Process();
                return false;
            }

            // The handler is registered and the started event raised before the Initialize request
            // is sent, so commands that arrive while that request waits already find a handler.
            _commandHandler = new IpcServerVisual3DCommandHandler(IpcServer, Visual3DCallbacks);
            _commandHandler.RegisterForCommands();
            Visual3DProcessStarted?.Invoke(this, IpcServer.ClientProcessId);

            // True only when InitializeDone arrives within DefaultWaitForInputIdleTimeoutInMs.
            return IpcServer.SendAndWaitForResponse(Visual3DCommands.Initialize, Visual3DCommands.InitializeDone, string.Empty, out string _, DefaultWaitForInputIdleTimeoutInMs);
        }

        public void Deinitialize()
        {
            // The helper is asked to deinitialize only while it is running; unregistering and
            // stopping happen in every case.
            if (IsRunning)
            {
                IpcServer.SendAndWaitForResponse(Visual3DCommands.Deinitialize, Visual3DCommands.DeinitializeDone, string.Empty, out string _, DefaultSyncTimeOutInMs);
            }
            _commandHandler?.UnregisterForCommands();
            _commandHandler = null;
            StopWow6432Process();
            Is3DOpen = false;
        }

        public int OpenView()
        {
            if (!IsRunning)
            {
                // Without a helper the result is 0 and Is3DOpen is left untouched.
                return 0;
            }
            Is3DOpen = true;
            // The success flag of the exchange is ignored; the method returns whatever result the
            // call put out.
            SendIpcCommandAndWaitForResult(Visual3DCommands.OpenView, Visual3DCommands.ViewDone, string.Empty, out int result);
            Is3DOpen = false;
            return result;
        }

        public bool BeforeSaveCallback()
        {
            if (!IsRunning)
            {
                // With no helper the answer is true. With a helper, a failed exchange and a false
                // reply both give false.
                return true;
            }
            return SendIpcCommandAndWaitForResult(Visual3DCommands.BeforeSaveCallback, Visual3DCommands.BeforeSaveCallbackDone, string.Empty, out bool result) && result;
        }

        public void SaveCompleteCallback(string filePath)
        {
            if (IsRunning)
            {
                // SaveCompleteCallback and UpdateApplicationState are skipped without any log
                // entry when no helper runs.
                IpcServer.SendAndWaitForResponse(Visual3DCommands.SaveCompleteCallback, Visual3DCommands.SaveCompleteCallbackDone, filePath, out string _, -1);
            }
        }

        public void UpdateApplicationState(short applicationState)
        {
            if (IsRunning)
            {
                IpcServer.SendAndWaitForResponse(Visual3DCommands.UpdateApplicationState, Visual3DCommands.UpdateApplicationStateDone, applicationState.ToString(), out string _, -1);
            }
        }

        protected override void OnClientProcessEnded(object sender, IpcClientProcessExitedEvtArgs e)
        {
            Is3DOpen = false;
            // Only an exit the server marks as requested counts as a normal end; any other exit is
            // logged and raised as a crash.
            if (e.ShutdownRequested)
            {
                Visual3DProcessEnded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                Logger.Error("Visual3DController - helper process ended unexpectedly.");
                Visual3DCrashed?.Invoke(this, EventArgs.Empty);
            }
        }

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

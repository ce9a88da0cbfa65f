/*
 * Runs as a helper process started by a server process. It reads IPC connection data and start
 * parameters from the first command-line argument, applies the UI culture and log settings, and
 * runs a Windows Forms message loop. On the loop's first idle event it creates an IpcClient for
 * the server, picks and registers the command handler for the requested mode, and syncs with the
 * server. A failure during that setup ends the process with -1. The loop ends when the server
 * requests shutdown or the server process exits; afterwards the handler is unregistered and the
 * client disposed. Main's local functions share the client, the handler and the status flags
 * through closures.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common.GUI.Forms;
using QuareTix.Common.Helper;
using BravoMex.Infrastructure.Common.Logger;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc;
using BravoMex.Infrastructure.Ipc.Interfaces;
using BravoMex.PV.Desktop.Wow6432.IpcCommandHandler;

namespace BravoMex.PV.Desktop.Wow6432
{
    class Program
    {
        /// <summary>
        /// Message value sent to this process's main window when the server process exits.
        /// </summary>
        private const int WM_CLOSE = 0x10;

        /// <summary>
        /// Adds a routine (add true) or removes it (add false); Windows calls the routine with
        /// console control events.
        /// </summary>
        [DllImport("Kernel32")]
        [Obfuscation(Exclude = true)]
        private static extern bool SetConsoleCtrlHandler(EventHandler handler, bool add);

        /// <summary>
        /// Synchronous: the call returns only after the target window has processed the message.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        // delegate type to be used as the Handler Routine for SetConsoleCtrlHandler
        private delegate bool EventHandler(CtrlType sig);

        // keeps the registered handler delegate alive for the lifetime of the process
        private static EventHandler _consoleCtrlHandler;
        
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetProcessShutdownParameters(uint dwLevel, uint dwFlags);

        // enumerated type for the control messages sent to the handler routine
        [Obfuscation(Exclude = true)]
        enum CtrlType
        {
            CTRL_C_EVENT = 0,
            CTRL_BREAK_EVENT = 1,
            CTRL_CLOSE_EVENT = 2,
            CTRL_LOGOFF_EVENT = 5,
            CTRL_SHUTDOWN_EVENT = 6
        }

        /// <summary>
        /// Windows Forms needs an STA thread. HandleProcessCorruptedStateExceptions lets Main's
        /// handlers observe corrupted-state exceptions as well.
        /// </summary>
        [STAThread]
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        static void Main(string[] args)
        {
            ThreadHelper.OnMainStart("Wow6432");
            // Logging starts at level Off on the startup path. The real path and level are applied
            // once the start parameters have been read.
            AlsavexLoggerProvider.Configure(Wow6432Constants.StartupLogFilePath, AlsavexLogLevel.Off);
            var logger = AlsavexLoggerProvider.GetLogger<Program>();

            // With ThrowException, UI-thread exceptions propagate instead of opening the Forms
            // error dialog. They then reach OnUnhandledException, which logs the exception and
            // exits with -1.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

            logger.Error("Warmup");

            // args[0] holds the serialized connection arguments; AdditionalArg within them holds
            // the JSON for Wow6432StartParameters.
            var ipcClientProcessArguments = IpcClientProcessArguments.Deserialize(args[0]);

            if (ipcClientProcessArguments == null)
            {
                logger.Error($"Args are null");
                Environment.Exit(-1);
            }

            logger.Error($"Args are valid, ServerProcessId: {ipcClientProcessArguments.ServerProcessId}");

            if (string.IsNullOrEmpty(ipcClientProcessArguments.AdditionalArg))
            {
                logger.Error($"AdditionalArg are null or empty");
                Environment.Exit(-1);
            }

            logger.Error($"Deserialize additional args");
            var wow6432StartParameters = JsonConvert.DeserializeObject<Wow6432StartParameters>(ipcClientProcessArguments.AdditionalArg);

            if (wow6432StartParameters == null)
            {
                var errorMessage = $"Deserialize AdditionalArg to Wow6432StartParameters failed";
                logger.Error(errorMessage);
                Environment.Exit(-1);
            }

            logger.Error($"Additional args are valid");
            // The culture comes from a two-letter name such as "de"; an unknown name makes
            // GetCultureInfo throw.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(wow6432StartParameters.TwoLetterIsoLanguageName);
            logger.Error("Switching to default logger...");
            AlsavexLoggerProvider.LogFilePath = wow6432StartParameters.LogFilePath;
            AlsavexLoggerProvider.LogLevel = wow6432StartParameters.LogLevel;
            string infoMessage;
            // Only the four listed modes continue. Any other value exits the process with the
            // ArgumentException's HResult as exit code; the exception itself is neither thrown nor
            // logged.
            switch (wow6432StartParameters.Mode)
            {
                case Wow6432Mode.PvsolDll:
                case Wow6432Mode.Visual3D:
                case Wow6432Mode.AssImp:
                case Wow6432Mode.Visual3D_ResultLogger:
                    infoMessage = $"Wow6432 starting, ServerProcessId {ipcClientProcessArguments.ServerProcessId}, Mode: {wow6432StartParameters.Mode}";
                    logger.Error(infoMessage);
                    break;
                default:
                    var exc = new ArgumentException($"Invalid mode {wow6432StartParameters.Mode}");
                    Environment.Exit(exc.HResult);
                    break;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The local functions below capture these locals. The idle handler assigns them on the
            // UI thread, and the code after the message loop reads them.
            IpcClient ipcClient = null;
            IpcClientCommandHandler commandHandler = null;
            var initAndSyncSucceeded = false;
            var shutDownRequested = false;
            var serverProcessExited = false;

            // Idle first fires once the loop is pumping. The handler unsubscribes itself, so IPC
            // setup runs once and only inside the running loop.
            Application.Idle += OnApplicationIdle;

            Application.ApplicationExit += OnApplicationExit;
            logger.Info("Enter application message loop");

            // Only Visual3D_ResultLogger runs with a main form. The other modes run a formless
            // loop that ends only through Application.Exit.
            if (wow6432StartParameters.Mode == Wow6432Mode.Visual3D_ResultLogger)
            {
                Application.Run(new FormUIBackgroundWorkerInvisible());
            }
            else
            {
                Application.Run();
            }
            logger.Info($"Left application message loop, shutdown requested={shutDownRequested}");

            // Leaving the loop without a shutdown request, for example after the server process
            // exited, is logged as an error, but cleanup still runs.
            if (shutDownRequested == false)
            {
                logger.Error($"Left application message loop, but shutDownRequested was false!");
            }

            // Null-conditional calls, because both locals stay null if the loop ended before the
            // idle handler created them.
            commandHandler?.UnregisterForCommands();
            ipcClient?.Dispose();

            void OnApplicationExit(object sender, EventArgs e)
            {
                logger?.Info("OnApplicationExit");

                Application.Idle -= OnApplicationIdle;

                // Reports an exit as unexpected only after a successful sync, and only when
                // neither the server exit nor the shutdown request caused it.
                if (initAndSyncSucceeded && serverProcessExited == false && shutDownRequested == false)
                {
                    logger?.Error("ApplicationExit event, but serverProcessExited==false and shotDownRequested==false");
                }
            }

            void OnApplicationIdle(object sender, EventArgs e)
            {
                Application.Idle -= OnApplicationIdle;
                // The scheduler from the current synchronization context runs the body on the UI
                // thread, so the client and handler are created on the thread that owns the
                // message loop. HideScheduler keeps tasks started inside the body from inheriting
                // that scheduler.
                var task = Task.Factory.StartNew(() =>
                {

                    // The log, exit and shutdown events are subscribed before the sync, so events
                    // raised during the sync are already handled.
                    ipcClient = new IpcClient(ipcClientProcessArguments.ServerProcessId);
                    ipcClient.IpcLog.LogError += OnIpcLogError;
                    ipcClient.IpcLog.LogWarning += OnIpcLogWarning;
                    ipcClient.IpcLog.LogInformation += OnIpcLogInfo;
                    ipcClient.ServerProcessExited += OnServerProcessExited;
                    ipcClient.ShotDownRequested += OnShotDownRequested;

                    switch (wow6432StartParameters.Mode)
                    {
                        case Wow6432Mode.PvsolDll:
                            commandHandler = new IpcClientPvsolDllCommandHandler(ipcClient, ipcClientProcessArguments.OwnerWindowHandle);
                            break;
                        case Wow6432Mode.Visual3D:
                        case Wow6432Mode.Visual3D_ResultLogger:
                            commandHandler = new IpcClientVisual3DCommandHandler(ipcClient, ipcClientProcessArguments.OwnerWindowHandle);
                            break;
                        case Wow6432Mode.AssImp:
                            commandHandler = new IpcClientAssImpCommandHandler(ipcClient, ipcClientProcessArguments.OwnerWindowHandle);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    // The handler registers before InitAndSyncWithIpcServer, so commands the
                    // server sends right after the sync already have a target.
                    commandHandler.RegisterForCommands();

                    initAndSyncSucceeded = ipcClient.InitAndSyncWithIpcServer(ipcClientProcessArguments.ServerInPipeHandleString, ipcClientProcessArguments.ServerOutPipeHandleString, 5000);
                    // On failure the client is disposed and the process exits with -1; the rest of
                    // the setup is skipped.
                    if (initAndSyncSucceeded == false)
                    {
                        logger?.Error("InitAndSync failed");
                        ipcClient.Dispose();
                        Environment.Exit(-1);
                        return;
                    }

                    // This handler only logs the reason; OnShotDownRequested removes it again.
                    SystemEvents.SessionEnding += OnSessionEnding;

                    // 0x260 is the shutdown priority level, setting where this process stands in
                    // the system shutdown order; a failure is only logged.
                    // Shutdown order and console control events are known to Windows only.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT && SetProcessShutdownParameters(0x260, 0) == false)
                    {
                        logger?.Error($"SetProcessShutdownParameters failed");
                    }
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        _consoleCtrlHandler = OnConsoleCtrlHandler;
                        SetConsoleCtrlHandler(_consoleCtrlHandler, true);
                    }

                }, CancellationToken.None, TaskCreationOptions.HideScheduler, TaskScheduler.FromCurrentSynchronizationContext());

                ThreadHelper.ThrowOnUiThreadIfFaulted(task);
            }

            void OnUnhandledException(object sender, UnhandledExceptionEventArgs evtArgs)
            {
                var exception = (Exception)evtArgs.ExceptionObject;
                logger?.Error("Unhandled exception:", exception);
                Environment.Exit(-1);
            }

            void OnServerProcessExited(object sender, EventArgs evtArgs)
            {
                serverProcessExited = true;
                logger.Error("OnServerProcessExited, Server process ended unexpectedly.");

                // MainWindowHandle is zero when the process has no main window, as in the formless
                // modes; then only Application.Exit ends the loop.
                var mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
                if (mainWindowHandle != IntPtr.Zero)
                {
                    logger.Info($"Send WM_CLOSE to {mainWindowHandle} ...");
                    // Because SendMessage waits, the window has handled WM_CLOSE before
                    // Application.Exit runs.
                    SendMessage(mainWindowHandle, WM_CLOSE, 0, IntPtr.Zero);
                    logger.Info($"Send WM_CLOSE to {mainWindowHandle} done");
                }

                Application.Exit();
            }

            void OnShotDownRequested(object sender, EventArgs e)
            {
                // Sets the flag that the code after the loop checks, and detaches the session
                // handler before the exit.
                SystemEvents.SessionEnding -= OnSessionEnding;
                shutDownRequested = true;
                logger?.Info("OnShotDownRequested");
                Application.Exit();
            }

            void OnIpcLogInfo(object sender, IpcLogArgs e)
            {
                logger.Info(e.Message, e.Exception);
            }

            void OnIpcLogWarning(object sender, IpcLogArgs e)
            {
                logger.Warn(e.Message, e.Exception);
            }

            void OnIpcLogError(object sender, IpcLogArgs e)
            {
                logger.Error(e.Message, e.Exception);
            }

            void OnSessionEnding(object sender, SessionEndingEventArgs e)
            {
                logger?.Error($"OnSessionEnding, reason: {e.Reason}");
            }

            bool OnConsoleCtrlHandler(CtrlType sig)
            {
                logger?.Error($"Handler sig:{sig}");
                // Returning false passes the event on to the next handler, so the default handling
                // for Ctrl+C, close, logoff or shutdown still happens; this routine only logs.
                return false;
            }
        }
    }
}

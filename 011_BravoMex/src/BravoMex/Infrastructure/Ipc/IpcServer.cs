/*
 * Launches a child process and links it to this one through a pair of anonymous pipes, then
 * manages its lifetime. StartClientProcessAndSyncWithIpcClient creates both pipes, passes the
 * client ends' handle strings and this process's id on the child's command line, starts listening,
 * and completes a handshake in which the child must answer with its own process id. ShutdownClient
 * asks the child over the pipe to exit and kills it if no exit is seen in time. The isShutdown
 * flag, shared by shutdown and the exit callback, tells subscribers whether an exit was requested
 * or unexpected.
 */
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Threading;
using BravoMex.Infrastructure.Ipc.Interfaces;
using IO = System.IO;

namespace BravoMex.Infrastructure.Ipc
{
    public class IpcServer : IpcBase, IIpcServer
    {
        #region Fields

        /// <summary>
        /// Set by ShutdownClient before the shutdown command goes out, and read by the exit
        /// callback to tell a requested exit from a crash.
        /// </summary>
        private bool isShutdown;

        #endregion


        #region Public Methods

        /// <summary>
        /// Returns NoError only when the child started and answered the handshake; every failure
        /// path after pipe creation closes the streams, and a failed handshake also kills the
        /// child.
        /// </summary>
        public IpcServerErrorCode StartClientProcessAndSyncWithIpcClient(string processFileName, int syncTimeOutInMs, IntPtr ownerWindowHandle, string additionalArg = null,
          string additionalArgsCmdLine = null, int waitForInputIdleTimeout = 0)
        {
            // Only one child at a time: a second start while the first still runs is refused
            // before any pipe is created.
            if (PartnerProcessRunning)
            {
                logger.Error(string.Format(Resources.ProcessAlreadyRunning, PartnerPid));
                return IpcServerErrorCode.ClientAlreadyRunning;
            }

            // A shutdown requested for an earlier client does not count for this one.
            isShutdown = false;
            string clientHandleLocal, clientHandlePipe;
            CreateAnonymousPipes(out clientHandleLocal, out clientHandlePipe);
            IpcClientProcessArguments clientArgs = new IpcClientProcessArguments(clientHandleLocal, clientHandlePipe, processId, ownerWindowHandle, additionalArg);

            var process = StartClientProcess(processFileName, clientArgs, additionalArgsCmdLine, waitForInputIdleTimeout);
            // The child inherited its own copies of the client ends at start; dropping the
            // parent's copies lets a read see end-of-stream once the child exits instead of
            // blocking forever. Elsewhere than Windows the child inherits no handles and opens the
            // client ends through this process's /proc entries, so they are kept until the handshake.
            var pipesForClient = new[] { inputPipe, outputPipe };
            // If the start failed there is no child to wait for, so the local client ends are
            // dropped on every platform.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT || process == null)
                CloseLocalPipesForClient();

            if (process == null)
            {
                logger.Error(@"Failed to start IpcClient process """ + processFileName + @"""");
                CloseStreams();
                return IpcServerErrorCode.StartClientProcessFailed;
            }

            StartListening();

            var synced = SyncWithClient(syncTimeOutInMs);
            // Kept open until now so the child could still open them during the handshake;
            // released whether or not the sync succeeded.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                Array.ForEach(pipesForClient, pipe => ((AnonymousPipeServerStream)pipe).DisposeLocalCopyOfClientHandle());
            if (!synced)
            {
                logger.Error(string.Format(Resources.ProcessStartedButSyncFailed, PartnerPid));
                KillPartnerProcess();
                CloseStreams();
                return IpcServerErrorCode.SyncWithRunningClientFailed;
            }

            return IpcServerErrorCode.NoError;
        }


        public bool ShutdownClient(int timeoutInMsBeforeKill)
        {
            if (!PartnerProcessRunning)
            {
                logger.Warning(@"Process is not running - shutdown redundant.");
                return true;
            }
            if (!isListening)
            {
                logger.Warning(@"Pipes were not initialized to be able to shutdown gracefully.");
                KillPartnerProcess();
                return false;
            }

            // A manual reset event stays set once signalled, so an exit raised before Wait is
            // called still lets Wait return true at once.
            var mre = new ManualResetEventSlim(false);
            void EventHandler(object sender, EventArgs args) => mre.Set();

            // Subscribed before the command is sent, so an exit that follows the command
            // immediately is not missed.
            ClientProcessExited += EventHandler;
            isShutdown = true;

            bool retVal = false;
            // If Send returns false, retVal stays false and the child is killed below.
            if (Send(CommandConstants.SERVERREQUESTSSHUTDOWN_COMMAND, ""))
            {
                // Wait till process exited event is raised (race condition fixed using manual reset event)
                retVal = mre.Wait(timeoutInMsBeforeKill);
            }
            ClientProcessExited -= EventHandler;

            if (!retVal)
            {
                // Send didn't indicate that we could send the message or the wait timeouted
                // -> kill pocess if running
                KillPartnerProcess();
            }

            return retVal;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Event raised if client process exited (without or after shutdown).
        /// </summary>
        public event IpcClientProcessExitedEventHandler ClientProcessExited;


        /// <summary>
        /// Holds the id of the most recently started child.
        /// </summary>
        public int ClientProcessId => PartnerPid;

        #endregion


        #region Architecture.Common.Ipc.IIpcBase implementation

        /// <summary>
        /// The base handling runs first; subscribers then get isShutdown, which is true only when
        /// ShutdownClient asked for this exit.
        /// </summary>
        private protected override void OnPartnerProcessExited(object sender, EventArgs e)
        {
            base.OnPartnerProcessExited(sender, e);
            if (!isShutdown)
            {
                logger.Error(@"Client process exited (no shutdown)");
            }
            ClientProcessExited?.Invoke(this, new IpcClientProcessExitedEvtArgs(isShutdown));
        }


        private protected override void CloseTransport()
        {
            // Each subscriber is removed one by one and the event is then nulled, so no handler
            // survives into a later client's run.
            var ee = ClientProcessExited?.GetInvocationList();
            if (ee != null)
            {
                foreach (var e in ee)
                {
                    ClientProcessExited -= e as IpcClientProcessExitedEventHandler;
                }
            }

            ClientProcessExited = null;
        }

        #endregion


        #region Private Methods

        private void CreateAnonymousPipes(out string clientHandleLocal, out string clientHandlePipe)
        {
            // Both server ends are inheritable so a Windows child receives the matching client
            // ends at start: the child writes into the In pipe and reads from the Out pipe.
            AnonymousPipeServerStream serverPipeForReadFromClient = new AnonymousPipeServerStream(PipeDirection.In, IO.HandleInheritability.Inheritable);
            AnonymousPipeServerStream serverPipeForWriteToClient = new AnonymousPipeServerStream(PipeDirection.Out, IO.HandleInheritability.Inheritable);

            inputPipe = serverPipeForReadFromClient;
            outputPipe = serverPipeForWriteToClient;

            reader = new IO.StreamReader(serverPipeForReadFromClient);
            // AutoFlush pushes each write to the child at once; the synchronized wrapper
            // serializes writes that may come from several threads.
            var pipeWriter = new IO.StreamWriter(outputPipe) { AutoFlush = true };
            writer = IO.TextWriter.Synchronized(pipeWriter);

            clientHandleLocal = serverPipeForReadFromClient.GetClientHandleAsString();
            clientHandlePipe = serverPipeForWriteToClient.GetClientHandleAsString();

            // ShutdownClient checks this flag to decide between a graceful shutdown and an
            // immediate kill.
            isListening = true;
        }


        private void CloseLocalPipesForClient()
        {
            ((AnonymousPipeServerStream)inputPipe).DisposeLocalCopyOfClientHandle();
            ((AnonymousPipeServerStream)outputPipe).DisposeLocalCopyOfClientHandle();
        }


        /// <summary>
        /// Extra command-line text goes after the serialized arguments, separated by one space, so
        /// the serialized part always comes first.
        /// </summary>
        private Process StartClientProcess(string processFileName, IpcClientProcessArguments args, string additionalArgsCmdLine, int waitForInputIdleTimeout)
        {
            Process p = new Process();
            var cmdLineArgs = args.Serialize();
            if (!string.IsNullOrEmpty(additionalArgsCmdLine))
            {
                cmdLineArgs = cmdLineArgs + " " + additionalArgsCmdLine;
            }

            p.StartInfo.FileName = processFileName;
            p.StartInfo.Arguments = cmdLineArgs;
            // Shell execute is off, as process handle inheritance and hidden windows need.
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.EnableRaisingEvents = true;

            // EnableRaisingEvents and the Exited subscription are set before Start so even an
            // immediate exit raises the callback.
            p.Exited += OnPartnerProcessExited;
            PartnerProcessRunning = p.Start();

            if (!PartnerProcessRunning)
            {
                return null;
            }

            PartnerPid = p.Id;
            // A timeout of zero or less skips the idle wait; a failed wait is only logged and the
            // handshake still runs.
            if (waitForInputIdleTimeout > 0)
            {
                if (p.WaitForInputIdle(waitForInputIdleTimeout))
                {
                    logger.Information($@"WaitForInputIdle for Process {PartnerPid} OK.");
                }
                else
                {
                    logger.Error($@"WaitForInputIdle for Process {PartnerPid} failed - continue with blind wait for sync ({waitForInputIdleTimeout}ms).");
                }
            }

            return p;
        }


        private bool SyncWithClient(int syncTimeOutInMs)
        {
            try
            {
                // This process's id is sent with the sync request, and the call blocks for up to
                // syncTimeOutInMs.
                var ping = SendAndGetResponse(CommandConstants.SYNCREQUEST_COMMAND, CommandConstants.SYNCSUCCEEDED_COMMAND, $"{processId}", syncTimeOutInMs).Result;
                // The reply must be the child's id in decimal: a child with id 4321 must answer
                // "4321"; any other text fails the sync.
                return ping == $"{PartnerPid}";
            }
            catch (TimeoutException e)
            {
                logger.Error($@"Timeout waiting for synchronizing with existing client {PartnerPid}.", e);
            }
            catch (Exception e)
            {
                logger.Error($@"Failed to synchronize with existing process {PartnerPid}.", e);
            }

            return false;
        }

        #endregion


        #region c'tor

        /// <summary>
        /// Nothing is set up here; pipes and the child are created per call to
        /// StartClientProcessAndSyncWithIpcClient.
        /// </summary>
        public IpcServer()
        {
        }

        #endregion
    }
}

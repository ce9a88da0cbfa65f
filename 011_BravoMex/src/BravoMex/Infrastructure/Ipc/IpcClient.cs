using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Linq;
using BravoMex.Infrastructure.Ipc.Interfaces;

namespace BravoMex.Infrastructure.Ipc {
    /// <summary>
    /// Client side of a parent/child pipe link. Callers construct it with the server process id,
    /// then call InitAndSyncWithIpcServer before sending anything.
    /// </summary>
    public class IpcClient : IpcBase, IIpcClient {
		private System.Diagnostics.Process partnerProcess;
		private ManualResetEventSlim manualResetEvObject;
		private bool isServerInfoValid;

		/// <summary>
		/// Occurs if the server process exited itself or through an external cause
		/// </summary>
		private protected override void OnPartnerProcessExited(object sender, EventArgs e) {
			// The base handler runs before subscribers are told, so any state it updates is
			// already current when ServerProcessExited fires.
			base.OnPartnerProcessExited(sender, e);
			ServerProcessExited?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Attaches the client to the running server process.
		/// </summary>
		public IpcClient(int serverProcessId) {
			try {
				// Throws if the id names no running process. The failure is logged and rethrown as
				// ArgumentException, so callers see one exception type.
				partnerProcess = System.Diagnostics.Process.GetProcessById(serverProcessId);
			}
			catch (Exception ex) {
				string msg = string.Format("Could not connect client to server process {0}." +
				   "The process is already finished or does not exist.", serverProcessId);
				logger.Error(msg, ex);
				throw new ArgumentException(msg, ex);
			}

			// The process was found just above, so it is treated as running until the Exited event
			// says otherwise.
			PartnerProcessRunning = true;
			partnerProcessId = partnerProcess.Id;
			// Exited is only raised when EnableRaisingEvents is true, so this must be set before
			// the handler can fire.
			partnerProcess.EnableRaisingEvents = true;
			partnerProcess.Exited += OnPartnerProcessExited;
			//The server process might have already exited between creating the object
			//and registering the exit event, so lets double-check
			try {
				// A second lookup catches a server that exited before the Exited handler was
				// attached; without it that exit would never be reported.
				partnerProcess = System.Diagnostics.Process.GetProcessById(serverProcessId);
			}
			catch (Exception ex) {
				PartnerProcessRunning = false;
				string msg = string.Format("Could not connect client to server process {0}." +
				   "The process is already finished or does not exist.", serverProcessId);
				logger.Error(msg, ex);
				throw new ArgumentException(msg, ex);
			}
		}

		/// <summary>
		/// Initialize the inter process communication on the client.
		/// </summary>
		/// <param name="serverInPipeHandle">The client input pipe to opposite the server output pipe.</param>
		/// <param name="serverOutPipeHandle">The client output pipe to opposite the server input pipe.</param>
		public bool InitAndSyncWithIpcServer(string serverInPipeHandle, string serverOutPipeHandle, int syncTimeOutInMs) {
			// The handles are strings supplied by the parent process, usually taken from the
			// command-line arguments. If they cannot be opened, nothing has been listened to yet,
			// so closing the streams is enough.
			if (!OpenCommunicationPipes(serverInPipeHandle, serverOutPipeHandle)) {
				logger.Error("Failed initialize pipe communication with server.");
				CloseStreams();
				return false;
			}
			// The sync handler must be registered before listening starts, or an early sync
			// request from the server could arrive with no handler and be lost.
			SetupClientSynchronization();

			StartListening();
			// A timeout and a rejected client id both return false here, and both close the
			// streams.
			if (!WaitForConnection(syncTimeOutInMs)) {
				logger.Error("Failed to synchronize with IPC server.");
				CloseStreams();
				return false;
			}

			// Shutdown requests are only handled once sync has succeeded.
			RegisterForCommand(CommandConstants.SERVERREQUESTSSHUTDOWN_COMMAND, OnShutdownRequested);
			return true;
		}

		/// <summary>
		/// Occurs if the server process exited itself or through an external cause
		/// </summary>
		public event EventHandler ServerProcessExited;
		/// <summary>
		/// Occurs if the ipc server requested shutdown and told the client to shutdown mode gracefully
		/// </summary>
		public event EventHandler ShotDownRequested;

		/// <summary>
		/// Gets the operating system process ID for the server process.
		/// </summary>
		public int ServerProcessId { get { return partnerProcessId; } }

		/// <summary>
		/// Removes all subscribers of the server exit notification
		/// </summary>
		private protected override void CloseTransport() {
			// The subscriber list is copied first, so removing handlers inside the loop does not
			// change the list being walked.
			Delegate[] subscribers = ServerProcessExited?.GetInvocationList();
			if (subscribers != null) {
				foreach (Delegate evtSubscriber in subscribers) {
					ServerProcessExited -= evtSubscriber as EventHandler;
				}
			}
			ServerProcessExited = null;
		}

		/// <summary>
		/// Notifies the subscribers that the server asked us to shutdown
		/// </summary>
		private void OnShutdownRequested(string reason) {
			logger.Information("We were told that we should shutdown ourself. Action done.");
			ShotDownRequested?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Just assign the input and output pipe from the server to this client
		/// </summary>
		private bool OpenCommunicationPipes(string serverInPipeHandle, string serverOutPipeHandle) {
			//The server part uses in for reading and out for writing from it's perspective.
			//Therefore we need to mirror the pipes for us (sorry, you'll got a bit confused)
			try {
				// A process started elsewhere than Windows inherits no pipe handles: the server's
				// client ends are opened anew through its /proc entries (read-only, write-only).
				if (Environment.OSVersion.Platform != PlatformID.Win32NT) {
					serverOutPipeHandle = open($"/proc/{partnerProcessId}/fd/{serverOutPipeHandle}", 0).ToString();
					serverInPipeHandle = open($"/proc/{partnerProcessId}/fd/{serverInPipeHandle}", 1).ToString();
				}
				// The server writes on its out pipe and reads on its in pipe, so the client reads
				// from the server's out handle and writes to the server's in handle.
				inputPipe = new AnonymousPipeClientStream(PipeDirection.In, serverOutPipeHandle);
				outputPipe = new AnonymousPipeClientStream(PipeDirection.Out, serverInPipeHandle);
			}
			catch (Exception ex) {
				logger.Error("Failed to create client pipe streams from pipe handles", ex);
				return false;
			}

			try {
				// AutoFlush sends each command as soon as it is written instead of leaving it in
				// the writer's buffer.
				StreamWriter streamWriter = new StreamWriter(outputPipe) { AutoFlush = true };
				//Avoid threading issues by using a synchronized wrapper
				writer = TextWriter.Synchronized(streamWriter);
				reader = new StreamReader(inputPipe);
			}
			catch (Exception ex) {
				logger.Error("Failed to create client pipe reader and writer", ex);
				return false;
			}

			isListening = true;
			return true;
		}

		[System.Runtime.InteropServices.DllImport("libc")]
		private static extern int open(string path, int flags);

		private void SetupClientSynchronization() {
			manualResetEvObject = new ManualResetEventSlim();
			// Cleared before listening starts, so a sync reply that arrives before the wait begins
			// still counts.
			isServerInfoValid = false;
			// The handler runs with a fresh SynchronizationContext rather than the caller's, so it
			// does not need the thread that is blocked in WaitForConnection.
			RegisterForCommand(CommandConstants.SYNCREQUEST_COMMAND, SyncResponseReceived, new System.Threading.SynchronizationContext());
			logger.Information(string.Format("Register for server info response command from {0}.", partnerProcessId));
		}

		/// <summary>
		/// Wait for the connection, return true if synchronized ok, otherwise false
		/// </summary>
		private bool WaitForConnection(int syncTimeOutInMs) {
			if (!manualResetEvObject.Wait(syncTimeOutInMs))
				logger.Error(string.Format("Waiting for synchronization response from {0} timed out", partnerProcessId));
			//Seriously we don't need the sync request anymore either succeeded or failed
			UnregisterForCommand(CommandConstants.SYNCREQUEST_COMMAND, SyncResponseReceived);
			// The event is disposed after the handler is unregistered, so a late sync reply cannot
			// signal a disposed event.
			manualResetEvObject.Dispose();
			return isServerInfoValid;
		}

		/// <summary>
		/// Check the client ID in the response and act accordingly
		/// </summary>
		private void SyncResponseReceived(string callingClientId) {
			// The reply must carry the id built from the server's process id using the template.
			// Any other id is logged and leaves sync marked as failed.
			if (callingClientId == string.Format(CommandConstants.SYNCREQUESTCLIENTID_COMMANDTEMPLATE, partnerProcessId)) {
				logger.Information(string.Format("Got valid synchronization response from {0}.", partnerProcessId));
				if (ConfirmToServerSyncSucceeded()) {
					logger.Information(string.Format("Ready and synchronized for communication with server {0}.", partnerProcessId));
					isServerInfoValid = true;
				}
			}
			else
				logger.Error("Got invalid synchronization response from " + callingClientId);
			// Set on both paths, so the waiting thread is released early by any reply, valid or
			// not.
			manualResetEvObject.Set();
		}

		/// <summary>
		/// Tells the server that the synchronization succeeded on our side
		/// </summary>
		private bool ConfirmToServerSyncSucceeded() {
			try {
				// The confirmation carries this process's own id, formatted with the same template
				// the server's reply used.
				Send(CommandConstants.SYNCSUCCEEDED_COMMAND, 
					string.Format(CommandConstants.SYNCREQUESTCLIENTID_COMMANDTEMPLATE, processId));
				// Blocks until the server has read the confirmation, so sync counts as done only
				// once the message has been taken off the pipe.
				// Pipe drain is known to Windows only; elsewhere the line has already been written.
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
					outputPipe.WaitForPipeDrain();
				return true;
			}
			catch (Exception ex) {
				logger.Error(string.Format("Responding to server {0} with confirm of successfull synchronization failed.", partnerProcessId), ex);
				return false;
			}
		}

		/// <summary>
		/// Free atached resources
		/// </summary>
		public override void Dispose() {
			partnerProcess?.Dispose();
			partnerProcess = null;
			// Unregisters the shutdown handler before base disposal tears down the rest of the
			// state.
			UnregisterForCommand(CommandConstants.SERVERREQUESTSSHUTDOWN_COMMAND, OnShutdownRequested);
			base.Dispose();
		}
	}
}

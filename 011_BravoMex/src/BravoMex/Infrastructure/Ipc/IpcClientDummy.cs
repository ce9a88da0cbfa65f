using System;
using BravoMex.Infrastructure.Ipc.Interfaces;

namespace BravoMex.Infrastructure.Ipc {
	/// <summary>
	/// An empty stub implementation of an IpcClient.
	/// It is used in the case, that the software runs directly without starting an IPC client for faster start times.
	/// Furthermore it is good for debugging to check, what works and what is not because of IPC.
	/// </summary>
	public class IpcClientDummy : IpcBase, IIpcClient {
		/// <summary>
		/// Occurs if the server process exited itself or through an external cause
		/// </summary>
		public event EventHandler ServerProcessExited;
		/// <summary>
		/// Occurs if the ipc server requested a shutdown and told the client to shutdown.
		/// </summary>
		public event EventHandler ShotDownRequested;
		/// <summary>
		/// Gets the operating system process ID for the server process.
		/// </summary>
		public int ServerProcessId { get; }

		/// <summary>
		/// Stub client for runs without a parent process. It opens no pipes, and its events are
		/// never raised.
		/// </summary>
		public IpcClientDummy()
			: base() {
		}

		/// <summary>
		/// Initialize the inter process communication on the client.
		/// </summary>
		/// <param name="serverInPipeHandle">The client input pipe to opposite the server output pipe.</param>
		/// <param name="serverOutPipeHandle">The client output pipe to opposite the server input pipe.</param>
		public bool InitAndSyncWithIpcServer(string serverInPipeHandle, string serverOutPipeHandle, int syncTimeOutInMs) {
			// Always reports success, so startup code follows the same path as with a real server.
			return true;
		}

		/// <summary>
		/// Just here because of abstract base class members
		/// </summary>
		private protected override void CloseTransport() {
		}
	}
}

/*
 * Event data with one read-only flag, set only from inside this assembly, telling whether shutdown
 * was requested.
 */
using System;

namespace BravoMex.Infrastructure.Ipc {
    public class IpcClientProcessExitedEvtArgs : EventArgs {
		public bool ShutdownRequested { get; }
		internal IpcClientProcessExitedEvtArgs(bool shutdownRequested) { ShutdownRequested = shutdownRequested; }
	}
}

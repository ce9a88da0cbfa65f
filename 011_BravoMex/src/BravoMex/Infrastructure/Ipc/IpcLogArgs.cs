/*
 * Immutable log entry pairing a message with an exception, which may be null, raised through the
 * IPC logger's events.
 */
using System;

namespace BravoMex.Infrastructure.Ipc {
	public class IpcLogArgs {
		public IpcLogArgs(string msg, Exception e) { Message = msg; Exception = e; }

		public string Message { get; }
		public Exception Exception { get; }
	}
}

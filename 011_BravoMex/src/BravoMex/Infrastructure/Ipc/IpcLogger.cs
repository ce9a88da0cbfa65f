using System;
using BravoMex.Infrastructure.Ipc.Interfaces;
using Messaging.Dispatch;

namespace BravoMex.Infrastructure.Ipc {
	/// <summary>
	/// Logging hub. Each Write call raises the matching event, and with no subscribers it does
	/// nothing.
	/// </summary>
	internal class IpcLogger : IIpcLog {
		/// <summary>
		/// Occurs if the logger has an important information for us
		/// </summary>
		public event BravoMex.Infrastructure.Ipc.Interfaces.IpcLogEventHandler LogError;
		/// <summary>
		/// Occurs if the logger has a warning message for us
		/// </summary>
		public event BravoMex.Infrastructure.Ipc.Interfaces.IpcLogEventHandler LogWarning;
		/// <summary>
		/// Occurs if the logger has an info message for us
		/// </summary>
		public event BravoMex.Infrastructure.Ipc.Interfaces.IpcLogEventHandler LogInformation;

		/// <summary>
		/// The logging call place
		/// </summary>
		internal void Error(string msg, Exception ex = null) {
			LogError?.Invoke(this, new BravoMex.Infrastructure.Ipc.IpcLogArgs(msg, ex));
		}

		/// <summary>
		/// The logging call place
		/// </summary>
		internal void Warning(string msg, Exception ex = null) {
			LogWarning?.Invoke(this, new BravoMex.Infrastructure.Ipc.IpcLogArgs(msg, ex));
		}

		/// <summary>
		/// The logging call place
		/// </summary>
		internal void Information(string msg, Exception ex = null) {
			LogInformation?.Invoke(this, new BravoMex.Infrastructure.Ipc.IpcLogArgs(msg, ex));
		}

		/// <summary>
		/// Reports a failure inside the message bus as an error
		/// </summary>
		internal void InvokeException(IpcError error, Exception ex) {
			Error(error.ToString(), ex);
		}

		/// <summary>
		/// Clears all eventhandler registrations
		/// </summary>
		internal void ClearHandlers() {
			// Each list is copied before handlers are removed. Each event is then set to null, so
			// it ends up empty even if a removal did not match.
			Delegate[] errorSubscribers = LogError?.GetInvocationList();
			if (errorSubscribers != null) {
				foreach (Delegate evtSubscriber in errorSubscribers) {
					LogError -= evtSubscriber as IpcLogEventHandler;
				}
			}
			LogError = null;
			Delegate[] warningSubscribers = LogWarning?.GetInvocationList();
			if (warningSubscribers != null) {
				foreach (Delegate evtSubscriber in warningSubscribers) {
					LogWarning -= evtSubscriber as IpcLogEventHandler;
				}
			}
			LogWarning = null;
			Delegate[] informationSubscribers = LogInformation?.GetInvocationList();
			if (informationSubscribers != null) {
				foreach (Delegate evtSubscriber in informationSubscribers) {
					LogInformation -= evtSubscriber as IpcLogEventHandler;
				}
			}
			LogInformation = null;
		}
	}
}

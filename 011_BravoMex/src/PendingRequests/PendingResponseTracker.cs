using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace PendingRequests {
	//This helper class simplifies waiting in a SendAndWait somehow
	class PendingResponseTracker {
		/// <summary>
		/// Every access locks this list, because completions and cancellation may run on different
		/// threads.
		/// </summary>
		private readonly List<TaskCompletionSource<string>> pendingTasks;

		public void AddTaskById(TaskCompletionSource<string> task) {
			lock (pendingTasks) {
				pendingTasks.Add(task);
			}
		}

		public bool HasAndRemoveTaskById(TaskCompletionSource<string> task) {
			lock (pendingTasks) {
				return pendingTasks.Remove(task);
			}
		}

		//When the client got closed and should not send a response, then cancel this task
		public void CancelAllTasks() {
			lock (pendingTasks) {
				while (pendingTasks.Any()) {
					// The first entry is taken out before it is cancelled, so the loop always
					// ends. TrySetCanceled does not throw if the task has already completed.
					TaskCompletionSource<string> task = pendingTasks[0];
					pendingTasks.RemoveAt(0);
					task.TrySetCanceled();
				}
			}
		}

		public PendingResponseTracker() {
			pendingTasks = new List<TaskCompletionSource<string>>();
		}
	}
}

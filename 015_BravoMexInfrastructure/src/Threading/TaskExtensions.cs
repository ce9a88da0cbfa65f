using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace BravoMex.Infrastructure.Threading
{
	public static class TaskExtensions
	{
		/// <summary>
		/// To be used when tasks are fire-and-forget : their exceptions don't need to be catched at the caller stacktrace, but they shouldn't fail silently at the same time.
		/// </summary>
		public static Task ThrowOnUiThreadIfFaulted(this Task task)
		{
			// The continuation is attached but the original task is returned, so callers can still
			// await it and see the same fault.
			task.ContinueWith(
				faultedTask =>
				{
					if (faultedTask.IsFaulted && faultedTask.Exception != null)
					{
						// Only the first inner exception is rethrown; any other inner exceptions
						// of the aggregate are dropped. Capture keeps the original stack trace
						// when it surfaces on the dispatcher.
						ThreadHelper.BeginInvokeOnUiThread(() => { ExceptionDispatchInfo.Capture(faultedTask.Exception.InnerExceptions.First()).Throw(); }, DispatcherPriority.Normal);
					}
				}, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default);

			return task;
		}

		/// <summary>
		/// To be used when tasks are fire-and-forget : their exceptions don't need to be catched at the caller stacktrace, but they shouldn't fail silently at the same time.
		/// </summary>
		public static Task<T> ThrowOnUiThreadIfFaulted<T>(this Task<T> task)
		{
			task.ContinueWith(
				faultedTask =>
				{
					if (faultedTask.IsFaulted && faultedTask.Exception != null)
					{
						// Same as the non-generic overload: only the first inner exception reaches
						// the UI thread, with its original stack trace.
						ThreadHelper.BeginInvokeOnUiThread(() => { ExceptionDispatchInfo.Capture(faultedTask.Exception.InnerExceptions.First()).Throw(); }, DispatcherPriority.Normal);
					}
				}, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.Default);

			return task;
		}
	}
}

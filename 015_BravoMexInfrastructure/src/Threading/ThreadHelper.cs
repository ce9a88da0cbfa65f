/*
 * Runs delegates on the WPF application's dispatcher thread, creating an Application on first use
 * if none exists. The synchronous Invoke methods run the delegate inline when already on that
 * thread and otherwise block on Dispatcher.Invoke. The BeginInvoke and InvokeAsync wrappers queue
 * work at a chosen priority and return the DispatcherOperation. Each method calls
 * EnsureWpfApplicationIsSetup first, directly or through IsUiThread, so Application.Current exists
 * before its dispatcher is used.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace BravoMex.Infrastructure.Threading
{
	public static class ThreadHelper
	{
		public static void EnsureWpfApplicationIsSetup()
		{
			if (Application.Current == null)
			{
				// The new Application becomes Application.Current, bound to the calling thread's
				// dispatcher, so that thread acts as the UI thread; OnExplicitShutdown keeps it
				// alive until Shutdown is called.
				new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
			}
		}

		public static void InvokeOnUiThread(Action action)
		{
			if (IsUiThread())
			{
				action.Invoke();
				return;
			}

			Invoke_internal(action);
		}

		public static TOut InvokeOnUiThread<TOut>(Func<TOut> func)
		{
			if (IsUiThread())
			{
				return func.Invoke();
			}

			return Invoke_internal(func);
		}

		public static bool IsUiThread()
		{
			EnsureWpfApplicationIsSetup();
			return Application.Current.Dispatcher.CheckAccess();
		}

		private static void Invoke_internal(Action action)
		{
			EnsureWpfApplicationIsSetup();
			Application.Current.Dispatcher.Invoke(action);
		}

		private static TOut Invoke_internal<TOut>(Func<TOut> func)
		{
			EnsureWpfApplicationIsSetup();
			return Application.Current.Dispatcher.Invoke(func);
		}

		#region Dispatcher wrapper methods

		public static DispatcherOperation BeginInvokeOnUiThread(Action action, DispatcherPriority priority = DispatcherPriority.Normal)
		{
			EnsureWpfApplicationIsSetup();
			return Application.Current.Dispatcher.BeginInvoke(priority, action);
		}

		public static DispatcherOperation BeginInvokeOnUiThread(Delegate method, DispatcherPriority priority = DispatcherPriority.Normal, params object[] args)
		{
			EnsureWpfApplicationIsSetup();
			return Application.Current.Dispatcher.BeginInvoke(method, priority, args);
		}

		public static DispatcherOperation InvokeAsyncOnUiThread(Action callback, DispatcherPriority priority = DispatcherPriority.Normal, CancellationToken cancellationToken = default(CancellationToken))
		{
			EnsureWpfApplicationIsSetup();
			return Application.Current.Dispatcher.InvokeAsync(callback, priority, cancellationToken);
		}

		public static DispatcherOperation<TResult> InvokeAsyncOnUiThread<TResult>(Func<TResult> callback, DispatcherPriority priority = DispatcherPriority.Normal, CancellationToken cancellationToken = default(CancellationToken))
		{
			EnsureWpfApplicationIsSetup();
			return Application.Current.Dispatcher.InvokeAsync(callback, priority, cancellationToken);
		}

		#endregion
	}
}

/*
 * Gives a view model window-like behaviour without holding a real window. After
 * RegisterViewInterop, it relays the view's lifecycle events to its own subscribers and closes the
 * view on request. On close, it detaches from the view, raises Closed, and then drops every
 * subscriber.
 */
using System;
using System.ComponentModel;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Replacement of PVSoftware WPF Window specifically to use within view models
    /// </summary>
    internal class AlsavexWindow : IAlsavexWindow
    {
        /// <summary>
        /// This view corresponds to this Window. The DataContext of the View must be this viewmodel.
        /// </summary>
        private IViewInterop _viewInterop;

        /// <summary>
        /// Must be called before Close, because Close uses the stored view without a null check.
        /// Handle and OwnerHandle are zero until then.
        /// </summary>
        public void RegisterViewInterop(IViewInterop viewInterop)
        {
            _viewInterop = viewInterop;
            _viewInterop.Loaded += OnViewLoaded;
            _viewInterop.Activated += OnViewActivated;
            _viewInterop.Deactivated += OnViewDeactivated;
            _viewInterop.Shown += OnViewShown;
            _viewInterop.Closing += OnViewClosing;
            _viewInterop.Closed += OnViewClosed;
        }

        /// <summary>
        /// Falls back to IntPtr.Zero when no view is registered or the view reports no handle.
        /// </summary>
        public nint Handle => _viewInterop?.WindowHandle ?? IntPtr.Zero;

        public nint OwnerHandle => _viewInterop?.OwnerHandle ?? IntPtr.Zero;

        public event EventHandler Loaded;

        public event EventHandler Activated;

        public event EventHandler Deactivated;

        public event EventHandler Shown;

        public event CancelEventHandler Closing;

        public event EventHandler Closed;

        /// <summary>
        /// DialogResult is set before Close so that the view closes with that result; the
        /// parameterless overload passes null.
        /// </summary>
        public void Close(bool? result)
        {
            _viewInterop.DialogResult = result;
            _viewInterop.Close();
        }

        public void Close()
        {
            Close(null);
        }

        /// <summary>
        /// Removes each delegate in each event's invocation list one by one. A null event gives an
        /// empty array, so the loop simply does nothing when there are no subscribers.
        /// </summary>
        private void UnregisterAllSubscribers()
        {
            foreach (var del in Loaded?.GetInvocationList() ?? new Delegate[0])
            {
                Loaded -= del as EventHandler;
            }
            foreach (var del in Activated?.GetInvocationList() ?? new Delegate[0])
            {
                Activated -= del as EventHandler;
            }
            foreach (var del in Deactivated?.GetInvocationList() ?? new Delegate[0])
            {
                Deactivated -= del as EventHandler;
            }
            foreach (var del in Shown?.GetInvocationList() ?? new Delegate[0])
            {
                Shown -= del as EventHandler;
            }
            foreach (var del in Closing?.GetInvocationList() ?? new Delegate[0])
            {
                Closing -= del as CancelEventHandler;
            }
            foreach (var del in Closed?.GetInvocationList() ?? new Delegate[0])
            {
                Closed -= del as EventHandler;
            }
        }

        private void OnViewLoaded(object sender, EventArgs e)
        {
            Loaded?.Invoke(sender, e);
        }

        private void OnViewActivated(object sender, EventArgs e)
        {
            Activated?.Invoke(sender, e);
        }

        private void OnViewDeactivated(object sender, EventArgs e)
        {
            Deactivated?.Invoke(sender, e);
        }

        private void OnViewShown(object sender, EventArgs e)
        {
            Shown?.Invoke(sender, e);
        }

        private void OnViewClosing(object sender, CancelEventArgs e)
        {
            Closing?.Invoke(sender, e);
        }

        /// <summary>
        /// Detaches from the view first, so no further view events are relayed. It then raises
        /// Closed while subscribers are still attached, and only afterwards clears them, so the
        /// window keeps no references once the view has closed.
        /// </summary>
        private void OnViewClosed(object sender, EventArgs e)
        {
            _viewInterop.Loaded -= OnViewLoaded;
            _viewInterop.Activated -= OnViewActivated;
            _viewInterop.Deactivated -= OnViewDeactivated;
            _viewInterop.Shown -= OnViewShown;
            _viewInterop.Closing -= OnViewClosing;
            _viewInterop.Closed -= OnViewClosed;
            Closed?.Invoke(sender, e);
            UnregisterAllSubscribers();
        }
    }
}

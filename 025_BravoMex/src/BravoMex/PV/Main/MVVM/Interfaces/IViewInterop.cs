/*
 * Abstracts a window for view models. It exposes six lifecycle events, Close, native owner and
 * window handles, and a nullable dialog result. ApplyViewSettings takes an IViewSettings, which
 * carries size, location and window state.
 */
using System;
using System.Windows.Forms;
using System.Windows.Interop;

namespace BravoMex.PV.Main.MVVM.Interfaces
{
    public interface IViewInterop
    {
        event EventHandler? Loaded;
        event EventHandler? Activated;
        event EventHandler? Deactivated;
        event EventHandler? Shown;
        /// <summary>
        /// Closing uses CancelEventHandler, so a handler can set Cancel to true and keep the window
        /// open.
        /// </summary>
        event System.ComponentModel.CancelEventHandler? Closing;
        event EventHandler? Closed;

        void Close();

        /// <summary>
        /// True if form is opened modal
        /// </summary>
        bool? DialogResult { get; set; }

        IntPtr OwnerHandle { get; }

        IntPtr WindowHandle { get; }

        void ApplyViewSettings(IViewSettings viewSettings);
    }
}

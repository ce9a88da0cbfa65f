/*
 * Window contract with the same six events as IViewInterop and handles for owner and window. It
 * adds a Close overload that takes a nullable result and has no settings method.
 */
using System;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public interface IAlsavexWindow
    {
        event EventHandler? Loaded;
        event EventHandler? Activated;
        event EventHandler? Deactivated;
        event EventHandler? Shown;
        event System.ComponentModel.CancelEventHandler? Closing;
        event EventHandler? Closed;

        void Close();
        void Close(bool? result);

        IntPtr OwnerHandle { get; }
        IntPtr Handle { get; }
    }
}

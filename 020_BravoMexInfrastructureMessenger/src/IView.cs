/*
 * Contract for a window: its Guid, show, dialog, hide and close calls, and lifecycle events.
 */
using System;
using System.ComponentModel;

namespace BravoMex.Infrastructure.Messenger;

public interface IView
{
    Guid PrivateWindowId { get; }
    
    void Show();

    bool? ShowDialog();

    void Hide();

    void Close();

    event EventHandler Loaded;

    event EventHandler Shown;

    /// <summary>
    /// CancelEventArgs lets a handler set Cancel to true to ask that the close be stopped.
    /// </summary>
    event CancelEventHandler Closing;

    event EventHandler Closed;
}

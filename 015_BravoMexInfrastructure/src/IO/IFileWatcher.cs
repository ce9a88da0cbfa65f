/*
 * Declares a file watcher that can be enabled and disabled and raises created, changed and deleted
 * events.
 */
namespace BravoMex.Infrastructure.IO
{
    using System;

    public interface IFileWatcher
    {
        void Enable();
        void Disable();
        event EventHandler<FileWatcherEventArgs> Created;
        event EventHandler<FileWatcherEventArgs> Changed;
        event EventHandler<FileWatcherEventArgs> Deleted;
    }
}

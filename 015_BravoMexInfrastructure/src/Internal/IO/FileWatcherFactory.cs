using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using BravoMex.Infrastructure.IO;

namespace BravoMex.Infrastructure.Internal.IO
{
    /// <summary>
    /// Implements <see cref="IFileWatcherFactory"/>. Real implementation that creates objects of type
    /// <see cref="FileWatcher"/>.
    /// </summary>
    internal class FileWatcherFactory : IFileWatcherFactory
    {
        #region Interface members
        /// <inheritdoc cref="IFileWatcherFactory.Create(string, ILoggerProvider)"/>
        public IFileWatcher Create(string filePath, ILoggerProvider loggerProvider)
        {
            // A fresh, still-disabled watcher is returned; the caller must call Enable. An invalid
            // path throws ArgumentException from the constructor.
            return new FileWatcher(filePath, loggerProvider);
        }
        #endregion
    }
}

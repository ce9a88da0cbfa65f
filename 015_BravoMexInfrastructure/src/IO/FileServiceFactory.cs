using Microsoft.Extensions.Logging;

namespace BravoMex.Infrastructure.IO
{
    /// <summary>
    /// A factory to create <see cref="IFileService"/> instances.
    /// </summary>
    public class FileServiceFactory : IFileServiceFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServiceFactory"/> class.
        /// </summary>
        public FileServiceFactory()
        {
            // empty
        }

        /// <summary>
        /// Creates a new <see cref="IFileService" /> instance.
        /// </summary>
        /// <param name="filePath">The path of the file this service provides access to (must be non-<see langword="null" />).</param>
        /// <param name="loggerProvider">The optional <see cref="ILoggerProvider" /> (if <see langword="null" />, logging as <see cref="Microsoft.Extensions.Logging.Abstractions.NullLogger" /> is used).</param>
        /// <returns>A new <see cref="IFileService" /> for the specified file.</returns>
        /// <exception cref="System.ArgumentNullException">filePath is <see langword="null" />, or fileWatcherFactory is <see langword="null" />.</exception>
        /// <exception cref="System.ArgumentException">filePath is invalid (<see langword="null" />, <see cref="string.Empty" />, whitespace only, no extension, wrong character(s)).</exception>
        /// <exception cref="System.IO.PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example" />.</exception>
        /// <exception cref="System.NotSupportedException">filePath refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="System.UnauthorizedAccessException">The caller does not have the required permission.</exception>
        /// <exception cref="System.IO.IOException">I/O error, such as specifying FileMode.CreateNew when the file specified by filePath already exists. -or- The stream has been closed, or the file specified by filePath is in use by another program.</exception>
        public IFileService Create(string filePath, ILoggerProvider loggerProvider = null)
        {
            // Always uses the default watcher factory. Path checks and their exceptions come from
            // the FileService constructor, which makes the path absolute and rejects a path
            // without a file name.
            return new FileService(filePath, loggerProvider);
        }
    }
}

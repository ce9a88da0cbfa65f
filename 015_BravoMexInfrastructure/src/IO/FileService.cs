using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using BravoMex.Infrastructure.Helper;
using BravoMex.Infrastructure.Internal.IO;

namespace BravoMex.Infrastructure.IO
{
    /// <summary>
    /// Class that represents a service for operations on a certain file.
    /// </summary>
    public class FileService : IFileService
    {
        #region Private Constant Fields

        /// <summary>
        /// Default <see cref="DateTime"/> value of <see cref="lastKnownWriteTimeUtc"/>.
        /// </summary>
        private readonly DateTime defaultLastWriteTimeUtc = new DateTime(1601, 1, 1, 0, 0, 0);

        #endregion

        #region Private Static Readonly Fields

        /// <summary>
        /// The default retry interval a failing file operation.
        /// </summary>
        private static readonly TimeSpan DefaultRetryInterval = TimeSpan.FromMilliseconds(200);

        /// <summary>
        /// Default attempts for retrying a failing (file) operation.
        /// </summary>
        private const int DefaultRetryAttempts = 5;

        #endregion

        #region Private Readonly Fields

        /// <summary>
        /// Synchronization object for access on the file.
        /// </summary>
        private readonly object fileLock = new object();

        /// <summary>
        /// The <see cref="ILoggerProvider"/>.
        /// </summary>
        private readonly ILoggerProvider loggerProvider;

        /// <summary>
        /// Internal <see cref="ILogger"/> instance for logging purpose within <see cref="FileService"/>.
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// The <see cref="IFileWatcherFactory"/> instance.
        /// </summary>
        private readonly IFileWatcherFactory fileWatcherFactory;

        /// <summary>
        /// The path of the file this service provides access to (absolute path).
        /// </summary>
        private readonly string filePath;

        /// <summary>
        /// The name of the file this service provides access to.
        /// </summary>
        private readonly string fileName;

        #endregion

        #region Private Fields

        /// <summary>
        /// The <see cref="IFileWatcher"/> instance.
        /// Initialized and non-null, if <see cref="EnableRaisingEvents"/> is set to <see langword="true"/>.
        /// </summary>
        private IFileWatcher fileWatcher;

        /// <summary>
        /// Last known <see cref="DateTime"/> of last write access on <see cref="filePath"/> (UTC).
        /// Used for comparison for detection of own performed events (invoked by <see cref="FileService"/> itself).
        /// </summary>
        private DateTime lastKnownWriteTimeUtc;

        /// <summary>
        /// Whether the file has been deleted from this <see cref="FileService"/> (<see langword="true"/>),
        /// or if the file has been deleted from external (outside of this <see cref="FileService"/> instance) (<see langword="false"/>).
        /// This value will be used for determining whether the file has been deleted from this <see cref="FileService"/> or external in event handler.
        /// </summary>
        private bool deletedByThisFileService;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FileService"/> class, with default <see cref="IFileWatcherFactory"/>.
        /// </summary>
        /// <param name="filePath">The path of the file this service provides access to (must be non-<see langword="null"/>).</param>
        /// <param name="loggerProvider">The optional <see cref="ILoggerProvider"/> (if <see langword="null"/>, logging as <see cref="NullLogger"/> is used).</param>
        /// <exception cref="ArgumentNullException"><paramref name="filePath"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="filePath"/> is invalid (<see langword="null"/>, <see cref="string.Empty"/>, whitespace only, no extension, wrong character(s)).</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><paramref name="filePath"/> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="UnauthorizedAccessException">The caller does not have the required permission.</exception>
        /// <exception cref="IOException">I/O error, such as specifying FileMode.CreateNew when the file specified by <paramref name="filePath"/> already exists. -or- The stream has been closed, or the file specified by filePath is in use by another program.</exception>
        public FileService(string filePath, ILoggerProvider loggerProvider = default)
            : this(filePath, loggerProvider, new FileWatcherFactory())
        {
            // empty
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileService"/> class, with custom <see cref="IFileWatcherFactory"/>.
        /// </summary>
        /// <param name="filePath">The path of the file this service provides access to (must be non-<see langword="null"/>).</param>
        /// <param name="fileWatcherFactory">The <see cref="IFileWatcherFactory"/> to use (must be non-<see langword="null"/>).</param>
        /// <param name="loggerProvider">The optional <see cref="ILoggerProvider"/> (if <see langword="null"/>, logging as <see cref="NullLogger"/> is used).</param>
        /// <exception cref="ArgumentNullException"><paramref name="filePath"/> is <see langword="null"/>, or <paramref name="fileWatcherFactory"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="filePath"/> is invalid (<see langword="null"/>, <see cref="string.Empty"/>, whitespace only, no extension, wrong character(s)).</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><paramref name="filePath"/> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="UnauthorizedAccessException">The caller does not have the required permission.</exception>
        /// <exception cref="IOException">I/O error, such as specifying FileMode.CreateNew when the file specified by <paramref name="filePath"/> already exists. -or- The stream has been closed, or the file specified by filePath is in use by another program.</exception>
        internal FileService(string filePath, IFileWatcherFactory fileWatcherFactory, ILoggerProvider loggerProvider = default)
            : this(filePath, loggerProvider, fileWatcherFactory)
        {
            // empty
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileService"/> class.
        /// </summary>
        /// <param name="filePath">The path of the file this service provides access to (must be non-<see langword="null"/>).</param>
        /// <param name="loggerProvider">The optional <see cref="ILoggerProvider"/> (if <see langword="null"/>, logging as <see cref="NullLogger"/> is used).</param>
        /// <param name="fileWatcherFactory">The <see cref="IFileWatcherFactory"/> to use (must be non-<see langword="null"/>).</param>
        /// <exception cref="ArgumentNullException"><paramref name="filePath"/> is <see langword="null"/>, or <paramref name="fileWatcherFactory"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="filePath"/> is invalid (<see langword="null"/>, <see cref="string.Empty"/>, whitespace only, no extension, wrong character(s)).</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><paramref name="filePath"/> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="UnauthorizedAccessException">The caller does not have the required permission.</exception>
        /// <exception cref="IOException">I/O error, such as specifying FileMode.CreateNew when the file specified by <paramref name="filePath"/> already exists. -or- The stream has been closed, or the file specified by filePath is in use by another program.</exception>
        private FileService(string filePath, ILoggerProvider loggerProvider, IFileWatcherFactory fileWatcherFactory)
        {
            // Turns the path into an absolute one before anything else, so that the file name, the
            // watcher and every later operation refer to the same file even if the process's
            // current directory changes afterwards.
            ValidateAndPrepareFilePathArgument(ref filePath);
            // A path that ends with a directory separator passes the full-path step but has an
            // empty file name here, which is rejected on the next line.
            fileName = Path.GetFileName(filePath);
            // Without this check the service would point at a directory rather than a file, and
            // the file operations and the watcher would have no file name to work with.
            if (string.IsNullOrWhiteSpace(fileName)) throw new ArgumentException("Invalid filePath: File name part (after directory part) is missing.");

            this.filePath = filePath;
            this.fileWatcherFactory = fileWatcherFactory;
            // A null provider is swapped for the null provider, so logging calls elsewhere in the
            // class never need a null check.
            this.loggerProvider = loggerProvider ?? NullLoggerProvider.Instance;
            // The logger is created once and shared by every lock and event log line of this
            // instance.
            logger = this.loggerProvider.CreateLogger("FileService");
            // Starting from the default value means the first watcher event for an existing file
            // will almost always count as an outside change, because the file's real write time
            // differs from this value.
            lastKnownWriteTimeUtc = defaultLastWriteTimeUtc;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// The path of the file this <see cref="FileService"/> provides access to.
        /// </summary>
        public string FilePath => filePath;

        #endregion
        #region Public Methods / Non-Static - File

        /// <summary>
        /// Determines whether the specified file exists.
        /// </summary>
        /// <returns>Whether the file exists.</returns>
        public bool FileExists()
            => FileExists_impl(filePath);

        /// <summary>
        /// Gets the <see cref="DateTime"/> of last write access on file specified by <paramref name="filePath"/> (UTC).
        /// </summary>
        /// <returns>The <see cref="DateTime"/> of last write access on file specified by <paramref name="filePath"/> (UTC).</returns>
        public DateTime LastWriteTimeUtc()
            => LastWriteTimeUtc_impl(filePath);

        /// <summary>
        /// Creates any non-existing parent directory (<i>directory of <see cref="filePath"/></i>) recursively if not existent.
        /// </summary>
        public void CreateDirectoryIfNotExistent()
            => CreateDirectoryIfNotExistent_impl(filePath);

        /// <summary>
        /// Tries to read all text from the specified file.
        /// </summary>
        /// <param name="fileExists">Whether the specified file does exist.</param>
        /// <param name="fileContent">The read file content as string, if <paramref name="fileExists"/> is <see langword="true"/>. Otherwise <see langword="null"/>.</param>
        public void TryReadAllText(out bool fileExists, out string fileContent)
            => TryRead_impl(filePath, out fileExists, out fileContent, File.ReadAllText);

        /// <summary>
        /// Tries to read all lines from the specified file.
        /// </summary>
        /// <param name="fileExists">Whether the specified file does exist.</param>
        /// <param name="fileContent">The enumerable of all lines, if <paramref name="fileExists"/> is <see langword="true"/>. Otherwise <see langword="null"/>.</param>
        public void TryReadAllLines(out bool fileExists, out IEnumerable<string> fileContent)
            => TryRead_impl(filePath, out fileExists, out fileContent, File.ReadAllLines);

        /// <summary>
        /// Tries to read all bytes (binary octets) from the specified file.
        /// </summary>
        /// <param name="fileExists">Whether the specified file does exist.</param>
        /// <param name="fileContent">The enumerable of all byte, if <paramref name="fileExists"/> is <see langword="true"/>. Otherwise <see langword="null"/>.</param>
        public void TryReadAllBytes(out bool fileExists, out byte[] fileContent)
            => TryRead_impl(filePath, out fileExists, out fileContent, File.ReadAllBytes);

        /// <summary>
        /// Creates a new file, writes the specified string to the file (<i>single line, no line termination</i>), and closes the file (<i>truncates the file as necessary</i>).
        /// If parent directory is not existent, it will be created first.
        /// </summary>
        /// <param name="fileContent">The content of the file (no content/<see langword="null"/> to create an empty file).</param>
        /// <exception cref="InvalidOperationException">The operation was disposed while the operation was executing.</exception>
        /// <exception cref="UnauthorizedAccessException">Access is denied to the specified file.</exception>
        /// <exception cref="ArgumentException"><c>path</c> is <c>null</c>.-or-<c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters. -or-<c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">
        /// <para><c>path</c> is <c>null</c></para>
        /// <para>-or-</para>
        /// <para><c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters.</para>
        /// <para>-or-</para>
        /// <para><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment</para>
        /// </exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        public void WriteAllText(string fileContent)
            => Write_impl<string>(filePath, fileContent, OnBeforeTryWrite, File.WriteAllText, OnWriteFinally);

        /// <summary>
        /// Creates a new file, writes the specified string enumerable to the file (<i>multiple lines, line termination after each item</i>), and closes the file (<i>truncates the file as necessary</i>).
        /// If parent directory is not existent, it will be created first.
        /// </summary>
        /// <param name="fileContent">The content of the file.</param>
        /// <exception cref="InvalidOperationException">The operation was disposed while the operation was executing.</exception>
        /// <exception cref="UnauthorizedAccessException">Access is denied to the specified file.</exception>
        /// <exception cref="ArgumentException"><c>path</c> is <c>null</c>.-or-<c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters. -or-<c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">
        /// <para><c>path</c> is <c>null</c></para>
        /// <para>-or-</para>
        /// <para><c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters.</para>
        /// <para>-or-</para>
        /// <para><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment</para>
        /// </exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        public void WriteAllLines(IEnumerable<string> fileContent)
            => Write_impl<IEnumerable<string>>(filePath, fileContent, OnBeforeTryWrite, File.WriteAllLines, OnWriteFinally);

        /// <summary>
        /// Creates a new file, writes the specified byte array to the file (<i>binary octets</i>), and closes the file (<i>truncates the file as necessary</i>).
        /// If parent directory is not existent, it will be created first.
        /// </summary>
        /// <param name="fileContent">The content of the file.</param>
        /// <exception cref="InvalidOperationException">The operation was disposed while the operation was executing.</exception>
        /// <exception cref="UnauthorizedAccessException">Access is denied to the specified file.</exception>
        /// <exception cref="ArgumentException"><c>path</c> is <c>null</c>.-or-<c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters. -or-<c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">
        /// <para><c>path</c> is <c>null</c></para>
        /// <para>-or-</para>
        /// <para><c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters.</para>
        /// <para>-or-</para>
        /// <para><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment</para>
        /// </exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        public void WriteAllBytes(byte[] fileContent)
            => Write_impl(filePath, fileContent, OnBeforeTryWrite, File.WriteAllBytes, OnWriteFinally);

        /// <summary>
        /// Runs before the first write attempt and takes the file lock, which OnWriteFinally
        /// releases. While a write holds the lock, a watcher event for that write cannot compare
        /// write times until the new write time has been stored.
        /// </summary>
        private void OnBeforeTryWrite()
        {
            logger.LogDebug("About to enter fileLock [Write: {0}]", fileName);
            // Monitor is reentrant on the same thread, so nested calls from one thread do not
            // deadlock. Every Enter here must be matched by exactly one Exit in OnWriteFinally.
            Monitor.Enter(fileLock);
            logger.LogDebug("Entered fileLock [Write: {0}]", fileName);
        }

        /// <summary>
        /// Called from the finally block of Write_impl, so it runs whether the write succeeded or
        /// threw. It must always release the lock taken in OnBeforeTryWrite, or all later writes,
        /// deletes and watcher events would block.
        /// </summary>
        private void OnWriteFinally(bool success)
        {
            // The write time is stored only after a successful write. A watcher event that then
            // sees the same time on disk reports the change as caused by this service.
            if (success)
            {
                // Get last write time of file (if available)
                lastKnownWriteTimeUtc = LastWriteTimeUtc(filePath);
            }

            // Releasing the lock only after the write time is stored is what lets a waiting
            // OnChanged or OnCreated handler see the updated value.
            logger.LogDebug("About to leave fileLock [Write: {0}]", fileName);
            Monitor.Exit(fileLock);
            logger.LogDebug("Left fileLock [Write: {0}]", fileName);
        }

        /// <summary>
        /// Deletes the specified file.
        /// <para>Note: An exception is not thrown if the specified file does not exist.</para>
        /// </summary>
        /// <exception cref="UnauthorizedAccessException">The caller does not have the required permission</exception>
        /// <exception cref="ArgumentException">path is a zero-length string, contains only white space, or contains one or more invalid characters.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="filePath"/> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="NotSupportedException">path is in an invalid format. -or- path exists and is a directory, and the target system is running Microsoft Windows NT or Windows 98 (with the Windows NT update installed).</exception>
        public void DeleteFile()
            => Delete_impl(filePath,
                onBeforeTry: () =>
                {
                    // The lock is held for the whole delete, so the delete flag below is set
                    // before the watcher's Deleted handler can read it.
                    logger.LogDebug("About to enter fileLock [Delete: {0}]", fileName);
                    Monitor.Enter(fileLock);
                    logger.LogDebug("Entered fileLock [Delete: {0}]", fileName);
                },
                onFinally: success =>
                {
                    // Only a delete that completed without an exception marks the change as this
                    // service's own, so the next Deleted event is reported as triggered by this
                    // service.
                    if (success)
                    {
                        // This flag is consumed and reset by the next Deleted event handler.
                        deletedByThisFileService = true;
                        // Resetting to the default value means a file created later by someone
                        // else will not match the old write time and is reported as an outside
                        // change.
                        lastKnownWriteTimeUtc = defaultLastWriteTimeUtc;
                    }

                    logger.LogDebug("About to leave fileLock [Delete: {0}]", fileName);
                    // Runs on both success and failure, since the finally block of Delete_impl
                    // always calls this callback.
                    Monitor.Exit(fileLock);
                    logger.LogDebug("Left fileLock [Delete: {0}]", fileName);
                });

        /// <summary>
        /// Whether the specified file is hidden (<see cref="FileAttributes.Hidden"/>).
        /// </summary>
        /// <returns>Whether is file is hidden.</returns>
        public bool IsFileHidden()
            => IsFileHidden_impl(filePath);

        /// <summary>
        /// Whether the specified file is read-only (<see cref="FileAttributes.ReadOnly"/>).
        /// </summary>
        /// <returns>Whether is file is read-only.</returns>
        public bool IsFileReadOnly()
            => IsFileReadOnly_impl(filePath);

        /// <summary>
        /// Whether the specified file contains the specified <see cref="FileAttributes"/>.
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns>Whether the file contains the specified <see cref="FileAttributes"/>.</returns>
        public bool HasAttributes(FileAttributes attributes)
            => HasAttributes_impl(filePath, attributes);

        /// <summary>
        /// Adds the specified <see cref="FileAttributes"/> to the specified file if not existent.
        /// </summary>
        /// <param name="attributes">The <see cref="FileAttributes"/> to add.</param>
        public void AddAttributes(FileAttributes attributes)
            => AddAttributes_impl(filePath, attributes);

        /// <summary>
        /// Removes the specified <see cref="FileAttributes"/> from the specified file if existent.
        /// </summary>
        /// <param name="attributes">The <see cref="FileAttributes"/> to remove.</param>
        public void RemoveAttributes(FileAttributes attributes)
            => RemoveAttributes_impl(filePath, attributes);

        /// <summary>
        /// Determines whether the specified file has access rules which deny write access.
        /// </summary>
        /// <param name="accessDenyRules">All access rules which deny write access on the specified file.</param>
        /// <returns>Whether the specified file has access rules which deny write access.</returns>
        public bool IsWriteAccessDenied(out ICollection<FileSystemAccessRule> accessDenyRules)
            => IsWriteAccessDenied_impl(filePath, out accessDenyRules);

        /// <summary>
        /// Removes of all <see cref="FileSystemRights.Write"/> <see cref="AccessControlType.Deny"/> entries for a certain user, group or builtin account.
        /// </summary>
        /// <param name="identityReference">The identity of the user, group or builtin account.</param>
        public void RemoveWriteAccessDenial(IdentityReference identityReference)
            => RemoveWriteAccessDenial_impl(filePath, identityReference);

        /// <summary>
        /// Allows full-access on the file and/or its containing directory for user, group, and everyone.
        /// This method can user on file access issues (i.e. no write access).
        /// </summary>
        /// <param name="mode">The <see cref="FileAllowFullControlAccessMode"/> to set.</param>
        public void AllowFullControlAccessForUserGroupEveryone(FileAllowFullControlAccessMode mode)
            => AllowFullControlAccessForUserGroupEveryone_impl(filePath, mode);

        #endregion

        #region Public Methods / Static - File

        /// <summary>
        /// Determines whether the specified file exists.
        /// </summary>
        /// <param name="filePath">
        /// The path of the file to check for its existence.
        /// The path must not be null, empty or white space.
        /// The extension of the file is needed (i.e. <c>config.txt</c>).
        /// Must not contain wrong characters for path or file name.</param>
        /// <returns>Whether the file exists.</returns>
        public static bool FileExists(string filePath)
        {
            // Each static entry point makes the path absolute first, so relative paths resolve
            // against the current directory at the time of the call.
            ValidateAndPrepareFilePathArgument(ref filePath);
            return FileExists_impl(filePath);
        }

        /// <summary>
        /// Gets the <see cref="DateTime"/> of last write access on file specified by <paramref name="filePath"/> (UTC).
        /// </summary>
        /// <param name="filePath">
        /// The path of the file.
        /// The path must not be null, empty or white space.
        /// The extension of the file is needed (i.e. <c>config.txt</c>).
        /// Must not contain wrong characters for path or file name.</param>
        /// <returns>The <see cref="DateTime"/> of last write access on file specified by <paramref name="filePath"/> (UTC).</returns>
        public static DateTime LastWriteTimeUtc(string filePath)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            return LastWriteTimeUtc_impl(filePath);
        }

        /// <summary>
        /// Creates any non-existing parent directory (<i>directory of <paramref name="filePath"/></i>) recursively if not existent.
        /// </summary>
        /// <param name="filePath">The path of the file whose containing directory to create (recursively), if not existent.</param>
        public static void CreateDirectoryIfNotExistent(string filePath)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            CreateDirectoryIfNotExistent_impl(filePath);
        }

        /// <summary>
        /// Tries to read all text from the specified file.
        /// </summary>
        /// <param name="filePath">The path of the file to read all text from.</param>
        /// <param name="fileExists">Whether the specified file does exist.</param>
        /// <param name="fileContent">The read file content as string, if <paramref name="fileExists"/> is <see langword="true"/>. Otherwise <see langword="null"/>.</param>
        public static void TryReadAllText(string filePath, out bool fileExists, out string fileContent)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            TryRead_impl(filePath, out fileExists, out fileContent, File.ReadAllText);
        }

        /// <summary>
        /// Tries to read all lines from the specified file.
        /// </summary>
        /// <param name="filePath">The path of the file to read all lines from.</param>
        /// <param name="fileExists">Whether the specified file does exist.</param>
        /// <param name="fileContent">The enumerable of all lines, if <paramref name="fileExists"/> is <see langword="true"/>. Otherwise <see langword="null"/>.</param>
        public static void TryReadAllLines(string filePath, out bool fileExists, out IEnumerable<string> fileContent)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            TryRead_impl(filePath, out fileExists, out fileContent, File.ReadAllLines);
        }

        /// <summary>
        /// Tries to read all bytes (binary octets) from the specified file.
        /// </summary>
        /// <param name="filePath">The path of the file to read all octets from.</param>
        /// <param name="fileExists">Whether the specified file does exist.</param>
        /// <param name="fileContent">The enumerable of all byte, if <paramref name="fileExists"/> is <see langword="true"/>. Otherwise <see langword="null"/>.</param>
        public static void TryReadAllBytes(string filePath, out bool fileExists, out byte[] fileContent)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            TryRead_impl(filePath, out fileExists, out fileContent, File.ReadAllBytes);
        }

        /// <summary>
        /// Creates a new file, writes the specified string to the file (<i>single line, no line termination</i>), and closes the file (<i>truncates the file as necessary</i>).
        /// If parent directory is not existent, it will be created first.
        /// </summary>
        /// <param name="filePath">The path of the file to write to.</param>
        /// <param name="fileContent">The content of the file (no content/<see langword="null"/> to create an empty file).</param>
        /// <exception cref="InvalidOperationException">The operation was disposed while the operation was executing.</exception>
        /// <exception cref="UnauthorizedAccessException">Access is denied to the specified file.</exception>
        /// <exception cref="ArgumentException"><c>path</c> is <c>null</c>.-or-<c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters. -or-<c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">
        /// <para><c>path</c> is <c>null</c></para>
        /// <para>-or-</para>
        /// <para><c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters.</para>
        /// <para>-or-</para>
        /// <para><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment</para>
        /// </exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        public static void WriteAllText(string filePath, string fileContent)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            // The static overloads pass no lock callbacks. They do not take any instance's file
            // lock and do not update any instance's last known write time.
            Write_impl(filePath, fileContent, onBeforeTry: null, File.WriteAllText, onFinally: null);
        }

        /// <summary>
        /// Creates a new file, writes the specified string enumerable to the file (<i>multiple lines, line termination after each item</i>), and closes the file (<i>truncates the file as necessary</i>).
        /// If parent directory is not existent, it will be created first.
        /// </summary>
        /// <param name="filePath">The path of the file to write to.</param>
        /// <param name="fileContent">The content of the file.</param>
        /// <exception cref="InvalidOperationException">The operation was disposed while the operation was executing.</exception>
        /// <exception cref="UnauthorizedAccessException">Access is denied to the specified file.</exception>
        /// <exception cref="ArgumentException"><c>path</c> is <c>null</c>.-or-<c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters. -or-<c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">
        /// <para><c>path</c> is <c>null</c></para>
        /// <para>-or-</para>
        /// <para><c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters.</para>
        /// <para>-or-</para>
        /// <para><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment</para>
        /// </exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        public static void WriteAllLines(string filePath, IEnumerable<string> fileContent)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            Write_impl(filePath, fileContent, onBeforeTry: null, File.WriteAllLines, onFinally: null);
        }

        /// <summary>
        /// Creates a new file, writes the specified byte array to the file (<i>binary octets</i>), and closes the file (<i>truncates the file as necessary</i>).
        /// If parent directory is not existent, it will be created first.
        /// </summary>
        /// <param name="filePath">The path of the file to write to.</param>
        /// <param name="fileContent">The content of the file.</param>
        /// <exception cref="InvalidOperationException">The operation was disposed while the operation was executing.</exception>
        /// <exception cref="UnauthorizedAccessException">Access is denied to the specified file.</exception>
        /// <exception cref="ArgumentException"><c>path</c> is <c>null</c>.-or-<c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters. -or-<c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="NotSupportedException"><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">
        /// <para><c>path</c> is <c>null</c></para>
        /// <para>-or-</para>
        /// <para><c>path</c> is an empty string (""), contains only white space, or contains one or more invalid characters.</para>
        /// <para>-or-</para>
        /// <para><c>path</c> refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment</para>
        /// </exception>
        /// <exception cref="ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
        public static void WriteAllBytes(string filePath, byte[] fileContent)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            Write_impl(filePath, fileContent, onBeforeTry: null, File.WriteAllBytes, onFinally: null);
        }

        /// <summary>
        /// Deletes the specified file.
        /// </summary>
        /// <param name="filePath">The path of the file to delete.</param>
        /// <exception cref="UnauthorizedAccessException">The caller does not have the required permission</exception>
        /// <exception cref="ArgumentException">path is a zero-length string, contains only white space, or contains one or more invalid characters.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="filePath"/> is <c>null</c>.</exception>
        /// <exception cref="PathTooLongException">The specified path, file name, or both exceed the system-defined maximum length (see <see href="https://docs.microsoft.com/en-us/dotnet/standard/io/file-path-formats#example"/>.</exception>
        /// <exception cref="DirectoryNotFoundException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="IOException">The specified path is invalid, such as being on an unmapped drive, or the parent directory does not exist.</exception>
        /// <exception cref="NotSupportedException">path is in an invalid format. -or- path exists and is a directory, and the target system is running Microsoft Windows NT or Windows 98 (with the Windows NT update installed).</exception>
        public static void DeleteFile(string filePath)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            // The static delete does not set any instance's delete flag, so a watching instance
            // will report this delete as an outside change.
            Delete_impl(filePath, onBeforeTry: null, onFinally: null);
        }

        /// <summary>
        /// Whether the specified file is hidden (<see cref="FileAttributes.Hidden"/>).
        /// </summary>
        /// <param name="filePath">The path of the file to check for hidden file attribute.</param>
        /// <returns>Whether is file is hidden.</returns>
        public static bool IsFileHidden(string filePath)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            return IsFileHidden_impl(filePath);
        }

        /// <summary>
        /// Whether the specified file is read-only (<see cref="FileAttributes.ReadOnly"/>).
        /// </summary>
        /// <param name="filePath">The path of the file to check for read-only file attribute.</param>
        /// <returns>Whether is file is read-only.</returns>
        public static bool IsFileReadOnly(string filePath)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            return IsFileReadOnly_impl(filePath);
        }

        /// <summary>
        /// Whether the specified file contains the specified <see cref="FileAttributes"/>.
        /// </summary>
        /// <param name="filePath">The path of the file to check for.</param>
        /// <param name="attributes"></param>
        /// <returns>Whether the file contains the specified <see cref="FileAttributes"/>.</returns>
        public static bool HasAttributes(string filePath, FileAttributes attributes)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            return HasAttributes_impl(filePath, attributes);
        }

        /// <summary>
        /// Adds the specified <see cref="FileAttributes"/> to the specified file if not existent.
        /// </summary>
        /// <param name="filePath">The path of the file to add <see cref="FileAttributes"/>.</param>
        /// <param name="attributes">The <see cref="FileAttributes"/> to add.</param>
        public static void AddAttributes(string filePath, FileAttributes attributes)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            AddAttributes_impl(filePath, attributes);
        }

        /// <summary>
        /// Removes the specified <see cref="FileAttributes"/> from the specified file if existent.
        /// </summary>
        /// <param name="filePath">The path of the file to remove <see cref="FileAttributes"/>.</param>
        /// <param name="attributes">The <see cref="FileAttributes"/> to remove.</param>
        public static void RemoveAttributes(string filePath, FileAttributes attributes)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            RemoveAttributes_impl(filePath, attributes);
        }

        /// <summary>
        /// Determines whether the specified file has access rules which deny write access.
        /// </summary>
        /// <param name="filePath">The path of the file to check for.</param>
        /// <param name="accessDenyRules">All access rules which deny write access on the specified file.</param>
        /// <returns>Whether the specified file has access rules which deny write access.</returns>
        public static bool IsWriteAccessDenied(string filePath, out ICollection<FileSystemAccessRule> accessDenyRules)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            return IsWriteAccessDenied_impl(filePath, out accessDenyRules);
        }

        /// <summary>
        /// Removes of all <see cref="FileSystemRights.Write"/> <see cref="AccessControlType.Deny"/> entries for a certain user, group or builtin account.
        /// </summary>
        /// <param name="filePath">The path of the file to remove denial (<see cref="AccessControlType.Deny"/>) for.</param>
        /// <param name="identityReference">The identity of the user, group or builtin account.</param>
        public static void RemoveWriteAccessDenial(string filePath, IdentityReference identityReference)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            RemoveWriteAccessDenial_impl(filePath, identityReference);
        }

        /// <summary>
        /// Allows full-access on the file and/or its containing directory for user, group, and everyone.
        /// This method can user on file access issues (i.e. no write access).
        /// </summary>
        /// <param name="filePath">The path of the file to add full-access to.</param>
        /// <param name="mode">The <see cref="FileAllowFullControlAccessMode"/> to set.</param>
        public static void AllowFullControlAccessForUserGroupEveryone(string filePath, FileAllowFullControlAccessMode mode)
        {
            ValidateAndPrepareFilePathArgument(ref filePath);
            AllowFullControlAccessForUserGroupEveryone_impl(filePath, mode);
        }

        #endregion

        #region Private Methods / Static - File

        /// <summary>
        /// Only makes the path absolute. Path.GetFullPath itself throws for null, empty or invalid
        /// paths, which is where the argument exceptions listed on the public methods come from.
        /// </summary>
        private static void ValidateAndPrepareFilePathArgument(ref string filePathArgument)
        {
            filePathArgument = Path.GetFullPath(filePathArgument);
        }

        /// <summary>
        /// Checks existence by opening the file for reading, not with File.Exists. That way a file
        /// that exists but is locked or not readable takes the retry branch instead of being
        /// reported as missing.
        /// </summary>
        private static bool FileExists_impl(string filePath)
        {
            try
            {
                File_OpenRead();
                return true;
            }
            catch (PathTooLongException)
            {
                // Too long a path cannot succeed on retry, so it is thrown straight to the caller.
                throw;
            }
            catch (DirectoryNotFoundException)
            {
                // A missing directory or a missing file both mean the file does not exist. Neither
                // case is retried.
                return false;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch
            {
                // First check for the file did fail
                // => something wrong
                // => retry with interval
                Retry.Do(File_OpenRead,
                    interval: DefaultRetryInterval,
                    attempts: DefaultRetryAttempts);
                // It is reached only when the retried open does not throw, so true means the file
                // could finally be opened.
                return true;
            }

            void File_OpenRead()
            {
                // The stream is opened only to prove that the file can be read, and is disposed
                // immediately.
                using var stream = File.OpenRead(filePath);
                stream.Close();
            }
        }

        /// <summary>
        /// For a file that does not exist, File.GetLastWriteTimeUtc returns midnight on 1 January
        /// 1601 UTC instead of throwing, which is the same value as defaultLastWriteTimeUtc.
        /// </summary>
        private static DateTime LastWriteTimeUtc_impl(string filePath)
            => File.GetLastWriteTimeUtc(filePath);

        private static void CreateDirectoryIfNotExistent_impl(string filePath)
        {
            // GetDirectoryName returns null for a root path and empty for a bare file name. In
            // both cases there is no parent directory to create.
            var directory = Path.GetDirectoryName(filePath);

            if (string.IsNullOrEmpty(directory))
                return;

            // Directory.CreateDirectory creates every missing level and does nothing if the
            // directory already exists.
            Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// Shared by text, line and byte reads. T must be a reference type so that default gives
        /// null content when the file is missing.
        /// </summary>
        private static void TryRead_impl<T>(string filePath, out bool fileExists, out T fileContent, Func<string, T> readFunc) where T : class
        {
            try
            {
                fileContent = readFunc.Invoke(filePath);
                fileExists = true;
            }
            catch (PathTooLongException)
            {
                // A too-long path is rethrown at once, since it cannot succeed on retry.
                throw;
            }
            catch (DirectoryNotFoundException)
            {
                // Missing file or directory gives null content and fileExists false rather than an
                // exception, which is the "Try" contract.
                fileContent = default;
                fileExists = false;
            }
            catch (FileNotFoundException)
            {
                fileContent = default;
                fileExists = false;
            }
            catch
            {
                // First read attempt did fail
                // => something wrong
                // => retry with interval
                fileContent = Retry.Do(() => readFunc.Invoke(filePath),
                    interval: DefaultRetryInterval,
                    attempts: DefaultRetryAttempts);
                // It is reached only if the retried read returned without throwing.
                fileExists = true;
            }
        }

        /// <summary>
        /// The order of steps is: create the directory, then take the lock, then write, then always
        /// run onFinally. The directory is created before onBeforeTry, so a failure there leaves
        /// the lock untouched.
        /// </summary>
        private static void Write_impl<T>(string filePath, T fileContent, Action onBeforeTry, Action<string, T> writeAction, Action<bool> onFinally)
        {
            // Create parent directory (if not existent)
            CreateDirectoryIfNotExistent(filePath);

            // This stays false if the write or its retries throw, so onFinally can skip updating
            // the stored write time.
            var successfullyFinished = false;
            // This runs outside the try, so if onBeforeTry throws, onFinally is not called and no
            // lock is released.
            onBeforeTry?.Invoke();

            try
            {
                try
                {
                    writeAction.Invoke(filePath, fileContent);
                }
                catch (PathTooLongException)
                {
                    // A too-long path or a missing directory is not retried. The directory was
                    // just created, so a missing directory here points to a path problem or to
                    // concurrent removal.
                    throw;
                }
                catch (DirectoryNotFoundException)
                {
                    throw;
                }
                catch
                {
                    // First write attempt did fail
                    // => something wrong
                    // => retry with interval
                    Retry.Do(() => writeAction.Invoke(filePath, fileContent),
                        interval: DefaultRetryInterval,
                        attempts: DefaultRetryAttempts);
                }

                // It is set only after a write, or a retried write, completed without throwing.
                successfullyFinished = true;
            }
            finally
            {
                // The callback gets the outcome, so it can both record the write time and release
                // the lock exactly once.
                onFinally?.Invoke(successfullyFinished);
            }
        }

        /// <summary>
        /// Mirrors Write_impl without creating a directory. File.Delete does not throw for a file
        /// that does not exist, so deleting an absent file still counts as success.
        /// </summary>
        private static void Delete_impl(string filePath, Action onBeforeTry, Action<bool> onFinally)
        {
            var successfullyFinished = false;
            onBeforeTry?.Invoke();

            try
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (PathTooLongException)
                {
                    throw;
                }
                catch (DirectoryNotFoundException)
                {
                    // Ignore: Directory is deleted
                }
                catch
                {
                    // First delete attempt did fail
                    // => something wrong
                    // => retry with interval
                    Retry.Do(() => File.Delete(filePath),
                        interval: DefaultRetryInterval,
                        attempts: DefaultRetryAttempts);
                }

                successfullyFinished = true;
            }
            finally
            {
                onFinally?.Invoke(successfullyFinished);
            }
        }

        /// <summary>
        /// Calls the public static HasAttributes, so the path is made absolute again before the
        /// attributes are read.
        /// </summary>
        private static bool IsFileHidden_impl(string filePath)
            => HasAttributes(filePath, FileAttributes.Hidden);

        private static bool IsFileReadOnly_impl(string filePath)
            => HasAttributes(filePath, FileAttributes.ReadOnly);

        /// <summary>
        /// HasFlag with a combined value is true only when every requested bit is set. For example,
        /// Hidden | ReadOnly on a file that is only Hidden gives false.
        /// </summary>
        private static bool HasAttributes_impl(string filePath, FileAttributes attributes)
            => File.GetAttributes(filePath).HasFlag(attributes);

        private static void AddAttributes_impl(string filePath, FileAttributes attributes)
        {
            // File.GetAttributes throws if the file does not exist. Attributes are never created
            // for an absent file.
            var fileAttributes = File.GetAttributes(filePath);

            // The new attributes are merged with the current ones rather than replacing them. The
            // file is written only when at least one requested bit is missing, since HasFlag needs
            // all of them.
            if (!fileAttributes.HasFlag(attributes))
                File.SetAttributes(filePath, fileAttributes | attributes);
        }

        private static void RemoveAttributes_impl(string filePath, FileAttributes attributes)
        {
            var fileAttributes = File.GetAttributes(filePath);

            // The requested bits are cleared only when all of them are present. If, say, only
            // Hidden is set and Hidden | ReadOnly is requested, nothing is changed.
            if (fileAttributes.HasFlag(attributes))
                File.SetAttributes(filePath, fileAttributes & ~attributes);
        }

        private static bool IsWriteAccessDenied_impl(string filePath, out ICollection<FileSystemAccessRule> accessDenyRules)
        {
            // A new list is always returned, so the out parameter is never null, even when no rule
            // matches.
            accessDenyRules = new List<FileSystemAccessRule>();
            var fileSecurity = new FileInfo(filePath).GetAccessControl();
            // Both explicit and inherited rules are included, with identities resolved to account
            // names.
            var accessRules = fileSecurity.GetAccessRules(true, true, typeof(NTAccount));

            foreach (AuthorizationRule rule in accessRules)
            {
                // The collection is typed loosely, so any entry that is not a file-system rule is
                // skipped rather than cast.
                if (rule is not FileSystemAccessRule fileSystemRule)
                    continue;

                if (fileSystemRule.AccessControlType == AccessControlType.Deny &&
                    fileSystemRule.FileSystemRights.HasFlag(FileSystemRights.Write))
                {
                    accessDenyRules.Add(fileSystemRule);
                }
            }

            // The return value is true exactly when the out collection is not empty.
            return accessDenyRules.Any();
        }

        private static void RemoveWriteAccessDenial_impl(string filePath, IdentityReference identityReference)
        {
            // Describes the deny entry to remove for the given identity. RemoveAccessRule strips
            // the matching write rights from that identity's deny rules and leaves other
            // identities alone.
            var rule = new FileSystemAccessRule(identityReference, FileSystemRights.Write, AccessControlType.Deny);
            var fileSecurity = new FileInfo(filePath).GetAccessControl();
            fileSecurity.RemoveAccessRule(rule);
            // Changes to the security object take effect only once they are written back to the
            // file.
            new FileInfo(filePath).SetAccessControl(fileSecurity);
        }

        private static void AllowFullControlAccessForUserGroupEveryone_impl(string filePath, FileAllowFullControlAccessMode mode)
        {
            // Grants full control to the well-known Everyone SID. Using the SID rather than an
            // account name keeps this independent of the system language.
            void GrantAccess(string path)
            {
                var fileSecurity = new FileInfo(path).GetAccessControl();
                var accessRule = new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, AccessControlType.Allow);
                fileSecurity.AddAccessRule(accessRule);
                new FileInfo(path).SetAccessControl(fileSecurity);
            }

            // The mode is a flag set, so the containing folder, the file, or both may be handled.
            // The folder is handled first.
            if (mode.HasFlag(FileAllowFullControlAccessMode.ContainingFolder))
                GrantAccess(Path.GetDirectoryName(filePath));

            if (mode.HasFlag(FileAllowFullControlAccessMode.File))
                GrantAccess(filePath);
        }

        #endregion

        #region IFileService Members

        #region Events

        /// <summary>
        /// Occurs when a file is created.
        /// </summary>
        public event EventHandler<FileCreatedEventArgs> Created;

        /// <summary>
        /// Occurs when a file modified.
        /// </summary>
        public event EventHandler<FileChangedEventArgs> Changed;

        /// <summary>
        /// Occurs when a file is deleted.
        /// </summary>
        public event EventHandler<FileDeletedEventArgs> Deleted;

        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="FileService"/> instance is enabled to raise events.
        /// </summary>
        /// <value>
        /// <see langword="true" /> if the specified file is enabled to raise events,
        /// else <see langword="false" />.
        /// </value>
        public bool EnableRaisingEvents
        {
            // Events are considered enabled exactly while a watcher instance is attached.
            get => IsFileChangedWatcherAttached;
            set
            {
                // Both attach and detach return early when already in the requested state, so
                // setting the same value twice is harmless.
                if (value)
                    AttachFileChangeWatcher();
                else
                    DetachFileChangeWatcher();
            }
        }

        /// <summary>
        /// Whether the file changed watcher is attached (<see langword="true"/>), or not (<see langword="false"/>).
        /// </summary>
        private bool IsFileChangedWatcherAttached => fileWatcher != null;

        /// <summary>
        /// Does nothing if a watcher is already attached, so handlers are never subscribed twice.
        /// </summary>
        private void AttachFileChangeWatcher()
        {
            if (fileWatcher != null)
                return;

            // Create parent directory (if not existent)
            this.CreateDirectoryIfNotExistent();
            // Initialize deleted by this FileService if file has been deleted
            // and event watcher had been attached (again)
            deletedByThisFileService = false;
            fileWatcher = fileWatcherFactory.Create(filePath, loggerProvider);
            fileWatcher.Created += FileWatcher_OnCreated;
            fileWatcher.Changed += FileWatcher_OnChanged;
            fileWatcher.Deleted += FileWatcher_OnDeleted;
            // Enabled only after all three handlers are subscribed, so no early event is lost.
            fileWatcher.Enable();
        }

        private void DetachFileChangeWatcher()
        {
            if (fileWatcher == null)
                return;

            // Disabled before unsubscribing, so no event arrives halfway through detaching.
            fileWatcher.Disable();
            fileWatcher.Created -= FileWatcher_OnCreated;
            fileWatcher.Changed -= FileWatcher_OnChanged;
            fileWatcher.Deleted -= FileWatcher_OnDeleted;
            // Clearing the field is what makes EnableRaisingEvents read false and lets a later
            // attach create a new watcher.
            fileWatcher = null;
        }

        /// <summary>
        /// Decides whether a create came from this service by comparing the file's current write
        /// time with the one stored after this service's last write.
        /// </summary>
        private void FileWatcher_OnCreated(object sender, FileWatcherEventArgs e)
        {
            // The default is "own operation". Only a differing write time changes it to outside.
            var triggeredByFileOperationOfThisService = true;

            logger.LogDebug("About to enter fileLock [OnCreated: {0}]", fileName);
            // Waits for any write or delete in progress to release the lock, so that operation's
            // stored write time or delete flag is visible here.
            Monitor.Enter(fileLock);
            logger.LogDebug("Entered fileLock [OnCreated: {0}]", fileName);

            try
            {
                // Get last write time of file (if available)
                var lastWriteTimeUtcFile = LastWriteTimeUtc(e.FilePath);

                // Determine whether last write time of file is different to last known write time of FileService (stored in lastKnownWriteTimeUtc)
                // In this case file has been changed without of this FileService
                if (lastWriteTimeUtcFile != lastKnownWriteTimeUtc)
                {
                    // The outside write time is adopted, so a duplicate event for the same change
                    // is then reported as own. For example, two Changed events at 10:00:00.5 give
                    // outside and then own.
                    lastKnownWriteTimeUtc = lastWriteTimeUtcFile;
                    triggeredByFileOperationOfThisService = false;
                }
            }
            finally
            {
                logger.LogDebug("About to leave fileLock [OnCreated: {0}]", fileName);
                Monitor.Exit(fileLock);
                logger.LogDebug("Left fileLock [OnCreated: {0}]", fileName);
            }

            // The check and the raise happen after the lock is released, so subscribers can call
            // back into this service without deadlocking. A cancelled event still updates the
            // stored time but is not raised.
            if (!e.CancellationToken.IsCancellationRequested)
                Created?.Invoke(this, new FileCreatedEventArgs(triggeredByFileOperationOfThisService));
        }

        /// <summary>
        /// Same detection rule as OnCreated, applied to change notifications.
        /// </summary>
        private void FileWatcher_OnChanged(object sender, FileWatcherEventArgs e)
        {
            var triggeredByFileOperationOfThisService = true;

            logger.LogDebug("About to enter fileLock [OnChanged: {0}]", fileName);
            Monitor.Enter(fileLock);
            logger.LogDebug("Entered fileLock [OnChanged: {0}]", fileName);

            try
            {
                // Get last write time of file (if available)
                var lastWriteTimeUtcFile = LastWriteTimeUtc(e.FilePath);

                // Determine whether last write time of file is different to last known write time of FileService (stored in lastKnownWriteTimeUtc)
                // In this case file has been changed without of this FileService
                if (lastWriteTimeUtcFile != lastKnownWriteTimeUtc)
                {
                    // The stored write time is updated so repeated notifications for one outside
                    // change are reported as outside only once.
                    lastKnownWriteTimeUtc = lastWriteTimeUtcFile;
                    triggeredByFileOperationOfThisService = false;
                }
            }
            finally
            {
                logger.LogDebug("About to leave fileLock [OnChanged: {0}]", fileName);
                Monitor.Exit(fileLock);
                logger.LogDebug("Left fileLock [OnChanged: {0}]", fileName);
            }

            // Subscribers run outside the lock and only when the watcher has not cancelled the
            // event.
            if (!e.CancellationToken.IsCancellationRequested)
                Changed?.Invoke(this, new FileChangedEventArgs(triggeredByFileOperationOfThisService));
        }

        /// <summary>
        /// Decides the origin by the flag set in DeleteFile, not by write times, since a deleted
        /// file has no write time to compare.
        /// </summary>
        private void FileWatcher_OnDeleted(object sender, FileWatcherEventArgs e)
        {
            var triggeredByFileOperationOfThisService = true;

            logger.LogDebug("About to enter fileLock [OnDeleted: {0}]", fileName);
            Monitor.Enter(fileLock);
            logger.LogDebug("Entered fileLock [OnDeleted: {0}]", fileName);

            try
            {
                // In case of previous deletion (by this FileService) do reset the deletion state
                // In this case file has been deleted BY this FileService
                if (deletedByThisFileService)
                {
                    // The flag is consumed by exactly one delete event, so a later outside delete
                    // is reported correctly.
                    deletedByThisFileService = false;
                }
                else
                {
                    // Reset last known write time
                    // => file has been deleted
                    lastKnownWriteTimeUtc = defaultLastWriteTimeUtc;

                    // Deleted NOT by this FileService
                    triggeredByFileOperationOfThisService = false;
                }
            }
            finally
            {
                logger.LogDebug("About to leave fileLock [OnDeleted: {0}]", fileName);
                Monitor.Exit(fileLock);
                logger.LogDebug("Left fileLock [OnDeleted: {0}]", fileName);
            }

            if (!e.CancellationToken.IsCancellationRequested)
            {
                // Raised outside the lock, like the other events, so handlers may call into the
                // service.
                Deleted?.Invoke(this, new FileDeletedEventArgs(triggeredByFileOperationOfThisService));
            }
        }

        #endregion
    }
}

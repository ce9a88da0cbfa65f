using System;

namespace BravoMex.Infrastructure.IO
{
    /// <summary>
    /// Provides data for any event of a file.
    /// </summary>
    /// <seealso cref="FileCreatedEventArgs"/>
    /// <seealso cref="FileChangedEventArgs"/>
    /// <seealso cref="FileDeletedEventArgs"/>
    public abstract class FileEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileEventArgs"/> class.
        /// </summary>
        /// <param name="triggeredByFileOperationOfThisService">Whether event had been triggered by file operation of this FileService.</param>
        protected FileEventArgs(bool triggeredByFileOperationOfThisService)
        {
            // The value is fixed at construction, so a handler cannot change what other
            // subscribers see.
            TriggeredByFileOperationOfThisService = triggeredByFileOperationOfThisService;
        }

        /// <summary>
        /// Whether event had been triggered by file operation of this FileService.
        /// </summary>
        public bool TriggeredByFileOperationOfThisService { get; }
    }

    /// <summary>
    /// Provides data for the file created event.
    /// </summary>
    /// <seealso cref="FileEventArgs"/>
    /// <seealso cref="FileChangedEventArgs"/>
    /// <seealso cref="FileDeletedEventArgs"/>
    public class FileCreatedEventArgs : FileEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileCreatedEventArgs"/> class.
        /// </summary>
        /// <param name="triggeredByFileOperationOfThisService">Whether event had been triggered by file operation of this FileService.</param>
        public FileCreatedEventArgs(bool triggeredByFileOperationOfThisService)
            : base(triggeredByFileOperationOfThisService)
        {
            // empty
        }
    }

    /// <summary>
    /// Provides data for the file changed event.
    /// </summary>
    /// <seealso cref="FileEventArgs"/>
    /// <seealso cref="FileCreatedEventArgs"/>
    /// <seealso cref="FileDeletedEventArgs"/>
    public class FileChangedEventArgs : FileEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileChangedEventArgs"/> class.
        /// </summary>
        /// <param name="triggeredByFileOperationOfThisService">Whether event had been triggered by file operation of this FileService.</param>
        public FileChangedEventArgs(bool triggeredByFileOperationOfThisService)
            : base(triggeredByFileOperationOfThisService)
        {
            // empty
        }
    }

    /// <summary>
    /// Provides data for the file deleted event.
    /// </summary>
    /// <seealso cref="FileEventArgs"/>
    /// <seealso cref="FileCreatedEventArgs"/>
    /// <seealso cref="FileChangedEventArgs"/>
    public class FileDeletedEventArgs : FileEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileDeletedEventArgs"/> class.
        /// </summary>
        /// <param name="triggeredByFileOperationOfThisService">Whether event had been triggered by file operation of this FileService.</param>
        public FileDeletedEventArgs(bool triggeredByFileOperationOfThisService)
            : base(triggeredByFileOperationOfThisService)
        {
            // empty
        }
    }
}

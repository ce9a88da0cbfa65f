/*
 * Watches one file by pairing a FileSystemWatcher on its directory, filtered to the file name,
 * with a second watcher on the parent directory that notices the directory itself being deleted or
 * renamed away. Handlers push raw event kinds into a blocking queue under the enable/disable lock,
 * and a dedicated worker moves them into a processing list and schedules delayed processing.
 * Processing waits until 50 ms pass with no new event, or until a burst has lasted over 600 ms,
 * then folds the batch into at most one Created, Changed or Deleted event for subscribers. While
 * the directory is missing, a one-second polling timer waits for it to return and re-enables both
 * watchers. Enable sets all of this up; Disable cancels the worker and disposes the resources once
 * the worker has finished.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using BravoMex.Infrastructure.Internal;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace BravoMex.Infrastructure.IO
{
    /// <summary>
    /// Provides the ability to watch a specific file for changes in the underlying file system.
    /// <para>The file path must consist of a directory part (which must exist) and a file name part. The file may exist
    /// or may not exist.</para>
    /// <para>Thread-safe.</para>
    /// <para>Implements <see cref="IFileWatcher"/>.</para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// About logging: By default, no log messages will be logged. However, you can set an
    /// <see cref="ILoggerProvider"/> implementation to enable logging.
    /// For more information, see the <see cref="ILoggerProvider"/> interface.
    /// </para>
    /// </remarks>
    /// <seealso cref="IFileWatcher"/>
    public class FileWatcher : IFileWatcher
    {
        #region INTERFACE MEMBERS
        /// <inheritdoc cref="IFileWatcher.Created"/>
        public event EventHandler<FileWatcherEventArgs> Created;
        /// <inheritdoc cref="IFileWatcher.Changed"/>
        public event EventHandler<FileWatcherEventArgs> Changed;
        /// <inheritdoc cref="IFileWatcher.Deleted"/>
        public event EventHandler<FileWatcherEventArgs> Deleted;
        #endregion

        #region Class defs
        /// <summary>What can happen to a file when the file watcher is enabled.</summary>
        private enum FileEventType
        {
            Created,
            Changed,
            Deleted,
            /// <summary>
            /// Queued by this class rather than by a FileSystemWatcher, when the polling timer
            /// finds the containing directory exists again.
            /// </summary>
            ContainingDirectoryCreated,
            /// <summary>
            /// Queued when the parent-directory watcher reports the containing directory deleted or
            /// renamed away; normalization turns it into Deleted only if the file was believed to
            /// exist.
            /// </summary>
            ContainingDirectoryDeleted
        }
        #endregion

        #region Fields and properties

        /// <summary>
        /// Guards the enabled state: Enable, Disable, the queueing handlers and the timer callback
        /// all hold this lock while they read or change the fields set up by Enable.
        /// </summary>
        private readonly object enableDisableLockObj = new object();
        private readonly string containingDirPath;
        private readonly string containingDirName;
        private readonly string fileName;
        private readonly string filePath;
        /// <summary>
        /// Believed existence of the file: sampled in Enable, set when Created or Deleted is
        /// raised, reset to false by Disable, and read by normalization to decide whether losing
        /// the directory means the file was deleted.
        /// </summary>
        private bool fileExists_validOnlyIfEnabled;

        private FileSystemWatcher fileSystemWatcherForFile;
        private FileSystemWatcher fileSystemWatcherForContainingDirectory;
        /// <summary>
        /// Raw events from the watcher threads; WorkerFunc is the only code that takes from it.
        /// </summary>
        private BlockingCollection<FileEventType> fileEventQueue;
        private CancellationTokenSource cancellationTokenSource;
        private Task workerTask;
        /// <summary>
        /// Created on the first loss of the directory and reused after that; it is disposed only by
        /// Disable.
        /// </summary>
        private Timer waitForContainingDirToBeCreatedTimer;
        /// <summary>
        /// Delay before the first directory check after the directory is lost; it is internal and
        /// settable, while the repeat period stays 1000 ms. It is initialized from the static field
        /// declared after it, which already holds its value because static fields are initialized
        /// before any instance is created.
        /// </summary>
        internal TimeSpan WaitForContainingDirToBeCreatedTimerDueTime = WaitForContainingDirToBeCreatedTimerPeriod;
        private readonly static TimeSpan WaitForContainingDirToBeCreatedTimerPeriod = TimeSpan.FromMilliseconds(1000);

        /// <summary>
        /// Guards processingQueue, the timestamps, the burst fields and delayedProcessingTask, so
        /// the worker's queueing and the delayed processing continuations never interleave. A new
        /// object is created on each Enable.
        /// </summary>
        private object processingLockObj;
        /// <summary>
        /// UTC tick values: processing happens only when the time at which the pending delay
        /// started equals the time of the last queued event, meaning no event arrived during that
        /// delay.
        /// </summary>
        private long lastQueueingTime;
        private long delayedProcessingStartTime;
        private Task delayedProcessingTask;
        /// <summary>
        /// A batch is processed 50 ms after its last event, and each event that arrives within the
        /// delay pushes processing back by another 50 ms.
        /// </summary>
        private const int ProcessingDelayInMs = 50;
        /// <summary>
        /// Events of the current batch in arrival order; an empty list marks that no batch is in
        /// progress.
        /// </summary>
        private List<FileEventType> processingQueue;

        /// <summary>
        /// Tick time of the first event in the current batch; once an event arrives later than
        /// spamThreshold after it, the flag below is set and the batch is processed at the next
        /// delay expiry even if events keep coming.
        /// </summary>
        private long spamCheckStartTime;
        private bool spamThresholdExceeded;
        private TimeSpan spamThreshold;

        private readonly ILogger logger;

        /// <summary>
        /// The file watcher field doubles as the enabled flag, non-null only between Enable and
        /// Disable; it must be read while holding enableDisableLockObj.
        /// </summary>
        private bool IsEnabled_unsafe => fileSystemWatcherForFile != null;
        #endregion

        #region Construction and destruction

        /// <summary>
        /// Creates a new instance.
        /// Throws an exception if the file path is invalid.
        /// The file path must consist of a directory part (which must exist) and a file name part.
        /// </summary>
        /// <param name="filePath">Valid file path that consists of a directory part (which must exist) and a file
        /// name part.</param>
        /// <param name="loggerProvider">The provider for an <see cref="ILogger"/> instance that will do the logging.</param>
        /// <exception cref="ArgumentException"></exception>
        /// <remarks>
        /// <para>
        /// About logging: By default, no log messages will be logged. However, you can set an
        /// <see cref="ILoggerProvider"/> implementation to enable logging.
        /// For more information, see the <see cref="ILoggerProvider"/> interface.
        /// </para>
        /// </remarks>
        public FileWatcher(string filePath, ILoggerProvider loggerProvider = null)
        {
            // Without a provider, the logger comes from NullLoggerProvider and discards messages,
            // so logger is never null.
            loggerProvider ??= NullLoggerProvider.Instance;
            logger = loggerProvider.CreateLogger(nameof(FileWatcher));

            // Relative paths are resolved against the current directory here, so later comparisons
            // against rename paths use an absolute path.
            var fullPath = Path.GetFullPath(filePath);

            // A root path gives null here and is rejected.
            containingDirPath = Path.GetDirectoryName(fullPath);
            if(string.IsNullOrWhiteSpace(containingDirPath))
                throw new ArgumentException("Invalid filePath: File path either consists of file name only or " +
                                            "directory name only. Must have directory part because construction " +
                                            "of FileSystemWatcher requires it.");
            // For example "/data/in/a.txt" gives directory "/data/in" and name "in"; the name
            // becomes the filter of the parent-directory watcher.
            containingDirName = Path.GetFileName(containingDirPath);
            // A path ending in a directory separator has an empty file name and is rejected below.
            fileName = Path.GetFileName(fullPath);
            if(string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException("Invalid filePath: File name part (after directory part) is missing.");
            this.filePath = fullPath;
        }
        #endregion

        #region Methods

        /// <inheritdoc cref="IFileWatcher.Enable"/>
        public void Enable()
        {
            lock(enableDisableLockObj)
            {
                // Enable while already enabled does nothing.
                if(IsEnabled_unsafe)
                    return;


                // The queue and token source must exist before the worker starts, because the
                // worker reads both fields as soon as it runs.
                fileEventQueue = new BlockingCollection<FileEventType>(new ConcurrentQueue<FileEventType>());
                cancellationTokenSource = new CancellationTokenSource();
                var taskIsRunning = new ManualResetEventSlim();
                // LongRunning asks the scheduler for a dedicated thread, since the worker spends
                // its life blocked in Take.
                workerTask = new Task(() =>
                                      {
                                          // Lets Enable wait below until the worker has actually
                                          // started.
                                          taskIsRunning.Set();
                                          WorkerFunc(cancellationTokenSource.Token);
                                      },TaskCreationOptions.LongRunning);

                workerTask.Start();

                // The directory is watched rather than the file, so a file that doesn't exist yet
                // is still reported when it is created; Filter limits events to the file name.
                fileSystemWatcherForFile = new FileSystemWatcher(containingDirPath);
                fileSystemWatcherForFile.Filter = fileName;
                fileSystemWatcherForFile.NotifyFilter = NotifyFilters.FileName |
                                                        NotifyFilters.LastWrite;
                                                        // DON'T USE:	NotifyFilters.Size |
                                                        // This would make it impossible to differentiate
                                                        // between deleted files and zero-byte files when evaluating
                                                        // file events.
                fileSystemWatcherForFile.IncludeSubdirectories = false;
                // Renamed is subscribed as well, because a file moved onto or away from the
                // watched name arrives as a rename rather than as Created or Deleted.
                fileSystemWatcherForFile.Created += OnFileCreated;
                fileSystemWatcherForFile.Changed += OnFileChanged;
                fileSystemWatcherForFile.Deleted += OnFileDeleted;
                fileSystemWatcherForFile.Renamed += OnFileRenamed;
                fileSystemWatcherForFile.Error += OnFswForFileError;
                // According to a doc comment in FileSystemWatcher.cs, the minimum value is 4096 and the maximum value
                // is 65536 (64 KB). However, in my testing I could set this value to anything between 1 and 65536, and
                // it got rounded up to the next multiple of 4096. (Btw, the FileSystemWatcher doesn't enforce/check
                // these values. It doesn't complain about other values.)
                fileSystemWatcherForFile.InternalBufferSize = 4096 * 2;


                // When the containing directory is a root there is no parent, no directory watcher
                // is created, and later code checks this field for null.
                var containingDirPathParent = Path.GetDirectoryName(containingDirPath);
                if(!string.IsNullOrWhiteSpace(containingDirPathParent))
                {
                    fileSystemWatcherForContainingDirectory = new FileSystemWatcher(containingDirPathParent);
                    // Only name changes of that one child directory are reported; Created is not
                    // subscribed because its return is detected by the polling timer.
                    fileSystemWatcherForContainingDirectory.Filter = containingDirName;
                    fileSystemWatcherForContainingDirectory.NotifyFilter = NotifyFilters.DirectoryName;
                    fileSystemWatcherForContainingDirectory.IncludeSubdirectories = false;
                    fileSystemWatcherForContainingDirectory.Deleted += OnContainingDirectoryDeleted;
                    fileSystemWatcherForContainingDirectory.Renamed += OnContainingDirectoryRenamed;
                    fileSystemWatcherForContainingDirectory.Error += OnFswForContainingDirError;
                    fileSystemWatcherForContainingDirectory.InternalBufferSize = 8192;
                }


                // Processing state starts empty on every Enable.
                processingQueue = new List<FileEventType>();
                processingLockObj = new object();
                delayedProcessingTask = null;


                // If the spamcheck is too tolerant, then files will not get normalized when they should.
                // The threshold was previously 100ms. I've changed it to 600ms to avoid false negatives in unit tests
                // because that value can make the difference in unit tests "Given_...Then_enable_watcher_and_"
                // if a unit test runs on a CI/CD system or is executed in debug mode.
                spamThreshold = TimeSpan.FromMilliseconds(600);

                // Existence is sampled before raising is switched on, so changes in between are
                // not seen as events.
                fileExists_validOnlyIfEnabled = FileService.FileExists(filePath);

                // Raising is switched on only after every field is set, so no handler meets partly
                // initialized state.
                fileSystemWatcherForFile.EnableRaisingEvents = true;
                if(fileSystemWatcherForContainingDirectory != null)
                    fileSystemWatcherForContainingDirectory.EnableRaisingEvents = true;


                // Waits at most ThreadHelper's ten seconds for the worker to start, while still
                // holding the lock, and carries on whatever the outcome.
                taskIsRunning.Wait(ThreadHelper.DefaultTimeOutToWaitForStartUpOfLongRunningTask);
            }
        }


        /// <inheritdoc cref="IFileWatcher.Disable"/>
        public void Disable()
        {
            lock(enableDisableLockObj)
            {
                if(!IsEnabled_unsafe)
                    return;

                // Raising is stopped and handlers detached first so nothing new gets queued;
                // handlers already running recheck the enabled flag under this same lock.
                if(fileSystemWatcherForContainingDirectory != null)
                {
                    fileSystemWatcherForContainingDirectory.EnableRaisingEvents = false;
                    fileSystemWatcherForContainingDirectory.Deleted -= OnContainingDirectoryDeleted;
                    fileSystemWatcherForContainingDirectory.Renamed -= OnContainingDirectoryRenamed;
                    fileSystemWatcherForContainingDirectory.Error -= OnFswForContainingDirError;
                }
                fileSystemWatcherForFile.EnableRaisingEvents = false;
                fileSystemWatcherForFile.Created -= OnFileCreated;
                fileSystemWatcherForFile.Changed -= OnFileChanged;
                fileSystemWatcherForFile.Deleted -= OnFileDeleted;
                fileSystemWatcherForFile.Renamed -= OnFileRenamed;
                fileSystemWatcherForFile.Error -= OnFswForFileError;

                StopWaitForContainingDirToBeCreatedTimer();

                try
                {
                    // Cancelling wakes the worker out of Take with OperationCanceledException and
                    // cancels any pending processing delay, so its continuation never runs.
                    cancellationTokenSource.Cancel();

                    // References are captured before the fields are nulled below; disposal waits
                    // for the worker task to finish so the worker is never left using a disposed
                    // queue or token source, and a Task can only be disposed once completed.
                    var objectsToDispose = new List<IDisposable>
                                           {
                                               fileSystemWatcherForContainingDirectory,
                                               fileSystemWatcherForFile,
                                               cancellationTokenSource,
                                               fileEventQueue,
                                               workerTask,
                                               waitForContainingDirToBeCreatedTimer
                                           };
                    // No continuation options restrict this continuation, so disposal runs whether
                    // the worker ended normally or faulted.
                    Task.WhenAll(new[] {workerTask}).ContinueWith(t =>
                    {
                        objectsToDispose.ForEach(x => x?.Dispose());
                    }, TaskContinuationOptions.LongRunning);
                } catch {}

                // Clearing these fields makes IsEnabled_unsafe false, so a later Enable builds
                // everything anew.
                fileExists_validOnlyIfEnabled = false;
                fileSystemWatcherForFile = null;
                fileSystemWatcherForContainingDirectory = null;
                cancellationTokenSource = null;
                fileEventQueue = null;
                waitForContainingDirToBeCreatedTimer = null;
                processingQueue.Clear();
                workerTask = null;
            }
        }
        #endregion

        #region FileSystemWatcher event handlers and functions for reacting to these events

        /// <remarks>
        /// Will not handle rename; use OnFileRenamed for that.
        /// </remarks>
        private void OnFileCreated(object sender, FileSystemEventArgs e)
        {
            lock(enableDisableLockObj)
            {
                // Watcher callbacks can still arrive after Disable has begun; checking the flag
                // under the lock drops them instead of touching a null queue.
                if(!IsEnabled_unsafe)
                    return;
                    
                fileEventQueue.Add(FileEventType.Created);
            }
        }

        /// <remarks>
        /// Will not handle rename; use OnFileRenamed for that.
        /// </remarks>
        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            lock(enableDisableLockObj)
            {
                if(!IsEnabled_unsafe)
                    return;

                // Only Changed notifications are queued here.
                if(e.ChangeType != WatcherChangeTypes.Changed)
                    return;

                fileEventQueue.Add(FileEventType.Changed);
            }
        }

        /// <remarks>
        /// Will not handle rename; use OnFileRenamed for that.
        /// </remarks>
        private void OnFileDeleted(object sender, FileSystemEventArgs e)
        {
            lock(enableDisableLockObj)
            {
                if(!IsEnabled_unsafe)
                    return;

                fileEventQueue.Add(FileEventType.Deleted);
            }
        }

        private void OnFileRenamed(object sender, RenamedEventArgs e)
        {
            lock(enableDisableLockObj)
            {
                if(!IsEnabled_unsafe)
                    return;

                // Both checks run, so a rename whose old and new paths both equal the watched path
                // queues Deleted then Created; paths are compared as exact strings against the
                // full path from the constructor.
                if(e.OldFullPath == filePath)
                    fileEventQueue.Add(FileEventType.Deleted);
                if(e.FullPath == filePath)
                    fileEventQueue.Add(FileEventType.Created);
            }
        }

        private void OnFswForFileError(object sender, ErrorEventArgs e)
        {
            var ex = e.GetException();
            // Errors are only logged and change no state; a buffer overflow is logged without its
            // exception, anything else with it.
            if(ex is InternalBufferOverflowException)
            {
                logger.LogError("Internal buffer overflow in fsw for file (ignored)");
                return;
            }
            logger.LogError(ex, "Error in fsw for file (ignored)");
        }


        private void OnContainingDirectoryDeleted(object sender, FileSystemEventArgs e)
        {
            lock(enableDisableLockObj)
            {
                if(!IsEnabled_unsafe)
                    return;

                HandleContainingDirectoryDeleted_unsafe();
            }
        }

        private void OnContainingDirectoryRenamed(object sender, RenamedEventArgs e)
        {
            lock(enableDisableLockObj)
            {
                if(!IsEnabled_unsafe)
                    return;

                // Only a rename away from the watched directory counts as losing it; a rename onto
                // that path is not handled here.
                if(e.OldFullPath == containingDirPath)
                    HandleContainingDirectoryDeleted_unsafe();
            }
        }

        private void OnFswForContainingDirError(object sender, ErrorEventArgs e)
        {
            var ex = e.GetException();
            if(ex is InternalBufferOverflowException)
            {
                logger.LogError("Internal buffer overflow in fsw for containing dir (ignored)");
                return;
            }
            logger.LogError(ex, "Error in fsw for containing dir (ignored)");
        }


        /// <summary>
        /// Called only from the timer callback with the lock held: both watchers resume, then the
        /// queued event makes normalization check whether the file came back with the directory.
        /// </summary>
        private void HandleContainingDirectoryCreated_unsafe()
        {
            fileSystemWatcherForContainingDirectory.EnableRaisingEvents = true;
            fileSystemWatcherForFile.EnableRaisingEvents = true;
            fileEventQueue.Add(FileEventType.ContainingDirectoryCreated);
        }

        /// <summary>
        /// Both watchers are paused while the directory is gone and the polling timer takes over;
        /// the queued event lets normalization report the file as deleted if it was believed to
        /// exist.
        /// </summary>
        private void HandleContainingDirectoryDeleted_unsafe()
        {
            fileSystemWatcherForFile.EnableRaisingEvents = false;
            fileSystemWatcherForContainingDirectory.EnableRaisingEvents = false;
            StartWaitForContainingDirToBeCreatedTimer();
            fileEventQueue.Add(FileEventType.ContainingDirectoryDeleted);
        }


        private void StartWaitForContainingDirToBeCreatedTimer()
        {
            if(waitForContainingDirToBeCreatedTimer != null)
            {
                // An existing timer is rescheduled instead of replaced, so at most one polling
                // timer exists per enabled session.
                waitForContainingDirToBeCreatedTimer.Change(WaitForContainingDirToBeCreatedTimerDueTime,
                                                            WaitForContainingDirToBeCreatedTimerPeriod);
                return;
            }

            waitForContainingDirToBeCreatedTimer = new Timer(WaitForContainingDirToBeCreatedTimerCallback,
                                                             null,
                                                             WaitForContainingDirToBeCreatedTimerDueTime,
                                                             WaitForContainingDirToBeCreatedTimerPeriod);
        }
        private void StopWaitForContainingDirToBeCreatedTimer()
        {
            if(waitForContainingDirToBeCreatedTimer == null)
                return;

            // Infinite due time and period stop the timer without disposing it, so it can be
            // restarted later.
            var infiniteTimeSpan = Timeout.InfiniteTimeSpan;
            waitForContainingDirToBeCreatedTimer.Change(infiniteTimeSpan, infiniteTimeSpan);
        }

        // When this timer fires, it continues to do so periodically until it is stopped or reset.
        private void WaitForContainingDirToBeCreatedTimerCallback(object e)
        {
            // Existence is checked before taking the lock, so polls while the directory is still
            // missing don't contend with the handlers.
            if(!Directory.Exists(containingDirPath))
                return;

            lock(enableDisableLockObj)
            {
                // The timer is stopped before the enabled check, so a callback that fires after
                // Disable also stops it and then returns.
                StopWaitForContainingDirToBeCreatedTimer();
                if(!IsEnabled_unsafe)
                    return;

                HandleContainingDirectoryCreated_unsafe();
            }
        }

        #endregion

        #region Dedicated worker thread functions, and helpers

        private void WorkerFunc(CancellationToken cancellationToken)
        {
            while(!cancellationToken.IsCancellationRequested)
            {
                try
                {
                    // Blocks until an event arrives or the token is cancelled.
                    var fileEvent = fileEventQueue.Take(cancellationToken);
                    lock(processingLockObj)
                    {
                        var currentTimeInTicks = DateTime.UtcNow.Ticks;

                        // Initialize spam handling.
                        if(!processingQueue.Any())
                        {
                            // An empty processing list means this event starts a new batch, so the
                            // burst clock restarts here.
                            spamCheckStartTime = currentTimeInTicks;
                            spamThresholdExceeded = false;
                        }
                        else
                        {
                            // For example, with events every 30 ms from t=0, each one would push
                            // processing back again; the first event arriving after t=600 ms sets
                            // the flag, and the next delay expiry processes the whole batch.
                            if(!spamThresholdExceeded &&
                               spamCheckStartTime + spamThreshold.Ticks < currentTimeInTicks)
                                spamThresholdExceeded = true;
                        }


                        lastQueueingTime = currentTimeInTicks;
                        processingQueue.Add(fileEvent);

                        // Only one delay is pending at a time; later events just update
                        // lastQueueingTime and are seen when that delay ends. The continuation
                        // runs only if the delay completed, so a cancelled delay never processes.
                        if(delayedProcessingTask == null)
                        {
                            delayedProcessingStartTime = currentTimeInTicks;
                            delayedProcessingTask = Task.Delay(ProcessingDelayInMs, cancellationToken);
                            delayedProcessingTask.ContinueWith(
                                t => ProcessFileEvents(cancellationToken),
                                cancellationToken,
                                TaskContinuationOptions.OnlyOnRanToCompletion,
                                TaskScheduler.Default);
                        }
                    }
                } catch(OperationCanceledException) //important: explicitly catch this exception type so we break out out loop
                {
                    break;
                } catch {}
            }
        }


        private void ProcessFileEvents(CancellationToken cancellationToken)
        {
            lock(processingLockObj)
            {
                // Stops if Disable cancelled between the end of the delay and getting the lock.
                if(cancellationToken.IsCancellationRequested)
                    return;

                // For example, an event at t=0 starts a delay with start=0; if nothing else
                // arrives, start equals last and processing happens at about 50 ms. If another
                // event arrives at t=20, last=20, so the delay restarts from 20 and processing
                // happens at about 70 ms if all stays quiet.
                if(delayedProcessingStartTime == lastQueueingTime || spamThresholdExceeded)
                {
                    var normalizedFileEvent = NormalizeFileEvents(processingQueue.ToArray(), cancellationToken);
                    if(normalizedFileEvent != null)
                    {
                        try
                        {
                            // Handlers run synchronously while processingLockObj is held, so the
                            // worker can't add the next event to the batch until they return.
                            InvokeEvent(normalizedFileEvent.Value, cancellationToken);
                        } catch
                        {
                            /* Exceptions from event handlers are ignored.
                             */
                        }
                    }
                    // The batch is cleared whether or not it produced an event, so the next event
                    // starts a new burst window.
                    processingQueue.Clear();
                    delayedProcessingTask = null;
                    return;
                }
			
			
                // The new delay is measured from the latest event.
                delayedProcessingStartTime = lastQueueingTime;
                delayedProcessingTask = Task.Delay(ProcessingDelayInMs, cancellationToken);
                delayedProcessingTask.ContinueWith(t => ProcessFileEvents(cancellationToken),
                                                   cancellationToken,
                                                   TaskContinuationOptions.OnlyOnRanToCompletion,
                                                   TaskScheduler.Default);
            }
        }


        /// <summary>
        /// Folds the batch left to right into one net result: Created then Changed gives Created,
        /// Deleted then Created gives Changed, Created then Deleted gives null so nothing is
        /// raised, and Changed then Deleted gives Deleted.
        /// </summary>
        private FileEventType? NormalizeFileEvents(IEnumerable<FileEventType> fileEvents,
                                                   CancellationToken cancellationToken)
        {
            FileEventType? normalizedFileEvent = null;
            foreach(var fileEvent in fileEvents)
            {
                if(cancellationToken.IsCancellationRequested)
                    return null;

                switch(fileEvent)
                {
                    case FileEventType.Created:
                        if(normalizedFileEvent == FileEventType.Deleted)
                        {
                            normalizedFileEvent = FileEventType.Changed;
                            continue;
                        }
                        break;
                    case FileEventType.Changed:
                        if(normalizedFileEvent == FileEventType.Created)
                            continue;
                        break;
                    case FileEventType.Deleted:
                        if(normalizedFileEvent == FileEventType.Created)
                        {
                            normalizedFileEvent = null;
                            continue;
                        }
                        break;
                    case FileEventType.ContainingDirectoryCreated:
                        // Existence is checked now, at processing time: if the file is there, it
                        // is reported as created, or as changed after a pending Deleted; if not,
                        // the running result is kept.
                        if(FileService.FileExists(filePath))
                            normalizedFileEvent = normalizedFileEvent == FileEventType.Deleted
                                                      ? FileEventType.Changed
                                                      : FileEventType.Created;
                        continue;
                    case FileEventType.ContainingDirectoryDeleted:
                        // NOTE: Must be false, if the file didn't exist.
                        normalizedFileEvent = fileExists_validOnlyIfEnabled
                                                  ? normalizedFileEvent == FileEventType.Created
                                                        ? (FileEventType?)null
                                                        : FileEventType.Deleted
                                                  : null;
                        continue;
                }
                // Any event not absorbed above replaces the running result, so the last standalone
                // event wins.
                normalizedFileEvent = fileEvent;
            }
            return normalizedFileEvent;
        }


        private void InvokeEvent(FileEventType normalizedFileEvent, CancellationToken cancellationToken)
        {
            // Normalization only ever yields Created, Changed, Deleted or null, so the default
            // branch is not reached from ProcessFileEvents. The existence flag is updated before
            // handlers run, so it matches what they are told.
            switch(normalizedFileEvent)
            {
                case FileEventType.Created:
                    fileExists_validOnlyIfEnabled = true;
                    // Handlers get this session's token, which Disable cancels.
                    Created?.Invoke(this, new FileWatcherEventArgs(filePath, cancellationToken));
                    break;
                case FileEventType.Changed:
                    Changed?.Invoke(this, new FileWatcherEventArgs(filePath, cancellationToken));
                    break;
                case FileEventType.Deleted:
                    fileExists_validOnlyIfEnabled = false;
                    Deleted?.Invoke(this, new FileWatcherEventArgs(filePath, cancellationToken));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(FileEventType),
                                                          normalizedFileEvent,
                                                          null);
            }
        }
        #endregion

        #region Helpers
        [System.Diagnostics.Conditional("DEBUG")]
        private void DebugWrite(string message)
        {
            var currentTime = DateTime.Now;
        }
        #endregion
    }
}

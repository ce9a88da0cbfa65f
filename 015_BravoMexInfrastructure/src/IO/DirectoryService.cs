/*
 * Deletes a directory and blocks until the file system reports it gone, either for the path held
 * by an instance or for one passed to the static overload. Both entry points normalize the path
 * first and then share one routine. That routine hands the files to be removed to
 * FileService.RemoveAttributes with ReadOnly, starts a watcher on the parent directory, calls
 * Directory.Delete and waits on an event set by the watcher's Deleted callback. A timeout is
 * logged and raised as UnauthorizedAccessException, while a slow but successful delete only logs a
 * warning.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace BravoMex.Infrastructure.IO
{
	public class DirectoryService : IDirectoryService
	{
		/// <summary>
		/// Full path with trailing separators removed, except for a root, which keeps its own form.
		/// </summary>
		private readonly string dirPath;
		private readonly ILogger logger;

		public DirectoryService(string dirPath, ILoggerProvider loggerProvider = null)
		{
			ValidateAndPrepareDirPathArgument(ref dirPath);
			this.dirPath = dirPath;

			loggerProvider = loggerProvider ?? NullLoggerProvider.Instance;
			logger = loggerProvider.CreateLogger(nameof(DirectoryService));
		}

		public void DeleteSynchronously(bool recursive = false, int timeoutInMs = 5000)
		{
			DeleteSynchronously_impl(dirPath, recursive, timeoutInMs, logger);
		}

		public static void DeleteSynchronously(string dirPath, bool recursive = false, int timeoutInMs = 5000, ILoggerProvider loggerProvider = null)
		{
			ValidateAndPrepareDirPathArgument(ref dirPath);

			loggerProvider = loggerProvider ?? NullLoggerProvider.Instance;
			var logger = loggerProvider.CreateLogger(nameof(DirectoryService));

			DeleteSynchronously_impl(dirPath, recursive, timeoutInMs, logger);
		}

		private static void ValidateAndPrepareDirPathArgument(ref string dirPath)
		{
			if (dirPath == null) throw new ArgumentNullException(nameof(dirPath));

			dirPath = Path.GetFullPath(dirPath);		// 1) to ensure short path will not be used (no FileNotFoundException so DirectoryNotFoundException will be thrown), 2) to handle things like "path\..!\!@#\"
			string rootPath = Path.GetPathRoot(dirPath);
			// Trimming turns a root such as "C:\" into "C:", which is shorter than its 3-character
			// root, so the root is put back; "C:\data\" simply becomes "C:\data".
			dirPath = dirPath.TrimEnd('\\').TrimEnd('/');
			if (dirPath.Length < rootPath.Length) dirPath = rootPath;
		}

		private static void DeleteSynchronously_impl(string dirPath, bool recursive, int timeoutInMs, ILogger logger)
		{
			var directoryInfo = new DirectoryInfo(dirPath);
			// A missing directory is not an error, and a root (no parent) is never deleted; both
			// cases return quietly.
			if (!directoryInfo.Exists || (directoryInfo.Parent == null)) return;

			var fullPath = directoryInfo.FullName;

			// This method throws if a file cannot be removed (e.g. because of an attribute)

			RemoveReadOnlyAttributes(fullPath);

			var evtDirectoryDeleted = new ManualResetEventSlim(false);
			string parentPath = directoryInfo.Parent.FullName;

			using (var fileSystemWatcher = new FileSystemWatcher(parentPath))
			{
				// The watcher is armed before Directory.Delete so the Deleted event cannot fire
				// before anyone listens; it watches the parent because the directory itself
				// disappears.
				StartWatching();

				Directory.Delete(fullPath, recursive);

				var stopwatch = Stopwatch.StartNew();
				bool directoryDeleted = evtDirectoryDeleted.Wait(timeoutInMs);
				stopwatch.Stop();
				long elapsedMs = stopwatch.ElapsedMilliseconds;

				StopWatching();

				if (!directoryDeleted)
				{
					string errorMessage = $"Delete folder \"{fullPath}\" within {timeoutInMs} ms failed";
					logger.LogError(errorMessage);
					throw new UnauthorizedAccessException(errorMessage);
				}

				// The delete finished within the timeout but took over 100 ms, so only a warning
				// is logged.
				if (elapsedMs > 100)
				{
					logger.LogWarning($"Delete folder \"{fullPath}\" was delayed, elapsed time = {elapsedMs} ms");
				}

				void StartWatching()
				{
					fileSystemWatcher.Deleted += OnDirectoryDeleted;
					fileSystemWatcher.NotifyFilter = NotifyFilters.DirectoryName;
					fileSystemWatcher.Filter = directoryInfo.Name;
					fileSystemWatcher.EnableRaisingEvents = true;
				}

				void StopWatching()
				{
					fileSystemWatcher.EnableRaisingEvents = false;
					fileSystemWatcher.Deleted -= OnDirectoryDeleted;
				}
			}

			void OnDirectoryDeleted(object sender, FileSystemEventArgs e)
			{
				// The watcher filter matches by name only, so the full path is compared as well,
				// ignoring case.
				if (string.Equals(fullPath, e.FullPath, StringComparison.InvariantCultureIgnoreCase))
				{
					evtDirectoryDeleted.Set();
				}
			}

			void RemoveReadOnlyAttributes(string directoryPath)
			{
				foreach (string filePath in Directory.GetFiles(directoryPath))
				{
					FileService.RemoveAttributes(filePath, FileAttributes.ReadOnly);
				}

				// Subdirectories are visited only when the delete itself is recursive.
				if (!recursive) return;

				foreach (string subDirectoryPath in Directory.GetDirectories(directoryPath))
				{
					RemoveReadOnlyAttributes(subDirectoryPath);
				}
			}
		}
	}
}

/*
 * Wraps a log4net rolling file appender that rolls by size, appends to an existing file and holds
 * the file lock only while writing. Each property setter re-runs ActivateOptions so the change
 * reaches the live appender. ReadAllLines reads the current log file with ReadWrite sharing, so it
 * works while logging continues.
 */
using System.Collections.Generic;
using System.IO;
using log4net.Appender;
using log4net.Layout;

namespace BravoMex.Infrastructure.Logger.Appender
{
	public class AlsavexFileAppender : AlsavexAppender, IAlsavexFileAppender
	{
		/// <summary>
		/// 200 * 1024 = 204800 bytes per file before it rolls.
		/// </summary>
		public const int DefaultMaxFileSize = 200 * 1024; // 200 KB
		/// <summary>
		/// Keeps up to two rolled backups beside the current file.
		/// </summary>
		public const int DefaultBackupDepth = 2;
		public const string DefaultLogFilePath = @"log/messages.log";

		internal RollingFileAppender RollingFileAppender => (RollingFileAppender) this.Log4NetAppender;

		public AlsavexFileAppender(string logFilePath = null)
		{
			// A null or whitespace path falls back to DefaultLogFilePath; AlsavexLogging always
			// passes a path it has already checked.
			this.Log4NetAppender = new RollingFileAppender
			{
				Name = "AlsavexLogFileAppender",
				Layout = new PatternLayout(AlsavexLogging.DefaultPatternLayout),
				File = string.IsNullOrWhiteSpace(logFilePath) ? DefaultLogFilePath : logFilePath,
				MaxSizeRollBackups = DefaultBackupDepth,
				AppendToFile = true,
				RollingStyle = RollingFileAppender.RollingMode.Size,
				MaxFileSize = DefaultMaxFileSize,
				LockingModel = new FileAppender.MinimalLock()
			};
		}

		public int BackupDepth
		{
			get => this.RollingFileAppender.MaxSizeRollBackups;
			set
			{
				this.RollingFileAppender.MaxSizeRollBackups = value;
				this.RollingFileAppender.ActivateOptions();
			}
		}

		public long MaxFileSize
		{
			get => this.RollingFileAppender.MaxFileSize;
			set
			{
				this.RollingFileAppender.MaxFileSize = value;
				this.RollingFileAppender.ActivateOptions();
			}
		}

		public string[] ReadAllLines()
		{
			// Reads only the current file, not its backups; FileMode.Open throws if the file does
			// not exist yet.
			using (var fileStream = new FileStream(this.LogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (var streamReader = new StreamReader(fileStream))
			{
				var result = new List<string>();
				while (!streamReader.EndOfStream)
				{
					result.Add(streamReader.ReadLine());
				}

				return result.ToArray();
			}
		}

		public string LogFilePath
		{
			get => this.RollingFileAppender.File;
			set
			{
				this.RollingFileAppender.File = value;
				this.RollingFileAppender.ActivateOptions();
			}
		}
	}
}

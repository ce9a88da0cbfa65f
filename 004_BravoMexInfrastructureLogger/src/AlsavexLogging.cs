/*
 * Gives static access to the default logging repository and configures repositories from a log
 * file path. The static constructor publishes the process id as the global "procId" property that
 * the pattern layouts read, then binds the default repository. Configure validates the path,
 * creates its directory, builds one file appender and one console appender, and hands both to the
 * repository, which activates them and sets the level. FileAppender and ConsoleAppender return the
 * default repository's appenders, and only after that repository is configured; other repositories
 * expose theirs through the object Configure returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using log4net;
using BravoMex.Infrastructure.Logger.Appender;

namespace BravoMex.Infrastructure.Logger
{
	public static class AlsavexLogging
	{
		private static readonly AlsavexLoggingRepository DefaultLoggingRepository;

		/// <summary>
		/// Written only by ConfigureRepository, and only when the default repository is being
		/// configured.
		/// </summary>
		private static AlsavexFileAppender alsavexFileAppender;
		private static AlsavexConsoleAppender alsavexConsoleAppender;

		/// <summary>
		/// The repository's LogLevel setter gives the file appender the default pattern only for
		/// Error and the verbose one, which adds %level, for every other level.
		/// </summary>
		public const string DefaultPatternLayout = "%date [%property{procId}|%thread|%logger] %message%newline";
		public const string VerbosePatternLayout = "%date [%level] [%property{procId}|%thread|%logger] %message%newline";

		static AlsavexLogging()
		{
			// Set before the default repository is bound, so %property{procId} resolves in the
			// layouts of this repository and of any named one.
			GlobalContext.Properties["procId"] = Process.GetCurrentProcess().Id;
			DefaultLoggingRepository = AlsavexLoggingRepository.DefaultRepository;
		}

		public static IAlsavexFileAppender FileAppender
		{
			get
			{
				if (!DefaultLoggingRepository.IsConfigured)
				{
					throw new InvalidOperationException("Logging is not configured yet");
				}
				return alsavexFileAppender;
			}
		}

		public static IAlsavexConsoleAppender ConsoleAppender
		{
			get
			{
				if (!DefaultLoggingRepository.IsConfigured)
				{
					throw new InvalidOperationException("Logging is not configured yet");
				}
				return alsavexConsoleAppender;
			}
		}

		public static System.Collections.Generic.ICollection<AlsavexAppender> Appenders => DefaultLoggingRepository.Appenders;

		/// <summary>
		/// Calls "Configure(...)" with the default logging repository. See "Configure(string, string, AlsavexLogLevel)"
		/// </summary>
		public static IAlsavexLoggingRepository Configure(string logFilePath, AlsavexLogLevel logLevel)
		{
			return ConfigureRepository(DefaultLoggingRepository, logFilePath, logLevel);
		}

		/// <summary>
		/// Calls "Configure(...)" with the logging repository that carries the passed name. See "Configure(string, string, AlsavexLogLevel)"
		/// </summary>
		public static IAlsavexLoggingRepository Configure(string loggingRepositoryName, string logFilePath, AlsavexLogLevel logLevel)
		{
			// CreateOrGet returns the existing wrapper for a known name, so configuring the same
			// name twice fails on the IsConfigured check below.
			return ConfigureRepository(AlsavexLoggingRepository.CreateOrGet(loggingRepositoryName), logFilePath, logLevel);
		}

		private static IAlsavexLoggingRepository ConfigureRepository(AlsavexLoggingRepository repository, string logFilePath, AlsavexLogLevel logLevel)
		{
			if (repository.IsConfigured)
			{
				throw new InvalidOperationException($"Logging is already configured for the repository {repository.Name}");
			}
			if (string.IsNullOrEmpty(logFilePath))
			{
				throw new ArgumentNullException(nameof(logFilePath));
			}

			// For "logs/app.log" the file name is "app.log" and the directory is "logs"; a bare
			// "app.log" has an empty directory and is rejected, as is a path ending in a
			// separator, which has no file name.
			var fileName = Path.GetFileName(logFilePath);
			var directory = Path.GetDirectoryName(logFilePath);
			if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(directory))
			{
				throw new ArgumentException($"logFilePath is not a valid file path ({logFilePath})");
			}

			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}

			var fileAppender = new AlsavexFileAppender(logFilePath);
			var consoleAppender = new AlsavexConsoleAppender();

			// Calling the named overload with the default repository's name also lands here,
			// because CreateOrGet finds the default wrapper in its registry.
			if (repository.Name == DefaultLoggingRepository.Name)
			{
				alsavexFileAppender = fileAppender;
				alsavexConsoleAppender = consoleAppender;
			}

			// The file appender is passed first, then the console one; the repository attaches
			// them, applies the layouts for the level and marks log4net configured.
			repository.Configure(logLevel, fileAppender, consoleAppender);
			return repository;
		}

		internal static void ResetConfiguration()
		{
			DefaultLoggingRepository.ResetConfiguration();
		}

		/// <summary>
		/// Shows if the default AlsavexLogging repository has been configured yet
		/// </summary>
		public static bool IsConfigured => DefaultLoggingRepository.IsConfigured;

		/// <summary>
		/// Calls "AlsavexLoggingRepository.GetLogger<T>()" for the default logging repository
		/// </summary>
		public static IAlsavexLogger GetLogger<T>() where T : class
		{
			return DefaultLoggingRepository.GetLogger<T>();
		}

		/// <summary>
		/// Calls "AlsavexLoggingRepository.GetLogger(...)" for the default logging repository
		/// </summary>
		public static IAlsavexLogger GetLogger(string loggerName)
		{
			return DefaultLoggingRepository.GetLogger(loggerName);
		}

		/// <summary>
		/// Calls "AlsavexLoggingRepository.DefaultLogger" for the default logging repository
		/// </summary>
		public static IAlsavexLogger GetDefaultLogger()
		{
			return DefaultLoggingRepository.DefaultLogger;
		}

		/// <summary>
		/// Calls "AlsavexLoggingRepository.LogLevel" for the default logging repository
		/// </summary>
		public static AlsavexLogLevel LogLevel
		{
			// Both accessors forward to the default repository whether or not it is configured;
			// the setter also swaps the appenders' layouts.
			get => DefaultLoggingRepository.LogLevel;
			set => DefaultLoggingRepository.LogLevel = value;
		}
	}
}

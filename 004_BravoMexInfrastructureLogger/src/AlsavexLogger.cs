/*
 * Adapts a log4net logger to IAlsavexLogger. The constructor resolves the logger once from the
 * repository and logger names. Every member afterwards forwards unchanged to that logger, so level
 * checks, filtering and output all follow the repository's configuration.
 */
using System;
using log4net;

namespace BravoMex.Infrastructure.Logger
{
	/// <summary>
	/// Writes to the log4net logger of the given name in the given repository, so its messages
	/// reach that repository's appenders.
	/// </summary>
	internal class AlsavexLogger : IAlsavexLogger
	{
		/// <summary>
		/// Set once in the constructor and never replaced, so all calls on one instance reach the
		/// same log4net logger.
		/// </summary>
		private readonly ILog log;

		public AlsavexLogger(string repositoryName, string loggerName)
		{
			this.log = LogManager.GetLogger(repositoryName, loggerName);
		}

		/// <summary>
		/// Each check is read from log4net at call time, so it follows later changes to the
		/// repository's configuration.
		/// </summary>
		public bool IsDebugEnabled => this.log.IsDebugEnabled;
		public bool IsInfoEnabled => this.log.IsInfoEnabled;
		public bool IsWarnEnabled => this.log.IsWarnEnabled;
		public bool IsErrorEnabled => this.log.IsErrorEnabled;
		public bool IsFatalEnabled => this.log.IsFatalEnabled;

		public void Debug(string message) => this.log.Debug(message);
		/// <summary>
		/// The exception goes to log4net as its own argument rather than being formatted into the
		/// message.
		/// </summary>
		public void Debug(string message, Exception exception) => this.log.Debug(message, exception);
		public void Info(string message) => this.log.Info(message);
		public void Info(string message, Exception exception) => this.log.Info(message, exception);
		public void Warn(string message) => this.log.Warn(message);
		public void Warn(string message, Exception exception) => this.log.Warn(message, exception);
		public void Error(string message) => this.log.Error(message);
		public void Error(string message, Exception exception) => this.log.Error(message, exception);
		public void Fatal(string message) => this.log.Fatal(message);
		public void Fatal(string message, Exception exception) => this.log.Fatal(message, exception);
	}
}

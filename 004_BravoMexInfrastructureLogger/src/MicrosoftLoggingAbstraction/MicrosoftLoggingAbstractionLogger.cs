/*
 * Adapts a Microsoft.Extensions.Logging ILogger onto an IAlsavexLogger. Trace folds into Debug and
 * Critical into Fatal, both in IsEnabled and in Log, which returns before formatting when the
 * level is disabled. Scopes are accepted but carry no data.
 */
using System;
using Microsoft.Extensions.Logging;

namespace BravoMex.Infrastructure.Logger.MicrosoftLoggingAbstraction
{
	internal class MicrosoftLoggingAbstractionLogger : ILogger
	{
		private readonly IAlsavexLogger alsavexLogger;

		public MicrosoftLoggingAbstractionLogger(IAlsavexLogger alsavexLogger)
		{
			this.alsavexLogger = alsavexLogger;
		}

		public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, System.Func<TState, Exception, string> formatter)
		{
			if (!this.IsEnabled(logLevel))
			{
				return;
			}
			// The formatter gets a null exception, so the message holds only the text; the
			// exception is passed as a separate argument.
			var text = formatter(state, null);

			switch (logLevel)
			{
				case LogLevel.Trace:
				case LogLevel.Debug:
					if (exception != null)
					{
						this.alsavexLogger.Debug(text, exception);
					}
					else
					{
						this.alsavexLogger.Debug(text);
					}
					break;
				case LogLevel.Information:
					if (exception != null)
					{
						this.alsavexLogger.Info(text, exception);
					}
					else
					{
						this.alsavexLogger.Info(text);
					}
					break;
				case LogLevel.Warning:
					if (exception != null)
					{
						this.alsavexLogger.Warn(text, exception);
					}
					else
					{
						this.alsavexLogger.Warn(text);
					}
					break;
				case LogLevel.Error:
					if (exception != null)
					{
						this.alsavexLogger.Error(text, exception);
					}
					else
					{
						this.alsavexLogger.Error(text);
					}
					break;
				case LogLevel.Critical:
					if (exception != null)
					{
						this.alsavexLogger.Fatal(text, exception);
					}
					else
					{
						this.alsavexLogger.Fatal(text);
					}
					break;
				// Reached only when IsEnabled(None) is true, and then nothing is written.
				case LogLevel.None:
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null);
			}
		}

		public bool IsEnabled(LogLevel logLevel)
		{
			switch (logLevel)
			{
				case LogLevel.Trace:
				case LogLevel.Debug:
					return this.alsavexLogger.IsDebugEnabled;
				case LogLevel.Information:
					return this.alsavexLogger.IsInfoEnabled;
				case LogLevel.Warning:
					return this.alsavexLogger.IsWarnEnabled;
				case LogLevel.Error:
					return this.alsavexLogger.IsErrorEnabled;
				case LogLevel.Critical:
					return this.alsavexLogger.IsFatalEnabled;
				case LogLevel.None:
					// Traced: if Fatal is enabled this gives false and Log returns early; if Fatal
					// is disabled it gives true and Log falls to case None; either way nothing is
					// logged.
					return !this.alsavexLogger.IsFatalEnabled;
				default:
					throw new ArgumentOutOfRangeException(nameof(logLevel), logLevel, null);
			}
		}

		public IDisposable BeginScope<TState>(TState state)
		{
			// The state is ignored, and each call returns a new scope whose Dispose does nothing.
			return new DisposableScope();
		}

		private class DisposableScope : IDisposable
		{
			public void Dispose()
			{
			}
		}
	}
}

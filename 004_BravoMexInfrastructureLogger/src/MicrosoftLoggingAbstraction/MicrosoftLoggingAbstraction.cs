/*
 * Bridges a logging repository to Microsoft.Extensions.Logging: each abstraction creates one
 * provider, and CreateLogger only asks that provider, which caches one logger per category.
 */
using Microsoft.Extensions.Logging;

namespace BravoMex.Infrastructure.Logger.MicrosoftLoggingAbstraction
{
	public interface IMicrosoftLoggingAbstraction
	{
		ILoggerProvider LoggerProvider { get; }

		ILogger CreateLogger(string categoryName);
	}

	internal class MicrosoftLoggingAbstraction : IMicrosoftLoggingAbstraction
	{
		public MicrosoftLoggingAbstraction(IAlsavexLoggingRepository alsavexLoggingRepository)
		{
			this.LoggerProvider = new MicrosoftLoggingAbstractionLoggerProvider(alsavexLoggingRepository);
		}

		public ILoggerProvider LoggerProvider { get; }

		public ILogger CreateLogger(string categoryName)
		{
			return LoggerProvider.CreateLogger(categoryName);
		}
	}
}

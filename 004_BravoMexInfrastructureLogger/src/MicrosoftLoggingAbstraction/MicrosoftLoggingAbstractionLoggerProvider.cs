/*
 * Hands out one ILogger per category name, cached case-insensitively and built from the
 * repository's GetLogger. For "App.Api" followed by "app.api", both calls return the logger
 * created first, named "App.Api". Dispose empties the cache, and later calls build new loggers.
 */
using System;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;

namespace BravoMex.Infrastructure.Logger.MicrosoftLoggingAbstraction
{
	internal class MicrosoftLoggingAbstractionLoggerProvider : ILoggerProvider
	{
		private readonly IAlsavexLoggingRepository alsavexLoggingRepository;
		private readonly ConcurrentDictionary<string, MicrosoftLoggingAbstractionLogger> loggingAbstractionLoggers = new ConcurrentDictionary<string, MicrosoftLoggingAbstractionLogger>(StringComparer.OrdinalIgnoreCase);

		public MicrosoftLoggingAbstractionLoggerProvider(IAlsavexLoggingRepository alsavexLoggingRepository)
		{
			this.alsavexLoggingRepository = alsavexLoggingRepository;
		}

		public ILogger CreateLogger(string categoryName)
		{
			return this.loggingAbstractionLoggers.GetOrAdd(categoryName,  name => new MicrosoftLoggingAbstractionLogger(alsavexLoggingRepository.GetLogger(name)));
		}

		public void Dispose()
		{
			loggingAbstractionLoggers.Clear();
		}
	}
}

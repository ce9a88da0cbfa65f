/*
 * Defines the library's four levels, numbered from the least verbose, Error, to the most verbose,
 * Debug, and the interface that configured repositories return to callers.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Logger.Appender;
using BravoMex.Infrastructure.Logger.MicrosoftLoggingAbstraction;

namespace BravoMex.Infrastructure.Logger
{
	public enum AlsavexLogLevel
	{
		/// <summary>
		/// Conversions to and from log4net levels go by name, not by these numbers.
		/// </summary>
		Error = 0,
		Warn = 1,
		Info = 2,
		Debug = 3,
	}

	public interface IAlsavexLoggingRepository
	{
		bool IsConfigured { get; }
		ICollection<AlsavexAppender> Appenders { get; }
		IAlsavexLogger DefaultLogger { get; }
		IAlsavexLogger GetLogger<T>() where T : class;
		IAlsavexLogger GetLogger(string loggerName);
		AlsavexLogLevel LogLevel { get; set; }
		IMicrosoftLoggingAbstraction MicrosoftLoggingAbstraction { get; }
	}
}

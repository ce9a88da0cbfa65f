using BravoMex.Infrastructure.Logger;

namespace BravoMex.Infrastructure.Common.Logger
{
    /// <summary>
    /// Levels of the helper's log; numbered like the program's QuareTix.Common.Logger.AlsavexLogLevel
    /// that arrives in the start parameters, with Off where the program reads the command line.
    /// </summary>
    public enum AlsavexLogLevel
    {
        Off,
        Error,
        Warn,
        Info,
        Debug,
    }

    /// <summary>
    /// The helper's logging on the default repository of the infrastructure logger: one log file,
    /// whose path and level may change once the host's start parameters are known.
    /// </summary>
    public static class AlsavexLoggerProvider
    {
        public static void Configure(string logFilePath, AlsavexLogLevel logLevel)
        {
            AlsavexLogging.Configure(logFilePath, BravoMex.Infrastructure.Logger.AlsavexLogLevel.Error);
            SetLevel(logLevel);
        }

        public static IAlsavexLogger GetLogger<T>() where T : class
        {
            return AlsavexLogging.GetLogger<T>();
        }

        public static string LogFilePath
        {
            set => AlsavexLogging.FileAppender.LogFilePath = value;
        }

        public static QuareTix.Common.Logger.AlsavexLogLevel LogLevel
        {
            set => SetLevel((AlsavexLogLevel)value);
        }

        /// <summary>
        /// Off silences every appender; any other level turns them on again at that level.
        /// </summary>
        private static void SetLevel(AlsavexLogLevel logLevel)
        {
            foreach (var appender in AlsavexLogging.Appenders)
            {
                appender.Enabled = logLevel != AlsavexLogLevel.Off;
            }

            if (logLevel != AlsavexLogLevel.Off)
            {
                AlsavexLogging.LogLevel = (BravoMex.Infrastructure.Logger.AlsavexLogLevel)(logLevel - 1);
            }
        }
    }
}

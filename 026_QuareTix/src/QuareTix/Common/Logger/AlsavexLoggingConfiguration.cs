/*
 * Sets up log4net to write to one file by building an XML configuration in memory and passing it
 * to XmlConfigurator. Configure and Reconfigure both check IsConfigured, which reports whether
 * Error logging is enabled, and then share ConfigureInternal. ConfigureInternal resolves the
 * directory, file name and level, and stores the path in the static LogFilePath. GetLogger hands
 * out facades over log4net loggers named after the type argument.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using log4net;
using log4net.Config;
using QuareTix.Common.Logger.Internal;

namespace QuareTix.Common.Logger
{
    public class AlsavexLoggingConfiguration
    {
        #region Properties

        /// <summary>
        /// Empty until ConfigureInternal resolves a path. It is set before the level and config
        /// type are checked, so a later exception still leaves the new path here.
        /// </summary>
        public static string LogFilePath { get; private set; }

        #endregion

        static AlsavexLoggingConfiguration()
        {
            LogFilePath = string.Empty;
        }

        #region Public Initialize()

        /// <summary>
        /// Configure the Log4Net logger, to a log file in the given log directory
        /// </summary>
        public static void Configure(AlsavexLoggingConfigType configType, string logDirPath, string logFileName = "", AlsavexLogLevel logLevel = AlsavexLogLevel.ReadFromCommandLineArgs)
        {
            // Repeated Configure calls do nothing once Error logging is enabled. A new path or
            // level passed here is then ignored, and only Reconfigure can change it.
            if (GetLogger<AlsavexLoggingConfiguration>().IsConfigured())
            {
                return;
            }
            
            ConfigureInternal(configType, logDirPath, logLevel, logFileName);
        }

        /// <summary>
        /// Reconfigure the Log4Net logger, to a log file in the given log directory
        /// </summary>
        public static void Reconfigure(AlsavexLoggingConfigType configType, string logDirPath, string logFileName = "", AlsavexLogLevel logLevel = AlsavexLogLevel.ReadFromCommandLineArgs)
        {
            // Reconfigure requires an active configuration and then rebuilds it completely, so the
            // appender and level are replaced, not merged.
            if (!GetLogger<AlsavexLoggingConfiguration>().IsConfigured())
            {
                throw new Exception("Logger needs to be initialized first.");
            }

            ConfigureInternal(configType, logDirPath, logLevel, logFileName);
        }

        private static void ConfigureInternal(AlsavexLoggingConfigType configType, string logDirPath, AlsavexLogLevel logLevelArg, string logFileName = "")
        {
            // If creating the directory or building the path fails, the method returns silently
            // and log4net keeps whatever configuration it had. LogFilePath is assigned last, so it
            // keeps its previous value.
            try
            {
                if (!Directory.Exists(logDirPath))
                {
                    Directory.CreateDirectory(logDirPath);
                }

                if (string.IsNullOrEmpty(logFileName))
                {
                    logFileName = CreateDefaultLogFileName();
                }

                LogFilePath = Path.Combine(logDirPath, logFileName);
            }
            catch (Exception)
            {
                return;
            }

            if (logLevelArg == AlsavexLogLevel.ReadFromCommandLineArgs)
            {
                logLevelArg = ReadLogLevelFromCommandLineArgs();
            }

            string logLvl;
            switch (logLevelArg)
            {
                // The lookup above never returns ReadFromCommandLineArgs, but this value still
                // shares the Error branch.
                case AlsavexLogLevel.ReadFromCommandLineArgs:
                case AlsavexLogLevel.Error:
                    logLvl = "Error";
                    break;
                case AlsavexLogLevel.Warn:
                    logLvl = "Warn";
                    break;
                case AlsavexLogLevel.Info:
                    logLvl = "Info";
                    break;
                case AlsavexLogLevel.Debug:
                    logLvl = "Debug";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("logLevelArg", logLevelArg, null);
            }

            // Set initial default program properties
            GlobalContext.Properties["processId"] = Process.GetCurrentProcess().Id;

            int applevel;
            // An unrecognised configType throws here, after the directory may already exist and
            // LogFilePath has already changed.
            switch (configType)
            {
                case AlsavexLoggingConfigType.Default:
                    applevel = 2;
                    break;
                case AlsavexLoggingConfigType.Wow6432Startup:
                    applevel = 1;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("configType", configType, null);
            }

            var xml = new XmlDocument();
            // Only {0} (the file path) and {2} (the level name) appear in the template. log4net
            // treats the root level as a threshold, so "Warn" records Warn, Error and Fatal.
            var configString = string.Format(@"<log4net>
    <appender name='FileAppender' type='log4net.Appender.FileAppender'>
        <file value='{0}'/>
        <appendToFile value='true'/>
        <layout type='log4net.Layout.PatternLayout'>
            <conversionPattern value='%date %-5level %logger - %message%newline'/>
        </layout>
    </appender>
    <root>
        <level value='{2}' />
        <appender-ref ref='FileAppender' />
    </root>
</log4net>", LogFilePath, applevel, logLvl);

            xml.LoadXml(configString);
            // Configures the default repository. Every level the switch can produce is at or below
            // Error, so IsConfigured reports true afterwards.
            XmlConfigurator.Configure(xml.DocumentElement);
        }

        public static AlsavexLogLevel ReadLogLevelFromCommandLineArgs()
        {
            // Each argument must equal the flag exactly; a prefix such as "-alsavexLogDebug" does not
            // match.
            string[] cmdArgs = Environment.GetCommandLineArgs();
            // The flags are checked in order Warn, Info, Debug, so if both alsavexLogWarn and
            // alsavexLogDebug are given, Warn wins.
            if (cmdArgs.Contains("alsavexLogWarn"))
            {
                return AlsavexLogLevel.Warn;
            }
            if (cmdArgs.Contains("alsavexLogInfo"))
            {
                return AlsavexLogLevel.Info;
            }
            if (cmdArgs.Contains("alsavexLogDebug"))
            {
                return AlsavexLogLevel.Debug;
            }

            return AlsavexLogLevel.Error;
        }

        private static string CreateDefaultLogFileName()
        {
            // The name keeps its extension, so a process started from Tool.exe logs to a file
            // named Tool.exe inside the log directory.
            string fileName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName.Replace("vshost", ""));
            if (fileName.Contains("TLMTestHarness") || fileName.Contains("TLM_GUI"))
            {
                fileName = "Log";
            }
            return fileName;
        }

        #endregion

        public static IAlsavexLogger GetLogger<T>()
            where T : class
        {
            // Each call returns a new facade. log4net returns the same logger for the same name,
            // so facades for types with the same short name share one logger.
            return new LoggerFacade<T>();
        }
    }
}

/*
 * Configures a separate logging repository for each test, with a unique name and a log file in a
 * fresh temp folder, and reads the lines back through its single file appender. The tests check
 * four things: messages below the configured level are dropped, the line pattern differs between
 * levels, the Microsoft.Extensions.Logging abstraction writes to the same appender, and Configure
 * refuses certain arguments.
 */
using System;
using System.IO;
using System.Linq;
using BravoMex.Infrastructure.Logger;
using BravoMex.Infrastructure.Logger.Appender;
using Microsoft.Extensions.Logging;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    /// <summary>
    /// AlsavexLogging with a repository of its own per test, writing to a file under the temp folder.
    /// </summary>
    public class LoggerTests
    {
        /// <summary>
        /// Both the repository name and the folder hold a new GUID, so tests never share a
        /// repository or a file; the level becomes the repository's threshold.
        /// </summary>
        private static IAlsavexLoggingRepository Configure(AlsavexLogLevel level, out string logFile)
        {
            logFile = Path.Combine(Path.GetTempPath(), "alsavexlog_" + Guid.NewGuid().ToString("N"), "test.log");
            return AlsavexLogging.Configure("test-" + Guid.NewGuid().ToString("N"), logFile, level);
        }

        private static string[] Lines(IAlsavexLoggingRepository repository)
        {
            // Single asserts the repository has exactly one file appender.
            return repository.Appenders.OfType<AlsavexFileAppender>().Single().ReadAllLines();
        }

        [Fact]
        public void LoggerWritesToFileAppenderAboveThreshold()
        {
            var repository = Configure(AlsavexLogLevel.Info, out var logFile);
            var logger = repository.GetLogger("Calc");

            logger.Info("simulation started");
            // Debug is below the Info threshold, so this line must not reach the file.
            logger.Debug("detail not wanted");

            var lines = Lines(repository);
            // At Info the line carries the level tag, closes the logger name with ']' after a '|',
            // and puts the message last.
            Assert.Contains(lines, l => l.Contains("[INFO]") && l.Contains("|Calc]") && l.EndsWith("simulation started"));
            Assert.DoesNotContain(lines, l => l.Contains("detail not wanted"));
            Assert.True(File.Exists(logFile));
        }

        [Fact]
        public void ErrorLevelUsesPatternWithoutLevel()
        {
            var repository = Configure(AlsavexLogLevel.Error, out _);
            repository.GetLogger("Calc").Error("broken");

            // At the Error level the pattern leaves out the level tag, so the line ends with the
            // logger name and the message only.
            Assert.Contains(Lines(repository), l => l.EndsWith("|Calc] broken") && !l.Contains("[ERROR]"));
        }

        [Fact]
        public void MicrosoftLoggerReachesTheAppender()
        {
            var repository = Configure(AlsavexLogLevel.Warn, out _);
            var logger = repository.MicrosoftLoggingAbstraction.CreateLogger("Ext");

            logger.LogWarning("low disk space");
            // LogInformation is below the Warn threshold and is dropped like the repository's own
            // loggers' messages.
            logger.LogInformation("not wanted");

            var lines = Lines(repository);
            Assert.Contains(lines, l => l.Contains("[WARN]") && l.EndsWith("low disk space"));
            Assert.DoesNotContain(lines, l => l.Contains("not wanted"));
        }

        [Fact]
        public void ConfigureRejectsBadPathAndSecondConfiguration()
        {
            // A bare file name is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => AlsavexLogging.Configure("test-" + Guid.NewGuid().ToString("N"), "app.log", AlsavexLogLevel.Info));

            var name = "test-" + Guid.NewGuid().ToString("N");
            var logFile = Path.Combine(Path.GetTempPath(), name, "test.log");
            AlsavexLogging.Configure(name, logFile, AlsavexLogLevel.Info);
            // A second Configure under the same name throws, so each name can be configured only
            // once per process.
            Assert.Throws<InvalidOperationException>(() => AlsavexLogging.Configure(name, logFile, AlsavexLogLevel.Info));
        }
    }
}

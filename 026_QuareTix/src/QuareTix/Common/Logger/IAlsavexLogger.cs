/*
 * Declares the five log levels, each with a plain, an exception and a format overload, plus a
 * check for whether logging has been configured.
 */
using System;

namespace QuareTix.Common.Logger
{
    /// <summary>
    /// The logger the program's classes write to; AlsavexLoggingConfiguration.GetLogger hands out
    /// a LoggerFacade over log4net.
    /// </summary>
    public interface IAlsavexLogger
    {
        void Debug(string message);
        void Debug(string message, Exception e);
        /// <summary>
        /// args are substituted into format placeholders by the implementation.
        /// </summary>
        void DebugFormat(string format, params object[] args);
        void Info(string message);
        void Info(string message, Exception e);
        void InfoFormat(string format, params object[] args);
        void Warn(string message);
        void Warn(string message, Exception e);
        void WarnFormat(string format, params object[] args);
        void Error(string message);
        void Error(string message, Exception e);
        void ErrorFormat(string format, params object[] args);
        void Fatal(string message);
        void Fatal(string message, Exception e);
        void FatalFormat(string format, params object[] args);
        /// <summary>
        /// Lets callers check whether the logging backend has been set up before relying on output.
        /// </summary>
        bool IsConfigured();
    }
}

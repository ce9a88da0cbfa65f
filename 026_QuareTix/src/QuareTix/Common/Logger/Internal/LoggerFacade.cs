using System;
using log4net;

namespace QuareTix.Common.Logger.Internal
{
    /// <summary>
    /// Wraps a log4net ILog so callers depend on IAlsavexLogger rather than on log4net directly.
    /// </summary>
    internal class LoggerFacade<T> : QuareTix.Common.Logger.IAlsavexLogger
        where T : class
    {
        private readonly ILog _log;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggerFacade{T}"/> class.
        /// </summary>
        public LoggerFacade()
        {
            // Uses the short type name, not the full name. Types with the same name in different
            // namespaces therefore write under one logger name and share its settings. log4net
            // returns the same ILog for the same name, so creating many facades is cheap.
            _log = LogManager.GetLogger(typeof(T).Name);
        }

        /// <summary>
        /// Writes the text message at a 'Debug' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
	    public void Debug(string message)
        {
            _log.Debug(message);
        }

        /// <summary>
        /// Writes the text message and exception at a 'Debug' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        /// <param name="e">The exception.</param>
        public void Debug(string message, Exception e)
        {
            _log.Debug(message, e);
        }

        /// <summary>
        /// Writes the formatted text message at a 'Debug' log level.
        /// </summary>
        /// <param name="format">The log message format.</param>
        /// <param name="args">The parameters used in building the logged message.</param>
	    public void DebugFormat(string format, params Object[] args)
        {
            // The format follows String.Format rules, and the message is only formatted when Debug
            // is enabled.
            _log.DebugFormat(format, args);
        }

        /// <summary>
        /// Writes the text message at a 'Info' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        public void Info(string message)
        {
            _log.Info(message);
        }

        /// <summary>
        /// Writes the text message and exception at a 'Info' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        /// <param name="e">The exception.</param>
        public void Info(string message, Exception e)
        {
            _log.Info(message, e);
        }

        /// <summary>
        /// Writes the formatted text message at a 'Info' log level.
        /// </summary>
        /// <param name="format">The log message format.</param>
        /// <param name="args">The parameters used in building the logged message.</param>
        public void InfoFormat(string format, params Object[] args)
        {
            _log.InfoFormat(format, args);
        }

        /// <summary>
        /// Writes the text message at a 'Warn' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        public void Warn(string message)
        {
            _log.Warn(message);
        }

        /// <summary>
        /// Writes the text message and exception at a 'Warn' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        /// <param name="e">The exception.</param>
        public void Warn(string message, Exception e)
        {
            _log.Warn(message, e);
        }

        /// <summary>
        /// Writes the formatted text message at a 'Warn' log level.
        /// </summary>
        /// <param name="format">The log message format.</param>
        /// <param name="args">The parameters used in building the logged message.</param>
        public void WarnFormat(string format, params Object[] args)
        {
            _log.WarnFormat(format, args);
        }

        /// <summary>
        /// Writes the text message at a 'Error' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        public void Error(string message)
        {
            _log.Error(message);
        }

        /// <summary>
        /// Writes the text message and exception at a 'Error' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        /// <param name="e">The exception.</param>
        public void Error(string message, Exception e)
        {
            _log.Error(message, e);
        }

        /// <summary>
        /// Writes the formatted text message at a 'Error' log level.
        /// </summary>
        /// <param name="format">The log message format.</param>
        /// <param name="args">The parameters used in building the logged message.</param>
        public void ErrorFormat(string format, params Object[] args)
        {
            _log.ErrorFormat(format, args);
        }

        /// <summary>
        /// Writes the text message at a 'Fatal' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        public void Fatal(string message)
        {
            _log.Fatal(message);
        }

        /// <summary>
        /// Writes the text message and exception at a 'Fatal' log level.
        /// </summary>
        /// <param name="message">The log message.</param>
        /// <param name="e">The exception.</param>
        public void Fatal(string message, Exception e)
        {
            _log.Fatal(message, e);
        }

        /// <summary>
        /// Writes the formatted text message at a 'Fatal' log level.
        /// </summary>
        /// <param name="format">The log message format.</param>
        /// <param name="args">The parameters used in building the logged message.</param>
        public void FatalFormat(string format, params Object[] args)
        {
            _log.FatalFormat(format, args);
        }

        /// <summary>
        /// Whether the logger has been configured or not.
        /// </summary>
        /// <returns>True if Log4Net logger is configured properly. False, otherwise.</returns>
        public bool IsConfigured()
        {
            // Reports whether Error-level output is enabled for this logger name. Configure and
            // Reconfigure use this as their test for whether logging has already been set up.
            return _log.IsErrorEnabled;
        }
    }
}

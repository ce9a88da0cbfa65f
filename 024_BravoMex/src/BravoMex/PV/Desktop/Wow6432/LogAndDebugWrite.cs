/*
 * Wraps another IAlsavexLogger and passes every call, with its arguments unchanged, to that
 * wrapped logger, so callers can hold this type wherever the interface is expected. It does no
 * filtering, formatting or writing of its own, and each method's behaviour is entirely that of the
 * wrapped logger.
 */
using System;

using QuareTix.Common.Logger;

namespace BravoMex.PV.Desktop.Wow6432
{
    public class LogAndDebugWrite : IAlsavexLogger
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every call goes to the same logger.
        /// </summary>
        private readonly IAlsavexLogger innerLogger;

        /// <summary>
        /// The logger is stored as given with no null check, so a null argument only fails later,
        /// with a NullReferenceException on the first forwarded call.
        /// </summary>
        public LogAndDebugWrite(IAlsavexLogger logger)
        {
            this.innerLogger = logger;
        }

        /// <summary>
        /// Returns the wrapped logger's answer, so this wrapper is configured exactly when the
        /// logger it holds is.
        /// </summary>
        public bool IsConfigured()
        {
            return innerLogger.IsConfigured();
        }

        public void Error(string message)
        {
            innerLogger.Error(message);
        }

        public void Error(string message, Exception exception)
        {
            innerLogger.Error(message, exception);
        }

        /// <summary>
        /// The params array is forwarded as one array, not expanded again, so the wrapped logger
        /// receives the same format and arguments and does the formatting itself.
        /// </summary>
        public void ErrorFormat(string format, params object[] args)
        {
            innerLogger.ErrorFormat(format, args);
        }

        public void Warn(string message)
        {
            innerLogger.Warn(message);
        }

        public void Warn(string message, Exception exception)
        {
            innerLogger.Warn(message, exception);
        }

        public void WarnFormat(string format, params object[] args)
        {
            innerLogger.WarnFormat(format, args);
        }

        public void Info(string message)
        {
            innerLogger.Info(message);
        }

        public void Info(string message, Exception exception)
        {
            innerLogger.Info(message, exception);
        }

        public void InfoFormat(string format, params object[] args)
        {
            innerLogger.InfoFormat(format, args);
        }

        public void Debug(string message)
        {
            innerLogger.Debug(message);
        }

        public void Debug(string message, Exception exception)
        {
            innerLogger.Debug(message, exception);
        }

        public void DebugFormat(string format, params object[] args)
        {
            innerLogger.DebugFormat(format, args);
        }

        public void Fatal(string message)
        {
            innerLogger.Fatal(message);
        }

        public void Fatal(string message, Exception exception)
        {
            innerLogger.Fatal(message, exception);
        }

        public void FatalFormat(string format, params object[] args)
        {
            innerLogger.FatalFormat(format, args);
        }
    }
}

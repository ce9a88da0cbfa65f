using System;

namespace BravoMex.PV.Models.Messenger.Response
{
    /// <summary>
    /// Base of a response: made without an exception it stands for success, made with one for the
    /// failure that exception describes.
    /// </summary>
    public abstract class ANotificationService
    {
        protected ANotificationService()
        {
        }

        protected ANotificationService(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}

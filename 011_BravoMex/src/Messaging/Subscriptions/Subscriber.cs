using System;
using System.Threading;

namespace Messaging.Subscriptions
{
    /// <summary>
    /// Callback registered on a channel, together with the context it runs on
    /// </summary>
    internal class Subscriber
    {
        /// <summary>
        /// Null when constructed directly with a null context; MessageBus never passes null, since
        /// it substitutes a plain SynchronizationContext.
        /// </summary>
        private SynchronizationContext _Context;
        /// <summary>
        /// Delegate equality on this field is how MessageBus detects duplicate registrations and
        /// finds the entry to remove.
        /// </summary>
        private Action<string> _Callback;

        /// <summary>
        /// Default Subscriber constructor
        /// </summary>
        /// <param name="context">Synchronization context of the callback thread</param>
        /// <param name="callback">Callback Action</param>
        public Subscriber(SynchronizationContext context, Action<string> callback)
        {
            // Both values are stored as given, with no null checks.
            SetContext(context);
            SetCallback(callback);
        }

        #region Accessors

        /// <summary>
        /// Gets Synchronization context of the callback thread
        /// </summary>
        public SynchronizationContext GetContext()
        {
            return _Context;
        }

        /// <summary>
        /// Sets Synchronization context of the callback thread
        /// </summary>
        public void SetContext(SynchronizationContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Gets callback action
        /// </summary>
        public Action<string> GetCallback()
        {
            return _Callback;
        }

        /// <summary>
        /// Sets callback action
        /// </summary>
        public void SetCallback(Action<string> callback)
        {
            _Callback = callback;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace QuareTix.PV.Contracts
{
    /// <summary>
    /// Keeps a command's CanExecuteChanged handlers as weak references and moves them to and from
    /// CommandManager.RequerySuggested.
    /// </summary>
    internal static class CommandManagerHelper
    {
        /// <summary>
        /// Calls every handler still alive; dead references are removed on the way.
        /// </summary>
        internal static void CallWeakReferenceHandlers(List<WeakReference> handlers)
        {
            if (handlers == null)
            {
                return;
            }

            // Snapshot first: a handler may change the list while it runs.
            var callees = new List<EventHandler>();
            for (int i = handlers.Count - 1; i >= 0; i--)
            {
                if (handlers[i].Target is EventHandler handler)
                {
                    callees.Add(handler);
                }
                else
                {
                    handlers.RemoveAt(i);
                }
            }

            foreach (EventHandler callee in callees)
            {
                callee(null, EventArgs.Empty);
            }
        }

        internal static void AddHandlersToRequerySuggested(List<WeakReference> handlers)
        {
            if (handlers == null)
            {
                return;
            }

            foreach (WeakReference handlerRef in handlers)
            {
                if (handlerRef.Target is EventHandler handler)
                {
                    CommandManager.RequerySuggested += handler;
                }
            }
        }

        internal static void RemoveHandlersFromRequerySuggested(List<WeakReference> handlers)
        {
            if (handlers == null)
            {
                return;
            }

            foreach (WeakReference handlerRef in handlers)
            {
                if (handlerRef.Target is EventHandler handler)
                {
                    CommandManager.RequerySuggested -= handler;
                }
            }
        }

        internal static void AddWeakReferenceHandler(ref List<WeakReference> handlers, EventHandler handler, int defaultListSize)
        {
            if (handlers == null)
            {
                handlers = defaultListSize > 0 ? new List<WeakReference>(defaultListSize) : new List<WeakReference>();
            }

            handlers.Add(new WeakReference(handler));
        }

        /// <summary>
        /// Removes the handler and, on the way, every reference whose target is gone.
        /// </summary>
        internal static void RemoveWeakReferenceHandler(List<WeakReference> handlers, EventHandler handler)
        {
            if (handlers == null)
            {
                return;
            }

            for (int i = handlers.Count - 1; i >= 0; i--)
            {
                if (!(handlers[i].Target is EventHandler existing) || existing == handler)
                {
                    handlers.RemoveAt(i);
                }
            }
        }
    }
}

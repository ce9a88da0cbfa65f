using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Messaging.Subscriptions;
using BravoMex.Infrastructure.Ipc;

namespace Messaging.Dispatch
{
    /// <summary>
    /// Class to manage multiple Subscribers, Subscribe, Unsubscribe and Publish to all subscribers
    /// </summary>
    internal class MessageBus
    {
        private readonly IpcLogger Parent;
        private readonly object ContextLock = new object();

        /// <summary>
        /// Generic Events List with Callback actions
        /// </summary>
        public readonly Dictionary<string, List<Subscriber>> subscribers = new Dictionary<string, List<Subscriber>>();

        /// <summary>
        /// Default MessageBus constructor
        /// </summary>
        /// <param name="parent">Parent object</param>
        public MessageBus(IpcLogger parent)
        {
            this.Parent = parent;
        }

        #region Methods

        /// <summary>
        /// Add a new Subscriber callback in the Events list
        /// </summary>
        /// <param name="channel">Channel name</param>
        /// <param name="callback">Callback to add</param>
        /// <param name="context">Synchronization context of the callback thread</param>
        public void Subscribe(string channel, Action<string> callback, SynchronizationContext context)
        {
            // A null context falls back to a plain SynchronizationContext, which runs callbacks on
            // thread-pool threads rather than the caller's thread.
            AddListenerInternal(channel, callback, context ?? new SynchronizationContext());
        }

        /// <summary>
        /// Add a new Subscriber callback in the Events list
        /// without SynchronizationContext
        /// </summary>
        /// <param name="channel">Channel name</param>
        /// <param name="callback">Callback to add</param>
        public void Subscribe(string channel, Action<string> callback)
        {
            AddListenerInternal(channel, callback, new SynchronizationContext());
        }

        /// <summary>
        /// Remove a Subscriber callback from the Events <paramref name="channel"/> with the callback <paramref name="callback"/>
        /// </summary>
        /// <param name="channel">Channel name to remove</param>
        /// <param name="callback">Callback to remove</param>
        public void Unsubscribe2(string channel, Action<string> callback)
        {
            RemoveListenerInternal(channel, callback);
        }

        /// <summary>
        /// Remove a Subscriber callback from the Events <paramref name="channel"/> with the callback <paramref name="callback"/>
        /// </summary>
        /// <param name="channel">Channel name to remove</param>
        /// <param name="callback">Callback to remove</param>
        public void Unsubscribe(string channel, Action<string> callback)
        {
            RemoveListenerInternal(channel, callback);
        }

        /// <summary>
        /// Publishes a message to all subscribers of <paramref name="channel"/>
        /// </summary>
        /// <param name="channel">Channel name to publish to</param>
        /// <param name="message">Message to publish to channel</param>
        public void Publish(string channel, string message)
        {
            lock (ContextLock)
            {
                if (!subscribers.TryGetValue(channel, out List<Subscriber> callbacks)) return;

                // Iterates a snapshot so the live list can change while posting, for example when
                // a callback runs inline on the current thread and subscribes or unsubscribes.
                foreach (var callback in callbacks.ToList())
                    try
                    {
                        // Post only queues the call, so an exception thrown inside the callback is
                        // caught and reported inside the posted delegate; this catch sees only failures of Post itself. A plain
                        // SynchronizationContext posts to the thread pool, so callbacks may run
                        // after the lock is released and in any order.
                        callback.GetContext().Post(_ =>
                        {
                            try
                            {
                                callback.GetCallback()(message);
                            }
                            catch (Exception cbEx)
                            {
                                Parent.InvokeException(IpcError.OnBroadcast_Error1, cbEx);
                            }
                        }, null);
                    }
                    catch (Exception ex)
                    {
                        // A failing subscriber is reported and the rest of the channel still
                        // receives the message.
                        Parent.InvokeException(IpcError.OnBroadcast_Error1, ex);
                    }
            }
        }

        /// <summary>
        /// All dictionary and list access goes through ContextLock; the public subscribers field is
        /// not protected by it.
        /// </summary>
        private void AddListenerInternal(string channel, Action<string> callback, SynchronizationContext context)
        {
            lock (ContextLock)
            {
                if (subscribers.TryGetValue(channel, out List<Subscriber> callbacks))
                {
                    // Delegate equality compares target and method, so re-registering the same
                    // method on the same instance is ignored and keeps the first context. A new
                    // lambda counts as a different callback.
                    if (callbacks.Any(x => x.GetCallback() == callback))
                        return;

                    callbacks.Add(new Subscriber(context, callback));
                }
                else
                {
                    callbacks = new List<Subscriber> { new Subscriber(context, callback) };
                    subscribers.Add(channel, callbacks);
                }
            }
        }

        private void RemoveListenerInternal(string channel, Action<string> callback)
        {
            lock (ContextLock)
            {
                if (!subscribers.TryGetValue(channel, out List<Subscriber> callbacks))
                    return;

                // Only the first match is removed; duplicates cannot exist because
                // AddListenerInternal rejects them.
                var subscriber = callbacks.FirstOrDefault(c => c.GetCallback() == callback);
                if (subscriber != null)
                    try
                    {
                        callbacks.Remove(subscriber);
                    }
                    catch (Exception ex)
                    {
                        Parent.InvokeException(IpcError.OnRemoveListener_Error1, ex);
                    }

                // Reached even when no subscriber matched, so an already-empty channel is still
                // dropped here.
                if (callbacks.Count != 0)
                    return;

                try
                {
                    // Removing the channel once its list is empty keeps Publish from looking up
                    // channels with no listeners.
                    subscribers.Remove(channel);
                }
                catch (Exception ex)
                {
                    Parent.InvokeException(IpcError.OnRemoveListener_Error2, ex);
                }
            }
        }

        #endregion
    }
}

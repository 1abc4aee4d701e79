/*
 * Process-wide publish/subscribe hub: handlers are stored per message type, and publishing calls
 * every handler registered for exactly that type, synchronously on the publishing thread. Each
 * type's handler list is locked while it is changed or copied.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace EncoSightWin.InterfaceLogic
{
    class EventAggregator : IEventAggregator
    {
        public static IEventAggregator Instance => instance;

        /// <summary>
        /// Keyed by typeof(T) at the call site, so a handler registered for a base type or an
        /// interface does not receive derived messages.
        /// </summary>
        readonly ConcurrentDictionary<Type, List<object>> subscriptions = new ConcurrentDictionary<Type, List<object>>();

        private static readonly IEventAggregator instance = new EventAggregator();

        public void Publish<T>(T message) where T : IApplicationEvent
        {
            if (subscriptions.TryGetValue(typeof(T), out List<object> list))
            {
                // Publishing works on a snapshot, so handlers may subscribe or unsubscribe during
                // a publish. The snapshot is taken under the lock that Subscribe uses.
                object[] copy;
                lock (list)
                    copy = list.ToArray();
                // Handlers run in subscription order, and an exception from one stops the rest and
                // reaches the publisher.
                foreach (object receiver in copy)
                {
                    ((Action<T>)receiver)(message);
                }
            }
        }

        public void Subscribe<T>(Action<T> action) where T : IApplicationEvent
        {
            List<object> list = subscriptions.GetOrAdd(typeof(T), (t) =>
            {
                return new List<object>();
            });

            // Duplicates are allowed: the same delegate added twice runs twice per publish.
            lock (list)
                list.Add(action);
        }

        public void Unsubscribe<T>(Action<T> action) where T : IApplicationEvent
        {
            if (subscriptions.TryGetValue(typeof(T), out List<object> list))
            {
                // Removes only the first matching delegate; a handler that was never added is
                // ignored.
                lock (list)
                    list.Remove(action);
            }
        }

        public void Dispose()
        {
            // Drops every subscription; the instance can still take new subscriptions afterwards.
            subscriptions.Clear();
        }
    }
}

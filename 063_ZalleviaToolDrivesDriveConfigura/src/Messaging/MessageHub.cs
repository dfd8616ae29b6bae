/*
 * Implements an in-process publish/subscribe hub. Each subscription records the delegate, the
 * subscribed message type and a weak reference to the subscriber object, and all subscriptions sit
 * in one list guarded by a single lock. Publishing picks the entries whose type accepts the
 * published type, prunes entries whose subscriber has been collected, and invokes the chosen
 * delegates after releasing the lock. The Unsubscribe overloads remove entries by subscriber, by
 * type or by delegate, and they also sweep out dead entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.DriveConfiguration.Messaging
{
    public class UpdateRecommendationsMessage : HubMessage<Model.DriveComponentSet>
    {
        public UpdateRecommendationsMessage(Model.DriveComponentSet payLoad) : base(payLoad, null)
        {
        }
    }

    public class MessageHub : IMessageHub
    {
        internal class Handler
        {
            public Delegate Action { get; set; }

            public WeakReference Sender { get; set; }

            public Type Type { get; set; }
        }

        internal object locker = new object();

        internal List<Handler> handlers = new List<Handler>();

        /// <summary>
        /// Initialising this static field runs the constructor once, which sets Instance. Every
        /// MessageHub constructed later replaces Instance with itself.
        /// </summary>
        private static IMessageHub _instance = new MessageHub();

        public MessageHub()
        {
            Instance = this;
        }

        public static IMessageHub Instance { get; internal set; }

        public void Publish<T>(T data = default)
        {
            Publish(this, data);
        }

        /// <summary>
        /// Matching uses the compile-time T, not the runtime type of data. A handler subscribed for
        /// HubMessage&lt;ConfiguredGear&gt; receives a published GearConfiguredMessage, and
        /// delegate contravariance lets the cast to Action&lt;T&gt; succeed.
        /// Publish&lt;object&gt;(msg) reaches only handlers subscribed for object.
        /// </summary>
        public void Publish<T>(object sender, T data = default)
        {
            var matches = new List<Handler>(handlers.Count);
            var invalids = new List<Handler>(handlers.Count);

            lock (locker)
            {
                foreach (Handler handler in handlers)
                {
                    if (!handler.Sender.IsAlive)
                    {
                        invalids.Add(handler);
                        continue;
                    }

                    if (handler.Type.IsAssignableFrom(typeof(T)))
                    {
                        matches.Add(handler);
                    }
                }

                foreach (var invalid in invalids)
                {
                    handlers.Remove(invalid);
                }
            }

            // Handlers run outside the lock, so they may subscribe or unsubscribe without
            // deadlocking. An entry removed during this loop still receives the current message.
            foreach (var handler in matches)
            {
                ((Action<T>) handler.Action).Invoke(data);
            }
        }

        /// <summary>
        /// Uses the hub itself as the sender, so the weak reference stays alive as long as the hub
        /// does. The entry then goes away only through an Unsubscribe call made with the hub as
        /// sender.
        /// </summary>
        public void Subscribe<T>(Action<T> handler)
        {
            Subscribe(this, handler);
        }

        public void Subscribe<T>(object sender, Action<T> handler)
        {
            var newHandler = new Handler
            {
                Action = handler,
                Sender = new WeakReference(sender),
                Type = typeof(T)
            };

            lock (locker)
            {
                handlers.Add(newHandler);
            }
        }

        public void Unsubscribe()
        {
            Unsubscribe(this);
        }

        public void Unsubscribe(object sender)
        {
            lock (locker)
            {
                foreach (var handler in handlers.Where(a => !a.Sender.IsAlive || Equals(a.Sender.Target, sender))
                    .ToList())
                {
                    handlers.Remove(handler);
                }
            }
        }

        public void Unsubscribe<T>()
        {
            Unsubscribe<T>(this, null);
        }

        public void Unsubscribe<T>(Action<T> handler = null)
        {
            Unsubscribe(this, handler);
        }

        public void Unsubscribe<T>(object sender, Action<T> handler = null)
        {
            lock (locker)
            {
                var subscriptions = handlers.Where(a =>
                    !a.Sender.IsAlive || (Equals(a.Sender.Target, sender) && a.Type == typeof(T)));

                // When a delegate is given, only entries whose Action equals it are removed, so
                // dead entries for other delegates are kept.
                if (handler != null)
                {
                    subscriptions = subscriptions.Where(a => a.Action.Equals(handler));
                }

                foreach (var sub in subscriptions.ToList())
                {
                    handlers.Remove(sub);
                }
            }
        }
    }
}

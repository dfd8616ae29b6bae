using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Provides helper methods an extension for interacting with event sources and/or manage event handlers that can be used by different clients (e.g. proxies or containers).
    /// </summary>
    public static class EventHelper
    {
        /// <summary>
        /// One token per source id, shared by every handler added through these helpers; the cast
        /// on lookup assumes one source id is never used with two token kinds.
        /// </summary>
        private static readonly Dictionary<Guid, EventTokenBase> EventTokens = new Dictionary<Guid, EventTokenBase>();
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Adds an event handler. If no token with the given source is found, a new token is created. Otherwise, the handler is added to an existing token.
        /// </summary>
        /// <typeparam name="TSender">The event sender type.</typeparam>
        /// <typeparam name="TArgs">The event arguments type.</typeparam>
        /// <param name="source">The event source the handler is registered at.</param>
        /// <param name="handler">The event handler to add.</param>
        public static void AddHandler<TSender, TArgs>(this IEventSource<TSender, TArgs> source, EventHandler<TArgs> handler)
        {
            lock (SyncRoot)
            {
                // Looking up and adding in one lock keeps two callers from both creating a token
                // for the same source.
                if (EventTokens.TryGetValue(source.Id, out var baseToken))
                {
                    var token = (EventToken<TSender, TArgs>)baseToken;
                    token.Invoked += handler;
                }
                else
                {
                    // The token constructor adds the handler, which registers the token at the
                    // source while SyncRoot is still held.
                    EventTokens.Add(source.Id, new EventToken<TSender, TArgs>(source, handler));
                }
            }
        }

        /// <summary>
        /// Adds an event handler. If no token with the given source is found, a new token is created. Otherwise, the handler is added to an existing token.
        /// </summary>
        /// <typeparam name="TSender">The event sender type.</typeparam>
        /// <typeparam name="TArgs">The event arguments type.</typeparam>
        /// <param name="source">The event source the handler is registered at.</param>
        /// <param name="handler">The event handler to add.</param>
        public static void AddHandler<TSender, TArgs>(this IAsyncEventSource<TSender, TArgs> source, AsyncEventHandler<TArgs> handler)
        {
            lock (SyncRoot)
            {
                if (EventTokens.TryGetValue(source.Id, out var baseToken))
                {
                    var token = (AsyncEventToken<TSender, TArgs>)baseToken;
                    token.Invoked += handler;
                }
                else
                {
                    EventTokens.Add(source.Id, new AsyncEventToken<TSender, TArgs>(source, handler));
                }
            }
        }

        /// <summary>
        /// Removes an event handler. If no token with the given source is found or the token has no handlers attached, the method does nothing.
        /// </summary>
        /// <typeparam name="TSender">The event sender type.</typeparam>
        /// <typeparam name="TArgs">The event arguments type.</typeparam>
        /// <param name="source">The event source the handler is registered at.</param>
        /// <param name="handler">The event handler to remove.</param>
        public static void RemoveHandler<TSender, TArgs>(this IEventSource<TSender, TArgs> source, EventHandler<TArgs> handler)
        {
            lock (SyncRoot)
            {
                if (EventTokens.TryGetValue(source.Id, out var baseToken))
                {
                    var token = (EventToken<TSender, TArgs>)baseToken;
                    // Removing the last handler unregisters the token from the source inside the
                    // token itself; here only the helper map entry is dropped.
                    token.Invoked -= handler;

                    // An empty token is removed so AnyHandlers turns false and a later AddHandler
                    // creates a fresh token.
                    if (!token.HasHandlersAttached)
                        EventTokens.Remove(source.Id);
                }
            }
        }

        /// <summary>
        /// Removes an event handler. If no token with the given source is found or the token has no handlers attached, the method does nothing.
        /// </summary>
        /// <typeparam name="TSender">The event sender type.</typeparam>
        /// <typeparam name="TArgs">The event arguments type.</typeparam>
        /// <param name="source">The event source the handler is registered at.</param>
        /// <param name="handler">The event handler to remove.</param>
        public static void RemoveHandler<TSender, TArgs>(this IAsyncEventSource<TSender, TArgs> source, AsyncEventHandler<TArgs> handler)
        {
            lock (SyncRoot)
            {
                if (EventTokens.TryGetValue(source.Id, out var baseToken))
                {
                    var token = (AsyncEventToken<TSender, TArgs>)baseToken;
                    token.Invoked -= handler;

                    if (!token.HasHandlersAttached)
                        EventTokens.Remove(source.Id);
                }
            }
        }

        /// <summary>
        /// Adds a properties changed event handler. If no token with the given source is found, a new token is created. Otherwise, the handler is added to an existing token.
        /// </summary>
        /// <typeparam name="TSender">The event sender type.</typeparam>
        /// <param name="source">The event source the handler is registered at.</param>
        /// <param name="handler">The event handler to add.</param>
        public static void AddHandler<TSender>(this IEventSource<TSender, string> source, PropertyChangedEventHandler handler)
        {
            lock (SyncRoot)
            {
                if (EventTokens.TryGetValue(source.Id, out var baseToken))
                {
                    var token = (PropertyChangedEventToken<TSender>)baseToken;
                    // Goes through AddHander directly because the delegate type differs from the
                    // generic EventHandler used by Invoked.
                    token.AddHander(handler);
                }
                else
                {
                    EventTokens.Add(source.Id, new PropertyChangedEventToken<TSender>(source, handler));
                }
            }
        }

        /// <summary>
        /// Removes a properties changed event handler. If no token with the given source is found or the token has no handlers attached, the method does nothing.
        /// </summary>
        /// <typeparam name="TSender">The event sender type.</typeparam>
        /// <param name="source">The event source the handler is registered at.</param>
        /// <param name="handler">The event handler to remove.</param>
        public static void RemoveHandler<TSender>(this IEventSource<TSender, string> source, PropertyChangedEventHandler handler)
        {
            lock (SyncRoot)
            {
                if (EventTokens.TryGetValue(source.Id, out var token))
                {
                    var propertyChangedEventToken = (PropertyChangedEventToken<TSender>)token;
                    propertyChangedEventToken.RemoveHander(handler);

                    if (!propertyChangedEventToken.HasHandlersAttached)
                        EventTokens.Remove(source.Id);
                }
            }
        }

        /// <summary>
        /// Removes event tokens with invalid event sources. An event source might become invalid, in case the source was garbage collected or the application domain was unloaded.
        /// </summary>
        public static void RemoveInvalidSources()
        {
            lock (SyncRoot)
            {
                // Iterates over a copy because entries are removed from the dictionary inside the
                // loop.
                foreach (var item in EventTokens.ToArray())
                    if (!item.Value.IsSourceValid())
                    {
                        // Dispose tries to unregister from the dead source and swallows the
                        // failure, then clears the handlers.
                        item.Value.Dispose();
                        EventTokens.Remove(item.Key);
                    }
            }
        }

        /// <summary>
        /// Determines whether any handler is registered to a give event source.
        /// </summary>
        /// <typeparam name="TSender">The type of the sender.</typeparam>
        /// <typeparam name="TArgs">The type of the event arguments.</typeparam>
        /// <param name="source">The event source.</param>
        /// <returns><c>true</c> if any handler is registered otherwise <c>false</c>.</returns>
        public static bool AnyHandlers<TSender, TArgs>(this IEventSource<TSender, TArgs> source)
        {
            lock (SyncRoot)
            {
                // True means a helper-created token exists; tokens registered on the source by
                // other means are not counted here.
                return EventTokens.ContainsKey(source.Id);
            }
        }
    }
}

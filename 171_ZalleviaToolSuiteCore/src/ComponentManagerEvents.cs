/*
 * Re-raises each ComponentManager event listed here through the dispatcher service, so subscribers
 * of IComponentManagerEvents get it on the dispatcher's thread. The constructor attaches one
 * forwarding lambda per source event. Each lambda raises the matching public event with the
 * original sender and arguments. Every event except UnhandledException goes through Invoke, which
 * runs the handler directly when the caller already has dispatcher access and otherwise hands it
 * to the dispatcher. UnhandledException is always queued with InvokeAsync.
 */
using System;
using Zallevia.Plugin.Contract.Services;
using Zallevia.ToolSuite.Core.Managers.Component;
using log4net;

namespace Zallevia.ToolSuite.Core
{
    internal class ComponentManagerEvents : IComponentManagerEvents
    {
        private readonly IDispatcherService _dispatcherService;

        /// <summary>
        /// The lambdas capture this, so componentManager keeps this instance reachable while it
        /// holds these subscriptions. The ?. on each public event makes a raise with no subscribers
        /// do nothing.
        /// </summary>
        internal ComponentManagerEvents(IDispatcherService dispatcherService, ComponentManager componentManager)
        {
            _dispatcherService = dispatcherService;

            // Subscribers receive the ComponentManager as sender, not this forwarding object.
            componentManager.Cleared += (sender, args) => { Invoke(() => Cleared?.Invoke(sender, args)); };
            componentManager.Clearing += (sender, args) => { Invoke(() => Clearing?.Invoke(sender, args)); };
            componentManager.ComponentAdded += (sender, args) =>
            {
                Invoke(() => ComponentAdded?.Invoke(sender, args));
            };
            componentManager.ComponentToolDestroyed +=
                (sender, args) => { Invoke(() => ComponentToolDestroyed?.Invoke(sender, args)); };
            componentManager.ComponentToolDestroying +=
                (sender, args) => { Invoke(() => ComponentToolDestroying?.Invoke(sender, args)); };
            componentManager.ComponentToolDisposed +=
                (sender, args) => { Invoke(() => ComponentToolDisposed?.Invoke(sender, args)); };
            componentManager.ComponentToolCreated += (sender, args) =>
            {
                Invoke(() => ComponentToolCreated?.Invoke(sender, args));
            };
            componentManager.ComponentToolCreating +=
                (sender, args) => { Invoke(() => ComponentToolCreating?.Invoke(sender, args)); };
            componentManager.ComponentRemoved += (sender, args) =>
            {
                Invoke(() => ComponentRemoved?.Invoke(sender, args));
            };
            componentManager.ConnectionAdded += (sender, args) =>
            {
                Invoke(() => ConnectionAdded?.Invoke(sender, args));
            };
            componentManager.ConnectionRemoved +=
                (sender, args) => { Invoke(() => ConnectionRemoved?.Invoke(sender, args)); };
            // Unlike the other events this one is queued with InvokeAsync, and the returned task
            // is discarded, so the forwarding lambda does not wait for the subscribers.
            componentManager.UnhandledException +=
                (sender, args) => { InvokeAsync(() => UnhandledException?.Invoke(sender, args)); };
        }

        private void Invoke(Action action)
        {
            // When CheckAccess returns false, the action is given to _dispatcherService.Invoke.
            // The early return keeps it from also running here, which would raise the event twice.
            if (!_dispatcherService.CheckAccess())
            {
                _dispatcherService.Invoke(action);
                return;
            }

            // The caller already has dispatcher access, so the action runs synchronously on the
            // current thread.
            action();
        }

        private void InvokeAsync(Action action)
        {
            // The action is wrapped in a lambda that returns true so it can be passed as a
            // value-returning delegate. Neither the boolean nor the resulting task is read.
            _dispatcherService.InvokeAsync(() =>
            {
                action();
                return true;
            });
        }

        public event EventHandler<Data.Component> ComponentToolCreating;
        public event EventHandler<Data.Component> ComponentToolCreated;
        public event EventHandler<Data.Component> ComponentToolDestroying;
        public event EventHandler<Data.Component> ComponentToolDisposed;
        public event EventHandler<Data.Component> ComponentToolDestroyed;
        public event EventHandler<Data.Component> ComponentAdded;
        public event EventHandler<Data.Component> ComponentRemoved;
        public event EventHandler<Data.Connection> ConnectionAdded;
        public event EventHandler<Data.Connection> ConnectionRemoved;
        public event EventHandler Clearing;
        public event EventHandler Cleared;
        public event EventHandler<(Data.Component component, Plugin.Hosting.Portable.IErrorReport errorreport)>
            UnhandledException;
    }
}

/*
 * Declares the notifications a component manager raises. Tool lifetime, graph clearing and other
 * changes come as before/after pairs or added/removed pairs. Failures come through
 * UnhandledException.
 */
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.ToolSuite.Core.Data;

using System;

namespace Zallevia.ToolSuite.Core
{
    public interface IComponentManagerEvents
    {
        event EventHandler<Component> ComponentToolCreating;
        event EventHandler<Component> ComponentToolCreated;
        event EventHandler<Component> ComponentToolDestroying;
        event EventHandler<Component> ComponentToolDestroyed;

        //component
        event EventHandler<Component> ComponentAdded;
        event EventHandler<Component> ComponentRemoved;

        //connections
        event EventHandler<Connection> ConnectionAdded;
        event EventHandler<Connection> ConnectionRemoved;

        //graph
        event EventHandler Clearing;
        event EventHandler Cleared;
        /// <summary>
        /// Carries both the failing component and its error report as a named tuple.
        /// </summary>
        event EventHandler<(Component Component, IErrorReport Error)> UnhandledException;
    }
}

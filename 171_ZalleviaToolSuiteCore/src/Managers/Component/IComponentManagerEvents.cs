using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using System;

namespace Zallevia.ToolSuite.Core.Managers.Component
{
    /// <summary>
    /// Component manager events bound to a single UI context; they are obtained through GetEvents
    /// or GetAsyncEvents.
    /// </summary>
    public interface IComponentManagerEvents
    {
        /// <summary>
        /// This event will be called whenever tool creation begins for a component.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolCreating;

        /// <summary>
        /// This event will be called whenever a new progress message is available when creating a tool for a component.
        /// </summary>
        event EventHandler<ToolCreationProgressEventArgs> ToolCreationProgress;

        /// <summary>
        /// This event will be called when a tool for a component has been completely created.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolCreated;

        /// <summary>
        /// Occurs before a component's tool will begin destruction.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolDestroying;

        /// <summary>
        /// The point in time when the tool of a component was completely destroyed.
        ///
        /// There should be no reference to the tool available anymore. But there may still be some references left,
        /// which will be cleaned up by the Garbage Collector.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentToolDestroyed;

        /// <summary>
        /// This event will be called when a new suite component will be added.
        /// At this moment there still is no tool attached to the component. If a component tool is required, the tool should be attached in the ComponentAdded event.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentAdding;

        /// <summary>
        /// This event will be called when a new suite component has been added.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentAdded;

        /// <summary>
        /// This event will be called when a new suite component will be removed.
        /// At this moment there still is a tool attached to the component. All required tasks based on the removed component's tool have to be cared for in this event.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentRemoving;

        /// <summary>
        /// This event will be called when a suite component has been removed.
        /// </summary>
        event EventHandler<SuiteComponent> ComponentRemoved;

        /// <summary>
        /// This event will be called when two components will be connected.
        /// </summary>
        event EventHandler<SuiteConnection> ConnectionAdded;

        /// <summary>
        /// This event will be called when two components will disconnected.
        /// </summary>
        event EventHandler<SuiteConnection> ConnectionRemoved;

        /// <summary>
        /// Raised before a clear, with Cleared following in that order.
        /// </summary>
        event EventHandler Clearing;
        /// <summary>
        /// Raised after a clear, once components are no longer reachable.
        /// </summary>
        event EventHandler Cleared;
        /// <summary>
        /// Raised after the whole database has been refreshed.
        /// </summary>
        event EventHandler Refreshed;
        /// <summary>
        /// Reports an uncaught exception with its component and error report.
        /// </summary>
        event EventHandler<(SuiteComponent component, ErrorReport report)> UnhandledException;

        /// <summary>
        /// A exception which was thrown by an event, just ignored by the library events caller!
        /// Should be handled by caller to detect buggy behavior!
        /// </summary>
        event EventHandler<(Delegate d, Exception ex)> EventException;
    }
}

/*
 * Replaces one graph component with a new one built from a catalog item, keeping the old name and
 * position and moving its connections. MainExecuteAsync records the old connections, marks the old
 * component's network busy, and adds the new component and creates its tool. It then rewires each
 * outgoing and incoming connection to a matching connector on the new component and finally
 * removes the old component. Two virtual hooks let subclasses add work or abort by returning
 * false. FinalizeAsync clears the UI suspension and progress text on old and new items and
 * releases the busy handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class ReplaceComponentWorkflow : Workflow, IHaveComponents
    {
        private readonly SuiteCatalogItem _newCatalogItem;
        /// <summary>
        /// Handles returned by SetBusy; they stay held until FinalizeAsync disposes them together.
        /// </summary>
        private readonly List<IDisposable> _busyHandles = new List<IDisposable>();

        public ReplaceComponentWorkflow(IComponentManager componentManager, SuiteComponent oldComponent, SuiteCatalogItem newCatalogItem)
        {
            this.ComponentManager = componentManager;
            this.OldComponent = oldComponent;
            this._newCatalogItem = newCatalogItem;
        }

        protected IComponentManager ComponentManager { get; }
        public SuiteComponent OldComponent { get; }
        public SuiteComponent NewComponent { get; private set; }

        /// <summary>
        /// Start empty so FinalizeAsync can loop over them even if MainExecuteAsync stopped early.
        /// </summary>
        public SuiteConnection[] OldConnections { get; private set; } = System.Array.Empty<SuiteConnection>();
        public SuiteConnection[] NewConnections { get; private set; } = System.Array.Empty<SuiteConnection>();

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            await this.ProgressHandler.BeginProgressAsync(Resources.SuiteCore_ReplaceDevice, Resources.SuiteCore_PleaseWait, null, 0, 0);

            // The connections are split by direction; one whose source and target are both the old
            // component lands in both lists.
            this.OldConnections = this.ComponentManager.GetConnections(this.OldComponent).ToArray();
            var oldOutConnections = this.OldConnections.Where(c => c.SourceComponent == this.OldComponent).ToArray();
            var oldInConnections = this.OldConnections.Where(c => c.TargetComponent == this.OldComponent).ToArray();

            // Locks the old component's network connections and components against app close and
            // file operations for the whole replace.
            _busyHandles.Add(this.ComponentManager.ComponentGraph.GetNetworkConnections(this.OldComponent).SetBusy(BusyReasons.LockAppCloseAndFileOps));
            _busyHandles.Add(this.ComponentManager.ComponentGraph.GetNetworkComponents(this.OldComponent).SetBusy(BusyReasons.LockAppCloseAndFileOps));

            await TaskContext.Yield(false);
            // The new component takes the old name and position, and its UI stays suspended until
            // FinalizeAsync.
            this.NewComponent = this.ComponentManager.AddComponent(this._newCatalogItem, this.OldComponent.Name,
                (component, objects) =>
                {
                    component.Position = this.OldComponent.Position;
                    component.IsPositionSetIntentionally = true;
                    component.IsUISuspended = true;
                });
            this.NewComponent.ProgressText = Resources.SuiteCore_ReplaceDeviceWaitProgress;

            await this.ComponentManager.CreateComponentToolAsync(this.NewComponent);

            // A false here ends the step with the new component added and the old component and
            // its connections still in place.
            if (!await this.OnNewComponentCreatedAsync())
            {
                return false;
            }

            var newConnections = new List<SuiteConnection>();
            foreach (var outConnection in oldOutConnections)
            {
                var newOutConnection = this.CreateNewOutConnection(outConnection);
                if (newOutConnection != null)
                {
                    newConnections.Add(newOutConnection);
                }
            }

            foreach (var inConnection in oldInConnections)
            {
                var newInConnection = this.CreateNewInConnection(inConnection);
                if (newInConnection != null)
                {
                    newConnections.Add(newInConnection);
                }
            }

            // NewConnections changes only when at least one link was recreated; otherwise it stays
            // empty.
            if (newConnections.Count > 0)
            {
                this.NewConnections = newConnections.ToArray();
            }

            // By now every old connection has been removed, so aborting here leaves the old
            // component unconnected.
            if (!await this.OnBeforeRemovingOldComponentAsync())
            {
                return false;
            }

            this.OldComponent.IsUISuspended = true;
            this.ComponentManager.RemoveComponent(this.OldComponent);
            return true;
        }

        /// <summary>
        /// Candidates are new connectors with the same role and connection type; several are
        /// narrowed by default name. For example, old "ETH1" against new "ETH1" and "ETH2" keeps
        /// "ETH1". The old connection is removed either way, and null is returned when zero or
        /// still several connectors match, so that link is dropped.
        /// </summary>
        private SuiteConnection CreateNewOutConnection(SuiteConnection oldOutConnection)
        {
            var oldOutConnector = oldOutConnection.SourceConnector;
            var newOutConnectors = this.NewComponent.GetConnectors(oldOutConnector.Role, oldOutConnector.ConnectionType).ToArray();
            if (newOutConnectors.Length > 1)
            {
                newOutConnectors = newOutConnectors.Where(c => c.Name.DefaultValue == oldOutConnector.Name.DefaultValue).ToArray();
            }

            oldOutConnection.IsUISuspended = true;
            this.ComponentManager.RemoveConnection(oldOutConnection);
            if (newOutConnectors.Length == 0)
            {
                return null;
            }

            if (newOutConnectors.Length > 1)
            {
                return null;
            }

            // The target side is kept, and the new connection is suspended until FinalizeAsync
            // re-enables it.
            return this.ComponentManager.Connect(newOutConnectors[0], oldOutConnection.TargetConnector,
                connection =>
                {
                    connection.IsUISuspended = true;
                });
        }

        /// <summary>
        /// Mirror of CreateNewOutConnection: the source connector is kept and the target moves to
        /// the matched connector on the new component.
        /// </summary>
        private SuiteConnection CreateNewInConnection(SuiteConnection oldInConnection)
        {
            var oldInConnector = oldInConnection.TargetConnector;
            var newInConnectors = this.NewComponent.GetConnectors(oldInConnector.Role, oldInConnector.ConnectionType).ToArray();
            if (newInConnectors.Length > 1)
            {
                newInConnectors = newInConnectors.Where(c => c.Name.DefaultValue == oldInConnector.Name.DefaultValue).ToArray();
            }

            oldInConnection.IsUISuspended = true;
            this.ComponentManager.RemoveConnection(oldInConnection);
            if (newInConnectors.Length == 0)
            {
                return null;
            }

            if (newInConnectors.Length > 1)
            {
                return null;
            }

            return this.ComponentManager.Connect(oldInConnection.SourceConnector, newInConnectors[0],
                connection =>
                {
                    connection.IsUISuspended = true;
                });
        }

        /// <summary>
        /// Runs after the new component's tool is created; returning false aborts before any
        /// connection is touched.
        /// </summary>
        protected virtual Task<bool> OnNewComponentCreatedAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Runs after rewiring and just before the old component is removed; returning false keeps
        /// the old component.
        /// </summary>
        protected virtual Task<bool> OnBeforeRemovingOldComponentAsync()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Restores UI state for items MainExecuteAsync may have suspended; NewComponent is
        /// null-checked because the step can stop before it is added.
        /// </summary>
        protected override Task FinalizeAsync(bool result)
        {
            this.OldComponent.ProgressText = string.Empty;
            this.OldComponent.IsUISuspended = false;
            foreach (var oldConnection in this.OldConnections)
            {
                oldConnection.IsUISuspended = false;
            }

            if (this.NewComponent != null)
            {
                this.NewComponent.ProgressText = string.Empty;
                this.NewComponent.IsUISuspended = false;
            }

            foreach (var newConnection in this.NewConnections)
            {
                newConnection.IsUISuspended = false;
            }

            // Releases both busy locks taken in MainExecuteAsync.
            _busyHandles.ToDisposable().Dispose();

            return base.FinalizeAsync(result);
        }

        /// <summary>
        /// Always yields the old component, and yields the new one once it has been added.
        /// </summary>
        IEnumerable<SuiteComponent> IHaveComponents.GetComponents()
        {
            yield return this.OldComponent;
            if (this.NewComponent != null)
            {
                yield return this.NewComponent;
            }
        }
    }
}

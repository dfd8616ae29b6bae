/*
 * Applies one batch of datamodel edits as a single workflow run: removing components, removing
 * connections and adding connections. Callers set the four properties before the workflow is
 * locked. PreExecuteAsync marks every affected component busy and may open a blocking progress
 * display, MainExecuteAsync moves to the thread pool and runs UpdateDatamodelAsync, and
 * FinalizeAsync releases the busy handles. UpdateDatamodelAsync filters each request through the
 * component manager's checks and creates the component tools that must be open first. It then
 * removes connections, then components, then adds connections, with every change run through the
 * shared SynchronizedTaskRunner.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;
using ConnectionResult = Zallevia.ToolSuite.Core.Managers.Component.ConnectionResult;
using Workflow = Zallevia.ToolSuite.SDK.Workflows.Workflow;
using Connector = Zallevia.ComponentData.Connector;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class UpdateDatamodelWorkflow : Workflow
    {
        private static readonly Log _logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Every datamodel change in this class (RemoveConnection, RemoveComponent, Connect) runs
        /// inside this runner's Run, never directly on the calling thread.
        /// </summary>
        private readonly SynchronizedTaskRunner _dataModelRunner;
        private readonly IComponentManager _componentManager;
        private readonly ISettingsManager _settingsManager;
        /// <summary>
        /// The three request lists start as empty sequences, so their getters are non-null until a
        /// setter replaces them; setters pass the new value through Safe().
        /// </summary>
        private IEnumerable<SuiteComponent> _componentsToRemove;
        private IEnumerable<(Connector sourceConnector, Connector targetConnector)> _connectionsToAdd;
        private IEnumerable<(Connector sourceConnector, Connector targetConnector)> _connectionsToRemove;
        private bool _adjustRemovedConnections;
        /// <summary>
        /// Set in PreExecuteAsync and disposed in FinalizeAsync; the connection handle is only
        /// assigned when connections are actually removed, which is why FinalizeAsync disposes it
        /// with a null check.
        /// </summary>
        private IDisposable _busyComponentHandles;
        private IDisposable _busyConnectionHandles;


        public UpdateDatamodelWorkflow(IComponentManager componentManager, ISettingsManager settingsManager, SynchronizedTaskRunner dataModelRunner)
        {
            _componentManager = componentManager;
            _settingsManager = settingsManager;
            _dataModelRunner = dataModelRunner;
            _componentsToRemove = Enumerable.Empty<SuiteComponent>();
            _connectionsToAdd = Enumerable.Empty<(Connector sourceConnector, Connector targetConnector)>();
            _connectionsToRemove = Enumerable.Empty<(Connector sourceConnector, Connector targetConnector)>();
        }


        /// <summary>
        /// Assigning a value equal to the current one returns before the lock check, so it never
        /// throws even after locking; for sequences, Equals compares references unless the type
        /// overrides it.
        /// </summary>
        private void SetProperty<T>(ref T storage, T value)
        {
            if (Equals(value, storage))
            {
                return;
            }

            if (IsLocked)
            {
                throw new InvalidOperationException("UpdateDataModelWorkflow is locked!");
            }

            storage = value;
        }


        public IEnumerable<SuiteComponent> ComponentsToRemove
        {
            get => _componentsToRemove;
            set => SetProperty(ref _componentsToRemove, value.Safe());
        }

        public IEnumerable<(Connector sourceConnector, Connector targetConnector)> ConnectionsToAdd
        {
            get => _connectionsToAdd;
            set => SetProperty(ref _connectionsToAdd, value.Safe());
        }

        public IEnumerable<(Connector sourceConnector, Connector targetConnector)> ConnectionsToRemove
        {
            get => _connectionsToRemove;
            set => SetProperty(ref _connectionsToRemove, value.Safe());
        }

        public bool AdjustRemovedConnections
        {
            get => _adjustRemovedConnections;
            set => SetProperty(ref _adjustRemovedConnections, value);
        }


        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // The HashSet ignores repeats, so a component named in several lists, or at both ends
            // of connections, is marked busy once.
            var containers = ComponentsToRemove.Safe().ToHashSet();
            foreach (var component in ComponentsToRemove.Safe())
            {
                containers.Add(component);
            }

            // Ends of both added and removed connections are included; the pattern match skips any
            // connector whose component is null or not a SuiteComponent.
            foreach (var item in ConnectionsToRemove.Safe().Concat(ConnectionsToAdd.Safe()))
            {
                if (item.sourceConnector.Component is SuiteComponent source)
                {
                    containers.Add(source);
                }

                if (item.targetConnector.Component is SuiteComponent target)
                {
                    containers.Add(target);
                }
            }

            _busyComponentHandles = containers.SetBusy();

            // The blocking progress display is only opened when the UI is not kept responsive;
            // OnProgressAsync follows the same setting when choosing where to report.
            if (!_settingsManager.KeepUIResponsiveOnComponentInit)
            {
                await ProgressHandler.BeginProgressAsync(null, null, null, 200, 1000);
            }

            return true;
        }


        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The update runs off the caller's context; the model changes themselves are still
            // serialized by _dataModelRunner.
            await TaskContext.ToThreadPool();

            await UpdateDatamodelAsync();

            return true;
        }


        private async Task UpdateDatamodelAsync()
        {
            IEnumerable<SuiteComponent> componentToolsToInit = Enumerable.Empty<SuiteComponent>();

            // Only components the manager allows to remove go on; ToArray evaluates each check
            // once and fixes the set for all later steps.
            var componentsToRemove = ComponentsToRemove.Where(c => _componentManager.CanRemoveComponent(c) == ComponentResult.Ok).ToArray();
            var indirectConnectionsToRemove = Enumerable.Empty<SuiteConnection>();
            if (AdjustRemovedConnections)
            {
                // With AdjustRemovedConnections, every connection on every connector of a
                // removable component is also scheduled for removal.
                indirectConnectionsToRemove = componentsToRemove.SelectMany(c => c.GetConnectors().SelectMany(_componentManager.GetConnections));
            }

            // Each requested connector pair expands to all matching connections, is merged with
            // the indirect ones, and Distinct keeps a connection that is both requested and
            // attached to a removed component from being handled twice.
            var connectionsToRemove = ConnectionsToRemove.SelectMany(c => _componentManager.GetConnections(c.sourceConnector, c.targetConnector)).Concat(indirectConnectionsToRemove).Distinct().Where(c => _componentManager.CanRemoveConnection(c) == ConnectionResult.Success).ToArray();
            if (connectionsToRemove.Length > 0)
            {
                componentToolsToInit = _componentManager.GetComponentToolsToInit(connectionsToRemove);
            }

            // Removed components that are idle and need their tool on delete join the list;
            // Distinct stops a tool from being created twice when it comes from both sources.
            componentToolsToInit = componentToolsToInit.Concat(componentsToRemove.Where(c => _componentManager.ComponentIsIdle(c) && _componentManager.MustOpenToolOnDelete(c))).Distinct().ToArray();

            // Tool creation happens before any connection or component is removed.
            await InitComponentTools(componentToolsToInit.AsEnumerable());

            if (connectionsToRemove.Length > 0)
            {
                _busyConnectionHandles = connectionsToRemove.SetBusy();
                await OnProgressAsync(Resources.SuiteCore_RemovingConnections, null, null);

                await _dataModelRunner.Run(() =>
                {
                    // A snapshot of the current connections lets entries that are already gone be
                    // skipped instead of passed to RemoveConnection.
                    var cons = _componentManager.Connections.ToHashSet();
                    foreach (var con in connectionsToRemove)
                    {
                        if (cons.Contains(con))
                        {
                            _componentManager.RemoveConnection(con);
                        }
                    }
                });
            }

            // Components are removed only after their connections have been removed above.
            if (componentsToRemove.Any())
            {
                await OnProgressAsync(Resources.SuiteCore_RemovingComponents, null, null);

                await _dataModelRunner.Run(() =>
                {
                    var comps = _componentManager.Components.ToHashSet();
                    foreach (var comp in componentsToRemove)
                    {
                        if (comps.Contains(comp))
                        {
                            _logger.Info("Remove component " + comp.Name + " due to changes in datamodel");
                            _componentManager.RemoveComponent(comp);
                        }
                    }
                });
            }

            // CanConnect is evaluated after the removals have run, so it sees the reduced model.
            var connectionsToAdd = ConnectionsToAdd.Where(c => _componentManager.CanConnect(c.sourceConnector, c.targetConnector) == ConnectionResult.Success).ToArray();
            // With nothing to add, no further tools are created and no adding progress is shown.
            if (connectionsToAdd.Length == 0)
            {
                return;            
            }


            var connectors = connectionsToAdd.Select(c => c.sourceConnector).Concat(connectionsToAdd.Select(c => c.targetConnector)).Distinct().ToArray();
            // One graph view per distinct endpoint, built from its component id and connection
            // type, gathers the connections already reachable from it.
            var graphs = connectors.Select(c => new ComponentGraphView(_componentManager.ComponentGraph, c.Component.Id, c.ConnectionType)).ToArray();
            // Endpoints plus both connectors of every connection in those views are kept when
            // MustOpenToolOnConnect holds, then mapped to distinct SuiteComponents;
            // non-SuiteComponent owners are dropped.
            var componentsToInit = connectors.Concat(graphs.SelectMany(gv => gv.Connections).Select(c => c.SourceConnector).Concat(graphs.SelectMany(gv => gv.Connections).Select(c => c.TargetConnector)).Distinct()).ToArray().Where(_componentManager.MustOpenToolOnConnect).Select(c => c.Component).OfType<SuiteComponent>().Distinct().ToArray();
            await InitComponentTools(componentsToInit.AsEnumerable());

            await OnProgressAsync(Resources.SuiteCore_AddingConnections, null, null);

            await _dataModelRunner.Run(() =>
            {
                foreach (var connection in connectionsToAdd)
                {
                    // CanConnect is checked again inside the runner because tool creation and
                    // earlier connections in this loop may have changed the model since the filter
                    // above.
                    if (_componentManager.CanConnect(connection.sourceConnector, connection.targetConnector) == ConnectionResult.Success)
                    {
                        _logger.Info($"Add connection from {connection.sourceConnector.Component.Name} to {connection.targetConnector.Component.Name} due to changes in datamodel");
                        // For the role pairs in SwapRequired, Connect receives the target
                        // connector first; the log lines still name the ends in requested order.
                        if (SwapRequired(connection.sourceConnector, connection.targetConnector))
                        {
                            _componentManager.Connect(connection.targetConnector, connection.sourceConnector);
                        }
                        else
                        {
                            _componentManager.Connect(connection.sourceConnector, connection.targetConnector);
                        }

                        _logger.Info($"Connection from {connection.sourceConnector.Component.Name} to {connection.targetConnector.Component.Name} added");
                    }
                }
            });
        }


        /// <summary>
        /// Components whose tool already exists are skipped; an exception while creating one tool
        /// is reported through OnErrorAsync and the loop carries on with the next component.
        /// </summary>
        private async Task InitComponentTools(IEnumerable<SuiteComponent> componentToolsToInit)
        {
            _logger.Info("Initialize components due to changes in datamodel");
            foreach (var comp in componentToolsToInit)
            {
                _logger.Info("Working on Component " + comp.Name);
                if (!_componentManager.IsComponentToolCreated(comp))
                {
                    try
                    {
                        await OnProgressAsync(Resources.SuiteCore_CaptionInitiatingNamedComponent, null, comp);
                        await _componentManager.CreateComponentToolAsync(comp, s =>
                        {
                            // The progress callback is synchronous, so each step report blocks
                            // until OnProgressAsync completes.
                            OnProgressAsync(Resources.SuiteCore_CaptionInitiatingNamedComponent, s, comp).Wait();
                        });
                    }
                    catch (Exception ex)
                    {
                        await OnErrorAsync($"Unknown error during initialization of component '{comp.Name}': {ex}");
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the source is the first role and the target the second of one of
        /// these four pairs, for example source ModuleToHost with target HostToModule; any other
        /// combination keeps the given order.
        /// </summary>
        private bool SwapRequired(Connector source, Connector target)
        {
            switch (source.Role)
            {
                case ConnectorRole.ModuleToHost when target.Role == ConnectorRole.HostToModule:
                case ConnectorRole.ControlToAxis when target.Role == ConnectorRole.AxisToControl:
                case ConnectorRole.PlcToIo when target.Role == ConnectorRole.IoToPlc:
                case ConnectorRole.DeviceToNetwork when target.Role == ConnectorRole.NetworkToDevice:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The passed text, including the exception, goes only to the log; the dialog shows the
        /// fixed resource caption and message.
        /// </summary>
        protected virtual Task OnErrorAsync(string error)
        {
            _logger.Error(error);
            return MessageHandler.ShowMessageAsync(
                Resources.SuiteCore_ErrorDuringComponentInitialization, 
                Resources.SuiteCore_UnknownError,
                SeverityLevel.Error);
        }


        protected virtual Task OnProgressAsync(
            string captionKey, 
            string message, 
            SuiteComponent component)
        {
            // When a component is given, captionKey is a format string whose first placeholder
            // receives the component name.
            var caption = component != null 
                        ? string.Format(captionKey, component.Name) 
                        : captionKey;
            message = message ?? Resources.SuiteCore_PleaseWait;
            // In responsive mode progress is written to the component's ProgressText and nothing
            // reaches the global progress handler, so messages without a component are not shown.
            if (_settingsManager.KeepUIResponsiveOnComponentInit)
            {
                if (component != null)
                {
                    component.ProgressText = ComponentProgressHandler.BuildProgressText(caption, message);
                }

                return Task.CompletedTask;
            }

            return ProgressHandler.UpdateProgressAsync(caption, message);
        }


        /// <summary>
        /// _busyComponentHandles is dereferenced without a null check, so this relies on
        /// PreExecuteAsync having run.
        /// </summary>
        protected override Task FinalizeAsync(bool result)
        {
            _busyComponentHandles.Dispose();
            _busyConnectionHandles?.Dispose();

            return base.FinalizeAsync(result);
        }
    }
}

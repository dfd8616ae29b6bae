/*
 * Imports Codesys device wrappers into the project as suite components, grouping them by their
 * host device, by their host component, or into one shared hostless group. For each device the
 * host component is resolved, either given directly or found as the single existing component
 * matching the host's first connection string and part number, with the result cached per host
 * device. Devices whose identity parameters match a component already connected to that host are
 * set aside as duplicates. The rest are added through the data model runner. The new components of
 * each group are then chained by connections starting at the host's last connected component, all
 * collected connections are applied in one UpdateDatamodelWorkflow run, and warnings about
 * unresolved hosts or duplicates end the workflow with false.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Windows;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.DeviceServices.Model;
using Zallevia.Connection.Contract.Device;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using ConnectionResult = Zallevia.ToolSuite.Core.Managers.Component.ConnectionResult;
using Connector = Zallevia.ComponentData.Connector;
using ToolSuiteProject = Zallevia.ToolSuite.Core.ProjectManagement.ToolSuiteProject;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// The caller reads the outcome from ImportedComponentNames and NotImportedComponentNames after
    /// execution.
    /// </summary>
    public class AddCodesysDevicesToProjectsWorkflow : Workflow
    {
        private readonly ToolSuiteProject _toolSuiteProject;
        private readonly IComponentManager _componentManager;
        private readonly ISettingsManager _settingsManager;
        private readonly SynchronizedTaskRunner _dataModelRunner;
        private readonly IEnumerable<CodesysDeviceWrapper> _devicesToImport;
        private readonly bool _isPositionSetIntentionally;
        /// <summary>
        /// Applied only when it has a value; only then does _isPositionSetIntentionally have any
        /// effect on the new components.
        /// </summary>
        private readonly Point? _importPoint;

        /// <summary>
        /// Holds the unique names actually given to the added components, which may differ from the
        /// device names.
        /// </summary>
        public List<string> ImportedComponentNames { get; } = new List<string>();
        /// <summary>
        /// Holds devices skipped because no matching product was found; duplicates of existing
        /// components are listed in neither this list nor ImportedComponentNames.
        /// </summary>
        public List<string> NotImportedComponentNames { get; } = new List<string>();

        public AddCodesysDevicesToProjectsWorkflow(ToolSuiteProject toolSuiteProject, IComponentManager componentManager, ISettingsManager settingsManager,
            SynchronizedTaskRunner dataModelRunner, IEnumerable<CodesysDeviceWrapper> devicesToImport, bool isPositionSetIntentionally = false, Point? importPoint = null)
        {
            _toolSuiteProject = toolSuiteProject;
            _componentManager = componentManager;
            _settingsManager = settingsManager;
            _dataModelRunner = dataModelRunner;
            _devicesToImport = devicesToImport;
            _isPositionSetIntentionally = isPositionSetIntentionally;
            _importPoint = importPoint;
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken cancellationToken)
        {
            // The key precedence is Host, then HostComponent, then the shared fallback, so a
            // device with both set is grouped by its Host device; devices are added in ascending
            // Index order.
            var deviceLookup = new MultiDictionary<object, CodesysDeviceWrapper>();
            // A fresh object used only as a key, so every hostless device lands in one group,
            // where both casts below yield null.
            var ipHostBaseFallback = new object();
            foreach (var importDevice in _devicesToImport.OrderBy(d => d.Index))
            {
                if (importDevice.Host != null)
                {
                    deviceLookup.Add(importDevice.Host, importDevice);
                }
                else if(importDevice.HostComponent != null)
                {
                    deviceLookup.Add(importDevice.HostComponent, importDevice);
                }
                else
                {
                    deviceLookup.Add(ipHostBaseFallback, importDevice);
                }
            }

            // computedHosts and hostsWithConflicts persist across groups, so each host device is
            // searched for at most once; index counts every device visited, duplicates included.
            var computedHosts = new Dictionary<Device, SuiteComponent>();
            List<(Connector sourceConnector, Connector targetConnector)> connectionsToAdd = new List<(Connector sourceConnector, Connector targetConnector)>();
            var hostsWithConflicts = new HashSet<Device>();
            var devicesWithConflicts = new List<(CodesysDeviceWrapper deviceWrapper, SuiteComponent componentInGraph)>();
            var index = 0;

            foreach (var hostDevicePair in deviceLookup)
            {
                var importedComponentsForCurrentGroup = new List<(SuiteComponent component, Connector connector)>();

                var hostDevice = hostDevicePair.Key as Device;
                var hostComponent = hostDevicePair.Key as SuiteComponent;

                // For a Device key this stays null until the host is resolved below.
                var connectionsOfCurrentHost = hostComponent != null ? new ComponentGraphView(_toolSuiteProject.ComponentGraph, hostComponent.Id).Connections.ToArray() : null;
                foreach (var device in hostDevicePair.Value)
                {
                    index++;

                    // In the hostless group both sources are null, so the Host parameter is stored
                    // as null.
                    var hostConnectionString = device.Host?.ConnectionString.Value ?? hostComponent?.ConnectionString.Value;
                    var engineeringComponent = device.InnerDevice.ToEngineeringComponent();
                    // These five parameters form the identity checked against existing components
                    // below and are later copied into the new component's ImportParameters.
                    engineeringComponent.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.Host, hostConnectionString));
                    engineeringComponent.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.VendorId, device.InnerDevice.VendorId));
                    engineeringComponent.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.ProductId, device.InnerDevice.ProductID));
                    engineeringComponent.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.Revision, device.InnerDevice.Revision));
                    engineeringComponent.ParameterSet.Add(ParameterDataFactory.Create(ParameterName.Index, device.InnerDevice.Index));

                    var product = device.GetMatchingProduct();
                    // hostComponent lives outside the device loop, so once resolved for the first
                    // device of a group the search is skipped for the rest of that group.
                    if (hostComponent == null && hostDevice != null)
                    {
                        if (!computedHosts.TryGetValue(hostDevice, out hostComponent))
                        {   // If we did not import a Codesys Master host Component from Codesys Importer
                            if (!hostsWithConflicts.Contains(hostDevice)) // and if we did not already encounter a conflict
                            {
                                var hostPartNumber = hostDevice?.PartNumber;
                                if(hostPartNumber != null)
                                {
                                    // Candidates must match both the first connection string (type
                                    // and value) and the part number. If the host has no
                                    // connection strings, connectionString is the default value,
                                    // whose type and value are null.
                                    var connectionString = hostDevice.ConnectionStrings.FirstOrDefault();
                                    var candidates = _componentManager.Components.Where(c => c.ConnectionString.Type == connectionString.Type
                                                                                             && c.ConnectionString.Value == connectionString.Value
                                                                                             && !string.IsNullOrEmpty(c.MainEngineeringComponent?.Product?.PartNumber)
                                                                                             && c.MainEngineeringComponent.Product.PartNumber == hostPartNumber).ToArray();

                                    // For example, two components with the same connection string
                                    // and part number give two candidates, so the host is marked
                                    // conflicting and the group's devices are added without a
                                    // starting component to connect to.
                                    if (candidates.Length == 1)
                                    {   // If we have exactly one host that matches during computation (not during import!), reuse that one
                                        hostComponent = candidates[0];
                                    }
                                    else
                                    {   // If we have more than one candidate (or none, because of flaky PVs), do not risk it and assume a new PLC device.
                                        hostsWithConflicts.Add(hostDevice);
                                    }

                                    if (hostComponent != null)
                                    {   // Cache successful resolution (if necessary)
                                        computedHosts.Add(hostDevice, hostComponent);
                                        connectionsOfCurrentHost = new ComponentGraphView(_toolSuiteProject.ComponentGraph, hostComponent.Id).Connections.ToArray();
                                    }
                                }
                            }
                        }
                    }

                    // A device counts as already present when a target of one of the host's
                    // connections has equal Host, VendorId, ProductId, Revision and Index import
                    // parameters.
                    SuiteComponent matchingComponentInGraph = null;
                    if (connectionsOfCurrentHost != null)
                    {
                        // Check if the device is already inside the project, otherwise add it (By determining them by their identities)
                        matchingComponentInGraph = connectionsOfCurrentHost
                           .Select(c => c.TargetComponent)
                           .FirstOrDefault(c => c.ImportParameters != null
                                                && c.ImportParameters.GetValue<string>(ParameterName.Host) == hostConnectionString
                                                && c.ImportParameters.GetValue<int>(ParameterName.VendorId) == device.InnerDevice.VendorId 
                                                && c.ImportParameters.GetValue<int>(ParameterName.ProductId) == device.InnerDevice.ProductID
                                                && c.ImportParameters.GetValue<int>(ParameterName.Revision) == device.InnerDevice.Revision
                                                && c.ImportParameters.GetValue<int>(ParameterName.Index) == device.InnerDevice.Index);
                    }
                    if (matchingComponentInGraph != null)
                    {
                        // Duplicates are neither added nor reported as not imported; they only
                        // feed the warning at the end.
                        devicesWithConflicts.Add((device, matchingComponentInGraph));
                        continue;
                    }

                    var componentName = _componentManager.GetNextUniqueComponentName(device.DeviceName);
                    if (product == null)
                    {
                        NotImportedComponentNames.Add(device.DeviceName);
                        continue;
                    }

                    // The component is created on the data model runner; the callback places it at
                    // the import point and attaches the engineering component before AddComponent
                    // returns it.
                    var newComponent = await _dataModelRunner.Run(() => _componentManager.AddComponent(product, componentName, (component, importCache) =>
                    {
                        if (_importPoint.HasValue)
                        {
                            component.Position = _importPoint.Value;
                            component.IsPositionSetIntentionally = _isPositionSetIntentionally;
                        }
                        component.ImportComponents.Add(engineeringComponent);
                    }));

                    // Copying the identity parameters lets a later import of the same device
                    // detect it as a duplicate.
                    newComponent.ImportParameters.ImportData(engineeringComponent.ParameterSet);

                    // With no matching tool connector the name is empty, and a null result from
                    // GetConnector leaves the component out of the chain below.
                    var targetConnector = newComponent.GetConnector(device.GetMatchingToolConnector()?.Name.DefaultValue ?? string.Empty);
                    importedComponentsForCurrentGroup.Add((newComponent, targetConnector));
                    ImportedComponentNames.Add(newComponent.Name);
                } // device

                Connector sourceConnector = null;
                // The chain starts after the last target among the host's connections as captured
                // before this import, or at the host itself when it has none; in the hostless
                // group it is null, so no connections are made.
                var lastComponent = connectionsOfCurrentHost == null || connectionsOfCurrentHost.Length == 0 ? hostComponent : connectionsOfCurrentHost.Select(c => c.TargetComponent).Last();

                foreach (var connectorPair in importedComponentsForCurrentGroup)
                {
                    var component = connectorPair.component;
                    var targetConnector = connectorPair.connector;

                    if(targetConnector != null)
                    {
                        // A source connector is searched for only when none is carried over: the
                        // first connector of the previous component for which CanConnect reports
                        // Success.
                        if (lastComponent != null && sourceConnector == null)
                        {
                            var matchingOnlyConnectorCandidates = lastComponent.GetConnectors().Where(p => _componentManager.CanConnect(p, targetConnector) == ConnectionResult.Success).ToArray();

                            sourceConnector = matchingOnlyConnectorCandidates.FirstOrDefault();
                        }

                        if (sourceConnector != null)
                        {
                            connectionsToAdd.Add(new ValueTuple<Connector, Connector>(sourceConnector, targetConnector));
                        }

                        // The chain advances even when no source connector was found, so the next
                        // device tries the connectors of this component.
                        lastComponent = component;

                        // A hub-capable source is kept, so following devices all attach to the
                        // same connector; otherwise the next source becomes the target of a
                        // non-gateway connection from this source found on the new component or
                        // its engineering components, or null to force a new search.
                        if (sourceConnector != null && sourceConnector.Role != ConnectorRole.HubCapable)
                        {
                            var connections = lastComponent.Connections.Concat(lastComponent.EngineeringComponents.SelectMany(ec => ec.Connections));
                            var connectionCandidates = connections.Where(c => c.SourceConnector == sourceConnector && !_componentManager.IsGatewayConnection(c)).ToArray();

                            sourceConnector = connectionCandidates.FirstOrDefault()?.TargetConnector;
                        }
                    }
                }
            } // host/device pair

            // All connections are applied together; if that run fails the workflow returns false
            // without showing the warnings below.
            if (connectionsToAdd.Count > 0)
            {
                var updateDatamodelWorkflow = new UpdateDatamodelWorkflow(_componentManager, _settingsManager, _dataModelRunner);
                updateDatamodelWorkflow.ConnectionsToAdd = connectionsToAdd;
                if (!await updateDatamodelWorkflow.ExecuteAsync(cancellationToken))
                {
                    return false;
                }
            }

            // The host warning is skipped when every visited device was a duplicate, e.g. three
            // devices all already in the project give index 3 and three conflicts, so only the
            // duplicate warning appears.
            if (hostsWithConflicts.Count > 0 && devicesWithConflicts.Count != index)
            {
                var peerDeviceNames = string.Join(", ", hostsWithConflicts.Select(h => $"'{h.Name}'"));
                // Regex.Unescape turns escape sequences in the formatted resource text into real
                // characters, such as line breaks.
                await MessageHandler.ShowMessageAsync(Regex.Unescape(string.Format(Resources.SuiteCore_UnableToIdentifyMasterDevice, peerDeviceNames)), Resources.SuiteCore_UnableToConnect, SeverityLevel.Warn);
                return false;
            }

            if (devicesWithConflicts.Count > 0)
            {
                // Each entry reads 'DeviceName', or 'DeviceName(ComponentName)' when the existing
                // component carries a different name; the title switches between singular and
                // plural by count.
                var deviceNames = string.Join(", ", devicesWithConflicts.Select(c => c.deviceWrapper.DeviceName == c.componentInGraph.Name ? $"'{c.deviceWrapper.DeviceName}'" : $"'{c.deviceWrapper.DeviceName}({c.componentInGraph.Name})'"));
                await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_DevicesAlreadyExistInProject, deviceNames), devicesWithConflicts.Count == 1 ? Resources.SuiteCore_AddDevice : Resources.SuiteCore_AddDevices, SeverityLevel.Warn);
                return false;
            }

            // Devices skipped for lack of a product do not make the workflow fail; they are only
            // listed in NotImportedComponentNames.
            return true;
        }
    }
}

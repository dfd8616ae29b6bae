/*
 * Reads a JSON project of nodes, edges and additional node data from a stream, checks its version,
 * and builds one EngineeringComponentData per usable node. Nodes without a solutionId are mapped
 * directly from their main component. Nodes with a solutionId are expanded by EmsImporter from
 * base64 XML held in the matching additional node data. The components then get absolute X/Y
 * coordinates summed through their group chain, and edges whose two connectors are both known
 * become shared connections. Any exception ends the import with false and is handed back through
 * the out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.XpdImporter;

public class SstImporter : IImporter
{
    private readonly string _configurationName;

    public SstImporter(string configurationName)
    {
        _configurationName = configurationName;
    }

    /// <summary>
    /// Returns true with the built list, or false with a null list and the cause in exception;
    /// exceptions are caught below rather than thrown to the caller.
    /// </summary>
    public bool TryCreateComponentInformation(Stream inputStream, out IList<EngineeringComponentData> resultData,
        out Exception exception)
    {
        try
        {
            // The whole text is read once and deserialized twice: first for the version alone,
            // then for the full shape.
            var content = new StreamReader(inputStream).ReadToEnd();
            // Reading only the version first lets an unsupported file be rejected before the
            // larger template is bound.
            var version = JsonConvert.DeserializeAnonymousType(content, new { version = "" }).version;
            // This is an exact string match, so a missing version (null) or a value such as "0.10"
            // is rejected.
            if (version != "0.1" && version != "0.2")
            {
                exception = new ArgumentOutOfRangeException("Version", version,
                    "Only version 0.1 and 0.2 is currently supported!");
                resultData = null;
                return false;
            }

            // This template only supplies property names and types for DeserializeAnonymousType;
            // properties absent from the JSON stay at their defaults (null strings, 0.0 numbers).
            var emptyTypes = new
            {
                version = "",
                id = "",
                name = "",
                nodes = new[]
                {
                    new
                    {
                        id = "",
                        type = "",
                        name = "",
                        groupId = "",
                        mainComponent = "",
                        solutionId = "",
                        position = new
                        {
                            x = 0.0,
                            y = 0.0
                        },
                        size = new
                        {
                            width = 0.0,
                            height = 0.0
                        },
                        components = new[]
                        {
                            new
                            {
                                id = "",
                                orderCode = "",
                                partNumber = "",
                                connectors = new[]
                                {
                                    new
                                    {
                                        id = "",
                                        type = "", // ConnectorRole
                                        connectionType = "",
                                        name = ""
                                    }
                                }
                            }
                        }
                    }
                },
                edges = new[]
                {
                    new
                    {
                        id = "",
                        sourceConnectorId = "",
                        targetConnectorId = ""
                    }
                },
                additionalNodeData = new[]
                {
                    new
                    {
                        importType = "",
                        xml = "",
                        solutionId = ""
                    }
                }
            };
            var project =
                JsonConvert.DeserializeAnonymousType(content, emptyTypes);

            // First pass: nodes typed topologyitem or component (any case) that have no
            // solutionId.
            resultData = project.nodes.Where(node =>
                    (node.type?.ToLower() == "topologyitem" || node.type?.ToLower() == "component") &&
                    string.IsNullOrWhiteSpace(node.solutionId)).Select(node =>
                {
                    // A node whose id is not a GUID yields null and is filtered out by the Where
                    // after the Select.
                    if (!Guid.TryParse(node.id, out var nodeId)) return null;

                    // The component whose id equals mainComponent is preferred; a node with
                    // exactly one component falls back to it. For example, two components and no
                    // mainComponent match drops the node.
                    var component = node.components.FirstOrDefault(component => component.id == node.mainComponent);
                    if (component == null && node.components.Length == 1) component = node.components[0];

                    if (component == null) return null;
                    if (!Guid.TryParse(component.id, out var componentId)) return null;

                    // The name keeps only the text before the first ":~:", so "Pump:~:extra"
                    // becomes "Pump".
                    return new EngineeringComponentData(nodeId)
                    {
                        Name = node.name?.Split(new[] { ":~:" }, StringSplitOptions.None).FirstOrDefault(),
                        Product = new EngineeringProductData()
                        {
                            Id = componentId,
                            Name = component.orderCode,
                            OrderCode = component.orderCode,
                            PartNumber = component.partNumber
                        }
                    };
                }).Where(d => d != null)
                .ToList();

            // Second pass: qualifying nodes with a solutionId, paired with the first
            // additionalNodeData entry that has the same solutionId; only entries whose importType
            // is "ems" (any case) produce data.
            resultData = resultData.Concat(new List<EngineeringComponentData>(project.nodes.Where(node =>
                    (node.type?.ToLower() == "topologyitem" || node.type?.ToLower() == "component") &&
                    !string.IsNullOrWhiteSpace(node.solutionId)).SelectMany(node =>
                {
                    if (!Guid.TryParse(node.id, out var nodeId)) return Array.Empty<EngineeringComponentData>();

                    var nodeData = project.additionalNodeData.FirstOrDefault(data => data.solutionId == node.solutionId);

                    // Support more eventually
                    if (nodeData == null) return Array.Empty<EngineeringComponentData>();
                    if (nodeData.importType.ToLower() != "ems") return Array.Empty<EngineeringComponentData>();

                    // The xml field is base64; the decoded bytes are fed to EmsImporter, which is
                    // given the node name.
                    using (var xmlStream = new MemoryStream(Convert.FromBase64String(nodeData.xml)))
                    {
                        if (new EmsImporter(node.name).TryCreateComponentInformation(xmlStream, out var emsData,
                                out var emsException))
                        {
                            // Only the first EMS result takes the node's id, so only that item
                            // matches the node in the coordinate and edge lookups by id below.
                            emsData.First().Id = nodeId;
                            return emsData;
                        }

                        // A failed EMS import is rethrown and caught by the outer catch, which
                        // fails the whole import.
                        throw emsException;
                    }
                }))).ToList();

            // Components are matched back to nodes by formatting Id with "D" (lowercase,
            // hyphenated) and comparing it to the raw node id string, so uppercase or braced node
            // ids get no coordinates.
            foreach (var component in resultData)
            {
                var node = project.nodes.FirstOrDefault(n => n.id == component.Id?.ToString("D"));

                if (node != null)
                {
                    // Each component starts the group walk with a fresh visited list.
                    var (positionX, positionY) = GetAbsolutePosition(node, new List<string>());

                    // The parameter set is created on demand; both coordinates are added as
                    // nullable doubles.
                    component.ParameterSet ??= new ParameterSetData();
                    component.ParameterSet.Add(new ParameterData<double?>("SSTCoordinatesX", positionX));
                    component.ParameterSet.Add(new ParameterData<double?>("SSTCoordinatesY", positionY));
                }
            }

            // Maps each connector id to its connector and owning node id across all qualifying
            // nodes; ToDictionary throws on a duplicate or null connector id, which fails the
            // import through the catch.
            var connectorsById = project.nodes.Where(node =>
                    node.type?.ToLower() == "topologyitem" || node.type?.ToLower() == "component")
                .SelectMany(node => node.components.SelectMany(component =>
                    component.connectors.Select(connector => (Connector: connector, NodeId: node.id))))
                .ToDictionary(t => t.Connector.id);

            // Edges naming a connector not in the map are skipped.
            foreach (var edge in project.edges)
            {
                if (connectorsById.ContainsKey(edge.sourceConnectorId) &&
                    connectorsById.ContainsKey(edge.targetConnectorId))
                {
                    var sourceConnector = connectorsById[edge.sourceConnectorId];
                    var targetConnector = connectorsById[edge.targetConnectorId];
                    // Components are found by the connector's owning node id, compared against the
                    // "D" form of the component Id.
                    var sourceComponent = resultData.FirstOrDefault(component =>
                        component.Id?.ToString("D") == sourceConnector.NodeId);
                    var targetComponent = resultData.FirstOrDefault(component =>
                        component.Id?.ToString("D") == targetConnector.NodeId);

                    // Both connector ids and connection types must parse as GUIDs and both types
                    // as ConnectorRole (ignoring case); otherwise the edge is skipped silently.
                    if (sourceComponent != null && targetComponent != null &&
                        Guid.TryParse(sourceConnector.Connector.id, out var sourceConnectorId) &&
                        Guid.TryParse(targetConnector.Connector.id, out var targetConnectorId) &&
                        Guid.TryParse(sourceConnector.Connector.connectionType, out var sourceConnectionType) &&
                        Guid.TryParse(targetConnector.Connector.connectionType, out var targetConnectionType) &&
                        Enum.TryParse(sourceConnector.Connector.type, true, out ConnectorRole sourceRole) &&
                        Enum.TryParse(targetConnector.Connector.type, true, out ConnectorRole targetRole))
                    {
                        // New ConnectorData objects are made per edge, so a connector used by two
                        // edges is added to its component twice.
                        var source = new ConnectorData(sourceConnectorId,
                            new LocalizedString(sourceConnector.Connector.name), sourceRole, sourceConnectionType);
                        var target = new ConnectorData(targetConnectorId,
                            new LocalizedString(targetConnector.Connector.name), targetRole, targetConnectionType);

                        sourceComponent.Connectors ??= new List<ConnectorData>();
                        targetComponent.Connectors ??= new List<ConnectorData>();

                        sourceComponent.Connectors.Add(source);
                        targetComponent.Connectors.Add(target);

                        // One ConnectionData instance is added to both the source and the target
                        // component.
                        var connection = new ConnectionData()
                        {
                            SourceConnector = source,
                            TargetConnector = target
                        };
                        sourceComponent.Connections ??= new List<ConnectionData>();
                        targetComponent.Connections ??= new List<ConnectionData>();

                        sourceComponent.Connections.Add(connection);
                        targetComponent.Connections.Add(connection);
                    }
                }
            }

            (double X, double Y) GetAbsolutePosition(dynamic node, ICollection<string> visited)
            {
                // Sums positions up the groupId chain; a node at (10,5) in a group at (100,50),
                // which is itself in a group at (1,1), gives (111,56).
                double x = 0;
                double y = 0;

                // The visited list ends the recursion when groups refer back to one another; an
                // unknown groupId adds no offset.
                if (!string.IsNullOrWhiteSpace(node.groupId) && !visited.Contains(node.groupId))
                {
                    var group = project.nodes.FirstOrDefault(g => g.id == node.groupId);
                    if (group != null)
                    {
                        visited.Add(group.id);
                        (x, y) = GetAbsolutePosition(group, visited);
                    }
                }

                return (x + node.position.x, y + node.position.y);
            }

            // Reached only after all passes finish; resultData then holds both the direct and the
            // EMS-derived components.
            exception = null;
            return true;
        }
        catch (Exception e)
        {
            // Covers JSON, base64, dictionary and rethrown EMS errors alike; no partial result is
            // returned.
            exception = e;
            resultData = null;
            return false;
        }
    }
}

/*
 * Reads an SST project as JSON and turns it into a component graph of components and the
 * connections between them. The version field is checked first, and then the full project is
 * deserialized. Nodes are indexed, component nodes are converted and optionally enriched with EMS
 * data embedded in the project, and each component gets an absolute position resolved through its
 * chain of groups. Connections are built last, from edges whose two nodes are both components,
 * using the connectors collected from all converted components. Any failure is reported through
 * the out exception and a false return instead of being thrown.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData;
using Zallevia.ToolSuite.SDK.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.Importer.Properties;
using Zallevia.MyProjects.Datastore.Entities;

namespace Zallevia.ToolSuite.Importer
{
    using ComponentData = Zallevia.ComponentData.Contract.ComponentData;

    public class SstImporter : IImporter
    {
        // as new versions supporting other properties or new versions of the sst are published, they have to be added to this list
        private static readonly IList<string> SupportedSstVersions = new List<string>()
        {
            "0.1",
            "0.2",
            "0.3"
        };

        public bool TryCreateComponentInformation(IBuffer inputData, out ComponentGraphData resultData, out Exception exception)
        {
            // Starts with empty lists, so callers get an empty graph rather than null when the
            // import fails.
            resultData = new ComponentGraphData
            {
                Components = new List<ComponentData>(),
                Connections = new List<ConnectionData>()
            };

            try
            {
                string content;
                using (Stream stream = inputData.Open())
                {
                    content = new StreamReader(stream).ReadToEnd();
                }

                // Reading only the version field first lets unsupported files fail before full
                // deserialization; a missing field gives "<unspecified>", which is never in the
                // list and so is rejected.
                var version = JsonConvert.DeserializeAnonymousType(content, new { version = string.Empty })?.version ?? "<unspecified>";
                if(!SupportedSstVersions.Contains(version))
                {
                    // Rejection is reported, not thrown, and resultData stays the empty graph.
                    exception = new ArgumentOutOfRangeException("Version", version, $"Only versions {string.Join(", ", SupportedSstVersions)} are currently supported!");
                    return false;
                }

                SstProject project = JsonConvert.DeserializeObject<SstProject>(content);

                var components = new List<ComponentData>();
                // Every additional data item is decoded at this point, whether or not a node
                // refers to it; a repeated SolutionId makes ToDictionary throw, which the catch
                // below reports.
                var solutionNodes = project.AdditionalNodeData.Safe().ToDictionary(d => d.SolutionId, GetSolutionComponents);

                var nodeLookUp = new Dictionary<string, SstNode>();
                foreach (var node in project.Nodes.Safe())
                {
                    // A blank node id aborts the whole import rather than skipping the node.
                    if (string.IsNullOrWhiteSpace(node.Id))
                    {
                        throw new SstImportException($"Invalid Id of node '{node.Name}'", node);
                    }
                    var guid = node.Id.ToGuidSafe();
                    if (!guid.HasValue)
                    {
                        continue;
                    }

                    // Non-component nodes are indexed too, because edges and group lookups refer
                    // to them; a repeated node id makes Add throw.
                    nodeLookUp.Add(node.Id, node);

                    if (!node.IsComponent())
                    {
                        continue;
                    }

                    var componentData = new ComponentData
                    {
                        Id = guid,
                        Name = node.Name,
                        EngineeringComponents = node.Components.Select(c => c.ToEngineeringComponent()).ToList()
                    };

                    // The main engineering component is picked by id among the converted
                    // components; when no id matches it stays null, and
                    // ResolveMainEngineeringComponent then falls back to the first one.
                    if (System.Guid.TryParse(node.MainComponent, out var mainEcId))
                    {
                        componentData.MainEngineeringComponent = componentData.EngineeringComponents
                            .FirstOrDefault(c => c.Id == mainEcId);
                    }

                    if (!string.IsNullOrWhiteSpace(node.SolutionId) && solutionNodes.TryGetValue(node.SolutionId, out var additionalComponents))
                    {
                        // Enrichment may return a new ComponentData instance, so the parameter set
                        // is checked and extended only afterwards.
                        componentData = componentData.EnrichWith(additionalComponents);
                    }

                    if (componentData.ParameterSet == null)
                    {
                        componentData.ParameterSet = new ParameterSetData();
                    }

                    if(node.ComponentConfiguration != null)
                    {
                        componentData.ParameterSet.Add(new ParameterData<string>("IdentCode", node.ComponentConfiguration.IdentCode));
                    }

                    // Component nodes that end up with no engineering component are not added to
                    // the result.
                    if (componentData.ResolveMainEngineeringComponent() != null)
                    {
                        components.Add(componentData);
                    }
                }

                // Positions are resolved in a second pass, once all components are known.
                foreach (var componentData in components)
                {
                    var componentId = componentData.Id.ToString();
                    // The Guid is formatted as lowercase hyphenated text, so the match ignores
                    // case to find node ids written in upper case.
                    var node = project.Nodes.FirstOrDefault(n => String.Equals(n.Id, componentId, StringComparison.InvariantCultureIgnoreCase));
                    if(node == null)
                    {
                        throw new SstImportException($"Node '{componentId}'", componentData);
                    }

                    var relativePosition = GetAbsolutePosition(node, new List<string>(), project);
                    if (relativePosition != null)
                    {
                        // Math.Round rounds halves to even by default, so 2.5 becomes 2 and 3.5
                        // becomes 4.
                        componentData.ParameterSet.Add(new ParameterData<Point>("ImportPosition", new Point(Math.Round(relativePosition.X), Math.Round(relativePosition.Y))));
                    }
                }

                // ToDictionary throws if two connectors anywhere in the project share an id;
                // connectors without an id cannot be the target of any connection.
                var connectorLookup =
                   components.SelectMany(c => c.EngineeringComponents.Safe()).SelectMany(ec => ec.Connectors.Safe())
                   .Where(c => c.Id != null)
                   .ToDictionary(c => c.Id.Value);

                // The indexer throws for an edge that names a node id that was never indexed, and
                // the catch reports it.
                var connections = project.Edges.Where(e => nodeLookUp[e.SourceNodeId].IsComponent() && nodeLookUp[e.TargetNodeId].IsComponent())
                    .Select(e => e.ToConnection(connectorLookup)).ToList();

                resultData.Components = components;
                resultData.Connections = connections;

                exception = null;
                return true;
            }
            catch (Exception e)
            {
                // Every failure, including SstImportException, ends up here, and resultData still
                // holds the empty lists.
                exception = e;
                return false;
            }
        }

        /// <summary>
        /// Walks up the chain of groups and combines each group's position with the node's own
        /// through SstPosition's + operator; a node without a GroupId returns its own position as
        /// is.
        /// </summary>
        private SstPosition GetAbsolutePosition(SstNode node, List<string> visitedGroups, SstProject project)
        {
            if (string.IsNullOrWhiteSpace(node.GroupId))
            {
                return node.Position;
            }

            // Only group ids are recorded, so a group that is its own parent, or a loop A to B to
            // A, is caught on its second visit.
            if (visitedGroups.Contains(node.GroupId))
            {
                throw new SstImportException(string.Format(Resources.Importer_RecursiveGroupDefinitionDetected, node.GroupId), node);
            }

            SstNode group = project.Nodes.FirstOrDefault(g => g.Id == node.GroupId);
            if (group == null)
            {
                throw new SstImportException(string.Format(Resources.Importer_GroupNotFound, node.GroupId), node);
            }

            visitedGroups.Add(group.Id);
            return GetAbsolutePosition(group, visitedGroups, project) + node.Position;
        }


        private IEnumerable<ComponentData> GetSolutionComponents(SstAdditionalNodeDataItem solution)
        {
            // Only the "ems" import type (in any letter case) is decoded; other types yield no
            // components, so EnrichWith leaves such nodes unchanged.
            if (string.Equals(solution.ImportType, "ems", StringComparison.InvariantCultureIgnoreCase))
            {
                using (var buffer = new SegmentedMemoryBuffer())
                {
                    // The Xml field holds Base64 text, which is decoded to bytes and fed to
                    // EmsImporter through an in-memory buffer.
                    var data = Convert.FromBase64String(solution.Xml);
                    using (var stream = buffer.Open())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    var importer = new EmsImporter();
                    if (!importer.TryCreateComponentInformation(buffer, out var componentGraphData, out Exception exception))
                    {
                        // EmsImporter's failure is rethrown, which aborts building the solution
                        // dictionary and with it the whole SST import.
                        throw exception;
                    }

                    return componentGraphData.Components;
                }

            }
            else
            {
                return Enumerable.Empty<ComponentData>();
            }
        }
    }
}

/*
 * Converts deserialized SST objects into component-data contract objects and merges in component
 * data from other sources. Components become engineering components whose products use the order
 * code as their name. Connectors are validated and mapped to roles, and edges are resolved into
 * connections through a dictionary of connectors that were already converted, so components must
 * be converted before edges. EnrichWith picks a source component whose main engineering component
 * shares the target's order code and part number, copies ids between the two, and merges into a
 * copy of the target. Conversion failures surface as SstImportException holding the SST object
 * that caused them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Importer
{
    using ComponentData = Zallevia.ComponentData.Contract.ComponentData;

    internal static class SstExtensions
    {
        /// <summary>
        /// A null Type counts as not a component; only the two listed type names qualify, in any
        /// letter case.
        /// </summary>
        public static bool IsComponent(this SstNode node) =>
            node.Type != null && (
                node.Type.Equals("topologyitem", StringComparison.InvariantCultureIgnoreCase) ||
                node.Type.Equals("component", StringComparison.InvariantCultureIgnoreCase));

        /// <summary>
        /// An unparsable component id becomes Guid.Empty through ToGuidSafe, and a null connector
        /// array leaves Connectors null; a bad connector throws from ToConnector and aborts the
        /// whole conversion.
        /// </summary>
        internal static EngineeringComponentData ToEngineeringComponent(this SstComponent sstComponent)
        {
            var engineeringComponent = new EngineeringComponentData()
            {
                Id = sstComponent.Id.ToGuidSafe(),
                Name = sstComponent.OrderCode,
                Product = new EngineeringProductData()
                {
                    Name = sstComponent.OrderCode, // the SST doesn't contain an additional name for a product, so we use the OrderCode as the name 
                    OrderCode = sstComponent.OrderCode,
                    PartNumber = sstComponent.PartNumber
                },
                Connectors = sstComponent.Connectors?.Select(c => c.ToConnector()).ToList()
            };
            // Only components with a DeviceId get a product parameter set; otherwise ParameterSet
            // keeps whatever the product has by default.
            if (sstComponent.DeviceId != null)
            {
                engineeringComponent.Product.ParameterSet = new ParameterSetData
                {
                    new ParameterData<string>("DeviceIdentification", sstComponent.DeviceId)
                };
            }
            return engineeringComponent;
        }

        /// <summary>
        /// Each of the three checks throws with the raw connector attached, so the caller can see
        /// which entry failed; Type is matched against ConnectorRole names ignoring case, and Id
        /// and ConnectionType must be Guid text.
        /// </summary>
        internal static ConnectorData ToConnector(this SstConnector sstConnector)
        {
            if (!Guid.TryParse(sstConnector.Id, out var id))
            {
                throw new SstImportException($"Invalid connector id '{sstConnector.Id}'", sstConnector);
            }
            if (!Enum.TryParse(sstConnector.Type, true, out ConnectorRole role))
            {
                throw new SstImportException($"Invalid type (role) '{sstConnector.Type}'", sstConnector);

            }
            if (!Guid.TryParse(sstConnector.ConnectionType, out var connectionType))
            {
                throw new SstImportException($"Invalid connection type '{sstConnector.ConnectionType}'", sstConnector);

            }
            return new ConnectorData(id, sstConnector.Name, role, connectionType);
        }

        /// <summary>
        /// Both connector ids must parse and be present in the lookup built from converted
        /// components, otherwise the edge is rejected with an exception naming the missing side.
        /// </summary>
        internal static ConnectionData ToConnection(this SstEdge sstEdge, Dictionary<Guid, ConnectorData> connectorLookUp)
        {
            if(!Guid.TryParse(sstEdge.SourceConnectorId, out var sourceConnectorId))
            {
                throw new SstImportException($"Invalid source connector '{sstEdge.SourceConnectorId}'", sstEdge);
            }
            if(!Guid.TryParse(sstEdge.TargetConnectorId, out var targetConnectorId))
            {
                throw new SstImportException($"Invalid target connector '{sstEdge.TargetConnectorId}'", sstEdge);
            }

            if(!connectorLookUp.TryGetValue(sourceConnectorId, out var sourceConnector))
            {
                throw new SstImportException($"Source connector not found '{sourceConnectorId}'", sstEdge);
            }
            if (!connectorLookUp.TryGetValue(targetConnectorId, out var targetConnector))
            {
                throw new SstImportException($"Target connector not found '{targetConnectorId}'", sstEdge);
            }

            return new ConnectionData()
            {
                Id = sstEdge.Id.ToGuidSafe(),
                SourceConnector = sourceConnector,
                TargetConnector = targetConnector
            };
        }

        /// <summary>
        /// An unparsable or null string yields Guid.Empty rather than null, so the returned
        /// nullable always has a value.
        /// </summary>
        public static Guid? ToGuidSafe(this string guidString)
        {
            return Guid.TryParse(guidString, out var guid) ? guid : default(Guid);
        }


        /// <summary>
        /// Prefers the explicitly set main engineering component and falls back to the first in the
        /// list; this is null when both are missing or the list is empty.
        /// </summary>
        public static EngineeringComponentData ResolveMainEngineeringComponent(this ComponentData component)
        {
            return component.MainEngineeringComponent ?? (component.EngineeringComponents?.FirstOrDefault());
        }

        public static List<EngineeringComponentData> ResolveEngineeringComponents(this ComponentData component)
        {
            // The set collapses duplicates, so a main component that is also in the list appears
            // only once.
            var set = component.EngineeringComponents.Safe().ToHashSet();
            if (component.MainEngineeringComponent != null)
            {
                set.Add(component.MainEngineeringComponent);
            }
            return set.ToList();
        }

        internal static ComponentData EnrichWith(this ComponentData targetComponentData, IEnumerable<ComponentData> sourceComponentDataList)
        {
            // Works on a copy built from the target, so the target is returned unchanged when no
            // source qualifies.
            var baseLine = new Zallevia.ComponentData.Component();
            baseLine.ImportData(targetComponentData);
            
            var mec = targetComponentData.ResolveMainEngineeringComponent();
            var orderCode = mec?.Product?.OrderCode;
            var partNumber = mec?.Product?.PartNumber;

            foreach (var component in sourceComponentDataList)
            {
                var otherMec = component.ResolveMainEngineeringComponent();
                // Sources without any engineering component are skipped and never merged.
                if (otherMec == null)
                {
                    continue;
                }
                // A target with no main engineering component takes over the first usable source
                // completely.
                if(mec == null)
                {
                    baseLine.ImportData(component);
                    return baseLine.ExportData();
                }
                // Both values must be equal, and a null on both sides also counts as a match; only
                // the first matching source is merged.
                if(otherMec.Product?.OrderCode == orderCode &&
                   otherMec.Product?.PartNumber == partNumber)
                {
                    baseLine.ParameterSet.ImportData(component.ParameterSet);

                    // The target's components are passed as MapIds' source, so the enriching
                    // component's matching entries take on the target's ids before they are
                    // imported below.
                    MapIds(targetComponentData.ResolveEngineeringComponents(), component.ResolveEngineeringComponents());

                    // When the source has no list, its main engineering component is imported as a
                    // one-item list.
                    baseLine.EngineeringComponents.ImportData(component.EngineeringComponents ?? new List<EngineeringComponentData> { component.MainEngineeringComponent });
                    return baseLine.ExportData();
                }
            }

            return targetComponentData;
        }

        /// <summary>
        /// Matches by "OrderCode[PartNumber]", e.g. "A1[42]", and copies ids from source to target,
        /// recursing into children. Entries lacking either value are skipped; sources with the same
        /// key are paired with the targets of that key in their order.
        /// </summary>
        private static void MapIds(IEnumerable<EngineeringComponentData> source, IEnumerable<EngineeringComponentData> target)
        {
            var dict = new Dictionary<string, Queue<EngineeringComponentData>>();
            foreach (var ec in source.Safe())
            {
                var prod = ec.Product;
                if (prod != null &&
                    !string.IsNullOrEmpty(prod.OrderCode) &&
                    !string.IsNullOrEmpty(prod.PartNumber))
                {
                    // The key joins both values, for example order code A1 and part number 42 give
                    // "A1[42]".
                    if (!dict.TryGetValue($"{prod.OrderCode}[{prod.PartNumber}]", out var queue))
                        dict.Add($"{prod.OrderCode}[{prod.PartNumber}]", queue = new Queue<EngineeringComponentData>());
                    queue.Enqueue(ec);
                }
            }
            foreach (var ec in target.Safe())
            {
                var prod = ec.Product;
                if (prod != null &&
                    !string.IsNullOrEmpty(prod.OrderCode) &&
                    !string.IsNullOrEmpty(prod.PartNumber) &&
                    dict.TryGetValue($"{prod.OrderCode}[{prod.PartNumber}]",out var queue) && queue.Count > 0)
                {
                    // Dequeuing pairs targets with sources of the same key in first-come order;
                    // once a key's queue is empty, further targets with that key keep their own
                    // ids.
                    var other = queue.Dequeue();
                    ec.Id = other.Id;
                    // The product id becomes null when the paired entry has no product.
                    ec.Product.Id = other.Product?.Id;

                    // The recursion pairs children only within this matched pair, so equal keys
                    // under different parents are never mixed.
                    MapIds(other.Children, ec.Children);
                }
            }
        }
    }
}

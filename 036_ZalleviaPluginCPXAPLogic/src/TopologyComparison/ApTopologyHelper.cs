/*
 * Compares two component graphs by finding the root engineering component of each and walking the
 * AP connection branches that start at matching connectors of the two roots. Components are
 * compared position by position along each branch pair, and each differing position becomes a
 * mismatch. A mismatch carries the exported data and AP address of both sides, with a null side
 * where a branch is shorter. For backplane roots, three branches are always walked, plus an EPLI
 * branch when both roots have one; other roots use their first two AP connectors. Mismatches from
 * all branches are merged and de-duplicated.
 */
using Connector = Zallevia.ComponentData.Connector;
namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison;

using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.Graph.Enumerable;

/// <summary>
/// Helper methods for comparing AP topologies.
/// </summary>
internal static class ApTopologyHelper
{
    /// <summary>
    /// Comparing topologies.
    /// </summary>
    /// <param name="sourceGraph">Source graph to compare.</param>
    /// <param name="targetGraph">Target graph to compare.</param>
    /// <returns>Scheme comparison result.</returns>
    public static ApTopologyComparisonResult CompareApTopology(SimpleComponentGraph sourceGraph, SimpleComponentGraph targetGraph)
    {
        var sourceMaster = GetRootEngineeringComponent(sourceGraph);
        var targetMaster = GetRootEngineeringComponent(targetGraph);

        // Two graphs without a root count as equal. If only one root is null, the check below
        // reports one mismatch with a null side.
        if (sourceMaster is null &&
            targetMaster is null)
        {
            return new ApTopologyComparisonResult([]);
        }

        // If the roots differ in part number or AP address, only that single mismatch is returned
        // and no branch is walked.
        if (!CompareEngineeringComponents(sourceMaster!, targetMaster!))
        {
            return new ApTopologyComparisonResult([
                CreateComparisonMismatchEntry(sourceMaster!, targetMaster!),
            ]);
        }

        // Each connector graph is built once and shared by every branch walk below.
        var sourceGraphWithConnectors = new ConnectorGraph(sourceGraph);
        var targetGraphWithConnectors = new ConnectorGraph(targetGraph);

        var sourceMasterAps = sourceMaster.Connectors
            .GetConnectors(null, null, ConnectionTypes.ApConnectionTypeId)
            .ToList();
        var targetMasterAps = targetMaster.Connectors
            .GetConnectors(null, null, ConnectionTypes.ApConnectionTypeId)
            .ToList();

        // Whether the backplane layout applies is decided from the source root's connectors alone.
        var isApBackplane = sourceMasterAps.Any(c => c.IsBackplaneConnector());

        var mismatches = new List<ComparisonMismatch>();

        if (isApBackplane)
        {
            // Each FirstOrDefault may yield null when no connector of that kind and role exists.
            // CreateMismatchList still runs on that null.
            mismatches = [
                .. mismatches,
                .. CreateMismatchList(
                    sourceMasterAps.FirstOrDefault(c => c.IsBackplaneConnector() && c.Role == ConnectorRole.Out),
                    targetMasterAps.FirstOrDefault(c => c.IsBackplaneConnector() && c.Role == ConnectorRole.Out),
                    sourceGraphWithConnectors,
                    targetGraphWithConnectors
                ),
                .. CreateMismatchList(
                    sourceMasterAps.FirstOrDefault(c => c.IsBackplaneConnector() && c.Role == ConnectorRole.In),
                    targetMasterAps.FirstOrDefault(c => c.IsBackplaneConnector() && c.Role == ConnectorRole.In),
                    sourceGraphWithConnectors,
                    targetGraphWithConnectors
                ),
                .. CreateMismatchList(
                    sourceMasterAps.FirstOrDefault(c => !c.IsBackplaneConnector() && c.Role == ConnectorRole.Out),
                    targetMasterAps.FirstOrDefault(c => !c.IsBackplaneConnector() && c.Role == ConnectorRole.Out),
                    sourceGraphWithConnectors,
                    targetGraphWithConnectors
                ),
            ];

            // The EPLI branch is added only when both roots' components contain an EPLI
            // engineering component.
            if (TryGetEpliEngineeringComponent(sourceMaster, targetMaster, out var sourceEpli, out var targetEpli))
            {
                mismatches = [
                    .. mismatches,
                    .. CreateMismatchList(
                        sourceEpli!.GetApOutConnectors().FirstOrDefault(c => !c.IsBackplaneConnector()),
                        targetEpli!.GetApOutConnectors().FirstOrDefault(c => !c.IsBackplaneConnector()),
                        sourceGraphWithConnectors,
                        targetGraphWithConnectors
                    ),
                ];
            }
        }
        else
        {
            // Without a backplane, connectors are paired by their list position. An index past the
            // end yields null on that side.
            mismatches = [
                .. mismatches,
                .. CreateMismatchList(
                    sourceMasterAps.ElementAtOrDefault(0),
                    targetMasterAps.ElementAtOrDefault(0),
                    sourceGraphWithConnectors,
                    targetGraphWithConnectors
                ),
                .. CreateMismatchList(
                    sourceMasterAps.ElementAtOrDefault(1),
                    targetMasterAps.ElementAtOrDefault(1),
                    sourceGraphWithConnectors,
                    targetGraphWithConnectors
                ),
            ];
        }

        // Distinct drops mismatches that are equal under ComparisonMismatch's equality, so a
        // component reached by several branches can be reported once.
        return new ApTopologyComparisonResult(mismatches.Distinct());
    }

    /// <summary>
    /// Looks in the component owning each root for its first EPLI engineering component. Returns
    /// true only when both sides have one.
    /// </summary>
    private static bool TryGetEpliEngineeringComponent(
        IEngineeringComponent sourceMaster,
        IEngineeringComponent targetMaster,
        out IEngineeringComponent? sourceEpli,
        out IEngineeringComponent? targetEpli)
    {
        sourceEpli = sourceMaster.Component.EngineeringComponents.Items.FirstOrDefault(ec => ec.IsEpliComponent());
        targetEpli = targetMaster.Component.EngineeringComponents.Items.FirstOrDefault(ec => ec.IsEpliComponent());

        return sourceEpli is not null &&
               targetEpli is not null;
    }

    /// <summary>
    /// Walks the network from each connector, using the source connector's IsApInConnector result
    /// as the direction for both walks and for the comparison. The `as` casts give null for a
    /// connector that is not a ComponentData Connector.
    /// </summary>
    private static IEnumerable<ComparisonMismatch> CreateMismatchList(IConnector? sourceConnector, IConnector? targetConnector, ConnectorGraph sourceGraph, ConnectorGraph targetGraph)
    {
        var sourceBranchIterator = new ConnectionNetworkIterator(
            sourceGraph,
            sourceConnector as Zallevia.ComponentData.Connector,
            sourceConnector.IsApInConnector()
        );

        var targetBranchIterator = new ConnectionNetworkIterator(
            targetGraph,
            targetConnector as Zallevia.ComponentData.Connector,
            sourceConnector.IsApInConnector()
        );

        // TakeWhile ends the branch at the first connection that leads back to the starting
        // component, so a ring is walked once. Where drops connections that stay inside one
        // component.
        var sourceBranch = sourceBranchIterator
            .TakeWhile(c => DidNotComeBackToStartingEc(c, sourceConnector!))
            .Where(c => c.SourceEngineeringComponent.Id != c.TargetEngineeringComponent.Id)
            .Cast<IConnection>()
            .ToList();

        var targetBranch = targetBranchIterator
            .TakeWhile(c => DidNotComeBackToStartingEc(c, targetConnector!))
            .Where(c => c.SourceEngineeringComponent.Id != c.TargetEngineeringComponent.Id)
            .Cast<IConnection>()
            .ToList();

        return CreateMismatchList(
            sourceBranch.ToList(),
            targetBranch.ToList(),
            sourceConnector.IsApInConnector());
    }

    /// <summary>
    /// For a start connector with role In, a connection ends the branch when its source component
    /// is the start component; for any other role, when its target is. Example: start on component
    /// 5 with role Out; a connection whose target is component 5 returns false.
    /// </summary>
    private static bool DidNotComeBackToStartingEc(IConnection connection, IConnector startConnector)
    {
        var startEc = startConnector.EngineeringComponent.Id;

        if (startConnector.Role == ConnectorRole.In)
        {
            return !(connection.SourceEngineeringComponent.Id == startEc);
        }

        return !(connection.TargetEngineeringComponent.Id == startEc);
    }

    /// <summary>
    /// Loops to the longer branch length, so positions past the shorter branch give a null node.
    /// Example: source has 3 connections and target 2; at i = 2 the target node is null, and the
    /// pair becomes a mismatch. With backwards set, the source end of each connection is compared
    /// instead of the target end.
    /// </summary>
    private static IEnumerable<ComparisonMismatch> CreateMismatchList(List<IConnection> sourceBranch, List<IConnection> targetBranch, bool backwards = false)
    {
        var mismatches = new List<ComparisonMismatch>();

        for (var i = 0; i < System.Math.Max(sourceBranch.Count(), targetBranch.Count()); i++)
        {
            var sourceNode = backwards ? sourceBranch.ElementAtOrDefault(i)?.SourceEngineeringComponent : sourceBranch.ElementAtOrDefault(i)?.TargetEngineeringComponent;

            var targetNode = backwards ? targetBranch.ElementAtOrDefault(i)?.SourceEngineeringComponent : targetBranch.ElementAtOrDefault(i)?.TargetEngineeringComponent;

            if (!CompareEngineeringComponents(sourceNode, targetNode))
            {
                mismatches.Add(CreateComparisonMismatchEntry(sourceNode!, targetNode!));
            }
        }

        return mismatches;
    }

    /// <summary>
    /// The TryGetApAddress result is ignored, so each address is whatever its out parameter holds.
    /// A null component gives a null node on that side.
    /// </summary>
    private static ComparisonMismatch CreateComparisonMismatchEntry(IEngineeringComponent source, IEngineeringComponent target)
    {
        ushort? sourceAddress = null;
        ushort? targetAddress = null;

        if (source is not null)
        {
            _ = source.TryGetApAddress(out sourceAddress);
        }

        if (target is not null)
        {
            _ = target.TryGetApAddress(out targetAddress);
        }

        return new ComparisonMismatch(
            source is null ? null : new ComparisonNode(source.ExportData(), sourceAddress),
            target is null ? null : new ComparisonNode(target.ExportData(), targetAddress)
        );
    }

    /// <summary>
    /// Reference equality returns true first, which also covers two nulls. One null side returns
    /// false.
    /// </summary>
    private static bool CompareEngineeringComponents(IEngineeringComponent? source, IEngineeringComponent? target)
    {
        if (source == target)
        {
            return true;
        }

        if (source is null || target is null)
        {
            return false;
        }

        // The TryGetApAddress results are ignored here as well, so the out values are compared
        // whether or not an address was found.
        source.TryGetApAddress(out var sourceIndex);
        target.TryGetApAddress(out var targetIndex);

        return source.Product.PartNumber == target.Product.PartNumber &&
            sourceIndex == targetIndex;
    }

    /// <summary>
    /// A null graph or a null component list gives no root.
    /// </summary>
    private static IEngineeringComponent? GetRootEngineeringComponent(SimpleComponentGraph graph)
    {
        if (graph is null)
        {
            return null;
        }

        var components = graph.Components;

        if (components is null)
        {
            return null;
        }

        // The ROOT EC is the only EC which has only an AP OUT, but no AP IN connector

        var rootEc = components
            .SelectMany(ec => ec.EngineeringComponents)
            .FirstOrDefault(ec => ec.GetNonBackplaneApConnector(ConnectorRole.In) is null &&
            ec.GetNonBackplaneApConnector(ConnectorRole.Out) is not null);

        // The first match in enumeration order across all components is returned, or null if no
        // engineering component qualifies.
        return rootEc;
    }
}

using Zallevia.Engp.Workflows.AP.Topology;

namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison
{
    public static class ConnectorTypeExtension
    {
        /// <summary>
        /// Only sockets and AP RJ45 connections count as cable-based; every other type is treated as
        /// non-cable.
        /// </summary>
        public static bool IsCableBased(this ConnectorType connectorType)
        {
            return connectorType == ConnectorType.Socket || connectorType == ConnectorType.ApRj45;
        }
    }
}

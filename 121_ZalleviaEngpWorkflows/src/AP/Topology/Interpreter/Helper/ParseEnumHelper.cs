/*
 * Turns connector role and connector type strings from an AP topology file into ConnectorRole and
 * ConnectorType values. It matches case-insensitively and throws NotSupportedException for any
 * other text.
 */
using System;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.Helper
{
    static class ParseEnumHelper
    {
        public static ConnectorRole ParseRole(string apTopologyFileDeviceConnectorRole)
        {
            // ToLowerInvariant makes the match culture-independent, so "IN" and "In" both give
            // ConnectorRole.In; a null argument throws NullReferenceException here.
            switch (apTopologyFileDeviceConnectorRole.ToLowerInvariant())
            {
                case "in":
                    return ConnectorRole.In;
                case "out":
                    return ConnectorRole.Out;
                default:
                    // The message quotes the argument as given, not the lowered form.
                    throw new NotSupportedException($"Connector role: {apTopologyFileDeviceConnectorRole} is not supported.");
            }
        }

        public static ConnectorType ParseConnectorType(string apTopologyFileDeviceConnectorType)
        {
            switch (apTopologyFileDeviceConnectorType.ToLowerInvariant())
            {
                case "unknown":
                    return ConnectorType.Unknown;
                // Both "n/a" and "N/A" map to NotAvailable.
                case "n/a":
                    return ConnectorType.NotAvailable;
                case "ap-rj45":
                    return ConnectorType.ApRj45;
                case "internal":
                    return ConnectorType.Internal;
                case "socket":
                    return ConnectorType.Socket;
                case "unused":
                    return ConnectorType.Unused;
                case "backplane":
                    return ConnectorType.Backplane;
                case "vtux":
                    return ConnectorType.Vtux;
                case "other":
                    return ConnectorType.Other;
                default:
                    // Unknown and Other are explicit cases, so only text outside the nine listed
                    // strings reaches this throw.
                    throw new NotSupportedException($"Connector type: {apTopologyFileDeviceConnectorType} is not supported.");
            }
        }
    }
}

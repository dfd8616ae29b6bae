/*
 * Decides whether a left device's backplane out connectors can connect to a right device's
 * backplane in connectors. Both connector lists are first filtered by role and by being backplane
 * connectors. A pair is then checked by equal ConnectionType and by the numeric "ConnectorType"
 * parameter, which must either be equal or fit one of two wildcard rules. The first compatible
 * pair found returns true.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;

namespace Zallevia.Plugin.CPX_AP.Logic.Helper
{
    internal class DeviceCompatibilityHelper
    {
        private const string ConnectorTypeParameterName = "ConnectorType";
        /// <summary>
        /// Acts as a wildcard only on the left out side and only against right types
        /// VtuxConnectorType or VtomConnectorType. For example, left 10 with right 52 is
        /// compatible, but left 52 with right 10 is not, because the rules require the right side
        /// to be 52 or 53.
        /// </summary>
        private const ushort AnyConnectorType = 10;
        private const ushort VtuxConnectorType = 52;
        private const ushort VtomConnectorType = 53;

        /// <summary>
        /// Returns false when either device has no backplane connectors of the needed role, because
        /// the outer loop then never runs.
        /// </summary>
        public static bool AreDevicesCompatible(IReadOnlyList<ConnectorData> leftDeviceConnectors, IReadOnlyList<ConnectorData> rightDeviceConnectors)
        {
            // Get connectors for checking compatibility
            List<ConnectorData> rightDeviceBackPlaneInConnectors = GetBackplaneConnectors(rightDeviceConnectors, ConnectorRole.In);
            List<ConnectorData> leftDeviceBackPlaneOutConnectors = GetBackplaneConnectors(leftDeviceConnectors, ConnectorRole.Out);

            foreach (ConnectorData rightDeviceInConnector in rightDeviceBackPlaneInConnectors)
            {
                // Skips in connectors whose connection type no left out connector shares. The type
                // check that follows considers only the left out connectors that share the
                // connection type.
                if (!DoConnectionTypesMatch(leftDeviceBackPlaneOutConnectors, rightDeviceInConnector))
                {
                    continue;
                }

                // A right in connector without a ConnectorType parameter can never match, so it is
                // skipped instead of being compared.
                if (!TryGetConnectorType(rightDeviceInConnector, out ushort rightDeviceInConnectorType))
                {
                    continue;
                }

                foreach (ConnectorData connectorData in leftDeviceBackPlaneOutConnectors)
                {
                    // Only left out connectors with the same ConnectionType are compared. The
                    // static Equals also treats two null connection types as equal.
                    if (!Equals(connectorData.ConnectionType, rightDeviceInConnector.ConnectionType))
                    {
                        continue;
                    }

                    // A left connector lacking the parameter gives null here, which
                    // CheckConnectorTypes rejects, and the loop moves on to the next left
                    // connector.
                    ushort? leftDeviceOutConnectorType = GetConnectorType(connectorData);
                    bool areConnectorsCompatible = CheckConnectorTypes(leftDeviceOutConnectorType, rightDeviceInConnectorType);

                    if (areConnectorsCompatible)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static List<ConnectorData> GetBackplaneConnectors(IReadOnlyList<ConnectorData> deviceConnectors, ConnectorRole filterForConnectorRole)
        {
            return deviceConnectors
                .Where(x => x.Role == filterForConnectorRole && x.IsBackplaneConnector()).ToList();
        }

        private static bool DoConnectionTypesMatch(List<ConnectorData> leftDeviceBackplaneOutConnectors, ConnectorData rightDeviceBackplaneInConnector)
        {
            return leftDeviceBackplaneOutConnectors.Any(x => Equals(x.ConnectionType, rightDeviceBackplaneInConnector.ConnectionType));
        }

        /// <summary>
        /// An equal type wins first, then the Vtux rule, then the Vtom rule. For example, left 53
        /// with right 53 passes on equality, left 10 with right 53 passes the Vtom rule, and left
        /// 10 with right 52 passes the Vtux rule.
        /// </summary>
        private static bool CheckConnectorTypes(ushort? leftDeviceOutConnectorType, ushort rightDeviceInConnectorType)
        {
            if (!leftDeviceOutConnectorType.HasValue)
            {
                return false;
            }

            if (rightDeviceInConnectorType == leftDeviceOutConnectorType)
            {
                return true;
            }

            if (CheckVtuxConnection(leftDeviceOutConnectorType.Value, rightDeviceInConnectorType))
            {
                return true;
            }

            if (CheckVtomConnection(leftDeviceOutConnectorType.Value, rightDeviceInConnectorType))
            {
                return true;
            }

            return false;
        }

        private static bool CheckVtuxConnection(ushort leftDeviceOutConnectorType, ushort rightDeviceInConnectorType)
        {
            return rightDeviceInConnectorType == VtuxConnectorType
                   && (leftDeviceOutConnectorType == VtuxConnectorType || leftDeviceOutConnectorType == AnyConnectorType);
        }

        private static bool CheckVtomConnection(ushort leftDeviceOutConnectorType, ushort rightDeviceInConnectorType)
        {
            return rightDeviceInConnectorType == VtomConnectorType
                   && (leftDeviceOutConnectorType == VtomConnectorType || leftDeviceOutConnectorType == AnyConnectorType);
        }

        private static bool TryGetConnectorType(ConnectorData connector, out ushort connectorType)
        {
            return connector.ParameterSet.TryGetValue(ConnectorTypeParameterName, out connectorType);
        }

        private static ushort? GetConnectorType(ConnectorData connector)
        {
            return TryGetConnectorType(connector, out ushort connectorTypeValue) ? connectorTypeValue : (ushort?)null;
        }
    }
}
